/*
 * Extension for an enum value that reads the DescriptionAttribute on the member named by the
 * value, returning its text or an empty string.
 */
using System.ComponentModel;
using System.Reflection;

namespace NotaDeEntrega.DA.Helpers
{
    public static class GeneralUtil
    {
        public static string ToDescriptionString(this object Val)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])Val.GetType().GetField(Val.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : string.Empty;
        }
    }
}
