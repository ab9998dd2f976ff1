using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Cso = CuttingStockOptimiser.OffcutViewer.CuttingStockOptimiser;

namespace OffcutPaletteHost
{
    /// <summary>
    /// Plays the CAD host: loads acmgd (here the stand-in), shows the offcut palette for an offcut
    /// list and its unit weights, refreshes it from a second list, and runs until the palette is closed.
    /// Usage: OffcutPaletteHost [offcut.csv unitWeights.xml [refresh.csv Metric|Imperial]]
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            var sampleData = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleData");
            var offCutFile = args.Length > 0 ? args[0] : Path.Combine(sampleData, "Offcuts.csv");
            var unitWeightFile = args.Length > 1 ? args[1] : Path.Combine(sampleData, "UnitWeights.xml");
            var refreshFile = args.Length > 2 ? args[2] : Path.Combine(sampleData, "OffcutsImperial.csv");
            var refreshUnit = args.Length > 3
                ? (Cso.CsoDimensionUnitType)Enum.Parse(typeof(Cso.CsoDimensionUnitType), args[3], true)
                : Cso.CsoDimensionUnitType.Imperial;

            // The host has acmgd loaded; the palette code finds PaletteSet in it by reflection.
            Assembly.Load("acmgd");

            var optimiser = new Cso();
            var shown = Cso.DisplayOffCutList(
                offCutFile,
                "Offcut List",
                Cso.CsoDimensionUnitType.Metric,
                unitWeightFile,
                new Dictionary<KeyValuePair<string, string>, double>(),
                "$BTYPE-$BDIAM-");
            Console.WriteLine("DisplayOffCutList: " + shown);
            if (!shown)
            {
                return 1;
            }

            var refreshed = Cso.RefreshOffcutList(refreshFile, refreshUnit);
            Console.WriteLine("RefreshOffcutList: " + refreshed);

            // The palette set's window; the loop ends when it is closed (hidden).
            var palette = Application.OpenForms[0];
            palette.VisibleChanged += (sender, e) =>
            {
                if (!palette.Visible)
                {
                    Application.ExitThread();
                }
            };
            Application.Run();
            optimiser.Dispose();
            return refreshed ? 0 : 2;
        }
    }
}
