/*
 * Client contract with Nombre, Cuit, Domicilio and Localidad, plus TableName from
 * IReflectiveEntity; both Cliente and ClienteBase implement it.
 */
using NotaDeEntrega.Model.Otros;
using System;

namespace NotaDeEntrega.Model.Interfaces
{
    public interface ICliente : IReflectiveEntity
    {
        String Nombre { get; set; }
        String Cuit { get; set; }
        String Domicilio { get; set; }
        String Localidad { get; set; }
    }
}
