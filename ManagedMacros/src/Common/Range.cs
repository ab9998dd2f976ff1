namespace ManagedMacros.Common
{
    /// <summary>
    /// The kind of range an envelope covers.
    /// </summary>
    public enum Range
    {
        Non_Tapered,
        Linear,
        Varying,
        Outline,
        Opening,
        Mixed,
        Ignore,
    }
}
