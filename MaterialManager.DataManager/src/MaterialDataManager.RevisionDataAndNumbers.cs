/*
 * Answers questions about drawing-sheet weights, revision lines, current revision marks, schedule
 * lines and material releases by reading the in-memory MmDataSet tables (SchedulePageView,
 * DrawingSheet, DrawingSheetRevision, MaterialRelease, ReleasedBarset). Most methods filter rows
 * with DataTable.Select expressions scoped to Constants.StrJobNumber, or with LINQ over the typed
 * tables, and hand results back through ref or out parameters. Weight totals can be passed to
 * MmUnitsManager for display-unit values, and the revision-mark methods first read the
 * IssueRevision/RevMarkDisp setting from MmConfigManager. GetReleaseId and GetRelease fall back to
 * zero or blank values when nothing matches, while GetReleaseNumber and GetNoOfRevisionLines throw
 * MmException for unknown IDs.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.ComponentModel.DataAnnotations;

namespace MaterialManager.DataManager
{
    public partial class MaterialDataManager : IMaterialDataManager
    {
        /// <summary>
        /// Sums TotalWeight over the current job's rows for this sheet number that have a barmark
        /// and are not struck out, so the result is 0 when nothing matches; for example rows
        /// weighing 12.5, 7.5 and 0 give 20. The sheet number goes through DoubleQuotes before it
        /// is placed inside the quoted filter text.
        /// </summary>
        public void GetTotalWeightOfDrawingSheet(string drawingSheetNo, ref double totalWeight)
        {
            // Whatever the caller passed in is discarded, so the sum always starts from zero.
            totalWeight = 0;

            // IsStriked='0' keeps only lines that are not struck out, and the Barmark condition
            // drops rows without a barmark, so only live bar lines add weight.
            string expression = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "JobNumber = '{0}' AND DrawingSheetNo = '{1}' AND Barmark IS NOT NULL AND IsStriked='{2}'",
                Constants.StrJobNumber,
                DoubleQuotes(drawingSheetNo),
                0);
            DataRow[] rows = MmDataSet.SchedulePageView.Select(expression);
            if (rows != null)
            {
                for (int i = 0; i < rows.Length; i++)
                {
                    MaterialDataSet.SchedulePageViewRow row = (MaterialDataSet.SchedulePageViewRow)rows[i];
                    totalWeight += row.TotalWeight;
                }
            }
        }

        /// <summary>
        /// Same filtering and summing as the single-result overload, then converts the finished
        /// total once into display units.
        /// </summary>
        public void GetTotalWeightOfDrawingSheet(string drawingSheetNo, ref double totalWeight, ref double convTotalWeight)
        {
            totalWeight = 0;
            convTotalWeight = 0;

            string expression = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "JobNumber = '{0}' AND DrawingSheetNo = '{1}' AND Barmark IS NOT NULL AND IsStriked='{2}'",
                Constants.StrJobNumber,
                DoubleQuotes(drawingSheetNo),
                0);
            DataRow[] rows = MmDataSet.SchedulePageView.Select(expression);
            if (rows != null)
            {
                for (int i = 0; i < rows.Length; i++)
                {
                    MaterialDataSet.SchedulePageViewRow row = (MaterialDataSet.SchedulePageViewRow)rows[i];
                    totalWeight += row.TotalWeight;
                }
            }
            // Conversion is applied to the complete raw sum rather than per row, so
            // convTotalWeight is derived from totalWeight, and it stays 0 only if the converter
            // returns 0 for a 0 input.
            MmUnitsManager.GetConvertedTotalWeightValueInDisplayUnits(totalWeight, ref convTotalWeight);
        }

		/// <summary>
		/// Counts the revision lines to show for a sheet by comparing the sheet's own RevisionLevel
		/// with the highest recorded revision. For example, with revisions at levels 0, 1 and 2, a
		/// sheet at level 1 gives 2 lines and a sheet at level 2 gives 3. When the sheet has no
		/// revisions, or its level is above the highest revision, noOfRevLines keeps the caller's
		/// value. An unknown sheet ID throws MmException.
		/// </summary>
		public void GetNoOfRevisionLines(int dwgSheetId, ref int noOfRevLines)
        {
            MaterialDataSet.DrawingSheetRow drawingSheetRow =
                MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(dwgSheetId, Constants.StrJobNumber);

            if (drawingSheetRow != null)
            {
                string expression = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "DrawingSheetId='{0}' AND JobNumber='{1}'", dwgSheetId, Constants.StrJobNumber);
                // Sorting by RevisionLevel ascending makes the last element the highest revision,
                // which the comparison below relies on.
                DataRow[] rows = MmDataSet.DrawingSheetRevision.Select(expression, "RevisionLevel");

                if ((rows != null) && (rows.Length > 0))
                {
                    MaterialDataSet.DrawingSheetRevisionRow drawingSheetRevisionRow =
                        (MaterialDataSet.DrawingSheetRevisionRow)rows[rows.Length - 1];

                    if (drawingSheetRow.RevisionLevel < drawingSheetRevisionRow.RevisionLevel)
                    {
                        // The newest revision lies beyond the sheet's current level, so it is left
                        // out of the count.
                        noOfRevLines = rows.Length - 1;
                    }
                    else if (drawingSheetRow.RevisionLevel == drawingSheetRevisionRow.RevisionLevel)
                    {
                        noOfRevLines = rows.Length;
                    }
                }
            }
            else
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture,
                    "DrawingSheet with ID {0} does not exist.", dwgSheetId));
            }
        }

        /// <summary>
        /// Returns one column of the lineNo-th revision, counting from 1 in ascending RevisionLevel
        /// order, as text. IssuedDate is formatted as a short date for the current thread culture,
        /// and any other column uses plain ToString.
        /// </summary>
        public void GetRevisionData(int dwgSheetId, string columnName, ref string columnValue, int lineNo)
        {
            string expression = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "DrawingSheetId='{0}' AND JobNumber='{1}'", dwgSheetId, Constants.StrJobNumber);
            DataRow[] rows = MmDataSet.DrawingSheetRevision.Select(expression, "RevisionLevel");
            if (rows == null)
            {
                columnValue = string.Empty;
                return;
            }
            // With 3 revisions, lineNo 1 to 3 is accepted and lineNo 1 reads rows[0], the lowest
            // level. When the sheet has no revisions every lineNo is rejected, and the message
            // then reads "between 1 and 0".
            if (lineNo <= 0 || lineNo > rows.Length)
                throw new MmException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "LineNo should be between 1 and {0} to get Revision Data.", rows.Length));

            try
            {
                if (columnName.Equals("IssuedDate"))
                {
                    // The cast needs a real DateTime value, and a DBNull here raises
                    // InvalidCastException, which the catch below wraps.
                    DateTime date = (DateTime)rows[lineNo - 1][columnName];
                    // The current culture's ShortDatePattern is applied as a custom format string,
                    // so the text follows the user's regional date order.
                    CultureInfo provider = new CultureInfo(Thread.CurrentThread.CurrentCulture.ToString());
                    columnValue = date.ToString(provider.DateTimeFormat.ShortDatePattern);
                }
                else
                {
                    columnValue = rows[lineNo - 1][columnName].ToString();
                }
            }
            catch (Exception e)
            {
                // An unknown column name or a failed cast surfaces as MmException with the same
                // message, keeping the original as the inner exception.
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Sets the number of fixed schedule lines from configuration. When SOD/TableType is "Fixed
        /// Length", the SOD/FixedHeight value is parsed as an invariant integer, and a non-numeric
        /// value makes int.Parse throw FormatException. Any other table type gives 0.
        /// </summary>
        public void GetNoOfConfigFixedLines(ref int noOfFixedLines)
        {
          	string xmlpath = null;
           	string attribName = "UserVal";

           	xmlpath = MmConfigManager.GetXmlTokenPath("SOD/TableType");
           	if (MmConfigManager.GetAttribConfigValue(xmlpath, attribName).Equals("Fixed Length"))
           	{
               	xmlpath = MmConfigManager.GetXmlTokenPath("SOD/FixedHeight");
               	noOfFixedLines = int.Parse(MmConfigManager.GetAttribConfigValue(xmlpath, attribName), 
                    System.Globalization.CultureInfo.InvariantCulture);
           	}
           	else
           	{
           		noOfFixedLines = 0;
           	}
        }

        /// <summary>
        /// Finds the revision mark for the current SOD filter result. It gives an empty mark when
        /// no SODFilter is stored or the filtered table is empty. A filter on a sheet number is
        /// delegated to GetScheduleRevisionTableRow. Any other filter scans the filtered rows for
        /// the highest RevisionLevel.
        /// </summary>
        public void GetCurrentSODRevisionMark(ref string currentRevMark, int pageNo)
        {        	
			string xmlpath = null;
        	string attribName = "UserVal";
			xmlpath = MmConfigManager.GetXmlTokenPath("IssueRevision/RevMarkDisp");
			string strConfigValue = MmConfigManager.GetAttribConfigValue(xmlpath, attribName);

			if (strConfigValue != null && strConfigValue.Equals("Show current"))
				pageNo = 0;
        	
			// Reset first so the caller receives an empty mark on every early path that finds no
			// filter or no rows.
			currentRevMark = "";  
			string filter = null;
        	
			// The active filter text is kept as the "SODFilter" extended property of the filtered
			// SchedulePageView table, and it is read only when a filter object exists.
			if (MmSODFilter != null && MmSODFilter.FilteredDataSet.Tables["SchedulePageView"].ExtendedProperties.ContainsKey("SODFilter"))
			{
				filter = MmSODFilter.FilteredDataSet.Tables["SchedulePageView"].ExtendedProperties["SODFilter"].ToString();
			}
        	
			if (filter != null)
			{
				int filterCount = MmSODFilter.FilteredDataSet.Tables["SchedulePageView"].Rows.Count;
				if (filterCount > 0)
				{
					int dwgSheetId = 0;
					int tempRevLevel = 0;
					int highestRev = 0;

					// For a sheet-number filter, only the first filtered row's DrawingSheetId is
					// used to look up the mark.
					if (filter.StartsWith("DrawingSheetNo"))
					{
						dwgSheetId = ((MaterialDataSet.SchedulePageViewRow)(MmSODFilter.FilteredDataSet.Tables["SchedulePageView"].Rows[0])).DrawingSheetId;
						GetScheduleRevisionTableRow(dwgSheetId, ref currentRevMark);
						return;
					}
					for (int i = 0; i < filterCount; i++)
					{
						// RevisionLevel is read back through ToString and int.Parse, so a DBNull
						// value (empty text) would throw FormatException.
						tempRevLevel = int.Parse(MmSODFilter.FilteredDataSet.Tables["SchedulePageView"].Rows[i]["RevisionLevel"].ToString(), 
                            System.Globalization.CultureInfo.InvariantCulture);
						// Using >= lets a later row at the same level replace the mark: levels 1,
						// 3, 3 with marks A, B, C end with "C".
						if (tempRevLevel >= highestRev)
						{
							highestRev = tempRevLevel;
							currentRevMark = MmSODFilter.FilteredDataSet.Tables["SchedulePageView"].Rows[i]["RevisionMark"].ToString();
						}
                        else if (highestRev == 0)
						{
							currentRevMark = MmSODFilter.FilteredDataSet.Tables["SchedulePageView"].Rows[i]["RevisionMark"].ToString();
						}
					}
				}
			}
        }

		/// <summary>
		/// Resolves a schedule sheet's revision mark. Under "Show current", pageNo is forced to 0,
		/// which selects the sheet-level overload of GetScheduleSheetCurrentRevision. "Show
		/// highest" and any other setting keep the caller's pageNo, and a positive pageNo uses the
		/// page-specific overload. The mark is read from the revision object that the chosen
		/// overload fills.
		/// </summary>
		public void GetCurrentScheduleRevisionMark(int drawingSheetId, int pageNo, ref string currentRevMark)
		{
			string xmlpath = null;
			string attribName = "UserVal";
			xmlpath = MmConfigManager.GetXmlTokenPath("IssueRevision/RevMarkDisp");
			string strConfigValue = MmConfigManager.GetAttribConfigValue(xmlpath, attribName);

			if (strConfigValue != null && strConfigValue.Equals("Show highest"))
			{
			}
			else if (strConfigValue != null && strConfigValue.Equals("Show current"))
			{
				pageNo = 0;
			}

			currentRevMark = "";
			// A fresh object is passed by ref so the lookup overloads have an instance to fill;
			// its RevisionMark becomes the result.
			MmScheduleSheetRevision mmScheduleSheetRevision = new MmScheduleSheetRevision( );
			if (pageNo > 0)
			{
				// The page-specific overload takes the page number as invariant-culture text, for
				// example 3 becomes "3".
				GetScheduleSheetCurrentRevision(drawingSheetId, pageNo.ToString(CultureInfo.InvariantCulture), 
                    ref mmScheduleSheetRevision);
                
                currentRevMark = mmScheduleSheetRevision.RevisionMark;
			}
			else
			{
				GetScheduleSheetCurrentRevision(drawingSheetId, ref mmScheduleSheetRevision);
                
                currentRevMark = mmScheduleSheetRevision.RevisionMark;
			}
		}

        #region // Barset Construction Routine I Builder for CreatingRelease/Quote
        /// <summary>
        /// Builds one MmSchedulePageLine per matching row on the sheet page, skipping struck lines,
        /// and copies the row's barset fields one to one. Barmark is compared with the text 'null'
        /// inside the filter expression. The array is replaced with one of the matched length, so
        /// an empty match yields a zero-length array rather than the caller's old array.
        /// </summary>
        public void GetBarsetsOfScheduleSheet(int drawingSheetId, int pageNo, ref MmSchedulePageLine[] scheduleBarsets)
        {
            string expression = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "JobNumber='{0}' AND DrawingSheetId='{1}' AND PageNo='{2}' AND Barmark <> 'null' AND IsStriked='{3}'",
                new object[] { Constants.StrJobNumber, drawingSheetId, pageNo, 0 });
            DataRow[] rows = MmDataSet.SchedulePageView.Select(expression);
            if (rows == null)
            {
                return;
            }
            scheduleBarsets = new MmSchedulePageLine[rows.Length];
            if (rows.Length != 0)
            {
                int i = 0;
                foreach (MaterialDataSet.SchedulePageViewRow row in rows)
                {
                    scheduleBarsets[i] = new MmSchedulePageLine();
                    scheduleBarsets[i].Barmark = row.Barmark;
                    // A Multi of "*" is treated as multiplier 1 and shown as "1"; otherwise the
                    // text must be an integer, for example "3" gives BarsetMultiplier 3, and
                    // anything else makes int.Parse throw.
                    if (row.Multi.Equals("*"))
                    {
                        scheduleBarsets[i].BarsetMultiplier = 1;
                        scheduleBarsets[i].Multi = "1";
                    }
                    else
                    {
                        scheduleBarsets[i].BarsetMultiplier = int.Parse(row.Multi, System.Globalization.CultureInfo.InvariantCulture);
                        scheduleBarsets[i].Multi = row.Multi;
                    }
                    scheduleBarsets[i].BarSize = row.BarSize;
                    scheduleBarsets[i].CouplerPart1Id = row.CouplerPart1Id;
                    scheduleBarsets[i].CouplerPart2Id = row.CouplerPart2Id;
                    scheduleBarsets[i].Diameter = row.Diameter;
                    scheduleBarsets[i].DimA = row.A;
                    scheduleBarsets[i].DimB = row.B;
                    scheduleBarsets[i].DimC = row.C;
                    scheduleBarsets[i].DimD = row.D;
                    scheduleBarsets[i].DimE = row.E;
                    scheduleBarsets[i].DimF = row.F;
                    scheduleBarsets[i].DimG = row.G;
                    scheduleBarsets[i].DimH = row.H;
                    scheduleBarsets[i].DimI = row.I;
                    scheduleBarsets[i].DimJ = row.J;
                    scheduleBarsets[i].DimK = row.K;
                    scheduleBarsets[i].DimO = row.O;
                    scheduleBarsets[i].DimR = row.R;
                    scheduleBarsets[i].FreeLegDimension = row.FreeLegDimension;
                    scheduleBarsets[i].DrawingFileId = row.DrawingFileId;
                    scheduleBarsets[i].DrawingSheetId = row.DrawingSheetId;
                    scheduleBarsets[i].DrawingSheetNo = row.DrawingSheetNo;
                    scheduleBarsets[i].IsDiagramLine = row.IsDiagramLine;
                    scheduleBarsets[i].IsStriked = row.IsStriked;
                    scheduleBarsets[i].JobNumber = row.JobNumber;
                    scheduleBarsets[i].Length = row.Length;
                    scheduleBarsets[i].GrossLength = row.GrossLength;
                    scheduleBarsets[i].NetLength = row.NetLength;
                    scheduleBarsets[i].LineNo = row.LineNo;
                    scheduleBarsets[i].MemberId = row.MemberId;
                    // MemberMultiplier comes from the row's Multiplier column, which is separate
                    // from the barset Multi handled above.
                    scheduleBarsets[i].MemberMultiplier = row.Multiplier;
                    scheduleBarsets[i].MemberTitle = row.MemberTitle;
                    // NoOfBars is taken from the Qty column.
                    scheduleBarsets[i].NoOfBars = row.Qty;
                    scheduleBarsets[i].Notes = row.Notes;
                    scheduleBarsets[i].OrderedLineNo = row.OrderedLineNo;
                    scheduleBarsets[i].PageNo = row.PageNo;
                    scheduleBarsets[i].QuantityDisplay = row.QuantityDisplay;
                    scheduleBarsets[i].ReleaseId = row.ReleaseId;
                    scheduleBarsets[i].ReleaseNumber = row.ReleaseNumber;
                    scheduleBarsets[i].RevisionMark = row.RevisionMark;
                    scheduleBarsets[i].ShapeCode = row.ShapeCode;
                    scheduleBarsets[i].ShapeCodeDisplay = row.ShapeCodeDisplay;
                    scheduleBarsets[i].ShapeCategory = row.ShapeCategory;
                    scheduleBarsets[i].TotalQuantity = row.TotalQuantity;
                    scheduleBarsets[i].TotQtyPerMember = row.TotQtyPerMember;
                    scheduleBarsets[i].Type = row.Type;
                    scheduleBarsets[i].TypeOfRange = row.TypeOfRange;
                    scheduleBarsets[i].UnitWeight = row.UnitWeight;
                    i++;
                }
            }
        }
        #endregion

        #region // Routine to get lines including diagram lines and warning lines for Edit issue
        /// <summary>
        /// Like GetBarsetsOfScheduleSheet, but with no barmark or strike condition, so every line
        /// on the page is returned, struck ones included. Rows with a barmark get the full barset
        /// copy, and the rest get only position and identity fields plus LineType and PinnedLineNo.
        /// The barset branch does not copy LineType or PinnedLineNo.
        /// </summary>
        public void GetAllScheduleLines(int drawingSheetId, int pageNo, ref MmSchedulePageLine[] scheduleBarsets)
        {
            string expression = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "JobNumber='{0}' AND DrawingSheetId='{1}' AND PageNo='{2}'", new object[] { Constants.StrJobNumber, drawingSheetId, pageNo });
            DataRow[] rows = MmDataSet.SchedulePageView.Select(expression);
            if (rows == null)
            {
                return;
            }
            scheduleBarsets = new MmSchedulePageLine[rows.Length];
            if (rows.Length != 0)
            {
                int i = 0;
                foreach (MaterialDataSet.SchedulePageViewRow row in rows)
                {
                    scheduleBarsets[i] = new MmSchedulePageLine();
                    // IsBarmarkNull is tested first because reading a DBNull Barmark through the
                    // typed accessor throws; an empty barmark also takes the position-only branch.
                    if (!row.IsBarmarkNull() && !string.IsNullOrEmpty(row.Barmark))
                    {
                        scheduleBarsets[i].Barmark = row.Barmark;
                        if (row.Multi.Equals("*"))
                        {
                            scheduleBarsets[i].BarsetMultiplier = 1;
                            scheduleBarsets[i].Multi = "1";
                        }
                        else
                        {
                            scheduleBarsets[i].BarsetMultiplier = int.Parse(row.Multi, System.Globalization.CultureInfo.InvariantCulture);
                            scheduleBarsets[i].Multi = row.Multi;
                        }
                        scheduleBarsets[i].BarSize = row.BarSize;
                        scheduleBarsets[i].CouplerPart1Id = row.CouplerPart1Id;
                        scheduleBarsets[i].CouplerPart2Id = row.CouplerPart2Id;
                        scheduleBarsets[i].Diameter = row.Diameter;
                        scheduleBarsets[i].DimA = row.A;
                        scheduleBarsets[i].DimB = row.B;
                        scheduleBarsets[i].DimC = row.C;
                        scheduleBarsets[i].DimD = row.D;
                        scheduleBarsets[i].DimE = row.E;
                        scheduleBarsets[i].DimF = row.F;
                        scheduleBarsets[i].DimG = row.G;
                        scheduleBarsets[i].DimH = row.H;
                        scheduleBarsets[i].DimI = row.I;
                        scheduleBarsets[i].DimJ = row.J;
                        scheduleBarsets[i].DimK = row.K;
                        scheduleBarsets[i].DimO = row.O;
                        scheduleBarsets[i].DimR = row.R;
                        scheduleBarsets[i].FreeLegDimension = row.FreeLegDimension;
                        scheduleBarsets[i].DrawingFileId = row.DrawingFileId;
                        scheduleBarsets[i].DrawingSheetId = row.DrawingSheetId;
                        scheduleBarsets[i].DrawingSheetNo = row.DrawingSheetNo;
                        scheduleBarsets[i].IsDiagramLine = row.IsDiagramLine;
                        scheduleBarsets[i].IsStriked = row.IsStriked;
                        scheduleBarsets[i].JobNumber = row.JobNumber;
                        scheduleBarsets[i].Length = row.Length;
                        scheduleBarsets[i].GrossLength = row.GrossLength;
                        scheduleBarsets[i].NetLength = row.NetLength;
                        scheduleBarsets[i].LineNo = row.LineNo;
                        scheduleBarsets[i].MemberId = row.MemberId;
                        scheduleBarsets[i].MemberMultiplier = row.Multiplier;
                        scheduleBarsets[i].MemberTitle = row.MemberTitle;
                        scheduleBarsets[i].NoOfBars = row.Qty;
                        scheduleBarsets[i].Notes = row.Notes;
                        scheduleBarsets[i].OrderedLineNo = row.OrderedLineNo;
                        scheduleBarsets[i].PageNo = row.PageNo;
                        scheduleBarsets[i].QuantityDisplay = row.QuantityDisplay;
                        scheduleBarsets[i].ReleaseId = row.ReleaseId;
                        scheduleBarsets[i].ReleaseNumber = row.ReleaseNumber;
                        scheduleBarsets[i].RevisionMark = row.RevisionMark;
                        scheduleBarsets[i].ShapeCode = row.ShapeCode;
                        scheduleBarsets[i].ShapeCodeDisplay = row.ShapeCodeDisplay;
                        scheduleBarsets[i].ShapeCategory = row.ShapeCategory;
                        scheduleBarsets[i].TotalQuantity = row.TotalQuantity;
                        scheduleBarsets[i].TotQtyPerMember = row.TotQtyPerMember;
                        scheduleBarsets[i].Type = row.Type;
                        scheduleBarsets[i].TypeOfRange = row.TypeOfRange;
                        scheduleBarsets[i].UnitWeight = row.UnitWeight;
                    }
                    else
                    {
                        //Set null for barset properties
                        scheduleBarsets[i].JobNumber = row.JobNumber;
                        // Only fields that place the line on its sheet and page are copied, so
                        // barset properties keep their defaults for these lines.
                        scheduleBarsets[i].DrawingFileId = row.DrawingFileId;
                        scheduleBarsets[i].DrawingSheetId = row.DrawingSheetId;
                        scheduleBarsets[i].DrawingSheetNo = row.DrawingSheetNo;
                        scheduleBarsets[i].IsDiagramLine = row.IsDiagramLine;
                        scheduleBarsets[i].Notes = row.Notes;
                        scheduleBarsets[i].OrderedLineNo = row.OrderedLineNo;
                        scheduleBarsets[i].LineNo = row.LineNo;
                        scheduleBarsets[i].LineType = row.LineType;
                        scheduleBarsets[i].PageNo = row.PageNo;
                        scheduleBarsets[i].PinnedLineNo = row.PinnedLineNo;
                    }
                    i++;
                }
            }
        }
        #endregion

        /// <summary>
        /// Maps a release number to its ID. With sub-releases enabled, any value other than
        /// "UNASSIGNED" (in any case) is matched against ReleaseNumber and SubRelease joined
        /// together, ignoring case, so "r1a" matches number "R1" with sub-release "A". Otherwise a
        /// Select finds an exact ReleaseNumber in the current job.
        /// </summary>
        public void GetReleaseId(string releaseNumber, ref int releaseId)
        {
            DataRow[] rows = null;
            // with sub releases enabled the release number passed may contain the sub release
            if (IsSubReleaseEnabled && !releaseNumber.Equals("UNASSIGNED", StringComparison.OrdinalIgnoreCase))
            {
                MaterialDataSet.MaterialReleaseRow[] releases = MmDataSet.MaterialRelease.Where(release =>
                    releaseNumber.Equals(release.ReleaseNumber + release.SubRelease, StringComparison.OrdinalIgnoreCase)).ToArray();
                // The typed row array is assigned to DataRow[] through array covariance, so both
                // paths share the check below.
                rows = releases;
            }
            else
            {
                string expression = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "ReleaseNumber='{0}' AND JobNumber='{1}'", DoubleQuotes(releaseNumber), Constants.StrJobNumber);
                rows = MmDataSet.MaterialRelease.Select(expression);
            }

            // Exactly one match is required; no match or several matches both give releaseId 0.
            if (rows != null && rows.Length == 1)
            {
                MaterialDataSet.MaterialReleaseRow row = (MaterialDataSet.MaterialReleaseRow)rows[0];
                releaseId = row.ReleaseId;
            }
            else
            {
                releaseId = 0;
            }
        }

        /// <summary>
        /// Returns only the ReleaseNumber column, without the sub-release, and throws MmException
        /// when the ID is not in the current job.
        /// </summary>
        public void GetReleaseNumber(int releaseId, ref string releaseNumber)
        {
            MaterialDataSet.MaterialReleaseRow releaseRow =
                MmDataSet.MaterialRelease.FindByJobNumberReleaseId(Constants.StrJobNumber, releaseId);

            if (releaseRow != null)
            {
                releaseNumber = releaseRow.ReleaseNumber;
            }
            else
            {
                throw new MmException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "Release with ID {0} does not exist.", releaseId));
            }
        }

        public void GenerateNextUON(ref string UON)
        {
        }

        public void GenerateNextReleaseNo(ref int releaseId)
        {
            
        }

        public void GenarateNextBid(ref string bid)
        {

        }

        public void GenarateNextSAC(ref string sac)
        {

        }

        /// <summary>
        /// Fills the array with the UON of every MaterialRelease row in table order, with no job or
        /// uniqueness filter, so the array length equals the table's row count and repeated values
        /// stay.
        /// </summary>
        public void GetAllAvailableUON(ref string[] uon)
        {
            MaterialDataSet.MaterialReleaseDataTable releaseTable = MmDataSet.MaterialRelease;
            uon = new string[releaseTable.Rows.Count];
            int count = 0;
            foreach (MaterialDataSet.MaterialReleaseRow releaseRow in releaseTable)
            {
                uon[count++] = releaseRow.UON;
            }
        }

        /// <summary>
        /// Same pattern as GetAllAvailableUON, collecting ReleaseNumber from every release row.
        /// </summary>
        public void GetAllAvailableReleaseNo(ref string[] releaseNo)
        {
            MaterialDataSet.MaterialReleaseDataTable releaseTable = MmDataSet.MaterialRelease;
            releaseNo = new string[releaseTable.Rows.Count];
            int count = 0;
            foreach (MaterialDataSet.MaterialReleaseRow releaseRow in releaseTable)
            {
                releaseNo[count++] = releaseRow.ReleaseNumber;
            }
        }

        /// <summary>
        /// Same pattern, collecting the BidItem of every release row.
        /// </summary>
        public void GetAllAvailableBid(ref string[] bid)
        {
            MaterialDataSet.MaterialReleaseDataTable releaseTable = MmDataSet.MaterialRelease;
            bid = new string[releaseTable.Rows.Count];
            int count = 0;
            foreach (MaterialDataSet.MaterialReleaseRow releaseRow in releaseTable)
            {
                bid[count++] = releaseRow.BidItem;
            }
        }

        /// <summary>
        /// Same pattern, collecting the SAC of every release row.
        /// </summary>
        public void GetAllAvailableSAC(ref string[] sac)
        {
            MaterialDataSet.MaterialReleaseDataTable releaseTable = MmDataSet.MaterialRelease;
            sac = new string[releaseTable.Rows.Count];
            int count = 0;
            foreach (MaterialDataSet.MaterialReleaseRow releaseRow in releaseTable)
            {
                sac[count++] = releaseRow.SAC;
            }
        }

        /// <summary>
        /// Copies a release row of the current job into the caller's object. When the ID is not
        /// found, every field is set to blank or zero instead of throwing. OrderedDate is formatted
        /// only for ordered releases and is otherwise empty.
        /// </summary>
        public void GetRelease(int releaseId, ref MmMaterialRelease release)
        {
            MaterialDataSet.MaterialReleaseRow releaseRow =
                MmDataSet.MaterialRelease.FindByJobNumberReleaseId(Constants.StrJobNumber, releaseId);

            if (releaseRow != null)
            {
                release.JobNumber = releaseRow.JobNumber;
                release.ReleaseId = releaseRow.ReleaseId;
                release.ReleaseNumber = releaseRow.ReleaseNumber;
                release.CompanyId = releaseRow.CompanyId;
                // These four columns are read through the indexer and ToString, so a DBNull value
                // becomes an empty string instead of making the typed accessor throw.
                release.Name = releaseRow["Name"].ToString();
                release.UON = releaseRow["UON"].ToString();
                release.SAC = releaseRow["SAC"].ToString();
                release.BidItem = releaseRow["BidItem"].ToString();
                release.ColorCode = releaseRow.ColorCode;

                release.IsOrdered = releaseRow.IsOrdered;
                if (releaseRow.IsOrdered)
                {
                    release.OrderedDate = GetFormattedOrderedDate(releaseRow.OrderedDate);
                }
                else
                {
                    release.OrderedDate = string.Empty;
                }
                release.ColorIndex = releaseRow.ColorIndex;
                release.SubRelease = releaseRow.SubRelease;
            }
            else
            {
                release.JobNumber = "";
                release.ReleaseNumber = "";
                release.Name = "";
                release.ReleaseId = 0;
                release.CompanyId = "";
                release.UON = "";
                release.SAC = "";
                release.BidItem = "";
                release.ColorCode = 0;
                release.IsOrdered = false;
                release.OrderedDate = "";
                release.ColorIndex = 0;
                release.SubRelease = "";
            }
        }

        /// <summary>
        /// Counts ReleasedBarset rows with this release ID. Grouping on the single ID yields at
        /// most one group, and DefaultIfEmpty turns no rows into 0; for example 4 matching rows
        /// give 4.
        /// </summary>
        public int GetNoOfBarsetsInRelease(int releaseId)
        {
            var groupList = MmDataSet.ReleasedBarset.Where(bs => bs.ReleaseId == releaseId)
                 .GroupBy(grp => new { grp.ReleaseId }).Select(grp => new { NoOfBars = grp.Count() });

            if (groupList == null)
            {
                return 0;
            }

            return groupList.Select(bs => bs.NoOfBars).DefaultIfEmpty().First();
        }

        /// <summary>
        /// Sums TotalWeight of the current job's SchedulePageView rows for the release and converts
        /// the sum to display units. Unlike the sheet totals, no IsStriked or Barmark condition is
        /// applied here.
        /// </summary>
        public void GetTotalWeightOfRelease(int releaseId, ref double totalWeight, ref double convTotalWeight)
        {
            totalWeight = 0;
            convTotalWeight = 0;

            var groupList = MmDataSet.SchedulePageView.Where(t => t.ReleaseId == releaseId && 
                t.JobNumber == Constants.StrJobNumber).GroupBy(u => new { u.ReleaseId }).
                Select(u => new { TotalWeight = u.Sum(x => x.TotalWeight) });

            if (groupList == null)
            {
                return;
            }

            // With no matching rows, DefaultIfEmpty yields 0, and the conversion below still runs
            // on that zero.
            totalWeight = groupList.Select(a1 => a1.TotalWeight).DefaultIfEmpty().First();
            MmUnitsManager.GetConvertedTotalWeightValueInDisplayUnits(totalWeight, ref convTotalWeight);
        }

        /// <summary>
        /// An unknown release ID counts as not ordered.
        /// </summary>
        public bool IsReleaseOrdered(int releaseId)
        {
            MaterialDataSet.MaterialReleaseRow releaseRow =
                MmDataSet.MaterialRelease.FindByJobNumberReleaseId(Constants.StrJobNumber, releaseId);

            return releaseRow != null && releaseRow.IsOrdered;
        }

        /// <summary>
        /// Splits a sheet's weight within one drawing file into four totals. Detailed sums every
        /// live barmarked row. Taken is detailed minus the rows whose release is "unassigned".
        /// Issued sums the rows whose release is ordered, and remaining is detailed minus issued.
        /// For example, rows of 10 (unassigned), 20 (ordered release) and 30 (unordered release)
        /// give detailed 60, taken 50, issued 20 and remaining 40.
        /// </summary>
        public void GetProductionWeightDetailsForDwgSheet(string dwgSheetNo, int drawingFileId, out double totWeightTaken,
            out double totWeightIssued, out double totWeightRemaining, out double totWeightDetailed)
        {
            totWeightTaken = 0;
            totWeightIssued = 0;
            totWeightRemaining = 0;
            totWeightDetailed = 0;
            double unassignedWeight = 0;

            // The Is...Null checks come before the typed accessors because those accessors throw
            // on DBNull. JobNumber is compared ignoring case, and DrawingSheetNo must match
            // exactly.
            var rows = MmDataSet.SchedulePageView.Where(row => row != null && !row.IsJobNumberNull() &&
                !row.IsDrawingSheetIdNull() && !row.IsLineNoNull() && !row.IsBarmarkNull() && !row.IsIsStrikedNull() &&
                row.JobNumber.Equals(Constants.StrJobNumber, StringComparison.OrdinalIgnoreCase) && row.DrawingSheetNo.Equals(dwgSheetNo) &&
                row.DrawingFileId.Equals(drawingFileId) && row.Barmark != null && row.IsStriked == 0).Select(item => item);

            if (rows != null)
            {
                foreach (MaterialDataSet.SchedulePageViewRow row in rows)
                {
                    totWeightDetailed += row.TotalWeight;
                    // Rows with no release number add to detailed weight only, so they count as
                    // taken and as remaining.
                    if (!string.IsNullOrEmpty(row.ReleaseNumber))
                    {
                        // Lower-casing with the invariant culture lets "UNASSIGNED" and
                        // "Unassigned" both match.
                        if (row.ReleaseNumber.ToLower(CultureInfo.InvariantCulture) == "unassigned")
                        {
                            unassignedWeight += row.TotalWeight;
                        }
                        // Each row triggers a key lookup of its release, and a ReleaseId with no
                        // release row counts as not issued.
                        if (IsReleaseOrdered(row.ReleaseId))
                        {
                            totWeightIssued += row.TotalWeight;
                        }
                    }
                }
            }
            totWeightTaken = totWeightDetailed - unassignedWeight;
            totWeightRemaining = totWeightDetailed - totWeightIssued;
        }

        /// <summary>
        /// Same four totals as the per-sheet version, computed over every live barmarked row of the
        /// drawing file through a Select expression. Unlike that version, every matched row's
        /// ReleaseNumber is tested against "unassigned" directly, with no empty check first.
        /// </summary>
        public void GetProductionWeightDetails(int drawingFileId, ref double totWeightTaken, ref double totWeightIssued,
            ref double totWeightRemaining, ref double totWeightDetailed)
        {
            totWeightTaken = 0;
            totWeightIssued = 0;
            totWeightRemaining = 0;
            totWeightDetailed = 0;
            double unassignedWeight = 0;

            string expression = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "JobNumber = '{0}' AND DrawingFileId='{1}' AND Barmark IS NOT NULL AND IsStriked='{2}'",
                Constants.StrJobNumber,
                drawingFileId,
                0);
            DataRow[] rows = MmDataSet.SchedulePageView.Select(expression);
            if (rows != null)
            {
                for (int i = 0; i < rows.Length; i++)
                {
                    MaterialDataSet.SchedulePageViewRow row = (MaterialDataSet.SchedulePageViewRow)rows[i];
                    totWeightDetailed += row.TotalWeight;
                    if (row.ReleaseNumber.ToLower(CultureInfo.InvariantCulture) == "unassigned")
                    {
                        unassignedWeight += row.TotalWeight;
                    }
                    if (IsReleaseOrdered(row.ReleaseId))
                    {
                        totWeightIssued += row.TotalWeight;
                    }
                }
            }
            totWeightTaken = totWeightDetailed - unassignedWeight;
            totWeightRemaining = totWeightDetailed - totWeightIssued;
        }

        public void GetReleaseByName(string releaseName, ref MmMaterialRelease release)
        {
        }

        /// <summary>
        /// Convenience overload that calls the four-argument AddRelease and discards its allocated
        /// and existing flags, returning only the release ID.
        /// </summary>
        public void AddRelease(MmMaterialRelease release, ref int releaseId)
        {
            bool isReleaseAllocated = false;
            bool isReleaseExisting = false;

            AddRelease(release, ref releaseId, ref isReleaseAllocated, ref isReleaseExisting);
        }
    }
}
