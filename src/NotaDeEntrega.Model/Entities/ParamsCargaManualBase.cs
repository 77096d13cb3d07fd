/*
 * Abstract manual-entry parameters for a delivery note, stored in [dbo].[Remito_Params]. Nine
 * properties carry the Param marker and six of them also carry Insertable; Referencia,
 * PdfDefaultPath and NroContenedor are Param only, and ImgPath has neither.
 */
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Otros;
using System;
using System.ComponentModel;

namespace NotaDeEntrega.Model.Entities
{
    public abstract class ParamsCargaManualBase : IParamsCargaManual
    {
        /// <summary>
        /// Set once per instance from the clock, in the current culture's default text format, so a
        /// new object already holds its creation time until FechaRemito is assigned.
        /// </summary>
        private String fechaRemito = DateTime.Now.ToString();

        [Insertable]
        [Param]
        public string Destinacion { get; set; }

        [Param]
        [Insertable]
        public string FechaRemito
        {
            get
            {
                return this.fechaRemito;
            }
            set
            {
                this.fechaRemito = value;
            }
        }

        /// <summary>
        /// Default title, so TituloRemito reads "Remito" unless it is overwritten.
        /// </summary>
        private String tituloRemito = "Remito";

        /// <summary>
        /// Virtual so subclasses can supply their own image path.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public virtual String ImgPath
        { get; set; }

        [Param]
        [Insertable]
        public string NroRemito
        { get; set; }

        [Param]
        [Browsable(false)]
        public string Referencia
        { get; set; }

        [Param]
        [Browsable(false)]
        public string PdfDefaultPath
        { get; set; }

        [Param]
        [Insertable]
        public String CuitCliente
        { get; set; }

        [Param]
        [Insertable]
        public String NombreCliente
        { get; set; }

        [Param]
        [Insertable]
        public string TituloRemito
        { get { return this.tituloRemito;} set { this.tituloRemito = value;} }

        [System.ComponentModel.Browsable(false)]
        public string TableName
        { get { return "[dbo].[Remito_Params]"; } }

        [System.ComponentModel.Browsable(false)]
        [Param]
        public String NroContenedor { get; set; }
    }
}
