/*
 * Turns releases and drawing sheets into arrays of MmBarset and MmBarmark objects and works out
 * bar quantities from the tables of MmDataSet. It also loads a shape diagram file from disk. The
 * release methods select ReleasedBarset or SchedulePageView rows and find each barset in the
 * Barset table. Each barset then goes down one of three paths: combined bars through
 * GetFirstCombinedBarset or GetCombinedTaperedBarsets, the tapered range types through
 * GetTaperedBarsets, and all others through GetBarset, with GetBarmark fetching each barmark.
 * Results build up in lists that are copied into the caller's ref arrays at the end, and in the
 * release methods a missing Barset record is reported by an MmException only after that copy. The
 * quantity methods read the Multi, Qty, TotalQuantity and Multiplier columns of SchedulePageView,
 * while GetShapeDiagramData reads a .wmf file from a directory chosen by configuration or country.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace MaterialManager.DataManager
{
    public partial class MaterialDataManager : IMaterialDataManager
    {
        #region IMaterialDataManager Members

        /// <summary>
        /// Replaces whatever array the caller passed in shapeDiagramData with the full byte
        /// contents of the .wmf file named after shapeDiagram. Example: shape 21 with no
        /// ShapeDiagramPath and Country_US resolves to the working directory plus
        /// ShapeDiagrams\USA\21.wmf.
        /// </summary>
        public void GetShapeDiagramData(string shapeDiagram, ref byte[] shapeDiagramData)
        {
            // The base directory is ClientWorkingDirectory when it is set. Otherwise it is the
            // ExeDir value read from the key that GetRegistryKey returns, with CADS-RC appended.
            string clientWorkDir = this.ClientWorkingDirectory;
            if (string.IsNullOrEmpty(this.ClientWorkingDirectory))
            {
                clientWorkDir = (string)GetRegistryKey(true).GetValue("ExeDir") + @"\CADS-RC\";
            }
            // BS8666 is the fallback, and it stays in effect when Country matches none of the
            // switch cases below.
            string diagramDir = clientWorkDir + @"ShapeDiagrams\BS8666\";

            // A configured ShapeDiagramPath takes precedence over the country default. Trim only
            // decides whether the path counts as set: a path of only whitespace falls through to
            // the country switch, while the untrimmed value is the one used.
            if (!string.IsNullOrEmpty(ShapeDiagramPath.Trim()))
            {
                diagramDir = ShapeDiagramPath;
                // Adds a trailing backslash so the file name can be joined by plain concatenation.
                // For example, a path ending in Diagrams becomes Diagrams\ before 21.wmf is
                // appended.
                if (!ShapeDiagramPath.EndsWith("\\"))
                    diagramDir = ShapeDiagramPath + "\\";
            }
            else
            {
                //by default get the shape diagram from shape diagram path for configured country
                switch (Country)
                {
                    case ECountry.Country_UK:
                        diagramDir = clientWorkDir + @"ShapeDiagrams\BS8666\";
                        break;
                    case ECountry.Country_UK_BS4466:
                        diagramDir = clientWorkDir + @"ShapeDiagrams\BS4466\";
                        break;
                    case ECountry.Country_US:
                        diagramDir = clientWorkDir + @"ShapeDiagrams\USA\";
                        break;
                    case ECountry.Country_IND:
                        diagramDir = clientWorkDir + @"ShapeDiagrams\India\";
                        break;
                }
            }

            // The extension is fixed here, so callers pass only the shape code without .wmf.
            string shapeDiagramFile = shapeDiagram + ".wmf";
            string diagramPath = diagramDir + shapeDiagramFile;
            System.IO.FileStream fileStream;
            long arrSize;
            // Only FileNotFoundException is turned into MmException. A missing directory raises
            // DirectoryNotFoundException, which is not a FileNotFoundException, so it passes
            // through unchanged, as do access errors.
            try
            {
                fileStream = System.IO.File.OpenRead(diagramPath);
            }
            catch (System.IO.FileNotFoundException)
            {
                throw new MmException(String.Format(System.Globalization.CultureInfo.InvariantCulture, "No diagram for shape {0} could be found.", shapeDiagram));
            }
            // The buffer is sized to the whole file so that one read request covers it. Length is
            // cast to int because that is the count type BeginRead takes.
            arrSize = fileStream.Length;
            shapeDiagramData = new byte[arrSize];
            IAsyncResult ar = fileStream.BeginRead(shapeDiagramData, 0, (int)arrSize, null, null);

            // EndRead blocks until the read started by BeginRead finishes, so the pair behaves
            // synchronously and the stream is closed only afterwards.
            fileStream.EndRead(ar);
            fileStream.Close();
        }

        // returns all barsets of a release
        // Does always return physical and logical barsets
        public void GetAllBarsetsOfRelease(int releaseId, ref MmBarset[] barsets)
        {

            // Set when a released barset has no Barset row. The loop keeps going so every other
            // barset is still collected, and the exception is raised only at the end.
            bool boolbarset = false;
            // Cleared first so that a release with no ReleasedBarset rows hands the caller null,
            // not an empty array or the array it passed in.
            barsets = null;
            MaterialDataSet.ReleasedBarsetDataTable mdrb = MmDataSet.ReleasedBarset;
            // Limits the rows to the current job taken from Constants.StrJobNumber. Both values
            // are quoted, so the DataTable expression compares them as text; release 7 becomes
            // ReleaseId='7'.
            string releaseBarsetFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "ReleaseId='{0}' AND JobNumber='{1}'", releaseId, Constants.StrJobNumber);

            System.Data.DataRow[] drReleaseExtendedBarset = mdrb.Select(releaseBarsetFilter);
            ArrayList totalBarsets = new ArrayList();
            if (null != drReleaseExtendedBarset && drReleaseExtendedBarset.Length != 0)
            {
                int index = 0;
                foreach (MaterialDataSet.ReleasedBarsetRow row in drReleaseExtendedBarset)
                {
                    MmBarset tempBarset = null;
                    // The Barset table is keyed on BarsetId plus JobNumber, so the lookup uses the
                    // job stored on the released row.
                    MaterialDataSet.BarsetRow barsetRow = MmDataSet.Barset.FindByBarsetIdJobNumber(row.BarsetId, row.JobNumber);
                    if (null != barsetRow)
                    {
                        // TypeOfRange codes 3, 12 and 13 go to GetTaperedBarsets, which can expand
                        // one Barset row into several MmBarset entries. Any other code maps one
                        // row to one GetBarset result.
                        if (barsetRow.TypeOfRange != "3" && barsetRow.TypeOfRange != "12" && barsetRow.TypeOfRange != "13")
                        {
                            tempBarset = new MmBarset();
                            GetBarset(barsetRow.BarsetId, ref tempBarset);
                            totalBarsets.Add(tempBarset);
                        }
                        else    // retrieve the barsets of the tapered bar and add them to the list
                        {
                            MmBarset[] mmb = null;
                            GetTaperedBarsets(barsetRow.BarsetId, ref mmb);
                            // Each tapered sub-barset is appended on its own, in the order
                            // GetTaperedBarsets returns them.
                            foreach (MmBarset barset in mmb)
                            {
                                totalBarsets.Add(barset);
                            }
                        }
                    }
                    else
                    {
                        boolbarset = true;
                    }
                }
                // Copies the list into an array of exact size, keeping the order of the
                // ReleasedBarset rows with each tapered expansion in place.
                barsets = new MmBarset[totalBarsets.Count];
                foreach (MmBarset barset in totalBarsets)
                {
                    barsets[index++] = barset;
                }
            }
            // Thrown after barsets has been assigned, so a caller that catches the MmException
            // still holds every barset that was found.
            if (boolbarset)
            {
                throw new MmException("One or more Barsets do not have barset records in BarsetTable");
            }
        }

        /// <summary>
        /// Get all barmarks and barsets of a release
        /// </summary>
        /// <param name="releaseId">Release Id</param>
        /// <param name="barmarks">barmarks</param>
        /// <param name="barsets">barsets</param>
        public void GetAllBarMarksAndBarsetsOfRelease(int releaseId, ref MmBarmark[] barmarks, ref MmBarset[] barsets)
        {

            bool boolbarset = false;
            barsets = null;
            // Both outputs start as null and stay null when no ReleasedBarset rows match.
            barmarks = null;
            MaterialDataSet.ReleasedBarsetDataTable mdrb = MmDataSet.ReleasedBarset;
            string releaseBarsetFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "ReleaseId='{0}' AND JobNumber='{1}'", releaseId, Constants.StrJobNumber);

            System.Data.DataRow[] drReleaseExtendedBarset = mdrb.Select(releaseBarsetFilter);
            ArrayList totalBarsets = new ArrayList();
            ArrayList totalBarmarks = new ArrayList();
            if (null != drReleaseExtendedBarset && drReleaseExtendedBarset.Length != 0)
            {
                int index = 0;
                foreach (MaterialDataSet.ReleasedBarsetRow row in drReleaseExtendedBarset)
                {
                    MmBarset tempBarset = null;
                    MmBarmark tempBarMark = null;
                    MaterialDataSet.BarsetRow barsetRow = MmDataSet.Barset.FindByBarsetIdJobNumber(row.BarsetId, row.JobNumber);
                    if (null != barsetRow)
                    {
                        // The schedule line is needed only to pass its LineType to IsCombinedBar.
                        // When no ScheduleLine row exists, the barset is handled as ordinary or
                        // tapered.
                        MaterialDataSet.ScheduleLineRow sRow = 
                            this.MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(barsetRow.DrawingSheetId,
                            barsetRow.JobNumber, barsetRow.LineNo);

                        if (sRow != null && IsCombinedBar(barsetRow.DrawingSheetId, 0, sRow.LineType))
                        {
                            // tempBarset is declared inside the loop, so it starts as null for
                            // every row and the null test below reflects only this call. If the
                            // call leaves it null, the row adds nothing to either list.
                            GetFirstCombinedBarset(barsetRow.DrawingSheetId, barsetRow.LineNo, barsetRow.BarsetId, ref tempBarset);
                            if (null != tempBarset)
                            {
                                // A combined bar with a tapered range type is expanded by
                                // GetCombinedTaperedBarsets, and each expanded barset is paired
                                // with its own barmark. The continue skips the single add below,
                                // so the first combined barset is not added a second time.
                                if (barsetRow.TypeOfRange == "3" || barsetRow.TypeOfRange == "12" || barsetRow.TypeOfRange == "13")
                                {
                                    MmBarset[] mmb = null;
                                    GetCombinedTaperedBarsets(barsetRow.BarsetId, ref mmb);
                                    foreach (MmBarset barset in mmb)
                                    {
                                        tempBarMark = new MmBarmark();
                                        this.GetBarmark(barset.Barmark, ref tempBarMark);
                                        totalBarsets.Add(barset);
                                        totalBarmarks.Add(tempBarMark);
                                    }
                                    continue;
                                }
                                else
                                {
                                    tempBarMark = new MmBarmark();
                                    this.GetBarmark(tempBarset.Barmark, ref tempBarMark);
                                }
                            }
                            // Every add pushes one barset and one barmark together. The two lists
                            // therefore stay the same length, and index i of barmarks belongs to
                            // index i of barsets.
                            if (null != tempBarset)
                            {
                                totalBarsets.Add(tempBarset);
                                totalBarmarks.Add(tempBarMark);
                            }                            
                        }
                        else if (barsetRow.TypeOfRange != "3" && barsetRow.TypeOfRange != "12" && barsetRow.TypeOfRange != "13")
                        {
                            // Ordinary path: GetBarset supplies the barset, and its Barmark text
                            // is then used to fetch the matching barmark.
                            tempBarset = new MmBarset();
                            tempBarMark = new MmBarmark();
                            this.GetBarset(barsetRow.BarsetId, ref tempBarset);
                            this.GetBarmark(tempBarset.Barmark, ref tempBarMark);
                            totalBarsets.Add(tempBarset);
                            totalBarmarks.Add(tempBarMark);
                        }
                        else    // retrieve the barsets of the tapered bar and add them to the list
                        {
                            MmBarset[] mmb = null;
                            GetTaperedBarsets(barsetRow.BarsetId, ref mmb);
                            foreach (MmBarset barset in mmb)
                            {
                                tempBarMark = new MmBarmark();
                                this.GetBarmark(barset.Barmark, ref tempBarMark);
                                totalBarsets.Add(barset);
                                totalBarmarks.Add(tempBarMark);
                            }
                        }
                    }
                    else
                    {
                        boolbarset = true;
                    }
                }
                // Two separate passes fill the arrays, and index is reset between them.
                barsets = new MmBarset[totalBarsets.Count];
                barmarks = new MmBarmark[totalBarmarks.Count];
                foreach (MmBarset barset in totalBarsets)
                {
                    barsets[index++] = barset;
                }
                index = 0;
                foreach (MmBarmark barmark in totalBarmarks)
                {
                    barmarks[index++] = barmark;
                }
            }
            // Both arrays are already assigned when this is thrown, so the pairs that were found
            // stay available to a catching caller.
            if (boolbarset)
            {
                throw new MmException("One or more Barsets do not have barset records in BarsetTable");
            }
        }

        /// <summary>
        /// Get all barmarks and barsets of a release, sorted by barmark
        /// </summary>
        /// <param name="releaseId">Release Id</param>
        /// <param name="includeStrikedLines">include striked schedule lines</param>
        /// <param name="barmarks">barmarks</param>
        /// <param name="barsets">barsets</param>
        public void GetAllSortedBarMarksAndBarsetsOfRelease(int releaseId, bool includeStrikedLines, ref MmBarmark[] barmarks, ref MmBarset[] barsets)
        {
            try
            {
                bool boolbarset = false;
                barsets = null;
                barmarks = null;
                string releaseFilter = string.Empty;
                MaterialDataSet.SchedulePageViewDataTable schedulePageView = MmDataSet.SchedulePageView;
                // includeStrikedLines changes only the SchedulePageView filter, adding IsStriked =
                // 0 when it is false. TaperedId = 0 appears in both filters, so only page rows
                // with that column at zero drive the loop.
                if (includeStrikedLines)
                {
                    releaseFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "ReleaseId='{0}' AND Barmark <> 'null' AND TaperedId = 0", releaseId);
                }
                else
                {
                    releaseFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "ReleaseId='{0}' AND Barmark <> 'null' AND IsStriked = 0 AND TaperedId = 0", releaseId);
                }
                // Barsets are appended page row by page row, so the output arrays follow this
                // Prefix, BarmarkSort, Suffix order.
                string sortOrder = "Prefix,BarmarkSort,Suffix";
                System.Data.DataRow[] pageRows = schedulePageView.Select(releaseFilter, sortOrder);
                List<MmBarset> totalBarsets = new List<MmBarset>();
                List<MmBarmark> totalBarmarks = new List<MmBarmark>();
                if (null != pageRows && pageRows.Length != 0)
                {
                    int index = 0;
                    foreach (MaterialDataSet.SchedulePageViewRow pageRow in pageRows)
                    {
                        MmBarset tempBarset = null;
                        MmBarmark tempBarMark = null;
                        MaterialDataSet.BarsetDataTable barsetTable = MmDataSet.Barset;
                        // Fetches every Barset row of the page row's drawing sheet and line, so
                        // one page row can yield several barsets. LineNo is unquoted and compared
                        // as a number.
                        string barsetFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND LineNo = {1}", pageRow.DrawingSheetId, pageRow.LineNo);
                        System.Data.DataRow[] barsetRows = barsetTable.Select(barsetFilter);
                        if (null != barsetRows && barsetRows.Length != 0)
                        {
                            foreach (MaterialDataSet.BarsetRow barsetRow in barsetRows)
                            {
                                MaterialDataSet.ScheduleLineRow sRow =
                                    this.MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(barsetRow.DrawingSheetId,
                                    barsetRow.JobNumber, barsetRow.LineNo);
                                // If no ScheduleLine row exists, the strike and combined checks
                                // are skipped and the barset falls through to the ordinary or
                                // tapered handling.
                                if (sRow != null)
                                {
                                    // A struck barset is dropped when the line has LineType 1 and
                                    // more than one barset, or when LineType has bit 2 set.
                                    // Example: LineType 3 gives 3 & 2 = 2, so a struck barset is
                                    // skipped, while LineType 1 with a single struck barset keeps
                                    // it.
                                    if (((sRow.LineType == 1 && barsetRows.Length > 1) || (sRow.LineType & 2) == 2) && barsetRow.IsStriked)
                                    {
                                        continue;
                                    }
                                    // Combined bars are finished inside this block and continue to
                                    // the next barset. The tapered and ordinary code below
                                    // therefore runs only for non-combined bars or when no
                                    // ScheduleLine row was found.
                                    if (IsCombinedBar(barsetRow.DrawingSheetId, 0, sRow.LineType))
                                    {
                                        GetFirstCombinedBarset(barsetRow.DrawingSheetId, barsetRow.LineNo, barsetRow.BarsetId, ref tempBarset);
                                        if (null != tempBarset)
                                        {
                                            if (barsetRow.TypeOfRange == "3" || barsetRow.TypeOfRange == "12" || barsetRow.TypeOfRange == "13")
                                            {
                                                MmBarset[] mmb = null;
                                                GetCombinedTaperedBarsets(barsetRow.BarsetId, ref mmb);
                                                foreach (MmBarset barset in mmb)
                                                {
                                                    tempBarMark = new MmBarmark();
                                                    this.GetBarmark(barset.Barmark, ref tempBarMark);
                                                    totalBarsets.Add(barset);
                                                    totalBarmarks.Add(tempBarMark);
                                                }
                                                continue;
                                            }
                                            tempBarMark = new MmBarmark();
                                            this.GetBarmark(tempBarset.Barmark, ref tempBarMark);
                                        }
                                        if (null != tempBarset)
                                        {
                                            totalBarsets.Add(tempBarset);
                                            totalBarmarks.Add(tempBarMark);
                                        }
                                        continue;
                                    }
                                }
                                if (barsetRow.TypeOfRange != "3" && barsetRow.TypeOfRange != "12" && barsetRow.TypeOfRange != "13")
                                {
                                    tempBarset = new MmBarset();
                                    tempBarMark = new MmBarmark();
                                    this.GetBarset(barsetRow.BarsetId, ref tempBarset);
                                    this.GetBarmark(tempBarset.Barmark, ref tempBarMark);
                                    totalBarsets.Add(tempBarset);
                                    totalBarmarks.Add(tempBarMark);
                                }
                                else    // retrieve the barsets of the tapered bar and add them to the list
                                {
                                    MmBarset[] mmb = null;
                                    GetTaperedBarsets(barsetRow.BarsetId, ref mmb);
                                    foreach (MmBarset barset in mmb)
                                    {
                                        tempBarMark = new MmBarmark();
                                        this.GetBarmark(barset.Barmark, ref tempBarMark);
                                        totalBarsets.Add(barset);
                                        totalBarmarks.Add(tempBarMark);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A page row with no Barset rows is noted here and reported after the
                            // arrays are built.
                            boolbarset = true;
                        }
                    }
                    // The lists grew in pairs here too, so barsets and barmarks come out
                    // index-aligned.
                    barsets = new MmBarset[totalBarsets.Count];
                    barmarks = new MmBarmark[totalBarmarks.Count];
                    foreach (MmBarset barset in totalBarsets)
                    {
                        barsets[index++] = barset;
                    }
                    index = 0;
                    foreach (MmBarmark barmark in totalBarmarks)
                    {
                        barmarks[index++] = barmark;
                    }
                }
                if (boolbarset)
                {
                    throw new MmException("One or more Barsets do not have barset records in BarsetTable");
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Get all barmarks and barsets of a release, sorted by barmark, with the quantities
        /// of barsets sharing a barmark summed up including the member multiplier
        /// </summary>
        /// <param name="releaseId">Release Id</param>
        /// <param name="includeStrikedLines">include striked schedule lines</param>
        /// <param name="barmarks">barmarks</param>
        /// <param name="barsets">barsets</param>
        public void ASAGetAllSortedBarMarksAndBarsetsOfRelease(int releaseId, bool includeStrikedLines, ref MmBarmark[] barmarks, ref MmBarset[] barsets)
        {
            try
            {
                bool boolbarset = false;
                barsets = null;
                barmarks = null;
                string releaseFilter = string.Empty;
                // Records the barmark texts already placed in totalBarmarks, so each barmark
                // appears once in the barmarks output whatever happens in the barset merging.
                List<string> addedBarmarks = new List<string>();
                MaterialDataSet.SchedulePageViewDataTable schedulePageView = MmDataSet.SchedulePageView;
                if (includeStrikedLines)
                {
                    releaseFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "ReleaseId='{0}' AND Barmark <> 'null' AND TaperedId = 0", releaseId);
                }
                else
                {
                    releaseFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "ReleaseId='{0}' AND Barmark <> 'null' AND IsStriked = 0 AND TaperedId = 0", releaseId);
                }
                string sortOrder = "Prefix,BarmarkSort,Suffix";
                System.Data.DataRow[] pageRows = schedulePageView.Select(releaseFilter, sortOrder);
                List<MmBarset> totalBarsets = new List<MmBarset>();
                List<MmBarmark> totalBarmarks = new List<MmBarmark>();
                if (null != pageRows && pageRows.Length != 0)
                {
                    int index = 0;
                    foreach (MaterialDataSet.SchedulePageViewRow pageRow in pageRows)
                    {
                        MmBarset tempBarset = null;
                        MmBarmark tempBarMark = null;
                        MaterialDataSet.BarsetDataTable barsetTable = MmDataSet.Barset;
                        // Struck barsets are excluded here whatever includeStrikedLines says; the
                        // flag only widens the SchedulePageView filter. A line whose barsets are
                        // all struck therefore returns no rows and is treated as missing.
                        string barsetFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND LineNo = {1} AND IsStriked = 'false'", pageRow.DrawingSheetId, pageRow.LineNo);
                        System.Data.DataRow[] barsetRows = barsetTable.Select(barsetFilter);
                        if (null != barsetRows && barsetRows.Length != 0)
                        {
                            foreach (MaterialDataSet.BarsetRow barsetRow in barsetRows)
                            {
                                MaterialDataSet.ScheduleLineRow sRow =
                                    this.MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(barsetRow.DrawingSheetId,
                                    barsetRow.JobNumber, barsetRow.LineNo);
                                if (sRow != null && IsCombinedBar(barsetRow.DrawingSheetId, 0, sRow.LineType))
                                {
                                    GetFirstCombinedBarset(barsetRow.DrawingSheetId, barsetRow.LineNo, barsetRow.BarsetId, ref tempBarset);
                                    if (null != tempBarset)
                                    {
                                        if (barsetRow.TypeOfRange == "3" || barsetRow.TypeOfRange == "12" || barsetRow.TypeOfRange == "13")
                                        {
                                            MmBarset[] mmb = null;
                                            GetCombinedTaperedBarsets(barsetRow.BarsetId, ref mmb);
                                            foreach (MmBarset barset in mmb)
                                            {
                                                tempBarMark = new MmBarmark();
                                                this.GetBarmark(barset.Barmark, ref tempBarMark);
                                                bool found = false;
                                                // Searches the collected barsets in order for one
                                                // with the same barmark. The first match absorbs
                                                // this barset's scaled quantity, and the search
                                                // stops there.
                                                foreach (MmBarset existing in totalBarsets)
                                                {
                                                    if (existing.Barmark.Equals(barset.Barmark, StringComparison.InvariantCulture))
                                                    {
                                                        found = true;
                                                        MmMember member = new MmMember();
                                                        GetMember(ref member, tempBarset.MemberId);
                                                        // The stored barset's quantity already includes its
                                                        // multipliers, so only the newcomer is scaled before
                                                        // adding. Example: a first A with Quantity 5,
                                                        // Multiplier 2 and member Multiplier 3 is stored as
                                                        // 30, and a later A with 4, 1 and 2 adds 8, giving
                                                        // 38.
                                                        existing.Quantity = existing.Quantity + barset.Quantity * member.Multiplier * barset.Multiplier;
                                                        break;
                                                    }
                                                }
                                                if (!found)
                                                {
                                                    MmMember member = new MmMember();
                                                    GetMember(ref member, barset.MemberId);
                                                    // The first barset for a barmark has its own
                                                    // Quantity overwritten with the scaled value. The
                                                    // returned Quantity is therefore the multiplied
                                                    // total, not the raw quantity of one barset.
                                                    barset.Quantity = barset.Quantity * barset.Multiplier * member.Multiplier;
                                                    totalBarsets.Add(barset);
                                                }
                                                // Barmarks are deduplicated by their own Barmark
                                                // text, separately from the barset merge above.
                                                if (!addedBarmarks.Contains(tempBarMark.Barmark))
                                                {
                                                    totalBarmarks.Add(tempBarMark);
                                                    addedBarmarks.Add(tempBarMark.Barmark);
                                                }
                                            }
                                            continue;
                                        }
                                        tempBarMark = new MmBarmark();
                                        this.GetBarmark(tempBarset.Barmark, ref tempBarMark);
                                    }
                                    if (null != tempBarset)
                                    {
                                        // Same merge-by-barmark rule for the single barset that
                                        // GetFirstCombinedBarset returned.
                                        bool found = false;
                                        foreach (MmBarset existing in totalBarsets)
                                        {
                                            if (existing.Barmark.Equals(tempBarset.Barmark, StringComparison.InvariantCulture))
                                            {
                                                found = true;
                                                MmMember member = new MmMember();
                                                GetMember(ref member, tempBarset.MemberId);
                                                existing.Quantity = existing.Quantity + tempBarset.Quantity * tempBarset.Multiplier * member.Multiplier;
                                                break;
                                            }
                                        }
                                        if (!found)
                                        {
                                            MmMember member = new MmMember();
                                            GetMember(ref member, tempBarset.MemberId);
                                            tempBarset.Quantity = tempBarset.Quantity * tempBarset.Multiplier * member.Multiplier;
                                            totalBarsets.Add(tempBarset);
                                        }
                                        if (!addedBarmarks.Contains(tempBarMark.Barmark))
                                        {
                                            totalBarmarks.Add(tempBarMark);
                                            addedBarmarks.Add(tempBarMark.Barmark);
                                        }
                                    }
                                }
                                else if (barsetRow.TypeOfRange != "3" && barsetRow.TypeOfRange != "12" && barsetRow.TypeOfRange != "13")
                                {
                                    // Ordinary barsets follow the same merge-by-barmark rule as
                                    // the combined path above.
                                    tempBarset = new MmBarset();
                                    tempBarMark = new MmBarmark();
                                    this.GetBarset(barsetRow.BarsetId, ref tempBarset);
                                    this.GetBarmark(tempBarset.Barmark, ref tempBarMark);
                                    bool found = false;
                                    foreach (MmBarset existing in totalBarsets)
                                    {
                                        if (existing.Barmark.Equals(tempBarset.Barmark, StringComparison.InvariantCulture))
                                        {
                                            found = true;
                                            MmMember member = new MmMember();
                                            GetMember(ref member, tempBarset.MemberId);
                                            existing.Quantity = existing.Quantity + tempBarset.Quantity * tempBarset.Multiplier * member.Multiplier;
                                            break;
                                        }
                                    }
                                    if (!found)
                                    {
                                        MmMember member = new MmMember();
                                        GetMember(ref member, tempBarset.MemberId);
                                        tempBarset.Quantity = tempBarset.Quantity * tempBarset.Multiplier * member.Multiplier;
                                        totalBarsets.Add(tempBarset);
                                    }
                                    if (!addedBarmarks.Contains(tempBarMark.Barmark))
                                    {
                                        totalBarmarks.Add(tempBarMark);
                                        addedBarmarks.Add(tempBarMark.Barmark);
                                    }
                                }
                                else    // retrieve the barsets of the tapered bar and add them to the list
                                {
                                    // Each tapered sub-barset is merged by its own barmark, so
                                    // sub-barsets with different barmarks become separate entries.
                                    MmBarset[] mmb = null;
                                    GetTaperedBarsets(barsetRow.BarsetId, ref mmb);
                                    foreach (MmBarset barset in mmb)
                                    {
                                        tempBarMark = new MmBarmark();
                                        this.GetBarmark(barset.Barmark, ref tempBarMark);
                                        bool found = false;
                                        foreach (MmBarset existing in totalBarsets)
                                        {
                                            if (existing.Barmark.Equals(barset.Barmark))
                                            {
                                                MmMember member = new MmMember();
                                                GetMember(ref member, barset.MemberId);
                                                existing.Quantity += barset.Quantity * barset.Multiplier * member.Multiplier;
                                                found = true;
                                                break;
                                            }
                                        }
                                        if (!found)
                                        {
                                            MmMember member = new MmMember();
                                            GetMember(ref member, barset.MemberId);
                                            barset.Quantity = barset.Quantity * barset.Multiplier * member.Multiplier;
                                            totalBarsets.Add(barset);
                                        }
                                        if (!addedBarmarks.Contains(tempBarMark.Barmark))
                                        {
                                            totalBarmarks.Add(tempBarMark);
                                            addedBarmarks.Add(tempBarMark.Barmark);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reported only after the loop, once the arrays have been assigned.
                            boolbarset = true;
                        }
                    }
                    // barsets holds one entry per distinct barmark and barmarks one per distinct
                    // barmark text. The arrays are built from independently deduplicated lists
                    // rather than in pairs as in the other release methods.
                    barsets = new MmBarset[totalBarsets.Count];
                    barmarks = new MmBarmark[totalBarmarks.Count];
                    foreach (MmBarset barset in totalBarsets)
                    {
                        barsets[index++] = barset;
                    }
                    index = 0;
                    foreach (MmBarmark barmark in totalBarmarks)
                    {
                        barmarks[index++] = barmark;
                    }
                }
                if (boolbarset)
                {
                    throw new MmException("One or more Barsets do not have barset records in BarsetTable");
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Get all barmarks and barsets of a drawing sheet
        /// </summary>
        /// <param name="drawingSheetId">Drawing sheet Id</param>
        /// <param name="barmarks">barmarks</param>
        /// <param name="barsets">barsets</param>
        public void GetAllBarMarksAndBarsetsOfDrawingSheet(int drawingSheetId, ref MmBarmark[] barmarks, ref MmBarset[] barsets)
        {
            // Takes every Barset row of the sheet for the current job. There are no strike or
            // schedule-line checks and no combined-bar handling.
            MaterialDataSet.BarsetDataTable barsetTable = MmDataSet.Barset;
            string barsetFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}'", drawingSheetId, Constants.StrJobNumber);
            System.Data.DataRow[] barsetRows = barsetTable.Select(barsetFilter);
            ArrayList totalBarsets = new ArrayList();
            ArrayList totalBarmarks = new ArrayList();
            // When the sheet has no rows the ref arguments are never assigned, so the caller's
            // arrays come back unchanged rather than null.
            if (null != barsetRows && barsetRows.Length != 0)
            {
                MmBarset tempBarset = null;
                MmBarmark tempBarMark = null;
                int index = 0;
                foreach (MaterialDataSet.BarsetRow barsetRow in barsetRows)
                {
                    if (barsetRow.TypeOfRange != "3" && barsetRow.TypeOfRange != "12" && barsetRow.TypeOfRange != "13")
                    {
                        tempBarset = new MmBarset();
                        tempBarMark = new MmBarmark();
                        this.GetBarset(barsetRow.BarsetId, ref tempBarset);
                        this.GetBarmark(tempBarset.Barmark, ref tempBarMark);
                        totalBarsets.Add(tempBarset);
                        totalBarmarks.Add(tempBarMark);
                    }
                    else    // retrieve the barsets of the tapered bar and add them to the list
                    {
                        MmBarset[] mmb = null;
                        GetTaperedBarsets(barsetRow.BarsetId, ref mmb);
                        // A null or empty tapered result is skipped instead of being iterated.
                        if (null != mmb && mmb.Length != 0)
                        {
                            foreach (MmBarset barset in mmb)
                            {
                                tempBarMark = new MmBarmark();
                                this.GetBarmark(barset.Barmark, ref tempBarMark);
                                totalBarsets.Add(barset);
                                totalBarmarks.Add(tempBarMark);
                            }
                        }
                    }
                }
                // Both lists were filled in pairs, so the arrays are index-aligned.
                barsets = new MmBarset[totalBarsets.Count];
                barmarks = new MmBarmark[totalBarmarks.Count];
                foreach (MmBarset barset in totalBarsets)
                {
                    barsets[index++] = barset;
                }
                index = 0;
                foreach (MmBarmark barmark in totalBarmarks)
                {
                    barmarks[index++] = barmark;
                }
            }
        }

        /// <summary>
        /// Gets total quantity of a barset
        /// </summary>
        /// <param name="barsetId"></param>
        /// <param name="totalQty"></param>
        public void GetTotalQuantityOfBarset(string barsetId, ref double totalQty)
        {
            MmBarset tempBarset = new MmBarset();
            try
            {
                // A barset that GetBarset rejects with MmException counts as quantity 0 instead of
                // failing the call.
                GetBarset(barsetId, ref tempBarset);
            }
            catch (MmException)
            {
                totalQty = 0.0;
                return;
            }
            

            // For combined bars the quantity comes from SchedulePageView rather than from the
            // barset's own Multiplier and Quantity.
            if (IsCombinedBar(tempBarset.DrawingSheetId, tempBarset.LineNo, 0))
            {
                string filterString = string.Format(System.Globalization.CultureInfo.InvariantCulture, "JobNumber = '{0}' AND DrawingSheetId = '{1}' AND LineNo = '{2}'",
                    tempBarset.JobNumber, tempBarset.DrawingSheetId, tempBarset.LineNo);
                System.Data.DataRow[] barSetRecords = MmDataSet.SchedulePageView.Select(filterString);
                // Only a single matching page row is used. With zero or several matches, totalQty
                // keeps the value the caller passed.
                if (barSetRecords != null && barSetRecords.Length == 1)
                {
                    MaterialDataSet.SchedulePageViewRow tempRow = (MaterialDataSet.SchedulePageViewRow)barSetRecords[0];
                    int multi = 0;
                    // A Multi of * counts as 1. Any other text must parse as an integer, or
                    // int.Parse throws FormatException. Example: Multi 3 and Qty 8 give 24.
                    if (tempRow.Multi == "*")
                    {
                        multi = 1;
                    }
                    else
                    {
                        multi = int.Parse(tempRow.Multi, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    totalQty = multi * tempRow.Qty;
                }
            }
            else
            {
                // Example: Multiplier 2 and Quantity 6 give 12.
                totalQty = tempBarset.Multiplier * tempBarset.Quantity;
            }
        }

        /// <summary>
        /// Gets total qty of a bar
        /// </summary>
        /// <param name="lineNo"></param>
        /// <param name="drawingSheetId"></param>
        /// <param name="totalQty"></param>
        public void GetTotalQuantityOfBarFromSchedulePageView(int lineNo, int drawingSheetId, ref double totalQty)
        {
            // Reset first, so no match or several matches return 0 instead of the caller's value.
            totalQty = 0.0;
            string filterString = string.Format(System.Globalization.CultureInfo.InvariantCulture, "JobNumber = '{0}' AND DrawingSheetId = '{1}' AND LineNo ='{2}'",
                Constants.StrJobNumber, drawingSheetId, lineNo);
            System.Data.DataRow[] barSetRecords = MmDataSet.SchedulePageView.Select(filterString);
            if (barSetRecords != null && barSetRecords.Length == 1)
            {
                MaterialDataSet.SchedulePageViewRow tempRow = (MaterialDataSet.SchedulePageViewRow)barSetRecords[0];
                int multi = 0;
                // Same Multi handling as in GetTotalQuantityOfBarset: * counts as 1, and any other
                // text is parsed as an integer.
                if (tempRow.Multi == "*")
                {
                    multi = 1;
                }
                else
                {
                    multi = int.Parse(tempRow.Multi, System.Globalization.CultureInfo.InvariantCulture);
                }
                totalQty = multi * tempRow.Qty;
            }
        }

        /// <summary>
        /// Gets total qty of the bar from the view "QryProductionSchedulePageView"
        /// </summary>
        /// <param name="lineNo"></param>
        /// <param name="drawingSheetId"></param>
        /// <param name="excludeMemberMultiplier"></param>
        public double GetTotalQuantityOfBarForProductionOutput(int lineNo, int drawingSheetId, bool excludeMemberMultiplier)
        {
            try
            {
                // Takes the barmark of the first unstruck page row for this job, sheet and line,
                // or null when there is none. With null, the Equals tests below never match, the
                // sheet list stays empty and the single-line path is used.
                string barMark = MmDataSet.SchedulePageView
                .Where(row => row != null &&
                              !row.IsJobNumberNull() &&
                              !row.IsDrawingSheetIdNull() &&
                              !row.IsLineNoNull() &&
                              !row.IsBarmarkNull() &&
                              !row.IsIsStrikedNull() &&
                              row.JobNumber == Constants.StrJobNumber &&
                              row.DrawingSheetId == drawingSheetId &&
                              row.LineNo == lineNo &&
                              row.IsStriked == 0)
                .Select(row => row.Barmark)
                .FirstOrDefault();

                // Lists each drawing sheet where the same barmark appears unstruck in the current
                // job, compared case-insensitively, to detect a barmark shared across sheets.
                List<int> distinctDwgSheetId = MmDataSet.SchedulePageView
                    .Where(row => row != null &&
                                  !row.IsJobNumberNull() &&
                                  !row.IsBarmarkNull() &&
                                  !row.IsDrawingSheetIdNull() &&
                                  !row.IsIsStrikedNull() &&
                                  row.JobNumber == Constants.StrJobNumber &&
                                  row.IsStriked == 0 &&
                                  row.Barmark.Equals(barMark, StringComparison.OrdinalIgnoreCase))
                    .Select(row => row.DrawingSheetId)
                    .Distinct().ToList();

                // With more than one sheet, the result sums one TotalQuantity per sheet, taken
                // from the first matching row there, so several lines with the barmark on one
                // sheet count once. Example: sheets with TotalQuantity 40 and 24 and Multiplier 4
                // and 2 give 64, or 10 + 12 = 22 when excludeMemberMultiplier is set.
                if (distinctDwgSheetId != null && distinctDwgSheetId.Count > 1)
                {
                    double totalQty = 0.0;
                    foreach (int dwgSheetId in distinctDwgSheetId)
                    {
                        // FirstOrDefault yields 0.0 for a sheet where no matching row has a
                        // TotalQuantity.
                        double tmpTotQty = MmDataSet.SchedulePageView
                        .Where(row => row != null &&
                                      !row.IsJobNumberNull() &&
                                      !row.IsDrawingSheetIdNull() &&
                                      !row.IsBarmarkNull() &&
                                      !row.IsIsStrikedNull() &&
                                      !row.IsTotalQuantityNull() &&
                                      row.JobNumber == Constants.StrJobNumber &&
                                      row.DrawingSheetId == dwgSheetId &&
                                      row.IsStriked == 0 &&
                                      row.Barmark.Equals(barMark, StringComparison.OrdinalIgnoreCase))
                        .Select(row => row.TotalQuantity)
                        .FirstOrDefault();
                        if (excludeMemberMultiplier)
                        {
                            short multiplier = MmDataSet.SchedulePageView
                            .Where(row => row != null &&
                                          !row.IsJobNumberNull() &&
                                          !row.IsDrawingSheetIdNull() &&
                                          !row.IsBarmarkNull() &&
                                          !row.IsIsStrikedNull() &&
                                          !row.IsMultiplierNull() &&
                                          row.JobNumber == Constants.StrJobNumber &&
                                          row.DrawingSheetId == dwgSheetId &&
                                          row.IsStriked == 0 &&
                                          row.Barmark.Equals(barMark, StringComparison.OrdinalIgnoreCase))
                            .Select(row => row.Multiplier)
                            .FirstOrDefault();

                            // The division is floating point because tmpTotQty is a double, so a
                            // multiplier that does not divide evenly leaves a fraction.
                            tmpTotQty = tmpTotQty / multiplier;
                        }
                        totalQty = totalQty + tmpTotQty;
                    }

                    return totalQty;
                }

                // Single-sheet path, which reads this line's row directly. Unlike the queries
                // above, these apply no null checks to the columns they read.
                double totalQuantity = MmDataSet.SchedulePageView
                    .Where(row => row.JobNumber == Constants.StrJobNumber &&
                                  row.DrawingSheetId == drawingSheetId &&
                                  row.LineNo == lineNo)
                    .Select(row => row.TotalQuantity)
                    .FirstOrDefault();

                if (excludeMemberMultiplier)
                {
                    short multiplier = MmDataSet.SchedulePageView
                        .Where(row => row.JobNumber == Constants.StrJobNumber &&
                                      row.DrawingSheetId == drawingSheetId &&
                                      row.LineNo == lineNo)
                        .Select(row => row.Multiplier)
                        .FirstOrDefault();

                    totalQuantity = totalQuantity / multiplier;
                }

                return totalQuantity;
            }

            catch (Exception e)
            {
                // Any exception is rewrapped as MmException, keeping its message and holding the
                // original as the inner exception.
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Gets total count of barsets in a drawing sheet. For regular bars, the count is > 1.
        /// </summary>
        /// <param name="drawingSheetId">Drawing sheet id</param>
        /// <returns>Total count of barsets in a drawing sheet. </returns>
        public int GetNoOfBarsetsInDrawingSheet(int drawingSheetId)
        {
            // Filtering to one sheet and grouping by DrawingSheetId leaves at most one group,
            // whose count is the number of Barset rows on the sheet. No JobNumber filter is
            // applied.
            var barSetRecords = MmDataSet.Barset.Where(bs => bs.DrawingSheetId == drawingSheetId)
                .GroupBy(grp => new { grp.DrawingSheetId })
                .Select(grp => new { NoOfBars = grp.Count() });
            if (barSetRecords == null)
            {
                return 0;
            }
            else
            {
                // DefaultIfEmpty makes a sheet with no Barset rows return 0 instead of letting
                // First throw. Example: five rows on the sheet give one group with NoOfBars 5.
                return barSetRecords.Select(bs => bs.NoOfBars).DefaultIfEmpty().First();
            }
        }

        #endregion
    }
}
