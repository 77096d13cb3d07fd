/*
 * Contract for manual-entry delivery note parameters. Reflection does not pass attributes on
 * interface members to the implementing properties, so implementers such as ParamsCargaManualBase
 * repeat Param, Insertable and Browsable on their own properties.
 */
using NotaDeEntrega.Model.Otros;
using System;
using System.ComponentModel;

namespace NotaDeEntrega.Model.Interfaces
{
    public interface IParamsCargaManual : IReflectiveEntity
    {
        [Insertable]
        [Param]
        String Destinacion { get; set; }

        [Param]
        [Insertable]
        String FechaRemito { get; set; }

        [Browsable(false)]
        String ImgPath { get; set; }

        [Param]
        [Insertable]
        String NroRemito { get; set; }

        [Browsable(false)]
        [Param]
        String Referencia { get; set; }

        [Param]
        [Browsable(false)]
        String PdfDefaultPath { get; set; }
    }
}
