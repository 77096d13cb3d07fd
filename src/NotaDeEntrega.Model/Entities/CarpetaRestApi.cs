namespace NotaDeEntrega.Model.Entities
{
    /// <summary>
    /// A shipment file as a REST source gives it.
    /// </summary>
    public class CarpetaRestApi : Carpeta
    { }
}
