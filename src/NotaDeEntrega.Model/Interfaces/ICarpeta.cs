/*
 * Folder contract with Destinacion, CuitCliente and Fecha, plus TableName inherited from
 * IReflectiveEntity.
 */
using System;

namespace NotaDeEntrega.Model.Interfaces
{
    public interface ICarpeta : IReflectiveEntity
    {
        String Destinacion { get; set; }
        String CuitCliente { get; set; }
        DateTime Fecha { get; set; }
    }
}
