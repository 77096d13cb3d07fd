/*
 * Extends the shared manual-load parameters with delivery-note fields, every one held as a plain
 * string. Every property carries Insertable. All but Interno also carry Param. Only FechaCaratula,
 * FechaVencimiento and PesoBrutoCaratula stay browsable; the rest are marked Browsable(false).
 */
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Otros;
using System.ComponentModel;

namespace NotaDeEntregaMeltenex.Entities
{
    public class ParamsCargaManualMeltenex : ParamsCargaManualBase
    {
        /// <summary>
        /// Dates and the gross weight are strings, so this class enforces no format or range on
        /// them; an empty or null value is accepted as is.
        /// </summary>
        [Insertable, Param]
        public string FechaCaratula { get; set; }
        [Insertable, Param]
        public string FechaVencimiento { get; set; }
        [Insertable, Param]
        public string PesoBrutoCaratula { get; set; }
        /// <summary>
        /// Interno is the only property without Param, although it is still Insertable and hidden.
        /// </summary>
        [Insertable, Browsable(false)]
        public string Interno { get; set; }
        /// <summary>
        /// From here to the end, every property has the same three attributes. Browsable(false)
        /// keeps them out of views that honour that attribute, such as a PropertyGrid.
        /// </summary>
        [Insertable, Param, Browsable(false)]
        public string Transportista { get; set; }
        [Insertable, Param, Browsable(false)]
        public string Chofer { get; set; }
        [Insertable, Param, Browsable(false)]
        public string Patente { get; set; }
        [Insertable, Param, Browsable(false)]
        public string Precinto { get; set; }
        [Insertable, Param, Browsable(false)]
        public string CAINro { get; set; }
        [Insertable, Param, Browsable(false)]
        public string DNI { get; set; }
        [Insertable, Param, Browsable(false)]
        public string NRef { get; set; }
        [Insertable, Param, Browsable(false)]
        public string VRef { get; set; }
        [Insertable, Param, Browsable(false)]
        public string CondIVACliente { get; set; }
        [Insertable, Param, Browsable(false)]
        public string MedioTransporte { get; set; }
        [Insertable, Param, Browsable(false)]
        public string DocumentoTransporte { get; set; }
        [Insertable, Param, Browsable(false)]
        public string ArrSal { get; set; }
        [Insertable, Param, Browsable(false)]
        public string Bultos { get; set; }
        [Insertable, Param, Browsable(false)]
        public string ContenidoBultos { get; set; }
        [Insertable, Param, Browsable(false)]
        public string DomicilioDeEntrega { get; set; }
        [Insertable, Param, Browsable(false)]
        public string DestinoFinal { get; set; }
        [Insertable, Param, Browsable(false)]
        public string CUITTransportista { get; set; }
        [Insertable, Param, Browsable(false)]
        public string TractorChapa { get; set; }
        [Insertable, Param, Browsable(false)]
        public string NroExpediente { get; set; }
        [Insertable, Param, Browsable(false)]
        public string FechaEntrada { get; set; }
        [Insertable, Param, Browsable(false)]
        public string PermisoEmbarque { get; set; }
        [Insertable, Param, Browsable(false)]
        public string NroFactura { get; set; }
        /// <summary>
        /// A new field added here needs the same attribute set to match its neighbours.
        /// </summary>
        [Insertable, Param, Browsable(false)]
        public string DomicilioCliente { get; set; }

    }
}
