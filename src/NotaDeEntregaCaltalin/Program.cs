/*
 * Starts the WinForms app by building a NotaGenericaDI that carries this variant's folder and
 * manual-load entities, report file name and SQL script resource, then passes it to frmMain.
 */
using NotaDeEntrega.Model.Entities;
using NotaDeEntregaGenerico.Forms;
using NotaDeEntregaCaltalin.Entities;
using System;
using System.Windows.Forms;

namespace NotaDeEntregaCaltalin
{
	static class Program
	{
		/// <summary>
		/// Punto de entrada principal para la aplicación.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Both settings must come before any window is created, because
			// SetCompatibleTextRenderingDefault throws once one exists.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			var nota = new NotaGenericaDI();
			nota.CarpetaImpl = new CarpetaCaltalin();
			nota.ParamsCargaManualImpl = new ParamsCargaManualCaltalin();
			nota.LocalReport = "RemitoCaltalin.rdlc";
			nota.ScriptSql = Properties.Resources.RemitoCaltalin;
			Application.Run(new frmMain(nota));
		}
	}
}
