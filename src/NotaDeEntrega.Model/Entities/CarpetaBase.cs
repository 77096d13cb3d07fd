/*
 * Abstract ICarpeta base that shares Carpeta's table name, [dbo].[CaratulaRemito]. Its three data
 * properties carry the Selectable marker, while TableName is hidden from property-browsing UI.
 */
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Otros;
using System;
using System.ComponentModel;

namespace NotaDeEntrega.Model.Entities
{
    public abstract class CarpetaBase : ICarpeta
    {
        [Selectable]
        public string Destinacion
        { get; set; }
        [Selectable]
        public string CuitCliente
        { get; set; }
        [Selectable]
        public DateTime Fecha
        { get; set; }

        [Browsable(false)]
        public string TableName
        { get { return "[dbo].[CaratulaRemito]"; } }
    }
}
