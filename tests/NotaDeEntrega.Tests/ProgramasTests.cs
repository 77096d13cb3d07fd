using System;
using System.Configuration;
using Xunit;

namespace NotaDeEntrega.Tests
{
    public class ProgramasTests
    {
        public ProgramasTests()
        {
            // The user settings (logo, title, Volatile...) go back to their defaults before each run.
            ((ApplicationSettingsBase)typeof(NotaDeEntregaGenerico.Forms.frmMain).Assembly.GetType("NotaDeEntregaGenerico.Properties.Settings").GetProperty("Default").GetValue(null)).Reset();
        }

        [Theory]
        [InlineData("NotaDeEntregaMeltenex", "RemitoZentarex.rdlc")]
        [InlineData("NotaDeEntregaCaltalin", "RemitoCaltalin.rdlc")]
        public void StartShowsTheTitleAndTheReportHeader(string Nombre, string Reporte)
        {
            using (var p = new Programa(Nombre))
            {
                Assert.Matches(@"^Nota de Entrega, v\. [\d.]+ - SQL$", p.En(() => p.Main.Text));
                Assert.Equal("Nota de Entrega", p.Parametro("TituloRemito"));
                Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy"), p.Parametro("FechaRemito"));
                Assert.Matches(@"^Nº \d{8}$", p.Parametro("NroRemitoString"));
            }
        }
    }
}
