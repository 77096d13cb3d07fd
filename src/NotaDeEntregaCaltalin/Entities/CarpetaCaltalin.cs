/*
 * Adds a Vendedor text field, tagged Selectable, to the folder record inherited from CarpetaBase.
 */
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Otros;

namespace NotaDeEntregaCaltalin.Entities
{
	public class CarpetaCaltalin : CarpetaBase
	{
		[Selectable]
		public string Vendedor { get; set; }

		public CarpetaCaltalin() : base()
		{
		}
	}
}
