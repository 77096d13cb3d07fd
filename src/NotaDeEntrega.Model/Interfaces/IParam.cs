/*
 * Minimal name/value pair shared by ReportParam and SqlParam; ParamCollection builds its entries
 * through it.
 */
using System;

namespace NotaDeEntrega.Model.Interfaces
{
    public interface IParam
    {
        String Name { get; set; }
        object Value { get; set; }
    }
}
