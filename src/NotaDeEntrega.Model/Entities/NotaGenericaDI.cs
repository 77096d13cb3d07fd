/*
 * Bundles the pluggable pieces a delivery note needs: client, folder and manual-load parameter
 * implementations, plus report and application settings. Callers fill the properties, call
 * Validate, then obtain the parts through the Make methods.
 */
using NotaDeEntrega.Model.Helpers;
using NotaDeEntrega.Model.Interfaces;
using System;

namespace NotaDeEntrega.Model.Entities
{
    public class NotaGenericaDI
    {
        public ICliente ClienteImpl { get; set; }
        public ICarpeta CarpetaImpl { get; set; }
        public IParamsCargaManual ParamsCargaManualImpl { get; set; }
        public string LocalReport { get; set; }
        public string LocalReportPreimpreso { get; set; }
        public string Interno { get; set; }
        public string ScriptSql { get; set; }
        public string Version { get; set; }
        public string AppName { get; set; }

        /// <summary>
        /// Returns the CarpetaImpl instance itself when it is set, so repeated calls hand out one
        /// shared object.
        /// </summary>
        public ICarpeta MakeCarpeta()
        {
            return DependenciesFactory.Make<ICarpeta>(CarpetaImpl);
        }

        public ICliente MakeCliente()
        {
            return DependenciesFactory.Make<ICliente>(ClienteImpl);
        }

        public IParamsCargaManual MakeParamsCargaManual()
        {
            return DependenciesFactory.Make<IParamsCargaManual>(ParamsCargaManualImpl);
        }

        /// <summary>
        /// Throws ArgumentNullException when any of the three implementations is null or
        /// LocalReport is null, empty or whitespace; the other string settings are not checked.
        /// </summary>
        public void Validate()
        {
            if (ClienteImpl == null || CarpetaImpl == null || ParamsCargaManualImpl == null || String.IsNullOrWhiteSpace(LocalReport))
            {
                throw new ArgumentNullException("Faltan dependencias en NotaGenericaDI.");
            }
        }
    }
}
