namespace ManagedMacros.Common
{
    /// <summary>
    /// The measurement system of the host's region; the host sets it.
    /// </summary>
    public static class RegionConfig
    {
        public static bool Imperial { get; set; }
    }
}
