namespace NotaDeEntrega.Model.Entities
{
    /// <summary>
    /// A client as a REST source gives it.
    /// </summary>
    public class ClienteRestApi : Cliente
    { }
}
