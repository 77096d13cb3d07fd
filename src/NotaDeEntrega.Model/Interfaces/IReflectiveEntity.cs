/*
 * Gives each entity the bracketed database table name it maps to.
 */
using NotaDeEntrega.Model.Interfaces;
using System;

namespace NotaDeEntrega.Model.Interfaces
{
    public interface IReflectiveEntity
    {
        String TableName { get; }
    }
}
