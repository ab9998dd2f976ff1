/*
 * Runs one of the dialogs that only the CAD host opens, outside that host. Main checks the
 * arguments, has HostStart build the data manager from the remaining ones, then looks the dialog
 * name up in Dialogs and calls its entry with the data manager and the working directory. Each
 * entry sets up its manager the way the host does, shows the dialog, prints the values the manager
 * hands back and returns the dialog status. That status decides whether Main saves the data file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonDialogsLibrary;
using CommonDialogsLibrary.RangeTextConfiguration;
using MaterialManager.DataManager;

namespace CommonDialogsHost
{
    /// <summary>
    /// Plays the CAD host for the dialogs that only it opens: creates the data manager on the
    /// configuration and drawing data named on the command line, opens the named dialog through its
    /// manager, prints what the manager hands back and saves the data file when the dialog was accepted.
    /// Usage: CommonDialogsHost.exe &lt;dialog&gt; &lt;configuration.xml&gt; &lt;drawing data.xml&gt; [working directory] [current drawing sheet]
    /// </summary>
    internal static class Program
    {
        /// <summary>Each dialog: its manager set up as the host sets it, shown, its getters printed; gives the dialog status.</summary>
        private static readonly Dictionary<string, Func<MaterialDataManager, string, bool>> Dialogs = new Dictionary<string, Func<MaterialDataManager, string, bool>>(StringComparer.OrdinalIgnoreCase)
        {
            ["member"] = (dm, dir) =>
            {
                var manager = new MemberDialogManager();
                manager.SetDataManager(dm);
                // Current turns a missing current member into "UNASSIGNED", so the manager is
                // never given an empty or null value.
                manager.SetCurrentMember(Current(dm.CurrentMember));
                manager.DisplayDialog();
                Print("CurrentMember", manager.GetCurrentMember());
                return manager.GetDialogStatus();
            },
            ["release"] = (dm, dir) =>
            {
                var manager = new ReleaseDialogManager();
                manager.SetDataManager(dm);
                manager.SetCurrentRelease(Current(dm.CurrentRelease));
                // The sub-release is passed through as it is; only null is replaced by an empty
                // string.
                manager.SetCurrentSubRelease(dm.CurrentSubRelease ?? string.Empty);
                manager.DisplayDialog();
                Print("CurrentRelease", manager.GetCurrentRelease());
                Print("CurrentSubRelease", manager.GetCurrentSubRelease());
                return manager.GetDialogStatus();
            },
            ["splitrelease"] = (dm, dir) =>
            {
                // The dialog is the host's with sub-releases on: release numbers are unique with their sub-release.
                dm.IsSubReleaseEnabled = true;
                // Release id 1 stays in use when there is no current release; otherwise
                // GetReleaseId is asked for the current release's id.
                int releaseId = 1;
                if (dm.CurrentRelease != null)
                    dm.GetReleaseId(dm.CurrentRelease, ref releaseId);
                var manager = new SplitReleaseAndSubReleaseDialogManager();
                manager.SetDataManager(dm);
                manager.SetCurrentReleaseId(releaseId);
                // Sub-releases are split from release numbers by "-"; GetSubReleaseSplitBy is
                // printed below to show the value read back.
                manager.SetSubReleaseSplitBy("-");
                manager.DisplayDialog();
                Print("CurrentRelease", manager.GetCurrentRelease());
                Print("CurrentSubRelease", manager.GetCurrentSubRelease());
                Print("SubReleaseSplitBy", manager.GetSubReleaseSplitBy());
                return manager.GetDialogStatus();
            },
            ["drawingsheet"] = (dm, dir) =>
            {
                var manager = new DrawingSheetDialogManager();
                manager.SetDataManager(dm);
                manager.SetCurrentDrawingSheet(Current(dm.CurrentDrawingSheet));
                manager.DisplayDialog();
                Print("CurrentDrawingSheet", manager.GetCurrentDrawingSheet());
                return manager.GetDialogStatus();
            },
            ["issuedrawingsheet"] = (dm, dir) =>
            {
                var manager = new IssueDrawingSheetDialogManager();
                manager.SetDataManager(dm);
                // Set as a property rather than through a setter, with an empty string when no
                // sheet is current; unlike the member and release dialogs, there is no
                // "UNASSIGNED" default.
                manager.CurrentDrawingSheetNo = dm.CurrentDrawingSheet ?? string.Empty;
                manager.DisplayDialog();
                Print("IssuedDrawingSheetNumber", manager.GetIssuedDrawingSheetNumber());
                Print("IssueScheduleChecked", manager.IsIssueScheduleChecked());
                return manager.GetDialogStatus();
            },
            ["unissuedrawingsheet"] = (dm, dir) =>
            {
                var manager = new UnissueDrawingSheetDialogManager();
                manager.SetDataManager(dm);
                manager.CurrentDrawingSheetNo = dm.CurrentDrawingSheet ?? string.Empty;
                manager.DisplayDialog();
                Print("UnissuedDrawingSheetNumber", manager.GetUnissuedDrawingSheetNumber());
                Print("UnissueScheduleChecked", manager.IsUnissueScheduleChecked());
                return manager.GetDialogStatus();
            },
            ["couplergrade"] = (dm, dir) =>
            {
                // Takes no data manager: it works from InstalledPath and is disposed when the
                // entry returns, after its grades have been read.
                using (var manager = new CouplerGradeConfigurationDialogManager { DialogTitle = "Coupler Grade Configuration", InstalledPath = dir })
                {
                    manager.DisplayDialog();
                    string name = null, description = null;
                    // Reads grades by index until GetCouplerGrade returns false; name and
                    // description are reused for each index.
                    for (int i = 0; manager.GetCouplerGrade(i, ref name, ref description); i++)
                        Print("CouplerGrade", name + " - " + description);
                    return manager.DialogStatus;
                }
            },
            ["couplersymbol"] = (dm, dir) =>
            {
                // The working directory from HostStart ends with a separator, so these symbol
                // paths name files directly inside it.
                using (var manager = new CouplerSymbolConfigurationDialogManager
                {
                    DialogTitle = "Coupler Symbol Configuration",
                    InstalledPath = dir,
                    DefaultSymbolFolder = dir,
                    TensionSymbol = dir + "Tension.dwg",
                    ThreadSymbol = dir + "Thread.dwg",
                    CompressionSymbol = dir + "Compression.dwg",
                })
                {
                    manager.DisplayDialog();
                    string symbol = null;
                    for (int i = 0; manager.GetCouplerSymbol(i, ref symbol); i++)
                        Print("CouplerSymbol", symbol);
                    return manager.DialogStatus;
                }
            },
            ["rangetext"] = (dm, dir) =>
            {
                using (var manager = new RangeTextConfigurationDialogManager
                {
                    DialogTitle = "Range Text Configuration",
                    RangeTextStyle = "Standard",
                    RangeTextHeight = "2.5",
                    RangeTextWidthFactor = "1",
                })
                {
                    // Keywords begin with '$', as the dialog reads them out of a format.
                    manager.AddRangeTextFormatKeyword("$N", "Number of bars");
                    manager.AddRangeTextFormatKeyword("$P", "Pitch");
                    // Every RangeType except None gets the same format, combining bar count and
                    // pitch, with its three other values empty.
                    foreach (RangeType type in Enum.GetValues(typeof(RangeType)))
                        if (type != RangeType.None)
                            manager.AddConfigItem(type, "$N@$P", string.Empty, string.Empty, string.Empty);
                    manager.DisplayDialog();
                    Print("RangeTextStyle", manager.RangeTextStyle);
                    Print("RangeTextHeight", manager.RangeTextHeight);
                    Print("RangeTextWidthFactor", manager.RangeTextWidthFactor);
                    string format1 = null, alignment1 = null, format2 = null, alignment2 = null;
                    // Reads every type back, None included, and prints only those for which
                    // GetConfigItem returns true; the four strings are reused between types.
                    foreach (RangeType type in Enum.GetValues(typeof(RangeType)))
                        if (manager.GetConfigItem(type, ref format1, ref alignment1, ref format2, ref alignment2))
                            Print(type.ToString(), string.Join(" | ", format1, alignment1, format2, alignment2));
                    return manager.DialogStatus;
                }
            },
            ["biditem"] = (dm, dir) =>
            {
                var manager = new BidItemUserInterface();
                manager.SetDataManager(dm);
                manager.SetCurrentBidItem(Current(dm.CurrentBidItem));
                manager.DisplayDialog();
                Print("CurrentBidItem", manager.GetCurrentBidItem());
                Print("UpdateFromFileClicked", manager.IsUpdateFromFileClicked());
                return manager.GetDialogStatus();
            },
            ["bidstructure"] = (dm, dir) =>
            {
                var manager = new BidStructureUserInterface();
                manager.SetDataManager(dm);
                manager.SetCurrentBidStructure(Current(dm.CurrentBidStructure));
                manager.DisplayDialog();
                Print("CurrentBidStructure", manager.GetCurrentBidStructure());
                Print("UpdateFromFileClicked", manager.IsUpdateFromFileClicked());
                return manager.GetDialogStatus();
            },
            ["weightreport"] = (dm, dir) =>
            {
                var manager = new WeightReportDialogManager();
                manager.SetDataManager(dm);
                // Database name and OLE DB connection string both point at the drawing path that
                // HostStart derived from the data file by changing its extension to .dwg.
                manager.m_sDataBaseName = dm.DrawingFileName;
                manager.m_sConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dm.DrawingFileName;
                manager.m_sDrawingSheetNo = dm.CurrentDrawingSheet ?? string.Empty;
                manager.m_sProjectID = dm.JobFilter;
                // Report templates are looked for under Templates\Reports in the working
                // directory.
                manager.m_sReportTemplateDir = dir + "Templates\\Reports\\";
                manager.DisplayDialog();
                return manager.GetDialogStatus();
            },
            ["sod"] = (dm, dir) =>
            {
                var manager = new CreateSODDialogManager();
                manager.SetDataManager(dm);
                // Chooses the drawing sheet filter before the dialog is shown.
                manager.SetFilterOption((int)EFilter.Filter_DrawingSheet);
                manager.DisplayDialog();
                // The selection comes back as an MmStrArray, read item by item up to its
                // ItemCount.
                manager.GetSelectedItem(out MmStrArray selected);
                for (int i = 0; i < selected.ItemCount; i++)
                {
                    selected.GetItemAt(i, out object item);
                    Print("SelectedItem", item);
                }
                Print("InclStraightBarsForSOD", manager.InclStraightBarsForSOD);
                return manager.GetDialogStatus();
            },
        };

        /// <summary>
        /// Empty and null values both become "UNASSIGNED"; any other value passes through
        /// unchanged.
        /// </summary>
        private static string Current(string value) => string.IsNullOrEmpty(value) ? "UNASSIGNED" : value;

        /// <summary>
        /// Writes one "name: value" line on standard output for each value read back.
        /// </summary>
        private static void Print(string name, object value) => Console.WriteLine("{0}: {1}", name, value);

        /// <summary>
        /// The dialogs are Windows Forms shown from Main's thread, which this attribute makes a
        /// single-threaded apartment.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            // Needs the dialog name plus the configuration and data file; names match Dialogs'
            // keys ignoring case, so "Member" selects the member dialog. Any other input prints
            // the usage and the dialog list and exits with 2.
            if (args.Length < 3 || !Dialogs.ContainsKey(args[0]))
            {
                Console.Error.WriteLine("Usage: CommonDialogsHost <dialog> <configuration.xml> <drawing data.xml> [working directory] [current drawing sheet]");
                Console.Error.WriteLine("Dialogs: " + string.Join(", ", Dialogs.Keys));
                return 2;
            }
            // Everything after the dialog name becomes HostStart's argument list: configuration,
            // data file, optional working directory and optional current drawing sheet.
            var dataManager = ExampleHosts.HostStart.Start(args.Skip(1).ToArray(), out _, out string workingDirectory);

            // The entry's result is the dialog status; only true saves the data, and the exit code
            // is 0 either way.
            bool accepted = Dialogs[args[0]](dataManager, workingDirectory);
            Print("DialogStatus", accepted);
            if (accepted)
                dataManager.SaveDatabase();
            return 0;
        }
    }
}
