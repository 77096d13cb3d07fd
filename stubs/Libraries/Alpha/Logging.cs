// Stand-in for Alpha's logging utilities (Alpha.Utilidades.General and
// Alpha.UtilidadesCalnonix.GeneralLIb.Util). LogsUtils appends "fecha [tipo] mensaje" lines to
// <name>.log in the program's folder, named after the entry assembly until LogUtil.ConfigurarLog
// gives another name or folder. GeneralUtil.OpenFolder opens a folder with the desktop's handler.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using Alpha.Utilidades.General;
using Alpha.Utilidades.General.Entidades.WebService.Enums;

namespace Alpha.Utilidades.General.Entidades.WebService.Enums
{
    public enum TipoLogEnum
    {
        Informativo,
        Error,
        Info
    }
}

namespace Alpha.Utilidades.General
{
    public static class LogsUtils
    {
        internal static string Nombre = Assembly.GetEntryAssembly()?.GetName().Name ?? AppDomain.CurrentDomain.FriendlyName;
        internal static string Directorio = AppDomain.CurrentDomain.BaseDirectory;
        internal static bool Habilitado = true;
        private static readonly object Bloqueo = new object();

        public static void Loguear(string mensaje, TipoLogEnum tipo)
        {
            if (!Habilitado)
            {
                return;
            }
            string fecha = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            string linea = fecha + " [" + tipo + "] " + mensaje + Environment.NewLine;
            lock (Bloqueo)
            {
                File.AppendAllText(Path.Combine(Directorio, Nombre + ".log"), linea);
            }
        }
    }
}

namespace Alpha.UtilidadesCalnonix.GeneralLIb.Util
{
    public static class LogUtil
    {
        public static void Log(string mensaje, TipoLogEnum tipo)
        {
            LogsUtils.Loguear(mensaje, tipo);
        }

        // A null or empty name keeps the current one; a null folder keeps the current folder;
        // habilitado false stops logging.
        public static void ConfigurarLog(string nombreAplicacion, string directorio, bool habilitado)
        {
            if (!string.IsNullOrEmpty(nombreAplicacion))
            {
                LogsUtils.Nombre = nombreAplicacion;
            }
            if (directorio != null)
            {
                Directory.CreateDirectory(directorio);
                LogsUtils.Directorio = directorio;
            }
            LogsUtils.Habilitado = habilitado;
        }
    }

    public static class GeneralUtil
    {
        // Opens the folder itself, or the folder that holds the file. On Windows through the
        // shell; elsewhere through xdg-open (package xdg-utils), called by name, because Mono's
        // shell execute on Linux throws for a folder instead of handing it to xdg-open.
        public static void OpenFolder(string path)
        {
            string folder = Directory.Exists(path) ? path : Path.GetDirectoryName(path);
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + folder + "\"") { UseShellExecute = false });
            }
            else
            {
                Process.Start(new ProcessStartInfo(folder) { UseShellExecute = true });
            }
        }
    }
}
