/*
 * Abstract ICliente base using the same [dbo].[ClienteRemito] table as Cliente. All four interface
 * properties are marked Selectable and keep Cliente's Description names, but here Localidad stays
 * browsable and there is no CodigoPostal or CondicionIVA.
 */
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Otros;
using System.ComponentModel;

namespace NotaDeEntrega.Model.Entities
{
    public abstract class ClienteBase : ICliente
    {
        [Selectable]
        [Description("NombreCliente")]
        public string Nombre { get; set; }

       [Description("CuitCliente")]
       [Selectable]
        public string Cuit { get; set; }

       [Description("DomicilioCliente")]
       [Selectable]
        public string Domicilio { get; set; }

        [Selectable]
        [Description("LocalidadCliente")]
        public string Localidad { get; set; }

        [Browsable(false)]
        public string TableName
        { get { return "[dbo].[ClienteRemito]"; } }
    }
}
