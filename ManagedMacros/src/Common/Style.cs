namespace ManagedMacros.Common
{
    /// <summary>
    /// How the bars of a range are laid out; Edited marks a range changed by hand.
    /// </summary>
    public enum Style
    {
        Non_Tapered,
        LinearTapered,
        VaryingTapered,
        Edited,
    }
}
