/*
 * Extends the shared Carpeta entity with a Referencia string, marked browsable.
 */
using System.ComponentModel;
using NotaDeEntrega.Model.Entities;


namespace NotaDeEntregaMeltenex.Entities
{
    public class CarpetaMeltenex : Carpeta
    {
        [Browsable(true)]
        public string Referencia { get; set; }

    }
}
