/*
 * SQL comparison operators and clause joiners whose DescriptionAttribute holds the literal SQL
 * text; for example, GreaterThanOrEqualTo carries ">=" and OR carries "OR".
 */
using System.ComponentModel;

namespace NotaDeEntrega.Model.Entities
{
    public enum SqlComparision
    {
        [Description("=")]
        Equal,
        [Description("<>")]
        NotEqual,
        [Description(">")]
        GreaterThan,
        [Description(">=")]
        GreaterThanOrEqualTo,
        [Description("<")]
        LesserThan,
        [Description("<=")]
        LesserThanOrEqualTo,
        [Description("LIKE")]
        Like
    }

    public enum SqlClauseSeparator
    {
        [Description("AND")]
        AND,
        [Description("OR")]
        OR
    }
}
