/*
 * Reads schedule page lines and barsets from the in-memory MaterialDataSet tables and copies them
 * into MmSchedulePageLine and MmBarset arrays that callers receive through ref parameters. Each
 * method builds a DataTable.Select filter from its arguments, then walks the matching rows. String
 * arguments pass through DoubleQuotes before going into a filter. Some methods skip rows by lock
 * state, by barmark kind from GetBarmark, or because they repeat the previous row's key. The kept
 * objects collect in an ArrayList that is copied into a fresh array at the end. When a Select
 * yields no rows the method returns without assigning, leaving the caller's array exactly as
 * passed in, so callers should not assume the ref argument was reset.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Xml.XPath;


namespace MaterialManager.DataManager
{
	public partial class MaterialDataManager : IMaterialDataManager
	{
		
		#region Public methods

		#region Schedule Page Line

		/// <summary>
		/// Returns one MmBarset per distinct barmark on the given drawing sheet for the job in
		/// Constants.StrJobNumber. Rows come back sorted by Barmark, so equal barmarks sit next to
		/// each other. Only the first row of each run in Select order is kept, and its BarsetId and
		/// MemberId represent the whole run. Example: sorted barmarks 01, 01, 02 yield two barsets,
		/// built from the first 01 row and the 02 row.
		/// </summary>
		public void GetBarsetsWithUniqueBarmarks( int drawingSheetId, ref MmBarset[] barsets )
		{	
			MaterialDataSet.BarsetDataTable barsetTable;
			// Reads the Barset table already held by MmDataSet; nothing here loads or refreshes
			// it, so the result reflects whatever rows the data set holds at call time.
			barsetTable = this.MmDataSet.Barset;

			string strSelExp = string.Format( CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND JobNumber='{1}'", drawingSheetId, Constants.StrJobNumber);
			string strSortOrder = "Barmark ASC";

			DataRow[] dataRows;
			// Select returns an empty array rather than null when nothing matches, so the Length
			// test below is the one that decides whether barsets gets assigned.
			dataRows = barsetTable.Select( strSelExp, strSortOrder );

			if( dataRows != null )
			{
				if( dataRows.Length > 0 )
				{
					ArrayList paramArrayList = new ArrayList();

					// Holds the barmark of the last kept row; because the rows are sorted, a
					// change in this value marks the start of the next run.
					string barmark = "";
					for( int i = 0; i < dataRows.Length; i ++ )
					{
						MaterialDataSet.BarsetRow barset = ( MaterialDataSet.BarsetRow )dataRows[ i ];
						// Rows equal to the tracked barmark belong to the run already emitted and
						// are dropped, so duplicates never reach the result.
						if( barset.Barmark != barmark )
						{
							barmark = barset.Barmark;

							MmBarset Barset = new MmBarset();
							Barset.Barmark = barset.Barmark;
							Barset.BarsetId = barset.BarsetId;
							Barset.DrawingSheetId = barset.DrawingSheetId;
							Barset.JobNumber = barset.JobNumber;
							Barset.MemberId = barset.MemberId;

							paramArrayList.Add( Barset );
						}
					}

					// The array is sized to the kept entries only, so its length equals the number
					// of distinct barmarks found, and the entries stay in ascending barmark order.
					barsets = new MmBarset[paramArrayList.Count];
					for( int i = 0; i < paramArrayList.Count; i ++ )
					{
						barsets[ i ] = ( MmBarset )paramArrayList[ i ];
					}
				}
			}
		}

		/// <summary>
		/// Collects page lines of one drawing sheet that match barmark, member title, release id,
		/// bid item, bid structure and billing code, leaving out rows whose IsStriked is -1. Lines
		/// on a locked sheet page, or marked as locked lines, are skipped. The exception is the
		/// first matching row, which is always taken whatever its lock state, so the result holds
		/// at least one line whenever the filter matches anything. Only identifying fields are
		/// copied, not dimensions or quantities, and no sort is given, so lines keep Select order.
		/// </summary>
		public void GetScheduleLinesWithSameBarmarkMemberRelease( string drawingSheetNo, string sBarmark, string sMemberTitle, int releaseId,
																  string bidItem, string bidStructure, string billingCode, ref MmSchedulePageLine[] schedPageLines )
		{
			MaterialDataSet.SchedulePageViewDataTable schedulePageViewTable;
			schedulePageViewTable = this.MmDataSet.SchedulePageView;

			// releaseId is an int and is formatted as-is inside the quotes, while every string
			// argument goes through DoubleQuotes before being placed between single quotes.
			string strSelExp = string.Format( CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND Barmark = '{1}' AND MemberTitle = '{2}' AND ReleaseId = '{3}' AND BidItem = '{4}' AND BidStructure = '{5}' AND BillingCode ='{6}' AND IsStriked <> -1",
				                              DoubleQuotes( drawingSheetNo ), DoubleQuotes( sBarmark ), DoubleQuotes( sMemberTitle ), releaseId, DoubleQuotes( bidItem ), DoubleQuotes( bidStructure ), DoubleQuotes( billingCode ) );

			DataRow[] dataRows;
			dataRows = schedulePageViewTable.Select( strSelExp );

			if( dataRows != null )
			{
				if( dataRows.Length > 0 )
				{
					ArrayList paramArrayList = new ArrayList();

					for( int i = 0; i < dataRows.Length; i ++ )
					{
						MaterialDataSet.SchedulePageViewRow schedulePageViewRow = ( MaterialDataSet.SchedulePageViewRow )dataRows[ i ];
						MmSchedulePageLine schedulePageLine = new MmSchedulePageLine();

						// The Count == 0 clause admits the first matching row regardless of locks.
						// After that, a row is added only if its page, checked through
						// IsScheduleSheetLocked with its sheet id and page number, is unlocked and
						// IsLockedLine is false. Example: rows locked, unlocked, locked yield two
						// lines, the first and the second.
						if( ( !IsScheduleSheetLocked( schedulePageViewRow.DrawingSheetId, schedulePageViewRow.PageNo) && !schedulePageViewRow.IsLockedLine) || ( paramArrayList.Count== 0) ) 
						{
							schedulePageLine.Barmark = schedulePageViewRow.Barmark;
							schedulePageLine.ReleaseNumber = schedulePageViewRow.ReleaseNumber;
							schedulePageLine.DrawingSheetNo = schedulePageViewRow.DrawingSheetNo;
							schedulePageLine.JobNumber = schedulePageViewRow.JobNumber;
							schedulePageLine.MemberTitle = schedulePageViewRow.MemberTitle;
							schedulePageLine.LineNo = schedulePageViewRow.LineNo;
							schedulePageLine.OrderedLineNo = schedulePageViewRow.OrderedLineNo;
							schedulePageLine.PageNo = schedulePageViewRow.PageNo;
							schedulePageLine.DrawingSheetId = schedulePageViewRow.DrawingSheetId;
							schedulePageLine.MemberId = schedulePageViewRow.MemberId;
							schedulePageLine.ReleaseId = schedulePageViewRow.ReleaseId;
							schedulePageLine.TypeOfRange = schedulePageViewRow.TypeOfRange;
							schedulePageLine.BidItemId = schedulePageViewRow.BidItemId;
							schedulePageLine.BidItem = schedulePageViewRow.BidItem;
							schedulePageLine.BidStructure = schedulePageViewRow.BidStructure;
							schedulePageLine.BidStructureId = schedulePageViewRow.BidStructureId;
							schedulePageLine.BillingCode = schedulePageViewRow.BillingCode;
							schedulePageLine.BillingCodeId = schedulePageViewRow.BillingCodeId;
							paramArrayList.Add( schedulePageLine );
						}
					}

					// Assigned only inside the non-empty branch, so an unmatched filter leaves
					// schedPageLines untouched; here the array always has at least one element.
					schedPageLines = new MmSchedulePageLine[paramArrayList.Count];
					for( int i = 0; i < paramArrayList.Count; i ++ )
					{
						schedPageLines[ i ] = ( MmSchedulePageLine )paramArrayList[ i ];
					}
				}
			}
		}

		/// <summary>
		/// Uses the same six-field match as GetScheduleLinesWithSameBarmarkMemberRelease, but
		/// struck lines are not excluded, rows are sorted by OrderedLineNo, and RevisionMark is
		/// also copied. There is no first-row exception: every locked line, and every line on a
		/// locked page, is skipped. The result can therefore be an empty array even when the filter
		/// matches rows.
		/// </summary>
		public void GetScheduleLinesWithSameBarmarkMemberReleaseRevisionMark( string drawingSheetNo, string sBarmark, string sMemberTitle, int releaseId, string sRevisionMark,
																		      string bidItem, string bidStructure, string billingCode, ref MmSchedulePageLine[] schedPageLines )
		{
			MaterialDataSet.SchedulePageViewDataTable schedulePageViewTable;
			schedulePageViewTable = this.MmDataSet.SchedulePageView;

			string strSelExp = string.Format( CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND Barmark = '{1}' AND MemberTitle = '{2}' AND ReleaseId = '{3}' AND BidItem = '{4}' AND BidStructure = '{5}' AND BillingCode = '{6}' ",
				                              DoubleQuotes( drawingSheetNo ), DoubleQuotes( sBarmark ), DoubleQuotes( sMemberTitle ), releaseId, DoubleQuotes( bidItem ), DoubleQuotes( bidStructure ), DoubleQuotes( billingCode ) );
			// Sorting by OrderedLineNo makes the returned unlocked lines follow the ordered line
			// sequence of the schedule.
			string strSortOrder = "OrderedLineNo";
			DataRow[] dataRows;
			dataRows = schedulePageViewTable.Select( strSelExp, strSortOrder );

			if( dataRows != null )
			{
				if( dataRows.Length > 0 )
				{
					ArrayList paramArrayList = new ArrayList();

					for( int i = 0; i < dataRows.Length; i ++ )
					{
						MaterialDataSet.SchedulePageViewRow schedulePageViewRow = ( MaterialDataSet.SchedulePageViewRow )dataRows[ i ];
					    // Both the page lock and the line's own lock flag must be clear for the
					    // line to be copied.
					    if (!IsScheduleSheetLocked(schedulePageViewRow.DrawingSheetId,schedulePageViewRow.PageNo) && !schedulePageViewRow.IsLockedLine)
						{
							MmSchedulePageLine schedulePageLine = new MmSchedulePageLine();
							schedulePageLine.Barmark = schedulePageViewRow.Barmark;
							schedulePageLine.ReleaseNumber = schedulePageViewRow.ReleaseNumber;
							schedulePageLine.DrawingSheetNo = schedulePageViewRow.DrawingSheetNo;
							schedulePageLine.JobNumber = schedulePageViewRow.JobNumber;
							schedulePageLine.MemberTitle = schedulePageViewRow.MemberTitle;
							schedulePageLine.LineNo = schedulePageViewRow.LineNo;
							schedulePageLine.OrderedLineNo = schedulePageViewRow.OrderedLineNo;
							schedulePageLine.PageNo = schedulePageViewRow.PageNo;
							schedulePageLine.DrawingSheetId = schedulePageViewRow.DrawingSheetId;
							schedulePageLine.MemberId = schedulePageViewRow.MemberId;
							schedulePageLine.ReleaseId = schedulePageViewRow.ReleaseId;
							schedulePageLine.TypeOfRange = schedulePageViewRow.TypeOfRange;
							schedulePageLine.RevisionMark = schedulePageViewRow.RevisionMark;
							schedulePageLine.BidItem = schedulePageViewRow.BidItem;
							schedulePageLine.BidItemId = schedulePageViewRow.BidItemId;
							schedulePageLine.BidStructure = schedulePageViewRow.BidStructure;
							schedulePageLine.BidStructureId = schedulePageViewRow.BidStructureId;
							schedulePageLine.BillingCodeId = schedulePageViewRow.BillingCodeId;
							schedulePageLine.BillingCode = schedulePageViewRow.BillingCode;

							paramArrayList.Add(schedulePageLine);
						}
					}

					// Assigned whenever the filter matched, even if every row was skipped as
					// locked, so the caller can then receive an empty array instead of its
					// previous value.
					schedPageLines = new MmSchedulePageLine[paramArrayList.Count];
					for (int i = 0; i < paramArrayList.Count; i++)
					{
						schedPageLines[ i ] = ( MmSchedulePageLine )paramArrayList[ i ];
					}
				}
			}
		}


		/// <summary>
		/// Returns one line per group of non-struck rows on the drawing sheet that share barmark,
		/// member title, release id, bid item, bid structure and billing code. Rows are sorted by
		/// barmark, then OrderedLineNo, and a row is kept only when its key differs from the row
		/// just before it. The kept row is therefore the one with the lowest OrderedLineNo in its
		/// run. Besides the identifying fields, LineType and RevisionMark are copied.
		/// </summary>
		public void GetScheduleLinesWithUniqueBarmarkMemberRelease( string drawingSheetNo, ref MmSchedulePageLine[] schedPageLines )
		{
			MaterialDataSet.SchedulePageViewDataTable schedulePageViewTable;
			schedulePageViewTable = this.MmDataSet.SchedulePageView;

			// Excludes rows whose IsStriked is -1 and filters on the sheet number, not the sheet
			// id.
			string strSelExp = string.Format( CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND Barmark <> 'null' AND IsStriked <> '-1' ", DoubleQuotes( drawingSheetNo ) );
			// Only Barmark and OrderedLineNo order the rows, so within one barmark the rows of
			// different members or releases interleave by OrderedLineNo, and only adjacent rows
			// with the same full key collapse. Example: within one barmark, rows keyed M1, M2, M1
			// in OrderedLineNo order yield three lines, while M1, M1, M2 yield two.
			string strSortOrder = "Barmark ASC,OrderedLineNo";

			DataRow[] dataRows;
			dataRows = schedulePageViewTable.Select( strSelExp, strSortOrder );

			if( dataRows != null )
			{
				if( dataRows.Length > 0 )
				{
					ArrayList paramArrayList = new ArrayList();

					// Key of the previous row, compared field by field in the test below and
					// overwritten each time a new group starts.
					string barmark = "";
					string memberTitle = "";
					int releaseId = 0;
					string bidItem = "";
					string bidStructure = "";
					string billingCode = "";

					for( int i = 0; i < dataRows.Length; i ++ )
					{
						MaterialDataSet.SchedulePageViewRow schedulePageViewRow = ( MaterialDataSet.SchedulePageViewRow )dataRows[ i ];
						// A difference in any one of the six fields starts a new group, so
						// grouping is on the whole key, not on the barmark alone.
						if( ( schedulePageViewRow.Barmark != barmark ) ||
							( schedulePageViewRow.MemberTitle != memberTitle ) ||
							( schedulePageViewRow.ReleaseId != releaseId ) ||
							( schedulePageViewRow.BidItem != bidItem ) ||
							( schedulePageViewRow.BidStructure != bidStructure ) ||
							( schedulePageViewRow.BillingCode != billingCode ) )
						{
							// Updating the trackers only when a row is kept still tracks the
							// previous row, because every row that differs is kept.
							barmark = schedulePageViewRow.Barmark;
							memberTitle = schedulePageViewRow.MemberTitle;
							releaseId = schedulePageViewRow.ReleaseId;
							bidStructure = schedulePageViewRow.BidStructure;
							bidItem = schedulePageViewRow.BidItem;
							billingCode = schedulePageViewRow.BillingCode;

							MmSchedulePageLine schedulePageLine = new MmSchedulePageLine();
							schedulePageLine.Barmark = schedulePageViewRow.Barmark;
							schedulePageLine.ReleaseNumber = schedulePageViewRow.ReleaseNumber;
							schedulePageLine.DrawingSheetNo = schedulePageViewRow.DrawingSheetNo;
							schedulePageLine.JobNumber = schedulePageViewRow.JobNumber;
							schedulePageLine.MemberTitle = schedulePageViewRow.MemberTitle;
							schedulePageLine.LineNo = schedulePageViewRow.LineNo;
							schedulePageLine.OrderedLineNo = schedulePageViewRow.OrderedLineNo;
							schedulePageLine.PageNo = schedulePageViewRow.PageNo;
							schedulePageLine.DrawingSheetId = schedulePageViewRow.DrawingSheetId;
							schedulePageLine.MemberId = schedulePageViewRow.MemberId;
							schedulePageLine.ReleaseId = schedulePageViewRow.ReleaseId;
							schedulePageLine.TypeOfRange =schedulePageViewRow.TypeOfRange;
							schedulePageLine.LineType = schedulePageViewRow.LineType;
							schedulePageLine.RevisionMark = schedulePageViewRow.RevisionMark;
							schedulePageLine.BidItem = schedulePageViewRow.BidItem;
							schedulePageLine.BidItemId = schedulePageViewRow.BidItemId;		
							schedulePageLine.BidStructureId = schedulePageViewRow.BidStructureId;
							schedulePageLine.BidStructure = schedulePageViewRow.BidStructure;
							schedulePageLine.BillingCode = schedulePageViewRow.BillingCode;
							schedulePageLine.BillingCodeId = schedulePageViewRow.BillingCodeId;

							paramArrayList.Add( schedulePageLine );
						}
					}

					schedPageLines = new MmSchedulePageLine[paramArrayList.Count];
					for( int i = 0; i < paramArrayList.Count; i ++ )
					{
						schedPageLines[ i ] = ( MmSchedulePageLine )paramArrayList[ i ];
					}
				}
			}
		}


		/// <summary>
		/// Works like GetScheduleLinesWithUniqueBarmarkMemberRelease, with two differences. It is
		/// limited to lines whose LineNo appears among the passed rows, and the sheet is chosen by
		/// DrawingSheetId rather than by sheet number. A null or empty schRows returns at once
		/// without touching schPageLines, which also guarantees the IN list built below is never
		/// empty.
		/// </summary>
		public void GetScheduleLinesWithUniqueMemberReleaseBarmarkForAutoCombine( int drawingSheetId, DataRow[] schRows, ref MmSchedulePageLine[] schPageLines )
		{
			if( schRows == null )
				return;

			if( schRows.Length == 0 )
				return;

			MaterialDataSet.SchedulePageViewDataTable schedulePageViewTable;
			schedulePageViewTable = this.MmDataSet.SchedulePageView;
			// Opens an IN clause that the loop fills; the sheet id is an int written into quotes,
			// and struck rows are excluded as in the sheet-number variant.
			string strSelExp = string.Format( CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND Barmark <> 'null' AND IsStriked <> '-1' AND LineNo IN (", drawingSheetId );
			// Each passed row contributes the value at item index 34, unquoted and followed by a
			// comma. Example: drawingSheetId 7 and passed values 3 and 5 build "... LineNo IN
			// (3,5," before trimming.
			for( int i = 0; i < schRows.Length; i ++ )
				strSelExp += string.Format( CultureInfo.InvariantCulture, "{0},", schRows[ i ].ItemArray[ 34 ] );

			// TrimEnd drops the trailing comma, and the closing parenthesis completes the list, so
			// "IN (3,5," becomes "IN (3,5)".
			strSelExp = strSelExp.TrimEnd( ",".ToCharArray() );
			strSelExp += ")";

			// Same ordering as the sheet-number variant, so the same rule holds: only adjacent
			// rows with an identical six-field key collapse.
			string strSortOrder = "Barmark ASC,OrderedLineNo";

			DataRow[] dataRows;
			dataRows = schedulePageViewTable.Select( strSelExp, strSortOrder );

			if( dataRows != null )
			{
				if( dataRows.Length > 0 )
				{
					ArrayList paramArrayList = new ArrayList();

					string barmark = "";
					string memberTitle = "";
					int releaseId = 0;
					string bidItem = "";
					string bidStructure = "";
					string billingCode = "";

					for( int i = 0; i < dataRows.Length; i ++ )
					{
						MaterialDataSet.SchedulePageViewRow schedulePageViewRow = ( MaterialDataSet.SchedulePageViewRow )dataRows[ i ];
						// The representative of each group is the row with the lowest
						// OrderedLineNo in its adjacent run among the selected line numbers.
						if( ( schedulePageViewRow.Barmark != barmark ) ||
							( schedulePageViewRow.MemberTitle != memberTitle ) ||
							( schedulePageViewRow.ReleaseId != releaseId ) ||
							( schedulePageViewRow.BidItem != bidItem ) ||
							( schedulePageViewRow.BidStructure != bidStructure ) ||
							( schedulePageViewRow.BillingCode != billingCode ) )
						{
							barmark = schedulePageViewRow.Barmark;
							memberTitle = schedulePageViewRow.MemberTitle;
							releaseId = schedulePageViewRow.ReleaseId;
							bidItem = schedulePageViewRow.BidItem;
							bidStructure = schedulePageViewRow.BidStructure;
							billingCode = schedulePageViewRow.BillingCode;

							MmSchedulePageLine schedulePageLine = new MmSchedulePageLine();
							schedulePageLine.Barmark = schedulePageViewRow.Barmark;
							schedulePageLine.ReleaseNumber = schedulePageViewRow.ReleaseNumber;
							schedulePageLine.DrawingSheetNo = schedulePageViewRow.DrawingSheetNo;
							schedulePageLine.JobNumber = schedulePageViewRow.JobNumber;
							schedulePageLine.MemberTitle = schedulePageViewRow.MemberTitle;
							schedulePageLine.LineNo = schedulePageViewRow.LineNo;
							schedulePageLine.OrderedLineNo = schedulePageViewRow.OrderedLineNo;
							schedulePageLine.PageNo = schedulePageViewRow.PageNo;
							schedulePageLine.DrawingSheetId = schedulePageViewRow.DrawingSheetId;
							schedulePageLine.MemberId = schedulePageViewRow.MemberId;
							schedulePageLine.ReleaseId = schedulePageViewRow.ReleaseId;
							schedulePageLine.TypeOfRange = schedulePageViewRow.TypeOfRange;
							schedulePageLine.LineType = schedulePageViewRow.LineType;
							schedulePageLine.RevisionMark = schedulePageViewRow.RevisionMark;
							schedulePageLine.BidItem = schedulePageViewRow.BidItem;
							schedulePageLine.BidItemId = schedulePageViewRow.BidItemId;
							schedulePageLine.BidStructureId = schedulePageViewRow.BidStructureId;
							schedulePageLine.BidStructure = schedulePageViewRow.BidStructure;
							schedulePageLine.BillingCodeId = schedulePageViewRow.BillingCodeId;
							schedulePageLine.BillingCode = schedulePageViewRow.BillingCode;

							paramArrayList.Add( schedulePageLine );
						}
					}

					// Assigned only when the IN query matched something; otherwise schPageLines
					// keeps its incoming value.
					schPageLines = new MmSchedulePageLine[paramArrayList.Count];
					for( int i = 0; i < paramArrayList.Count; i ++ )
					{
						schPageLines[ i ] = ( MmSchedulePageLine )paramArrayList[ i ];
					}
				}
			}
		}


		/// <summary>
		/// Returns every line on the drawing sheet with the given barmark, struck or not, in Select
		/// order since no sort is given. It copies the full line: shape dimensions, lengths, sizes,
		/// quantities, weight, notes, type of range, and the bid and billing fields. No row is
		/// filtered out in the loop, so the array is sized straight from the matched rows.
		/// </summary>
		public void GetScheduleLinesWithSameBarmark( string drawingSheetNo, string barMark, ref MmSchedulePageLine[] schedPageLines )
		{
			MaterialDataSet.SchedulePageViewDataTable schedulePageViewTable;
			schedulePageViewTable = this.MmDataSet.SchedulePageView;

			string strSelExp = string.Format( CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND Barmark = '{1}'", DoubleQuotes( drawingSheetNo ), DoubleQuotes( barMark ) );

			DataRow[] dataRows;
			dataRows = schedulePageViewTable.Select( strSelExp );
			if( dataRows == null )
				return;
			if( dataRows.Length == 0 )
				return;

			// Sized from dataRows because every matched row becomes exactly one line, with no
			// intermediate list needed.
			schedPageLines = new MmSchedulePageLine[dataRows.Length];
			for( int i = 0; i < dataRows.Length; i ++ )
			{
				MaterialDataSet.SchedulePageViewRow schedulePageViewRow = ( MaterialDataSet.SchedulePageViewRow )dataRows[ i ];
				schedPageLines[i] = new MmSchedulePageLine();

				// The single-letter columns of the row are carried into the matching Dim
				// properties one for one; the letters N, L, M, P and Q have no column here.
				schedPageLines[i].DimA = schedulePageViewRow.A;
				schedPageLines[i].DimB = schedulePageViewRow.B;
				schedPageLines[i].DimC = schedulePageViewRow.C;
				schedPageLines[i].DimD = schedulePageViewRow.D;
				schedPageLines[i].DimE = schedulePageViewRow.E;
				schedPageLines[i].DimF = schedulePageViewRow.F;
				schedPageLines[i].DimG = schedulePageViewRow.G;
				schedPageLines[i].DimH = schedulePageViewRow.H;
				schedPageLines[i].DimI = schedulePageViewRow.I;
				schedPageLines[i].DimJ = schedulePageViewRow.J;
				schedPageLines[i].DimK = schedulePageViewRow.K;
				schedPageLines[i].DimO = schedulePageViewRow.O;
				schedPageLines[i].DimR = schedulePageViewRow.R;

				schedPageLines[i].Barmark = schedulePageViewRow.Barmark;
				schedPageLines[i].BarSize = schedulePageViewRow.BarSize;
				schedPageLines[i].Diameter = schedulePageViewRow.Diameter;
				schedPageLines[i].DrawingSheetNo = schedulePageViewRow.DrawingSheetNo;
				schedPageLines[i].IsDiagramLine = schedulePageViewRow.IsDiagramLine;
				schedPageLines[i].IsStriked = schedulePageViewRow.IsStriked;
				schedPageLines[i].Length = schedulePageViewRow.Length;
				schedPageLines[i].GrossLength = schedulePageViewRow.GrossLength;
				schedPageLines[i].NetLength = schedulePageViewRow.NetLength;
				schedPageLines[i].LineNo = schedulePageViewRow.LineNo;
				// The row's Multiplier column is exposed on the line as MemberMultiplier.
				schedPageLines[i].MemberMultiplier = schedulePageViewRow.Multiplier;
				schedPageLines[i].MemberTitle = schedulePageViewRow.MemberTitle;
				// A DBNull Notes column becomes an empty string. The IsNotesNull check comes first
				// because reading a DBNull column through a typed-row property throws
				// StrongTypingException.
				if( schedulePageViewRow.IsNotesNull() )
				    schedPageLines[i].Notes = "";
				else
					schedPageLines[i].Notes = schedulePageViewRow.Notes;
				schedPageLines[i].PageNo = schedulePageViewRow.PageNo;
				schedPageLines[i].QuantityDisplay = schedulePageViewRow.QuantityDisplay;
				// A null or empty release number is stored as an empty string, so every returned
				// line carries a non-null ReleaseNumber.
				if( string.IsNullOrEmpty( schedulePageViewRow.ReleaseNumber ) )
					schedPageLines[i].ReleaseNumber = "";
				else
					schedPageLines[i].ReleaseNumber = schedulePageViewRow.ReleaseNumber;
				schedPageLines[i].ShapeCode = schedulePageViewRow.ShapeCode;
				schedPageLines[i].ShapeCodeDisplay = schedulePageViewRow.ShapeCodeDisplay;
				schedPageLines[i].TotalQuantity = schedulePageViewRow.TotalQuantity;
				schedPageLines[i].Type = schedulePageViewRow.Type;
				schedPageLines[i].TypeOfRange = schedulePageViewRow.TypeOfRange;
				schedPageLines[i].UnitWeight = schedulePageViewRow.UnitWeight;
				schedPageLines[i].TotQtyPerMember = schedulePageViewRow.TotQtyPerMember;
				schedPageLines[i].OrderedLineNo = schedulePageViewRow.OrderedLineNo;

				schedPageLines[i].DrawingSheetId = schedulePageViewRow.DrawingSheetId;
				schedPageLines[i].MemberId = schedulePageViewRow.MemberId;
				schedPageLines[i].ReleaseId = schedulePageViewRow.ReleaseId;
				schedPageLines[i].BidItem = schedulePageViewRow.BidItem;
				schedPageLines[i].BidStructureId = schedulePageViewRow.BidStructureId;
				schedPageLines[i].BidItemId = schedulePageViewRow.BidItemId;
				schedPageLines[i].BidStructure = schedulePageViewRow.BidStructure;
				schedPageLines[i].BillingCode = schedulePageViewRow.BillingCode;
				schedPageLines[i].BillingCodeId = schedulePageViewRow.BillingCodeId;
			}
		}


		/// <summary>
		/// Builds the full line copy for every row of the sheet whose Barmark column is not DBNull,
		/// struck lines included. It scans all rows of SchedulePageView directly instead of using
		/// Select, so the lines come out in table order. If the table has no rows the method
		/// returns without assigning. Otherwise schedPageLines is always replaced, by an empty
		/// array when no row matches the sheet.
		/// </summary>
		public void GetSchedulePageViewLines( string drawingSheetNo, ref MmSchedulePageLine[] schedPageLines )
		{
			MaterialDataSet.SchedulePageViewDataTable schedulePageViewTable;
			schedulePageViewTable = this.MmDataSet.SchedulePageView;

			// The only early exit is an empty table; a non-empty table with no matching sheet
			// still reaches the assignment at the end.
			int rows = schedulePageViewTable.Rows.Count;
			if( rows <= 0 ) return;

			ArrayList paramArrayList = new ArrayList();

			for( int i = 0; i < rows; i ++ )
			{
				MaterialDataSet.SchedulePageViewRow schedulePageViewRow = ( MaterialDataSet.SchedulePageViewRow )schedulePageViewTable.Rows[ i ];
				// String.CompareTo is a culture-sensitive comparison, and a result of 0 means the
				// sheet numbers are equal. IsBarmarkNull tests the column itself for DBNull.
				if( schedulePageViewRow.DrawingSheetNo.CompareTo( drawingSheetNo ) == 0 && !schedulePageViewRow.IsBarmarkNull() )
				{
					MmSchedulePageLine schedulePageLine = new MmSchedulePageLine();

					schedulePageLine.DimA = schedulePageViewRow.A;
					schedulePageLine.DimB = schedulePageViewRow.B;
					schedulePageLine.DimC = schedulePageViewRow.C;
					schedulePageLine.DimD = schedulePageViewRow.D;
					schedulePageLine.DimE = schedulePageViewRow.E;
					schedulePageLine.DimF = schedulePageViewRow.F;
					schedulePageLine.DimG = schedulePageViewRow.G;
					schedulePageLine.DimH = schedulePageViewRow.H;
					schedulePageLine.DimI = schedulePageViewRow.I;
					schedulePageLine.DimJ = schedulePageViewRow.J;
					schedulePageLine.DimK = schedulePageViewRow.K;
					schedulePageLine.DimO = schedulePageViewRow.O;
					schedulePageLine.DimR = schedulePageViewRow.R;

					schedulePageLine.Barmark = schedulePageViewRow.Barmark;
					schedulePageLine.BarSize = schedulePageViewRow.BarSize;
					schedulePageLine.Diameter = schedulePageViewRow.Diameter;
					schedulePageLine.DrawingSheetNo = schedulePageViewRow.DrawingSheetNo;
					schedulePageLine.IsDiagramLine = schedulePageViewRow.IsDiagramLine;
					schedulePageLine.IsStriked = schedulePageViewRow.IsStriked;
					schedulePageLine.Length = schedulePageViewRow.Length;
					schedulePageLine.GrossLength = schedulePageViewRow.GrossLength;
					schedulePageLine.NetLength = schedulePageViewRow.NetLength;
					schedulePageLine.LineNo = schedulePageViewRow.LineNo;
					schedulePageLine.MemberMultiplier = schedulePageViewRow.Multiplier;
					schedulePageLine.MemberTitle = schedulePageViewRow.MemberTitle;
					if( schedulePageViewRow.IsNotesNull() )
						schedulePageLine.Notes = "";
					else
						schedulePageLine.Notes = schedulePageViewRow.Notes;
					schedulePageLine.PageNo = schedulePageViewRow.PageNo;
					schedulePageLine.QuantityDisplay = schedulePageViewRow.QuantityDisplay;
					if( string.IsNullOrEmpty( schedulePageViewRow.ReleaseNumber ) )
						schedulePageLine.ReleaseNumber = "";
					else
						schedulePageLine.ReleaseNumber = schedulePageViewRow.ReleaseNumber;
					schedulePageLine.ShapeCode = schedulePageViewRow.ShapeCode;
					schedulePageLine.ShapeCodeDisplay = schedulePageViewRow.ShapeCodeDisplay;
					schedulePageLine.TotalQuantity = schedulePageViewRow.TotalQuantity;
					schedulePageLine.Type = schedulePageViewRow.Type;
					schedulePageLine.UnitWeight = schedulePageViewRow.UnitWeight;
					schedulePageLine.TotQtyPerMember = schedulePageViewRow.TotQtyPerMember;
					schedulePageLine.OrderedLineNo = schedulePageViewRow.OrderedLineNo;

					schedulePageLine.DrawingSheetId = schedulePageViewRow.DrawingSheetId;
					schedulePageLine.MemberId = schedulePageViewRow.MemberId;
					schedulePageLine.ReleaseId = schedulePageViewRow.ReleaseId;
					schedulePageLine.BidItem = schedulePageViewRow.BidItem;
					schedulePageLine.BidItemId = schedulePageViewRow.BidItemId;
					schedulePageLine.BidStructure = schedulePageViewRow.BidStructure;
					schedulePageLine.BidStructureId = schedulePageViewRow.BidStructureId;
					schedulePageLine.BillingCodeId = schedulePageViewRow.BillingCodeId;
					schedulePageLine.BillingCode = schedulePageViewRow.BillingCode;

					paramArrayList.Add( schedulePageLine );
				}
			}

			// Always runs once the table is non-empty, so the caller's previous array is discarded
			// even when nothing matched.
			schedPageLines = new MmSchedulePageLine[paramArrayList.Count];
			for( int i = 0; i < paramArrayList.Count; i ++ )
			{
				schedPageLines[ i ] = ( MmSchedulePageLine )paramArrayList[ i ];
			}
		}


		/// <summary>
		/// Produces the same full line copy as GetSchedulePageViewLines, but finds the rows through
		/// a Select filter on sheet number and Barmark. Struck lines are kept, no sort is given,
		/// and an empty match returns with schedPageLines unchanged.
		/// </summary>
		public void GetSchedulePageLines( string drawingSheetNo, ref MmSchedulePageLine[] schedPageLines )
		{
			MaterialDataSet.SchedulePageViewDataTable schedulePageViewTable;
			schedulePageViewTable = this.MmDataSet.SchedulePageView;

			string strSelExp = string.Format( CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND Barmark <> 'null'", DoubleQuotes( drawingSheetNo ) );

			DataRow[] dataRows;
			dataRows = schedulePageViewTable.Select( strSelExp );
			// Unlike GetSchedulePageViewLines, a sheet with no matching rows leaves the caller's
			// array as it was instead of replacing it with an empty one.
			if( dataRows == null )
				return;
			if( dataRows.Length == 0 )
				return;

			ArrayList paramArrayList = new ArrayList();

			for( int i = 0; i < dataRows.Length; i ++ )
			{
				MaterialDataSet.SchedulePageViewRow schedulePageViewRow = ( MaterialDataSet.SchedulePageViewRow )dataRows[ i ];
				MmSchedulePageLine schedulePageLine = new MmSchedulePageLine();

				schedulePageLine.DimA = schedulePageViewRow.A;
				schedulePageLine.DimB = schedulePageViewRow.B;
				schedulePageLine.DimC = schedulePageViewRow.C;
				schedulePageLine.DimD = schedulePageViewRow.D;
				schedulePageLine.DimE = schedulePageViewRow.E;
				schedulePageLine.DimF = schedulePageViewRow.F;
				schedulePageLine.DimG = schedulePageViewRow.G;
				schedulePageLine.DimH = schedulePageViewRow.H;
				schedulePageLine.DimI = schedulePageViewRow.I;
				schedulePageLine.DimJ = schedulePageViewRow.J;
				schedulePageLine.DimK = schedulePageViewRow.K;
				schedulePageLine.DimO = schedulePageViewRow.O;
				schedulePageLine.DimR = schedulePageViewRow.R;

				schedulePageLine.Barmark = schedulePageViewRow.Barmark;
				schedulePageLine.BarSize = schedulePageViewRow.BarSize;
				schedulePageLine.Diameter = schedulePageViewRow.Diameter;
				schedulePageLine.DrawingSheetNo = schedulePageViewRow.DrawingSheetNo;
				schedulePageLine.IsDiagramLine = schedulePageViewRow.IsDiagramLine;
				schedulePageLine.IsStriked = schedulePageViewRow.IsStriked;
				schedulePageLine.Length = schedulePageViewRow.Length;
				schedulePageLine.GrossLength = schedulePageViewRow.GrossLength;
				schedulePageLine.NetLength = schedulePageViewRow.NetLength;
				schedulePageLine.LineNo = schedulePageViewRow.LineNo;
				schedulePageLine.MemberMultiplier = schedulePageViewRow.Multiplier;
				schedulePageLine.MemberTitle = schedulePageViewRow.MemberTitle;
				if( schedulePageViewRow.IsNotesNull() )
					schedulePageLine.Notes = "";
				else
					schedulePageLine.Notes = schedulePageViewRow.Notes;
				schedulePageLine.PageNo = schedulePageViewRow.PageNo;
				schedulePageLine.QuantityDisplay = schedulePageViewRow.QuantityDisplay;
				if( string.IsNullOrEmpty( schedulePageViewRow.ReleaseNumber ) )
					schedulePageLine.ReleaseNumber = "";
				else
					schedulePageLine.ReleaseNumber = schedulePageViewRow.ReleaseNumber;
				schedulePageLine.ShapeCode = schedulePageViewRow.ShapeCode;
				schedulePageLine.ShapeCodeDisplay = schedulePageViewRow.ShapeCodeDisplay;
				schedulePageLine.TotalQuantity = schedulePageViewRow.TotalQuantity;
				schedulePageLine.Type = schedulePageViewRow.Type;
				schedulePageLine.UnitWeight = schedulePageViewRow.UnitWeight;
				schedulePageLine.TotQtyPerMember = schedulePageViewRow.TotQtyPerMember;
				schedulePageLine.OrderedLineNo = schedulePageViewRow.OrderedLineNo;

				schedulePageLine.DrawingSheetId = schedulePageViewRow.DrawingSheetId;
				schedulePageLine.MemberId = schedulePageViewRow.MemberId;
				schedulePageLine.ReleaseId = schedulePageViewRow.ReleaseId;
				schedulePageLine.BidItemId = schedulePageViewRow.BidItemId;
				schedulePageLine.BidItem = schedulePageViewRow.BidItem;
				schedulePageLine.BidStructure = schedulePageViewRow.BidStructure;
				schedulePageLine.BidStructureId = schedulePageViewRow.BidStructureId;
				schedulePageLine.BillingCode = schedulePageViewRow.BillingCode;
				schedulePageLine.BillingCodeId = schedulePageViewRow.BillingCodeId;

				paramArrayList.Add( schedulePageLine );
			}

			schedPageLines = new MmSchedulePageLine[paramArrayList.Count];
			for( int i = 0; i < paramArrayList.Count; i ++ )
			{
				schedPageLines[ i ] = ( MmSchedulePageLine )paramArrayList[ i ];
			}
		}


		/// <summary>
		/// Copies the sheet's lines, struck ones included, whose barmark GetBarmark reports as not
		/// special. The returned lines keep Select order and carry dimensions, quantities, notes,
		/// type of range, and the sheet, member and release ids.
		/// </summary>
		public void GetScheduleLinesWithStdShapeCode( string drawingSheetNo, ref MmSchedulePageLine[] schedPageLines )
		{
			MaterialDataSet.SchedulePageViewDataTable schedulePageViewTable;
			schedulePageViewTable = this.MmDataSet.SchedulePageView;

			string strSelExp = string.Format( CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND Barmark <> 'null'", DoubleQuotes( drawingSheetNo ) );

			DataRow[] dataRows;
			dataRows = schedulePageViewTable.Select( strSelExp );
			if( dataRows == null )
				return;
			if( dataRows.Length == 0 )
				return;

			ArrayList paramArrayList = new ArrayList();

			for( int i = 0; i < dataRows.Length; i ++ )
			{
				MaterialDataSet.SchedulePageViewRow schedulePageViewRow = ( MaterialDataSet.SchedulePageViewRow )dataRows[ i ];
				MmBarmark MmBarmark = new MmBarmark();
				// GetBarmark runs once per row, even when several rows share a barmark. Each call
				// starts from a new MmBarmark, and the IsSpecial flag it holds afterwards decides
				// whether the line is kept.
				GetBarmark( schedulePageViewRow.Barmark, ref MmBarmark);
				if( !MmBarmark.IsSpecial )
				{
					MmSchedulePageLine schedulePageLine = new MmSchedulePageLine();

					schedulePageLine.DimA = schedulePageViewRow.A;
					schedulePageLine.DimB = schedulePageViewRow.B;
					schedulePageLine.DimC = schedulePageViewRow.C;
					schedulePageLine.DimD = schedulePageViewRow.D;
					schedulePageLine.DimE = schedulePageViewRow.E;
					schedulePageLine.DimF = schedulePageViewRow.F;
					schedulePageLine.DimG = schedulePageViewRow.G;
					schedulePageLine.DimH = schedulePageViewRow.H;
					schedulePageLine.DimI = schedulePageViewRow.I;
					schedulePageLine.DimJ = schedulePageViewRow.J;
					schedulePageLine.DimK = schedulePageViewRow.K;
					schedulePageLine.DimO = schedulePageViewRow.O;
					schedulePageLine.DimR = schedulePageViewRow.R;

					schedulePageLine.Barmark = schedulePageViewRow.Barmark;
					schedulePageLine.BarSize = schedulePageViewRow.BarSize;
					schedulePageLine.Diameter = schedulePageViewRow.Diameter;
					schedulePageLine.DrawingSheetNo = schedulePageViewRow.DrawingSheetNo;
					schedulePageLine.IsDiagramLine = schedulePageViewRow.IsDiagramLine;
					schedulePageLine.IsStriked = schedulePageViewRow.IsStriked;
					schedulePageLine.Length = schedulePageViewRow.Length;
					schedulePageLine.GrossLength = schedulePageViewRow.GrossLength;
					schedulePageLine.NetLength = schedulePageViewRow.NetLength;
					schedulePageLine.LineNo = schedulePageViewRow.LineNo;
					schedulePageLine.MemberMultiplier = schedulePageViewRow.Multiplier;
					schedulePageLine.MemberTitle = schedulePageViewRow.MemberTitle;
					if( schedulePageViewRow.IsNotesNull() )
						schedulePageLine.Notes = "";
					else
						schedulePageLine.Notes = schedulePageViewRow.Notes;
					schedulePageLine.PageNo = schedulePageViewRow.PageNo;
					schedulePageLine.QuantityDisplay = schedulePageViewRow.QuantityDisplay;
					if( string.IsNullOrEmpty( schedulePageViewRow.ReleaseNumber ) )
						schedulePageLine.ReleaseNumber = "";
					else
						schedulePageLine.ReleaseNumber = schedulePageViewRow.ReleaseNumber;
					schedulePageLine.ShapeCode = schedulePageViewRow.ShapeCode;
					schedulePageLine.ShapeCodeDisplay = schedulePageViewRow.ShapeCodeDisplay;
					schedulePageLine.TotalQuantity = schedulePageViewRow.TotalQuantity;
					schedulePageLine.Type = schedulePageViewRow.Type;
					schedulePageLine.TypeOfRange = schedulePageViewRow.TypeOfRange;
					schedulePageLine.UnitWeight = schedulePageViewRow.UnitWeight;
					schedulePageLine.TotQtyPerMember = schedulePageViewRow.TotQtyPerMember;
					schedulePageLine.OrderedLineNo = schedulePageViewRow.OrderedLineNo;

					// The ids for sheet, member and release are the last fields set before the
					// line is added to the list.
					schedulePageLine.DrawingSheetId = schedulePageViewRow.DrawingSheetId;
					schedulePageLine.MemberId = schedulePageViewRow.MemberId;
					schedulePageLine.ReleaseId = schedulePageViewRow.ReleaseId;

					paramArrayList.Add( schedulePageLine );
				}
			}

			// Assigned whenever the filter matched rows, so a sheet whose barmarks are all special
			// yields an empty array.
			schedPageLines = new MmSchedulePageLine[paramArrayList.Count];
			for( int i = 0; i < paramArrayList.Count; i ++ )
			{
				schedPageLines[ i ] = ( MmSchedulePageLine )paramArrayList[ i ];
			}
		}


		/// <summary>
		/// Mirror of GetScheduleLinesWithStdShapeCode that keeps only rows whose barmark GetBarmark
		/// reports as special. Since IsSpecial is a single flag, the two methods together split a
		/// sheet's non-null-barmark rows with no overlap.
		/// </summary>
		public void GetScheduleLinesWithSpecialShapeCode( string drawingSheetNo, ref MmSchedulePageLine[] schedPageLines )
		{
			MaterialDataSet.SchedulePageViewDataTable schedulePageViewTable;
			schedulePageViewTable = this.MmDataSet.SchedulePageView;

			string strSelExp = string.Format( CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND Barmark <> 'null'", DoubleQuotes( drawingSheetNo ) );

			DataRow[] dataRows;
			dataRows = schedulePageViewTable.Select( strSelExp );
			if( dataRows == null )
				return;
			if( dataRows.Length == 0 )
				return;

			ArrayList paramArrayList = new ArrayList();

			for( int i = 0; i < dataRows.Length; i ++ )
			{
				MaterialDataSet.SchedulePageViewRow schedulePageViewRow = ( MaterialDataSet.SchedulePageViewRow )dataRows[ i ];
				MmBarmark MmBarmark = new MmBarmark();
				GetBarmark( schedulePageViewRow.Barmark, ref MmBarmark);
				// The same per-row GetBarmark lookup as the standard-shape method, with the test
				// inverted.
				if( MmBarmark.IsSpecial )
				{
					MmSchedulePageLine schedulePageLine = new MmSchedulePageLine();

					schedulePageLine.DimA = schedulePageViewRow.A;
					schedulePageLine.DimB = schedulePageViewRow.B;
					schedulePageLine.DimC = schedulePageViewRow.C;
					schedulePageLine.DimD = schedulePageViewRow.D;
					schedulePageLine.DimE = schedulePageViewRow.E;
					schedulePageLine.DimF = schedulePageViewRow.F;
					schedulePageLine.DimG = schedulePageViewRow.G;
					schedulePageLine.DimH = schedulePageViewRow.H;
					schedulePageLine.DimI = schedulePageViewRow.I;
					schedulePageLine.DimJ = schedulePageViewRow.J;
					schedulePageLine.DimK = schedulePageViewRow.K;
					schedulePageLine.DimO = schedulePageViewRow.O;
					schedulePageLine.DimR = schedulePageViewRow.R;

					schedulePageLine.Barmark = schedulePageViewRow.Barmark;
					schedulePageLine.BarSize = schedulePageViewRow.BarSize;
					schedulePageLine.Diameter = schedulePageViewRow.Diameter;
					schedulePageLine.DrawingSheetNo = schedulePageViewRow.DrawingSheetNo;
					schedulePageLine.IsDiagramLine = schedulePageViewRow.IsDiagramLine;
					schedulePageLine.IsStriked = schedulePageViewRow.IsStriked;
					schedulePageLine.Length = schedulePageViewRow.Length;
					schedulePageLine.GrossLength = schedulePageViewRow.GrossLength;
					schedulePageLine.NetLength = schedulePageViewRow.NetLength;
					schedulePageLine.LineNo = schedulePageViewRow.LineNo;
					schedulePageLine.MemberMultiplier = schedulePageViewRow.Multiplier;
					schedulePageLine.MemberTitle = schedulePageViewRow.MemberTitle;
					if( schedulePageViewRow.IsNotesNull() )
						schedulePageLine.Notes = "";
					else
						schedulePageLine.Notes = schedulePageViewRow.Notes;
					schedulePageLine.PageNo = schedulePageViewRow.PageNo;
					schedulePageLine.QuantityDisplay = schedulePageViewRow.QuantityDisplay;
					if( string.IsNullOrEmpty( schedulePageViewRow.ReleaseNumber ) )
						schedulePageLine.ReleaseNumber = string.Empty;
					else
						schedulePageLine.ReleaseNumber = schedulePageViewRow.ReleaseNumber;
					schedulePageLine.ShapeCode = schedulePageViewRow.ShapeCode;
					schedulePageLine.ShapeCodeDisplay = schedulePageViewRow.ShapeCodeDisplay;
					schedulePageLine.TotalQuantity = schedulePageViewRow.TotalQuantity;
					schedulePageLine.Type = schedulePageViewRow.Type;
					schedulePageLine.TypeOfRange = schedulePageViewRow.TypeOfRange;
					schedulePageLine.UnitWeight = schedulePageViewRow.UnitWeight;
					schedulePageLine.TotQtyPerMember = schedulePageViewRow.TotQtyPerMember;
					schedulePageLine.OrderedLineNo = schedulePageViewRow.OrderedLineNo;

					schedulePageLine.DrawingSheetId = schedulePageViewRow.DrawingSheetId;
					schedulePageLine.MemberId = schedulePageViewRow.MemberId;
					schedulePageLine.ReleaseId = schedulePageViewRow.ReleaseId;

					paramArrayList.Add( schedulePageLine );
				}
			}

			// Assigned whenever the filter matched, so a sheet with no special barmarks returns an
			// empty array rather than leaving the argument unchanged.
			schedPageLines = new MmSchedulePageLine[paramArrayList.Count];
			for( int i = 0; i < paramArrayList.Count; i ++ )
			{
				schedPageLines[ i ] = ( MmSchedulePageLine )paramArrayList[ i ];
			}
		}

		#endregion
				
		#endregion

	}
}
