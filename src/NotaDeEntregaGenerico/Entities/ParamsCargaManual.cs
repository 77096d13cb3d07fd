/*
 * Holds the values typed in for a manual delivery-note load as string properties on top of
 * ParamsCargaManualBase, each tagged with the Param and/or Insertable attributes. Fecha is a
 * second name for FechaCaratula. NroRemito keeps the delivery number as a long, and
 * NroRemitoString converts it to and from display text.
 */
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Otros;
using System.ComponentModel;


namespace NotaDeEntregaGenerico.Entities
{
    /// <summary>
    /// Only the first four properties stay visible in property grids; every later one is hidden
    /// with Browsable(false).
    /// </summary>
    public class ParamsCargaManual : ParamsCargaManualBase
    {
        [Param]
        [Insertable]
        public string FechaCaratula { get; set; }

        /// <summary>
        /// Reads and writes FechaCaratula, so both names share one stored value. Unlike
        /// FechaCaratula, it carries Param but not Insertable.
        /// </summary>
        [Param]
        public string Fecha { get { return FechaCaratula; } set { FechaCaratula = value; } }
        
        [Param]
        [Insertable]
        public string FechaVencimiento { get; set; }

        [Param]
        [Insertable]
        public string PesoBrutoCaratula { get; set; }

        /// <summary>
        /// The only string property here that is Insertable without Param.
        /// </summary>
        [Browsable(false)]
        [Insertable]
        public string Interno { set; get; }

        [Browsable(false)]
        [Param]
        [Insertable]
        public string Transportista { set; get; }

        [Param]
        [Browsable (false)]
        [Insertable]
        public string Chofer { set; get; }

        [Param]
        [Insertable]
        [Browsable (false)]
        public string Patente { set; get; }

        [Browsable (false)]
        [Param]
        [Insertable]
        public string Precinto { set; get; }

        [Browsable (false)]
        [Param]
        [Insertable]
        public string CAINro { set; get; }

        [Browsable (false)]
        [Param]
        [Insertable]
        public string DNI { set; get; }

        [Param]
        [Insertable]
        [Browsable (false)]
        public string NRef { set; get; }

        [Param]
        [Insertable]
        [Browsable (false)]
        public string VRef { set; get; }

        [Browsable (false)]
        [Param]
        [Insertable]
        public string CondIVACliente { set; get; }

        [Param]
        [Browsable (false)]
        [Insertable]
        public string MedioTransporte { set; get; }

        [Browsable (false)]
        [Param]
        [Insertable]
        public string DocumentoTransporte { set; get; }

        [Param]
        [Browsable (false)]
        [Insertable]
        public string ArrSal { set; get; }

        [Param]
        [Insertable]
        [Browsable (false)]
        public string Bultos { set; get; }
        
        [Browsable (false)]
        [Param]
        [Insertable]
        public string ContenidoBultos { set; get; }

        [Browsable (false)]
        [Param]
        [Insertable]
        public string DomicilioDeEntrega{ set; get; }

        [Browsable (false)]
        [Param]
        [Insertable]
        public string DestinoFinal { set; get; }

        [Browsable (false)]
        [Param]
        [Insertable]
        public string CUITTransportista { set; get; }

        [Param]
        [Browsable (false)]
        [Insertable]
        public string TractorChapa { set; get; }

        [Browsable (false)]
        [Param]
        [Insertable]
        public string NroExpediente{ set; get; }
        
        [Browsable (false)]
        [Param]
        [Insertable]
        public string FechaEntrada { set; get; }

        [Browsable (false)]
        [Param]
        [Insertable]
        public string PermisoEmbarque { set; get; }

        [Param]
        [Insertable]
        [Browsable (false)]
        public string NroFactura { set; get; }

        [Browsable (false)]
        [Param]
        [Insertable]
        public string DomicilioCliente { set; get; }

        [Browsable (false)]
        [Param]
        [Insertable]
        public string Membrete { set; get; }

        /// <summary>
        /// Carries no Param attribute; the number is exposed as a parameter only through
        /// NroRemitoString.
        /// </summary>
        [Insertable]
        [Browsable (false)]
        public long NroRemito { set; get; }

        [Param]
        [Insertable]
        [Browsable (false)]
        public string NroRemitoString
        {
            // Strips the "Nº " prefix and parses the rest, so "Nº 00000123" sets 123. If the text
            // doesn't parse, TryParse writes 0 into l, so NroRemito becomes 0 and the starting
            // value of 1 is not kept.
            set{ long l = 1; long.TryParse( value.Replace("Nº ",""),out l); NroRemito = l; }
            // Left-pads the number with zeros to eight digits, so 123 gives "Nº 00000123". Longer
            // numbers are not cut. The output parses back to the same value through the setter.
            get { return "Nº " + NroRemito.ToString().PadLeft(8, '0'); }
        }
    }
}
