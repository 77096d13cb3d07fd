/*
 * Reads, writes, clears and copies the parameters of a ReportViewer's local report. Single writes
 * go through SetParam(RV, name, value), which sends the value as text through ToString. The array
 * overload, ClearParams, SetParamsCargaManual and SetParamsFromEntity all pass through it.
 * SetParamsFromEntity and SetParamsCargaManual first pass values through FormatDate.
 * SetParamsCargaManualFromRDLC works in the other direction and copies report values into an
 * object's properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using System.Reflection;
using NotaDeEntrega.Lib.GeneralHelpers;
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Otros;

namespace NotaDeEntrega.Lib.FormHelpers {
    public class ReportLib {
        //Uses ParamName to modify the ReportParameter attached.
        public static void SetParam(ReportViewer RV, string NombreParametro, object Valor) {
            // A name the report does not declare is logged and skipped. A null value leaves the
            // current value in place, so ClearParams passes "" to clear a parameter.
            if (
                NoSuchParam(RV, NombreParametro) ||
                Valor == null
                ) {
                return;
            }

            ReportParameter rp = new ReportParameter();
            rp.Name = NombreParametro;
            rp.Values.Add(Valor.ToString());

            ReportParameter[] Params = new ReportParameter[] { rp };
            RV.LocalReport.SetParameters(Params);
        }

        private static bool NoSuchParam(ReportViewer RV, string ParamName) {
            var p = RV.LocalReport.GetParameters().FirstOrDefault(x => x.Name == ParamName);
            if (p == null) {
                Log.Loguear("Se intentó asignar el parámetro: " + ParamName + " inexistente en el reporte " + RV.Location);
                return true;
            }
            return false;
        }

        public static void SetParam(ReportViewer RV, params ReportParam[] Params) {
            foreach (var Param in Params) {
                SetParam(RV, Param.Name, Param.Value);
            }
        }

        /// <summary>
        /// Returns the first value as text. It returns string.Empty when the parameter is missing,
        /// has no values, or has a null first value.
        /// </summary>
        public static string GetParam(ReportViewer RV, string ParamName) {
            var param = RV.LocalReport.GetParameters().FirstOrDefault(x => x.Name == ParamName);
            if (param == null) { return string.Empty; }

            var ParamValue = param.Values;
            if (ParamValue.NullOrEmpty() || ParamValue.FirstIsNull()) { return string.Empty; }

            return ParamValue.FirstOrDefault().ToString();
        }

        /// <summary>
        /// With no names given, every parameter is cleared and the report is refreshed. With names
        /// given, only those are set to "", and the report is not refreshed.
        /// </summary>
        public static void ClearParams(ReportViewer RV, params string[] Params) {
            if (!Params.Any()) {
                ClearAllParams(RV);
                return;
            }

            foreach (var Param in Params) {
                SetParam(RV, Param, "");
            }
        }

        private static void ClearAllParams(ReportViewer RV) {
            ReportParameterInfoCollection rpic = RV.LocalReport.GetParameters();

            foreach (var RP in rpic) {
                SetParam(RV, RP.Name, "");
            }

            RV.RefreshReport();
        }

        /// <summary>
        /// Copies the whole value list of each parameter onto TargetRV, but only for names TargetRV
        /// also declares; other names are logged and skipped.
        /// </summary>
        public static void MigrateReportParams(ReportViewer TargetRV, ReportParameterInfoCollection Parameters) {
            foreach (ReportParameterInfo Param in Parameters) {
                if (!NoSuchParam(TargetRV, Param.Name)) {
                    ReportParameter rp = new ReportParameter(Param.Name);
                    rp.Values.AddRange(Param.Values.ToArray());
                    TargetRV.LocalReport.SetParameters(rp);
                }
            }
        }

        /// <summary>
        /// Only the first value of each report parameter is used, converted to the property's type
        /// by EntitiesHandler.ChangeType. A conversion failure is not caught here, so it reaches
        /// the caller. Properties with no matching parameter keep their values.
        /// </summary>
        public static IParamsCargaManual SetParamsCargaManualFromRDLC(IParamsCargaManual ParamsImplementation, ReportViewer RV) {
            var PopsFromImplementation = ParamsImplementation.GetType().GetProperties();
            var RVPars = RV.LocalReport.GetParameters();

            foreach (var RdlcParam in RVPars) {
                var value = RdlcParam.Values.FirstOrDefault();
                var PropInfo = PopsFromImplementation.FirstOrDefault(x => x.Name == RdlcParam.Name);

                if (PropInfo != null && value != null) {
                    PropInfo.SetValue(
                        ParamsImplementation,
                        EntitiesHandler.ChangeType(
                            value,
                            PropInfo.PropertyType
                            ),
                        null
                        );
                }
            }

            return ParamsImplementation;
        }

        /// <summary>
        /// Only properties marked with the Param attribute are sent.
        /// </summary>
        public static void SetParamsCargaManual(IParamsCargaManual Params, ReportViewer RV, string DateFormat) {
            var RealParams =
                Params.GetType().GetProperties().Where(
                    x => Attribute.IsDefined(x, typeof(Param))
                    );

            foreach (var ParamProp in RealParams) {
                SetParam(RV, ParamProp.Name, FormatDate(ParamProp.GetValue(Params, null), DateFormat));
            }
        }

        public static void SetImage(ReportViewer RV, string ImgPath, string ParamName = "ImgPath") {
            if (String.IsNullOrEmpty(ImgPath)) { return; }

            var fileUri = new Uri(ImgPath);

            SetParam(RV, ParamName, fileUri.AbsoluteUri);
        }

        /// <summary>
        /// The loop runs over the report's parameters, not the entity's properties, so entity
        /// properties without a matching parameter are ignored.
        /// </summary>
        public static void SetParamsFromEntity(ReportViewer RV, object Entity, string DateFormat) {
            var Props = Entity.GetType().GetProperties();

            foreach (var ReportParameter in RV.LocalReport.GetParameters()) {
                var Property = TryResolveParam(Props, ReportParameter);
                if (Property == null) { continue; }

                SetParam(RV, ReportParameter.Name, FormatDate(Property.GetValue(Entity, null), DateFormat));
            }
        }

        // Dates, and text that DateTime.TryParse reads but that is no number (such as "1.500"), go out in
        // DateFormat; a null format keeps the value.
        private static object FormatDate(object Valor, string DateFormat) {
            DateTime date;
            if (DateFormat == null || Valor == null) { return Valor; }
            // DateTime values are formatted directly, with no parsing step.
            if (Valor is DateTime) { return ((DateTime)Valor).ToString(DateFormat); }

            return DateTime.TryParse(Valor.ToString(), out date) && !double.TryParse(Valor.ToString(), out _) ? date.ToString(DateFormat) : Valor;
        }

        /// <summary>
        /// A match on the Description attribute wins over a match on the name. For example, a
        /// property with [Description("FechaEmision")] fills parameter "FechaEmision" even if
        /// another property has that name. Properties without a Description give null, which
        /// matches no parameter name.
        /// </summary>
        private static PropertyInfo TryResolveParam(PropertyInfo[] EntityProps, ReportParameterInfo ReportParameterToMatch) {
            PropertyInfo MatchByDescription = EntityProps.FirstOrDefault(
                x => x.PropInfoToDescriptionString() == ReportParameterToMatch.Name
                );

            PropertyInfo MatchByName = EntityProps.FirstOrDefault(
                x => x.Name == ReportParameterToMatch.Name
                );

            return MatchByDescription ?? MatchByName;
        }
    }
}
