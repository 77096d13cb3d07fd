using NotaDeEntregaGenerico.Forms;
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NotaDeEntrega.Tests
{
    // Starts a program's own Main on a UI thread of its own, as a user starts it, and drives its
    // windows from the test's thread.
    internal sealed class Programa : IDisposable
    {
        private readonly Thread hilo;

        public frmMain Main { get; private set; }

        public Programa(string Nombre, bool Cargar = true)
        {
            MethodInfo main = Assembly.Load(Nombre).GetType(Nombre + ".Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            hilo = new Thread(() => main.Invoke(null, null));
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.IsBackground = true;
            hilo.Start();
            Main = Esperar<frmMain>(x => x.IsHandleCreated);
            if (Cargar)
            {
                Cargado();
            }
        }

        // Waits until the main window has been shown, that is, its Load is over (Mono's own flag).
        public void Cargado()
        {
            FieldInfo mostrado = typeof(Form).GetField("shown_raised", BindingFlags.NonPublic | BindingFlags.Instance);
            Esperar<frmMain>(x => x == Main && (bool)mostrado.GetValue(x));
        }

        // Waits for an open window of type T that satisfies the condition.
        public static T Esperar<T>(Func<T, bool> Condicion = null) where T : Form
        {
            var reloj = Stopwatch.StartNew();
            while (reloj.Elapsed < TimeSpan.FromSeconds(30))
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(x => Condicion == null || Condicion(x));
                if (form != null)
                {
                    return form;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("No se abrió " + typeof(T).Name);
        }

        // Waits for a message box, hands back its text and answers it with the given button.
        public static string Responder(string Boton = "OK")
        {
            Form caja = Esperar<Form>(x => x.GetType().Name == "MessageBoxForm" && x.Visible);
            string texto = (string)caja.Invoke(new Func<string>(() => string.Join("\n", Todos(caja).Select(x => x.Text))));
            caja.Invoke(new Action(() => Todos(caja).OfType<Button>().First(x => x.Text.Replace("&", "") == Boton).PerformClick()));
            return texto;
        }

        public static Control[] Todos(Control Padre)
        {
            return Padre.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Todos(x))).ToArray();
        }

        public T En<T>(Func<T> Accion)
        {
            return (T)Main.Invoke(Accion);
        }

        // Clicks a ribbon item without waiting, since the click may open a modal window.
        public void Clic(string Item)
        {
            Control control = En(() => Todos(Main).First(x => x.Name == Item));
            Main.BeginInvoke(new Action(() =>
            {
                if (control is CheckBox)
                {
                    ((CheckBox)control).Checked = !((CheckBox)control).Checked;
                }
                else
                {
                    ((Button)control).PerformClick();
                }
            }));
        }

        public string Parametro(string Nombre)
        {
            return En(() => NotaDeEntrega.Lib.FormHelpers.ReportLib.GetParam((Microsoft.Reporting.WinForms.ReportViewer)Main.Controls["RV"], Nombre));
        }

        public void Dispose()
        {
            if (hilo.IsAlive && !Main.IsDisposed)
            {
                Main.BeginInvoke(new Action(() => Main.Close()));
            }
            hilo.Join(TimeSpan.FromSeconds(30));
        }
    }
}
