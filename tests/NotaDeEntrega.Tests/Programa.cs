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
            var antes = Application.OpenForms.OfType<frmMain>().ToList();
            hilo = new Thread(() => main.Invoke(null, null));
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.IsBackground = true;
            hilo.Start();
            Hasta(() => Application.OpenForms.OfType<frmMain>().Any(x => !antes.Contains(x) && x.IsHandleCreated));
            Main = Application.OpenForms.OfType<frmMain>().First(x => !antes.Contains(x));
            if (Cargar)
            {
                Cargado();
            }
        }

        public void Cargado()
        {
            Esperar<frmMain>(x => x == Main);
        }

        private static readonly FieldInfo Mostrado = typeof(Form).GetField("shown_raised", BindingFlags.NonPublic | BindingFlags.Instance);

        // Waits for a window of type T that has been shown, that is, whose Load is over (Mono's
        // own flag), and that satisfies the condition.
        public static T Esperar<T>(Func<T, bool> Condicion = null) where T : Form
        {
            var reloj = Stopwatch.StartNew();
            while (reloj.Elapsed < TimeSpan.FromSeconds(30))
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(x => (bool)Mostrado.GetValue(x) && (Condicion == null || Condicion(x)));
                if (form != null)
                {
                    return form;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("No se abrió " + typeof(T).Name);
        }

        public static void Hasta(Func<bool> Condicion)
        {
            var reloj = Stopwatch.StartNew();
            while (!Condicion())
            {
                if (reloj.Elapsed > TimeSpan.FromSeconds(30))
                {
                    throw new TimeoutException();
                }
                Thread.Sleep(100);
            }
        }

        // Waits for a message box, hands back its caption and text (Mono paints the text itself)
        // and answers it with the given button.
        public static string Responder(string Boton = "OK")
        {
            Form caja = Esperar<Form>(x => x.GetType().Name == "MessageBoxForm");
            string texto = caja.Text + "\n" + caja.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caja);
            Pulsar(caja, Boton);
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

        // Waits for a standard dialog (Save As, Print) by its title and hands back its controls.
        public static Form Dialogo(string Titulo)
        {
            return Esperar<Form>(x => x.Text == Titulo);
        }

        public static void Pulsar(Form Dialogo, string Boton)
        {
            Dialogo.Invoke(new Action(() => Todos(Dialogo).OfType<Button>().First(x => x.Text.Replace("&", "") == Boton).PerformClick()));
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => x != Main).ToList())
            {
                form.BeginInvoke(new Action(() => form.Close()));
            }
            if (hilo.IsAlive && !Main.IsDisposed)
            {
                Main.BeginInvoke(new Action(() => Main.Close()));
            }
            hilo.Join(TimeSpan.FromSeconds(30));
        }
    }
}
