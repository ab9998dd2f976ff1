// Stand-in for DevExpress: the predefined kinds of editor buttons (each shows its own glyph text).
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph,
        Close,
        Right,
        Left,
        Up,
        Down,
        Ellipsis,
        Delete,
        OK,
        Plus,
        Minus,
        Redo,
        Undo,
        Combo,
        SpinUp,
        SpinDown,
        SpinRight,
        SpinLeft,
        Search,
        Clear,
        Separator,
        DropDown
    }
}
