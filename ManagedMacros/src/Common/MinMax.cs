namespace ManagedMacros.Common
{
    /// <summary>
    /// A range of allowed values and the step between them.
    /// </summary>
    public class MinMax
    {
        public double Min { get; set; }
        public double Max { get; set; }
        public double Step { get; set; }

        public MinMax() { }

        public MinMax(double min, double max, double step)
        {
            Min = min;
            Max = max;
            Step = step;
        }
    }
}
