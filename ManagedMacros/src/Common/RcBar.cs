namespace ManagedMacros.Common
{
    /// <summary>
    /// The bar laid in a range: its spacing, its hooks and, once the range is updated, its length.
    /// </summary>
    public class RcBar
    {
        public double Centers { get; set; }
        public double StartHook { get; set; }
        public double EndHook { get; set; }
        public double Length { get; set; }

        public RcBar() { }

        public RcBar(RcBar bar)
        {
            bar.CopyTo(this, true);
        }

        /// <summary>
        /// Copies spacing and hooks; the length, which belongs to the range it was worked out for, only when all.
        /// </summary>
        public void CopyTo(RcBar bar, bool all)
        {
            bar.Centers = Centers;
            bar.StartHook = StartHook;
            bar.EndHook = EndHook;
            if (all)
                bar.Length = Length;
        }
    }
}
