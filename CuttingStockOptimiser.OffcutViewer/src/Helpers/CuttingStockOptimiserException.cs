/*
 * Exception type that pairs a message with the underlying exception, kept as its inner exception.
 */
using System;

namespace CuttingStockOptimiser.OffcutViewer.Helpers
{
    public class CuttingStockOptimiserException : Exception
    {
        /// <summary>
        /// The only constructor, so every instance is built from a message plus a cause.
        /// </summary>
        public CuttingStockOptimiserException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
