/*
 * Concrete folder record implementing ICarpeta and naming the [dbo].[CaratulaRemito] table through
 * TableName. Only Destinacion, CuitCliente and Fecha stay visible to property-browsing UI; the
 * eight other string fields and TableName carry Browsable(false).
 */
using NotaDeEntrega.Model.Interfaces;
using System;
using System.ComponentModel;

namespace NotaDeEntrega.Model.Entities
{
    public class Carpeta : ICarpeta
    {
        public string Destinacion { get; set; }
        public string CuitCliente { get; set; }
        public DateTime Fecha { get; set; }

        [Browsable(false)]
        public string MedioTransporte { get; set; }
        [Browsable(false)]
        public string Referencia {get;set;}
        [Browsable(false)]
        public string RefCliente {get;set;}
        [Browsable(false)]
        public string Bultos {get;set;}
        [Browsable(false)]
        public string CuitTransportista {get;set;}
        [Browsable(false)]
        public string MatriculaMedioTransporte {get;set;}
        [Browsable(false)]
        public string Documento {get;set;}
        [Browsable(false)]
        public string PesoBruto {get;set;}

        [Browsable(false)]
        public string TableName { get { return "[dbo].[CaratulaRemito]"; } }
    }
}
