using System;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Configuration;

namespace NotaDeEntrega.DA.DA
{
    /// <summary>
    /// Checks a published version text against the version stored in the application's config file.
    /// </summary>
    public class UpdateDA
    {
        string connectionString = "";

        public UpdateDA(string connection)
        {
            connectionString = connection;
        }

        /// <summary>
        /// Writes one appSettings value into the executable's config file. The key must already
        /// exist, or settings[Clave] is null and the assignment throws. RefreshSection makes later
        /// AppSettings reads return the new value.
        /// </summary>
        private void Save(string Clave, string Valor)//guarda en el App.config con el key y el value
        {
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            KeyValueConfigurationCollection settings = cfg.AppSettings.Settings;
            settings[Clave].Value = Valor;
            cfg.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection(cfg.AppSettings.SectionInformation.Name);
        }

        public void CheckUpdate()
        {
            try
            {
                // If the key is absent, ToString throws; the catch below shows that error.
                string Actual = ConfigurationManager.AppSettings["VersionEnsamblado"].ToString(); //SE OBTIENE LA VERSION DEL ENSAMBLADO DE LA CONFIGURACION          

                string Nueva;
                string version;
                using (WebClient cv = new WebClient())//SE ABRE UN WEBCLIENT PARA COMPRUBAR LA VERSION DISPONIBLE
                {
                    version = cv.DownloadString("https://updates.example/sistemas/NotasDeEntrega/cliente//version.txt");
                }

                // Trim strips surrounding whitespace, such as a trailing newline in the downloaded
                // file, before the comparison.
                Nueva = version.ToString().Trim(); //SE OBTIENE LA VERSION DISPONIBLE DEL ENSAMBLADO DESDE EL SERVIDOR

                // This is a plain string comparison, so any difference triggers the offer. For
                // example, "1.2" and "1.2.0" count as different, and so does an older server
                // version.
                if (Nueva != Actual) //SE COMPARA CON LA ACTUAL SI SON DISTINTAS SE INICIARA LA ACTUALIZACION
                {
                    DialogResult Answer = MessageBox.Show("Nueva versión disponible" + "\n\n\n" + "¿Actualizar a la versión " + version + "?", "Actualización Dispomible", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                    if (Answer == DialogResult.Yes) //SE CONFIRMA LA ACTUALIZACION Y SE ABRE LA DESCARGA DEL INSTALADOR
                    {
                        // Opening an http URL with Process.Start hands it to the default browser.
                        // The stored version is updated at this point, before any installer has
                        // run.
                        System.Diagnostics.Process.Start("https://updates.example/sistemas/NotasDeEntrega/cliente/setupNotaDeEntrega.exe");
                        Save("VersionEnsamblado", Nueva);//ACTUALIZA LA VERSION EN EL CONFIG
                        Application.Exit();
                    }
                }
                else   //SI LAS VERSIONES COINCIDEN SE AVISA AL USUARIO
                {
                    MessageBox.Show("No hay actualizaciones disponibles", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
