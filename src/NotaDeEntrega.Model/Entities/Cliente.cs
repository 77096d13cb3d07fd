/*
 * Concrete client record implementing ICliente against [dbo].[ClienteRemito]. Each data property
 * carries a DescriptionAttribute holding an alternate name, so reading it for Cuit yields
 * "CuitCliente". Localidad and CodigoPostal are hidden from property-browsing UI, and CondicionIVA
 * is an extra member beyond ICliente.
 */
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Otros;
using System.ComponentModel;

namespace NotaDeEntrega.Model.Entities
{
    public class Cliente : ICliente
    {
        [Description("NombreCliente")]
        public string Nombre { get; set; }

        [Description("CuitCliente")]
        public string Cuit { get; set; }

        [Description("DomicilioCliente")]
        public string Domicilio { get; set; }

        [Description("LocalidadCliente")]
        [Browsable(false)]
        public string Localidad { get; set; }

        [Description("CodigoPostalCliente")]
        [Browsable(false)]
        public string CodigoPostal { get; set; }

        [Description("CondIVACliente")]
        public string CondicionIVA { get; set; }

        [Browsable(false)]
        public string TableName
        { get { return "[dbo].[ClienteRemito]"; } }
    }
}
