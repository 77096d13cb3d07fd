/*
 * Extends ParamsCargaManualBase with five string fields, each tagged with both the Param and
 * Insertable attributes.
 */
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Otros;

namespace NotaDeEntregaCaltalin.Entities
{
	public class ParamsCargaManualCaltalin : ParamsCargaManualBase
	{
		/// <summary>
		/// Total is held as a string like the other fields, so its numeric format is not checked in
		/// this class.
		/// </summary>
		[Param, Insertable]
		public string Total { get; set; }
		[Param, Insertable]
		public string DomicilioCliente { get; set; }
		[Param, Insertable]
		public string Vendedor { get; set; }
		[Param, Insertable]
		public string CondIVACliente { get; set; }
		[Param, Insertable]
		public string CondicionVenta { get; set; }

		public ParamsCargaManualCaltalin() : base()
		{
		}
	}
}
