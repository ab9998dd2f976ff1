// Stand-in for DevExpress: the comparison a style format condition makes.
namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum
    {
        None,
        Equal,
        NotEqual,
        Between,
        NotBetween,
        Less,
        Greater,
        GreaterOrEqual,
        LessOrEqual,
        Expression
    }
}
