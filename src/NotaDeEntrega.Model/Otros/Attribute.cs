/*
 * Empty marker attributes, carrying no data, used to tag entity properties.
 */
using System;

namespace NotaDeEntrega.Model.Otros
{
    public sealed class Selectable : Attribute
    { }

    public sealed class Insertable : Attribute
    { }

    public sealed class Param : Attribute
    { }
}
