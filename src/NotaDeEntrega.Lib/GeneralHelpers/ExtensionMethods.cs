/*
 * Helpers for reflection and string sequences. They read a property's Description attribute text,
 * which is null when the attribute is absent. They test string sequences for being null, being
 * empty or having a null first element. They also turn blank strings into null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ComponentModel;
using DevExpress.Utils;

namespace NotaDeEntrega.Lib.GeneralHelpers {
    public static class ExtensionMethods {
        public static string PropInfoToDescriptionString(this PropertyInfo Val) {
            var description = (DescriptionAttribute)Val.GetCustomAttribute(typeof(DescriptionAttribute));
            if (description == null) { return null; }

            return description.Description;
        }

        public static bool NullOrEmpty(this IEnumerable<string> Values) {
            if (Values == null || !Values.Any()) { return true; }
            return false;
        }

        public static bool FirstIsNull(this IEnumerable<string> Values) {
            // An empty sequence also counts as true, because FirstOrDefault returns null for it.
            if (Values.FirstOrDefault() == null) { return true; }
            return false;
        }

        public static string NullIfEmpty(this string Me) {
            // Whitespace-only text such as "  " also gives null.
            if (string.IsNullOrWhiteSpace(Me)) {
                return null;
            } else {
                return Me;
            }
        }
    }
}
