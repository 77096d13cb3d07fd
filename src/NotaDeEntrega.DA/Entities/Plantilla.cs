/*
 * Holds one template as 25 text properties, each a plain wrapper over a private field with no
 * validation or conversion. PlantillaDA.loadPlantilla fills it from a database row, and its values
 * match the separate arguments that PlantillaDA.InsertPlantilla takes. The fields have no
 * initializer, so any property left unassigned reads as null, unlike the "" defaults in
 * Transportistas and Domicilios.
 */
namespace NotaDeEntrega.DA.Entities
{
   public class Plantilla
   {
       /// <summary>
       /// PlantillaDA.DeletePlantilla selects the rows to remove by this client id.
       /// </summary>
       private string idCliente;
       private string despacho;
       private string cliente;
       private string documentoDeTransporte;
       /// <summary>
       /// A property cannot share this field's name, so its property, like those of
       /// CUITtransportista and CUITclienteDomicilio, carries a trailing 1.
       /// </summary>
       private string CuitImportadorExportador;
       private string compradorVendedor;
       /// <summary>
       /// Numeric-looking values such as weight and package count are kept as strings.
       /// loadPlantilla fills them through ToString, so they hold culture-formatted text rather
       /// than numbers.
       /// </summary>
       private string pesoBrutoBultos;
       private string CUITtransportista;
       private string medioDeTransporte;
       private string cantidadDeBultos;
       private string nroDeGuia;
       private string matriculaMedioDeTransporte;
       private string inscriptoEnIVA;
       private string nombreCliente;
       private string cuitCliente;
       private string condicionIVAcliente;
       private string nombreClienteDomicilio;
       private string CUITclienteDomicilio;
       private string condicionIVAdomicilio;
       private string domicilio;
       private string localidad;
       private string cp;
       private string nombreTransportista;
       private string razonSocialTransportista;
       private string domicilioTransportista;

       public string DomicilioTransportista
       {
           get { return domicilioTransportista; }
           set { domicilioTransportista = value; }
       }

       public string RazonSocialTransportista
       {
           get { return razonSocialTransportista; }
           set { razonSocialTransportista = value; }
       }

       public string NombreTransportista
       {
           get { return nombreTransportista; }
           set { nombreTransportista = value; }
       }

       public string Cp
       {
           get { return cp; }
           set { cp = value; }
       }

       public string Localidad
       {
           get { return localidad; }
           set { localidad = value; }
       }

       public string Domicilio
       {
           get { return domicilio; }
           set { domicilio = value; }
       }

       public string CondicionIVAdomicilio
       {
           get { return condicionIVAdomicilio; }
           set { condicionIVAdomicilio = value; }
       }

       /// <summary>
       /// Wraps the CUITclienteDomicilio field; loadPlantilla fills it from the
       /// CUITClienteDomicilio column.
       /// </summary>
       public string CUITclienteDomicilio1
       {
           get { return CUITclienteDomicilio; }
           set { CUITclienteDomicilio = value; }
       }

       public string NombreClienteDomicilio
       {
           get { return nombreClienteDomicilio; }
           set { nombreClienteDomicilio = value; }
       }

       public string CondicionIVAcliente
       {
           get { return condicionIVAcliente; }
           set { condicionIVAcliente = value; }
       }

       public string CuitCliente
       {
           get { return cuitCliente; }
           set { cuitCliente = value; }
       }

       public string NombreCliente
       {
           get { return nombreCliente; }
           set { nombreCliente = value; }
       }

       public string InscriptoEnIVA
       {
           get { return inscriptoEnIVA; }
           set { inscriptoEnIVA = value; }
       }

       public string MatriculaMedioDeTransporte
       {
           get { return matriculaMedioDeTransporte; }
           set { matriculaMedioDeTransporte = value; }
       }

       public string NroDeGuia
       {
           get { return nroDeGuia; }
           set { nroDeGuia = value; }
       }

       public string CantidadDeBultos
       {
           get { return cantidadDeBultos; }
           set { cantidadDeBultos = value; }
       }

       public string MedioDeTransporte
       {
           get { return medioDeTransporte; }
           set { medioDeTransporte = value; }
       }

       /// <summary>
       /// Wraps the CUITtransportista field; loadPlantilla fills it from the CUITransportista
       /// column, which is spelled with a single T.
       /// </summary>
       public string CUITtransportista1
       {
           get { return CUITtransportista; }
           set { CUITtransportista = value; }
       }

       public string PesoBrutoBultos
       {
           get { return pesoBrutoBultos; }
           set { pesoBrutoBultos = value; }
       }

       public string CompradorVendedor
       {
           get { return compradorVendedor; }
           set { compradorVendedor = value; }
       }

       /// <summary>
       /// Wraps the CuitImportadorExportador field; loadPlantilla fills it from the
       /// CUITimportadorExportador column.
       /// </summary>
       public string CuitImportadorExportador1
       {
           get { return CuitImportadorExportador; }
           set { CuitImportadorExportador = value; }
       }

       public string DocumentoDeTransporte
       {
           get { return documentoDeTransporte; }
           set { documentoDeTransporte = value; }
       }

       public string Cliente
       {
           get { return cliente; }
           set { cliente = value; }
       }

       public string Despacho
       {
           get { return despacho; }
           set { despacho = value; }
       }

       public string IdCliente
       {
           get { return idCliente; }
           set { idCliente = value; }
       }
       
   }

}
