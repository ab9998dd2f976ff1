/*
 * Answers questions about members, releases, barsets and barmark couplers, and changes some of
 * them, by working on the in-memory typed DataSet MmDataSet. Most lookups build a DataTable.Select
 * filter with the invariant culture, limit it to Constants.StrJobNumber, and pass string values
 * through DoubleQuotes. Methods that change rows edit them in memory first. They then push the
 * affected tables to the store through MmDataSet.Update*Table, but only while IsUpdateInAction is
 * false, so a caller running a batch can set that flag and defer saving. Results come back through
 * ref or out parameters or a return value. Barset listing hands each row to GetBarset or
 * GetTaperedBarsets.
 */
using System;
using System.Data;
using System.Collections;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
   public partial class MaterialDataManager : IMaterialDataManager
   {
      #region IMaterialDataManager Members
      /// <summary>
      /// Reports whether any non-struck barset of the current job under this bid item is marked
      /// incomplete. The flag is cleared first, so with no matching rows it stays false, and the
      /// loop stops at the first incomplete row.
      /// </summary>
      public void IsAnyIncompleteBarsetAtBidItem(int bidItemId, ref bool incompleteBarSetFound)
      {
         incompleteBarSetFound = false;
         // The false argument formats as "False" under the invariant culture, which gives the
         // filter text IsStriked='False'.
         string query = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                  "JobNumber='{0}' AND BidItemId='{1}' AND IsStriked='{2}'", Constants.StrJobNumber, bidItemId, false);

         DataRow[] foundRows;

         foundRows = MmDataSet.Barset.Select(query);

         if( foundRows != null )
         {
            if( foundRows.Length != 0 )
            {
               for( int i = 0 ; i < foundRows.Length ; i++ )
               {
                  if( ((MaterialDataSet.BarsetRow)foundRows[i]).IsIncomplete )
                  {
                     incompleteBarSetFound = true;
                     break;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Same check as the bid-item version, but the barsets are filtered by BidStructureId. The
      /// result is true as soon as one non-struck, incomplete barset is found for the current job.
      /// </summary>
      public void IsAnyIncompleteBarsetAtBidStructure(int bidStructureId, ref bool incompleteBarSetFound)
      {
         incompleteBarSetFound = false;

         string query = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                  "JobNumber='{0}' AND BidStructureId='{1}' AND IsStriked='{2}'", Constants.StrJobNumber, bidStructureId, false);

         DataRow[] foundRows;

         foundRows = MmDataSet.Barset.Select(query);

         if( foundRows != null )
         {
            if( foundRows.Length != 0 )
            {
               for( int i = 0 ; i < foundRows.Length ; i++ )
               {
                  if( ((MaterialDataSet.BarsetRow)foundRows[i]).IsIncomplete )
                  {
                     incompleteBarSetFound = true;
                     break;
                  }
               }
            }
         }

      }

      //Member
      public void GetMemberId(string memberTitle, ref int memberId)
      {
         // Looks the member up by title within the current job. Exactly one match yields its id.
         // No match, or two or more matches, set memberId to 0, so 0 works as "not found or not
         // unique".
         string query = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                  "MemberTitle='{0}' AND JobNumber='{1}'", DoubleQuotes(memberTitle), Constants.StrJobNumber);

         DataRow[] foundRows;

         foundRows = MmDataSet.Member.Select(query);

         if( foundRows != null )
         {
            if( foundRows.Length == 1 )
            {
               MaterialDataSet.MemberRow memberRow = (MaterialDataSet.MemberRow)foundRows[ 0 ];
               memberId = memberRow.MemberId;
            }
            else
            {
               memberId = 0;
            }
         }
      }

      /// <summary>
      /// Returns true only when exactly one member of the current job has this title. Zero matches
      /// and duplicate matches both return false.
      /// </summary>
      public bool IsMemberExisting(string memberTitle)
      {
         string query = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                  "MemberTitle = '{0}' AND JobNumber = '{1}'", DoubleQuotes(memberTitle), Constants.StrJobNumber);


         DataRow[] foundRows;

         foundRows = MmDataSet.Member.Select(query);

         if( foundRows == null )
         {
            return false;
         }
         else if( foundRows.Length == 0 )
         {
            return false;
         }
         else if( foundRows.Length == 1 )
         {
            return true;
         }

         return false ;
      }
      public bool IsMemberExisting(int memberId)
      {
         // The id is first turned into invariant-culture text so that it can sit inside the quoted
         // filter value, just like a title.
         string query = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                  "MemberId  = '{0}' AND JobNumber = '{1}'", DoubleQuotes(Convert.ToString(memberId, System.Globalization.CultureInfo.InvariantCulture)), Constants.StrJobNumber);

         DataRow[] foundRows;

         foundRows = MmDataSet.Member.Select(query);

         if( foundRows == null )
         {
            return false;
         }
         else if( foundRows.Length == 0 )
         {
            return false;
         }
         else if( foundRows.Length == 1 )
         {
            return true;
         }

         return false;
      }

      /// <summary>
      /// Returns true only when exactly one release matches; duplicates count as not existing.
      /// </summary>
      public bool IsReleaseExisting(string releaseNumber)
      {
         DataRow[] foundRows = null;
         // With sub-releases on, the caller's text is compared with the release number joined to
         // its sub-release. For example, "R12" plus "B" gives "R12B". This branch scans every
         // release row and does not filter by JobNumber.
         if (IsSubReleaseEnabled)
         {
            var releaseRows = from release in this.MmDataSet.MaterialRelease
                              where releaseNumber.Equals(release.ReleaseNumber + release.SubRelease)
                              select release;
            foundRows = releaseRows.ToArray();
         }
         else
         {
            // Without sub-releases, only ReleaseNumber is compared, scoped to the current job.
            string query = String.Format(System.Globalization.CultureInfo.InvariantCulture,
                     "ReleaseNumber='{0}' AND JobNumber='{1}'", DoubleQuotes(releaseNumber), Constants.StrJobNumber);
            foundRows = this.MmDataSet.MaterialRelease.Select(query);
         }
         if (foundRows == null)
         {
            return false;
         }
         else if (foundRows.Length == 0)
         {
            return false;
         }
         else if (foundRows.Length == 1)
         {
            return true;
         }

         return false;
      }

      public void SyncMember(MmMember member)
      {
      }

      /// <summary>
      /// Fills memberTitle only when exactly one member of the current job has the id. Zero or
      /// several matches throw MmException and leave the ref value unchanged.
      /// </summary>
      public void GetMemberTitleOfId(int memberId, ref string memberTitle)
      {
         string query = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                  "MemberId='{0}' AND JobNumber='{1}'", memberId, Constants.StrJobNumber);

         DataRow[] foundRows;

         foundRows = MmDataSet.Member.Select(query);

         if( foundRows != null )
         {
            if( foundRows.Length == 1 )
            {
               MaterialDataSet.MemberRow memberRow = (MaterialDataSet.MemberRow)foundRows[ 0 ];
               memberTitle = memberRow.MemberTitle;
            }
            else
            {
               throw new MmException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Member with ID {0} does not exist.", memberId));
            }
         }
      }

      /// <summary>
      /// Refuses a member whose job, title, model name and unique id already match an existing row.
      /// Otherwise it takes an id from the MemberId sequence, appends a row and gives the id back
      /// through memberId.
      /// </summary>
      public void AddMember(MmMember member, ref int memberId)
      {
         //Check whether the Member is added already.(taking The title,Modelname ,JobNumber and uniqueId)
         string memberQuery = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                     "JobNumber='{0}' AND MemberTitle='{1}' AND  ModelName='{2}' AND UniqueId='{3}'",
                     member.JobNumber, DoubleQuotes(member.MemberTitle),DoubleQuotes(member.ModelName),DoubleQuotes(member.UniqueId));

         MmDataSet.Member.NewMemberRow();
         DataRow[] foundRows = MmDataSet.Member.Select(memberQuery);

         if( foundRows != null )
         {
            if( foundRows.Length >= 1 )
            {
               throw new MmException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                                  "Column 'JobNumber, MemberTitle, ModelName,UniqueId' is constrained to be unique.  Value '{0}, {1}, {2},{3}' is already present.",
                                                  member.JobNumber, member.MemberTitle, member.ModelName,member.UniqueId));
            }
         }

         // Generate Id for the Member
         long memberId2 = GetNextId("MemberId");

         // The sequence value is a long and is narrowed to int to match the MemberId column.
         member.MemberId = (int)memberId2;
         // The new member goes to the end of the custom order: with 4 rows already in the table,
         // its CustomSortId is 5.
         int customSortOrderId = MmDataSet.Member.Rows.Count + 1;

         //Add Member record to Member table 
         MaterialDataSet.MemberRow memberRow = MmDataSet.Member.AddMemberRow( member.ConcreteGrade,
                                                                              customSortOrderId,
                                                                              member.Description,
                                                                              member.GroupName,
                                                                              member.JobNumber,
                                                                              member.MemberId,
                                                                              member.MemberLevel,
                                                                              member.MemberTitle,
                                                                              member.ModelName,
                                                                              (short)member.Multiplier,
                                                                              member.StructureType,
                                                                              "uniqueid",
                                                                              member.UiIndex
                                                                              );
         if( memberRow != null )
         {
            SetNextId("MemberId");
            memberId = member.MemberId;
         }
         // The member table is saved right away unless a batch update is running.
         if (!IsUpdateInAction)
         {
            MmDataSet.UpdateMemberTable();
         }
      }

      /// <summary>
      /// Finds the member by its composite key (job, id, model name, unique id) and overwrites its
      /// fields from the argument. If no row is found, it adds the member instead.
      /// </summary>
      public void UpdateMember(MmMember member, ref int memberId)
      {
         try
         {
            // Get the Selected member
            MaterialDataSet.MemberRow memberRow = MmDataSet.Member.FindByJobNumberMemberIdModelNameUniqueId( member.JobNumber, member.MemberId, member.ModelName, member.UniqueId );
            if( memberRow != null )
            {
               // The duplicate-title check runs only when the title really changes and the new
               // title is not empty. The comparison ignores case, so renaming "Beam" to "BEAM"
               // skips the check.
               if( ! memberRow.MemberTitle.Equals(member.MemberTitle, StringComparison.InvariantCultureIgnoreCase)
                  &&                   !string.IsNullOrEmpty( member.MemberTitle ) )
               {
                  // Check whether the Member is added already
                  string memberQuery = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                           "JobNumber='{0}' AND MemberTitle='{1}' AND ModelName='{2}' AND UniqueId='{3}'",
                           member.JobNumber, DoubleQuotes(member.MemberTitle), DoubleQuotes(member.ModelName),DoubleQuotes(member.UniqueId));

                  DataRow[] foundRows = MmDataSet.Member.Select(memberQuery);

                  if( foundRows != null )
                  {
                     if( foundRows.Length >= 1 )
                     {
                        throw new MmException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                                            "Column 'JobNumber, MemberTitle, ModelName' is constrained to be unique.  Value '{0}, {1}, {2},{3}' can not be updated to '{4}',{5},{6},{7}'.",
                                                            memberRow.JobNumber, memberRow.MemberTitle, memberRow.ModelName,
                                                            memberRow.UniqueId, member.JobNumber, member.MemberTitle, member.ModelName,member.UniqueId));
                     }
                  }
               }
               // The key columns JobNumber and ModelName are written back too. Because the row was
               // found by these same values, they are unchanged here.
               memberRow.ConcreteGrade = member.ConcreteGrade;
               memberRow.Description = member.Description;
               memberRow.GroupName = member.GroupName;
               memberRow.MemberLevel = member.MemberLevel;
               memberRow.Multiplier = (short)member.Multiplier;
               memberRow.StructureType = member.StructureType;
               memberRow.JobNumber = member.JobNumber;
               memberRow.ModelName = member.ModelName;
               memberRow.MemberTitle = member.MemberTitle;
               memberRow.UIIndex =member.UiIndex;
            }
            else
            {
               // AddMember does its own save and sets memberId; the early return skips the second
               // save below. On the update path memberId is left as the caller passed it.
               AddMember(member, ref memberId);
               return ;
            }

            if (!IsUpdateInAction)
            {
               MmDataSet.UpdateMemberTable();
            }
         }
         catch( System.Exception e )
         {
            throw;
         }
      }

      /// <summary>
      /// Copies the single member with this id in the current job into the caller's object.
      /// Nullable text columns (ConcreteGrade, GroupName, StructureType) become "" when null.
      /// </summary>
      public void GetMember(ref MmMember member, int memberId)
      {
         string query = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                  "MemberId='{0}' AND JobNumber='{1}'", memberId, Constants.StrJobNumber);

         DataRow[] foundRows;

         foundRows = MmDataSet.Member.Select(query);

         if( foundRows != null )
         {
            if( foundRows.Length == 1 )
            {
               MaterialDataSet.MemberRow memberRow = (MaterialDataSet.MemberRow)foundRows[ 0 ];

               if( memberRow.IsConcreteGradeNull() )
               {
                  member.ConcreteGrade = "";
               }
               else
               {
                  member.ConcreteGrade = memberRow.ConcreteGrade;
               }
               // The row indexer is used here so that a DBNull description becomes "" through
               // ToString.
               member.Description = memberRow[ "Description" ].ToString();

               if( memberRow.IsGroupNameNull() )
               {
                  member.GroupName = "";
               }
               else
               {
                  member.GroupName = memberRow.GroupName;
               }


               member.MemberLevel = memberRow.MemberLevel;
               member.MemberTitle = memberRow.MemberTitle;
               member.Multiplier = (int)memberRow.Multiplier;
               if( memberRow.IsStructureTypeNull() )
               {
                  member.StructureType = "";
               }
               else
               {
                  member.StructureType = memberRow.StructureType;
               }
               member.JobNumber = memberRow.JobNumber;
               member.ModelName = memberRow.ModelName;
               member.UniqueId = memberRow.UniqueId;
               member.MemberId = memberRow.MemberId;
               member.UiIndex = memberRow.UIIndex; //get UI Index from data base
            }
            else if( foundRows.Length == 0 )
            {
               // When no member matches, every field is blanked except MemberId, which keeps the
               // caller's value. When several members match, the object is not touched at all.
               member.ConcreteGrade = "";
               member.Description = "";
               member.GroupName = "";
               member.MemberLevel = 0.0;
               member.MemberTitle = "";
               member.Multiplier = 0;
               member.StructureType = "";
               member.JobNumber = "";
               member.ModelName = "";
               member.UniqueId = "";
               member.UiIndex = 0;

            }
         }
      }

      /// <summary>
      /// Adds up TotalWeight over the SchedulePageView rows of the member that have a barmark and
      /// are not struck. For example, rows of 12.5 and 7.5 give totalWeight 20.0. MmUnitsManager
      /// then converts that total into display units as convTotalWeight.
      /// </summary>
      public void GetTotalWeightOfMember(int memberId, ref double totalWeight, ref double convTotalWeight)
      {
         totalWeight = 0.0;
         convTotalWeight = 0.0;

         double TotWt = 0.0;

         string query = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                  "JobNumber = '{0}' AND MemberId = '{1}' AND Barmark IS NOT NULL AND IsStriked='{2}'", Constants.StrJobNumber, memberId, 0);

         DataRow[] foundRows;

         foundRows = MmDataSet.SchedulePageView.Select(query);



         if( foundRows != null )
         {
            for( int index = 0 ; index < foundRows.Length ; index++ )
            {
               MaterialDataSet.SchedulePageViewRow schedulePageViewRow = ( MaterialDataSet.SchedulePageViewRow )foundRows[ index ];
               TotWt = TotWt + schedulePageViewRow.TotalWeight;
            }
         }
         totalWeight = TotWt;
         MmUnitsManager.GetConvertedTotalWeightValueInDisplayUnits(TotWt, ref convTotalWeight);
      }


      /// <summary>
      /// Returns the UI index of the member with the given title,
      /// or 0 when the title is empty, unassigned or not found.
      /// </summary>
      public int GetMemberUIIndex(string member)
      {
         try
         {
            // An empty title or "UNASSIGNED" in any letter case returns 0 without searching.
            if (string.IsNullOrEmpty(member) || member.Equals("UNASSIGNED", StringComparison.InvariantCultureIgnoreCase))
            {
               return 0;
            }
            // The title must match exactly, including case, and rows from every job are searched.
            // The first match in table order supplies the index.
            var result = from memberRow in this.MmDataSet.Member
                         where member.Equals(memberRow.MemberTitle)
                         select memberRow;

            foreach (var memberRow in result)
            {
               return memberRow.UIIndex;
            }
         }
         catch (Exception ex)
         {
            // Any failure during the search is rewrapped as MmException, with the original kept as
            // the inner exception.
            throw new MmException(ex.Message, ex);
         }

         return 0;
      }

      /// <summary>
      /// Mirrors GetMemberUIIndex for releases. The key is the release number joined to its
      /// sub-release, so "R12" with sub-release "B" is found by "R12B". An empty value or
      /// "UNASSIGNED" returns 0.
      /// </summary>
      public int GetReleaseUIIndex(string release)
      {
         try
         {
            if (string.IsNullOrEmpty(release) || release.Equals("UNASSIGNED", StringComparison.InvariantCultureIgnoreCase))
            {
               return 0;
            }
            var result = from releaseRow in this.MmDataSet.MaterialRelease
                         where release.Equals(releaseRow.ReleaseNumber + releaseRow.SubRelease)
                         select releaseRow;
            foreach (var releaseRow in result)
            {
               return releaseRow.UIIndex;
            }
         }
         catch (Exception ex)
         {
            throw new MmException(ex.Message, ex);
         }
         return 0;
      }


      /// <summary>
      /// Deletes the first member of the current job with this id. Its barsets and schedule-line
      /// barsets are moved to the UNASSIGNED member before the row is deleted. A missing id returns
      /// quietly, and the unassigned member itself can never be deleted.
      /// </summary>
      public void DeleteMember(int memberId)
      {
         try
         {
            string query = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                     "MemberId='{0}' And JobNumber='{1}'", memberId, Constants.StrJobNumber);

            DataRow[] foundRows;

            foundRows = MmDataSet.Member.Select(query);

            if (foundRows == null)
            {
               return;
            }

            if (foundRows.Length == 0)
            {
               return;
            }

            MaterialDataSet.MemberRow memberRow = ( MaterialDataSet.MemberRow)foundRows[ 0 ];
            // The title is compared in lower case, so "Unassigned" and "UNASSIGNED" are both
            // protected.
            if (memberRow.MemberTitle.ToLower(System.Globalization.CultureInfo.InvariantCulture) == "unassigned")
            {
               throw new MmException(string.Format(
                        System.Globalization.CultureInfo.InvariantCulture,
                        "Member with title {0} can not be deleted.", memberRow.MemberTitle));
            }
            else
            {
               //Get all the rows from the barset and schedulelindbarset where member_id=memberid
               MaterialDataSet.BarsetDataTable barsetTable = MmDataSet.Barset;
               string memberQuery = String.Format(System.Globalization.CultureInfo.InvariantCulture,
                                "MemberId='{0}' AND JobNumber='{1}'", memberId, Constants.StrJobNumber);

               // Both child tables are filtered with the same member and job filter, so only this
               // job's rows are moved to UNASSIGNED.
               DataRow[] barsetRows = barsetTable.Select(memberQuery);
               DataRow[] schedulelinedbarsetRows = MmDataSet.ScheduleLineBarset.Select(memberQuery);

               // Change the member_id to 1 (1 is the member id for unassigned type member)
               if (barsetRows != null)
               {
                  if (barsetRows.Length != 0)
                  {
                     foreach (MaterialDataSet.BarsetRow barsetRow in barsetRows)
                     {
                        barsetRow.MemberId = UNASSIGNED;
                     }
                  }
               }

               if (schedulelinedbarsetRows != null)
               {
                  if (schedulelinedbarsetRows.Length != 0)
                  {
                     for (int schedulelinedbarsetRowsindex = 0; schedulelinedbarsetRowsindex < schedulelinedbarsetRows.Length; schedulelinedbarsetRowsindex++)
                     {
                        (( MaterialDataSet.ScheduleLineBarsetRow)schedulelinedbarsetRows[schedulelinedbarsetRowsindex]).MemberId = UNASSIGNED;
                     }
                  }
               }


               //Delete the row where MemberId=memberId from the member table
               memberRow.Delete();
            }
            // The child tables are saved before the member table, so the moved barsets reach the
            // store before the member row is removed.
            if (!IsUpdateInAction)
            {
               MmDataSet.UpdateScheduleLineBarsetTable();
               MmDataSet.UpdateBarsetTable();
               MmDataSet.UpdateMemberTable();
            }
         }
         catch( System.Exception e )
         {
            throw;
         }
      }

      /// <summary>
      /// Builds one MmMember per row of the member table for all jobs, ordered by UIIndex or by
      /// MemberId.
      /// </summary>
      public void GetAllMembers(ref MmMember[] members,bool sortByUIIndex)
      {
         EnumerableRowCollection<MaterialDataSet.MemberRow> memberEnumerable = null;
         if (sortByUIIndex)
         {
            memberEnumerable = from memberRow in this.MmDataSet.Member.AsEnumerable()
                               orderby memberRow.UIIndex
                               select memberRow;
         }
         else
         {
            memberEnumerable = from memberRow in this.MmDataSet.Member.AsEnumerable()
                               orderby memberRow.MemberId
                               select memberRow;
         }
         // Count() runs the query once to size the array, and the foreach runs it again to fill
         // it. Both passes see the same order.
         members = new MmMember[memberEnumerable.Count()];

         int memberIndex = 0;

         foreach (var memberRow in memberEnumerable)
         {
            members[memberIndex] = new MmMember();
            // Nullable columns are read through the indexer, so a DBNull value turns into ""
            // instead of throwing.
            members[memberIndex].ConcreteGrade = memberRow["ConcreteGrade"].ToString();
            members[memberIndex].Description = memberRow["Description"].ToString();
            members[memberIndex].GroupName = memberRow["GroupName"].ToString();
            members[memberIndex].JobNumber = memberRow.JobNumber;
            members[memberIndex].MemberId = memberRow.MemberId;
            members[memberIndex].MemberTitle = memberRow.MemberTitle;
            members[memberIndex].MemberLevel = memberRow.MemberLevel;
            members[memberIndex].Multiplier = memberRow.Multiplier;
            members[memberIndex].ModelName = memberRow.ModelName;
            members[memberIndex].StructureType = memberRow["StructureType"].ToString();
            members[memberIndex].UniqueId = memberRow.UniqueId;
            members[memberIndex++].UiIndex = memberRow.UIIndex;
         }


      }


      /// <summary>
      /// Gets all the members ordered by member id.
      /// </summary>
      public void GetAllMembers(ref MmMember[] members)
      {
         GetAllMembers(ref members, false);
      }



      /// <summary>
      /// Collects the barsets of a member and model name. Range types "3", "12" and "13" are
      /// expanded through GetTaperedBarsets into several barsets, and every other row is loaded
      /// whole through GetBarset. For example, a type "1" row plus a type "3" row that expands into
      /// two gives three entries.
      /// </summary>
      public void GetAllBarsetsOfMember(int memberId, string modelName, string uniqueId, ref MmBarset[] barsets)
      {
         MaterialDataSet.BarsetDataTable barsetDataTable = MmDataSet.Barset;
         string barsetQuery = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                  "MemberId='{0}' AND ModelName='{1}' ", memberId, DoubleQuotes(modelName));
         DataRow[] barsetRows = barsetDataTable.Select(barsetQuery);

         ArrayList barsetlist = new ArrayList();

         if (barsetRows == null)
         {
            barsets = null;
            return;
         }

         // When nothing matches, barsets is set to null rather than to an empty array, so callers
         // have to check for null.
         if (barsetRows.Length == 0)
         {
            barsets = null;
            return;
         }

         MmBarset barset = null;
         MmBarset[] taperedbarset = null;
         int barsetsIndex = 0;

         //for each member row, get all the Barsets and add those Barsets to barsetlist ArrayList.
         foreach (MaterialDataSet.BarsetRow barsetRow in barsetRows)
         {
            //convert the tapered Barset to two non-tapered Barsets..
            if (barsetRow.TypeOfRange != "3" && barsetRow.TypeOfRange != "12" && barsetRow.TypeOfRange != "13") // (tapered) and 12 (OA box) or 13 (OA hoop)
            {
               barset = new MmBarset();
               GetBarset(barsetRow.BarsetId, ref barset);
               barsetlist.Add(barset);
            }
            else
            {
               GetTaperedBarsets(barsetRow.BarsetId, ref taperedbarset);
               foreach (MmBarset barset2 in taperedbarset)
               {
                  barsetlist.Add(barset2);
               }
            }
         }


         // The ArrayList is copied into a typed array in the order the barsets were collected.
         barsets = new MmBarset[barsetlist.Count];
         foreach (MmBarset barset1 in barsetlist)
         {
            barsets[barsetsIndex++] = barset1;
         }
         return;
      }

      /// <summary>
      /// Like the four-argument overload, but includeTaperedBars chooses how types "3", "12" and
      /// "13" are handled. When true they are expanded through GetTaperedBarsets. When false each
      /// is loaded as a single barset through GetBarset.
      /// </summary>
      public void GetAllBarsetsOfMember(int memberId, string modelName, string uniqueId, ref MmBarset[] barsets, bool includeTaperedBars)
      {
         MaterialDataSet.BarsetDataTable barsetDataTable = MmDataSet.Barset;
         string barsetQuery = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                  "MemberId='{0}' AND ModelName='{1}' ", memberId, DoubleQuotes(modelName));
         DataRow[] barsetRows = barsetDataTable.Select(barsetQuery);

         ArrayList barsetlist = new ArrayList();

         if (barsetRows != null)
         {
            // No matching barsets gives a null result, not an empty array.
            if (barsetRows.Length == 0)
            {
               barsets = null;
               return;
            }
         }

         MmBarset barset = null;
         MmBarset[] taperedbarset = null;
         int barsetsIndex = 0;

         //for each member row, get all the Barsets and add those Barsets to barsetlist ArrayList.
         foreach (MaterialDataSet.BarsetRow barsetRow in barsetRows)
         {
            if (barsetRow.TypeOfRange != "3" && barsetRow.TypeOfRange != "12" && barsetRow.TypeOfRange != "13") // (tapered) and 12 (OA box) or 13 (OA hoop)
            {
               barset = new MmBarset();
               GetBarset(barsetRow.BarsetId, ref barset);
               barsetlist.Add(barset);
            }
            else
            {
               if (includeTaperedBars)
               {
                  GetTaperedBarsets(barsetRow.BarsetId, ref taperedbarset);
                  foreach (MmBarset barset2 in taperedbarset)
                  {
                     barsetlist.Add(barset2);
                  }
               }
               else
               {
                  barset = new MmBarset();
                  GetBarset(barsetRow.BarsetId, ref barset);
                  barsetlist.Add(barset);
               }

            }
         }


         barsets = new MmBarset[barsetlist.Count];
         foreach (MmBarset barset1 in barsetlist)
         {
            barsets[barsetsIndex++] = barset1;
         }
         return;
      }

      /// <summary>
      /// Counts every row in the member table, whatever its job.
      /// </summary>
      public int GetNoOfMembers()
      {
         return MmDataSet.Member.Rows.Count;
      }

      /// <summary>
      /// Takes member titles sorted by JobNumber and then MemberTitle, and returns the one at the
      /// given zero-based position. An index out of range, or an empty table, gives "".
      /// </summary>
      public string GetMemberTitle(int index)
      {
         String memberTitle = "";
         DataRow[] foundRows = MmDataSet.Member.Select("MemberTitle IS NOT NULL", "JobNumber,MemberTitle");

         if( foundRows == null || foundRows.Length == 0 )
         {
            return String.Empty;
         }
         if( index >= 0 && index < foundRows.GetLength( 0 ) )
         {
            memberTitle = foundRows[ index ][ "MemberTitle" ].ToString();
         }
         return memberTitle;
      }
      /// <summary>
      /// Same lookup as the returning overload. An empty table sets MemberTitle to "", but an index
      /// out of range leaves the caller's value unchanged.
      /// </summary>
      public void GetMemberTitle(int index, ref string MemberTitle)
      {
         DataRow[] foundRows = MmDataSet.Member.Select("MemberTitle IS NOT NULL", "JobNumber,MemberTitle");

         if( foundRows == null || foundRows.Length == 0 )
         {
            MemberTitle = String.Empty;
            return;
         }
         if( index >= 0 && index <foundRows.GetLength( 0 ) )
         {
            MemberTitle = foundRows[ index ][ "MemberTitle" ].ToString();
         }
      }
      /// <summary>
      /// Gets the member titles ordered by their custom sort id.
      /// </summary>
       public void GetMemberTitlesByCustomOrder(out string[] memberTitles)
      {
         // memberTitles stays null only if Select gives nothing back. Otherwise it holds every
         // member title of all jobs in CustomSortId order.
         memberTitles = null;

         MaterialDataSet.MemberDataTable memberTable = this.MmDataSet.Member;
         string sortOrder = "CustomSortId";
         MaterialDataSet.MemberRow[] memberRows = (MaterialDataSet.MemberRow[])memberTable.Select(null, sortOrder);

         if( memberRows != null )
         {
            memberTitles = new string[memberRows.Length];
            for( int memberTitleIndex = 0 ; memberTitleIndex < memberRows.Length ; memberTitleIndex++ )
            {
               MaterialDataSet.MemberRow memberRow = memberRows[memberTitleIndex];
               memberTitles[memberTitleIndex] = memberRow.MemberTitle;
            }
         }
      }

      /// <summary>
      /// This method will sort the members based on the member titles 
      /// passed and assign the custom sort order ids
      /// </summary>
      public void SetCustomOrderIdsForMemberTitles(string[] memberTitles)
      {
         // A null array returns at once, so nothing is saved.
         if( memberTitles == null )
         {
            return;
         }
         else
         {
            // Each title's CustomSortId becomes its position plus one. For example, ["Wall",
            // "Slab"] gives Wall 1 and Slab 2.
            for( int memberTitlesIndex = 0 ; memberTitlesIndex < memberTitles.Length ; memberTitlesIndex++ )
            {
               //for each member row, set the custom sort id to custom sort order id.
               string memberItemQuery = string.Format( System.Globalization.CultureInfo.InvariantCulture,
                  "MemberTitle='{0}' AND JobNumber='{1}'", DoubleQuotes(memberTitles[memberTitlesIndex]), Constants.StrJobNumber );

               MaterialDataSet.MemberRow[] memberItemRows = (MaterialDataSet.MemberRow[])this.MmDataSet.Member.Select( memberItemQuery );

               // Titles that match no member, or more than one member, are skipped. Members not
               // named in the array keep their old CustomSortId.
               if( memberItemRows.Length == 1 )
               {
                  memberItemRows[ 0 ].CustomSortId = memberTitlesIndex + 1;
               }
            }
         }
         if (!IsUpdateInAction)
         {
            MmDataSet.UpdateMemberTable();
         }

         return;
      }

      //In the below method, we are verifying whether the barsets belong to 
      //a particular member are complete or still in need of user editing
      public void IsAnyIncompleteBarsetAtMember(int memberId, ref bool dimFlag, ref bool qtyFlag)
      {
         dimFlag = false;
         qtyFlag = false;
         bool foundIncompleteBarset = false;

         string query = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                  "JobNumber='{0}' AND MemberId='{1}' AND IsStriked='{2}'", Constants.StrJobNumber, memberId, false);

         DataRow[] foundRows;

         foundRows = MmDataSet.Barset.Select(query);


         //enumerating all the bars in the given member.
         if( foundRows != null )
         {
            if( foundRows.Length != 0 )
            {
               for( int i = 0 ; i < foundRows.Length ; i++ )
               {
                  if( ((MaterialDataSet.BarsetRow)foundRows[i]).IsIncomplete )
                  {
                     foundIncompleteBarset = true;
                     break;
                  }
               }
            }
         }

         dimFlag = qtyFlag = foundIncompleteBarset;
      }

      //@Checking whether the barset has coupler1.
      public void IsCoupler1Exists(string barMark, ref bool coupler1Exists)
      {
         coupler1Exists = false;

         //Checking whether the given barmark exists in the database
         if( MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barMark, Constants.StrJobNumber) != null )
         {
            MaterialDataSet.BarmarkCouplerRow barmarkCouplerRow = MmDataSet.BarmarkCoupler.FindByBarmarkIdJobNumber(barMark, Constants.StrJobNumber);
            if( barmarkCouplerRow != null )
            {
               if( (barmarkCouplerRow.CouplerPart1Id > 0) )
               {
                  if( MmDataSet.Coupler.FindByJobNumberPartNoId(Constants.StrJobNumber, barmarkCouplerRow.CouplerPart1Id) != null )
                  {
                     coupler1Exists = true;
                  }
               }
            }
         }
         else
         {
            throw new MmException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Barmark {0} is not found.", barMark));
         }
      }

      //The below method will remove the coupler1 of a given Barmark from the database 
      //(won't remove the coupler1 undertstood with respect to coupler master).
      public void RemoveCoupler1(string bm)
      {
         //Checking whether the given barmark exists in the database
         if( MmDataSet.BarmarkTable.FindByBarmarkJobNumber(bm, Constants.StrJobNumber) != null )
         {
            MaterialDataSet.BarmarkCouplerRow barmarkCouplerRow = MmDataSet.BarmarkCoupler.FindByBarmarkIdJobNumber(bm, Constants.StrJobNumber);
            if( barmarkCouplerRow != null )
            {
               barmarkCouplerRow.CouplerPart1Id = 0;
               barmarkCouplerRow.EndTreatment1 = "";
               barmarkCouplerRow.LengthAdjustment1 = 0.0;
               barmarkCouplerRow.SymbolType1 = 0;
               barmarkCouplerRow.ToSize1 = "";
               barmarkCouplerRow.LabelData1 = string.Empty;
            }
            else
            {
               throw new MmException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "No Coupler(s) is attached with Barmark {0}.", bm));
            }
         }
         else
         {
            throw new MmException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Barmark {0} is not found.", bm));
         }
         if (!IsUpdateInAction)
         {
            MmDataSet.UpdateBarmarkCouplerTable();
         }
      }

      //The below method will determine whether a barmark contains the coupler2 or no.
      public void IsCoupler2Exists(string barMark, ref bool coupler2Exists)
      {
         coupler2Exists = false;


         //Checking whether the given barmark exists in the database
         if( MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barMark, Constants.StrJobNumber) != null )
         {
            MaterialDataSet.BarmarkCouplerRow barmarkCouplerRow = MmDataSet.BarmarkCoupler.FindByBarmarkIdJobNumber(barMark, Constants.StrJobNumber);
            if( barmarkCouplerRow != null )
            {
               if( (barmarkCouplerRow.CouplerPart2Id > 0) )
               {
                  if( MmDataSet.Coupler.FindByJobNumberPartNoId(Constants.StrJobNumber, barmarkCouplerRow.CouplerPart2Id) != null )
                  {
                     coupler2Exists = true;
                  }
               }
            }
         }
         else
         {
            throw new MmException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Barmark {0} is not found.", barMark));
         }
      }


      //The below method will remove the coupler2 from the given barmark.
      public void RemoveCoupler2(string bm)
      {
         //Checking whether the given barmark exists in the database
         if( MmDataSet.BarmarkTable.FindByBarmarkJobNumber(bm, Constants.StrJobNumber) != null )
         {
            MaterialDataSet.BarmarkCouplerRow barmarkCouplerRow = MmDataSet.BarmarkCoupler.FindByBarmarkIdJobNumber(bm, Constants.StrJobNumber);
            if( barmarkCouplerRow != null )
            {
               barmarkCouplerRow.CouplerPart2Id = 0;
               barmarkCouplerRow.EndTreatment2 = "";
               barmarkCouplerRow.LengthAdjustment2 = 0.0;
               barmarkCouplerRow.SymbolType2 = 0;
               barmarkCouplerRow.ToSize2 = "";
               barmarkCouplerRow.LabelData2 = string.Empty;
            }
            else
            {
               throw new MmException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "No Coupler(s) is attached with Barmark {0}.", bm));
            }
         }
         else
         {
            throw new MmException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Barmark {0} is not found.", bm));
         }
         if (!IsUpdateInAction)
         {
            MmDataSet.UpdateBarmarkCouplerTable();
         }
      }


      //Getting the LabelData from the Coupler master of a particular coupler...
      public void GetCouplerLabelData(int couplerPartId, ref string LabelData)
      {

         if( couplerPartId > 0 )
         {
            MaterialDataSet.CouplerRow couplerRow = MmDataSet.Coupler.FindByJobNumberPartNoId(Constants.StrJobNumber, couplerPartId);
            if( couplerRow != null )
            {
               LabelData = couplerRow.Manufacturer + " " + couplerRow.CouplerType;
            }
            else
            {
               LabelData = string.Empty;
            }
         }
         else
         {
            LabelData = string.Empty;
         }
      }


      //The below method will get the Coupler Label Data of coupler1 for a given barmark.
      public void GetCouplerLabelData1(string barMark, ref string labelData)
      {
         labelData = string.Empty;

         //Checking whether the given barmark exists in the database.
         if( MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barMark, Constants.StrJobNumber) != null )
         {
            MaterialDataSet.BarmarkCouplerRow barmarkCouplerRow = MmDataSet.BarmarkCoupler.FindByBarmarkIdJobNumber(barMark, Constants.StrJobNumber);
            if( barmarkCouplerRow != null )
            {
                labelData =barmarkCouplerRow.LabelData1;
            }
         }
         return;
      }

      //The below method will get The label Data of the Coupler2 (if exists).
      public void GetCouplerLabelData2(string barMark, ref string labelData)
      {
         labelData = string.Empty;

         //Checking whether the given barmark exists in the database.
         if( MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barMark, Constants.StrJobNumber) != null )
         {
            MaterialDataSet.BarmarkCouplerRow barmarkCouplerRow = MmDataSet.BarmarkCoupler.FindByBarmarkIdJobNumber(barMark, Constants.StrJobNumber);
            if( barmarkCouplerRow != null )
            {
                labelData=barmarkCouplerRow.LabelData2;
            }
         }
         return;
      }

      //Plan
      public void AddReleasedBarset(int releaseId, MmReleasedBarset releasedBarset)
      {
         MaterialDataSet.ReleasedBarsetDataTable releasedBarsetTable = MmDataSet.ReleasedBarset;

         MaterialDataSet.ReleasedBarsetRow releasedBarsetRow = releasedBarsetTable.FindByBarsetIdJobNumberReleaseId(releasedBarset.BarsetId, releasedBarset.JobNumber, releasedBarset.ReleaseId);
         if( releasedBarsetRow != null )
         {
            throw new MmException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                                "Column 'BarsetId,JobNumber,ReleaseId,ReleaseNumber' is constrained to be unique.  Value '{0}, {1}, {2}, {3} ' is already present.",
                                                releasedBarset.BarsetId, releasedBarset.JobNumber,
                                                releasedBarset.ReleaseId, releasedBarset.ReleaseNumber));
         }

         releasedBarsetRow = ( MaterialDataSet.ReleasedBarsetRow )releasedBarsetTable.NewRow();

         // The values are set by position, so the order must match the table's column order:
         // BarsetId, JobNumber, Quantity, ReleaseId, ReleaseNumber.
         releasedBarsetRow.ItemArray = new object[] { releasedBarset.BarsetId, releasedBarset.JobNumber,
                                                      releasedBarset.Quantity, releasedBarset.ReleaseId, releasedBarset.ReleaseNumber };
         releasedBarsetTable.AddReleasedBarsetRow(releasedBarsetRow);
         if (!IsUpdateInAction)
         {
            MmDataSet.UpdateReleasedBarsetTable();
         }
      }

      public void UpdateReleasedBarset(MmReleasedBarset releasedBarset)
      {
         // LoadDataRow finds the row by primary key and overwrites it, or adds it when no row has
         // that key. With acceptChanges false the row stays Modified or Added, so the following
         // table update writes it out.
         MmDataSet.ReleasedBarset.LoadDataRow(new object[]{releasedBarset.BarsetId,releasedBarset.JobNumber,
                                                             releasedBarset.Quantity,releasedBarset.ReleaseId,releasedBarset.ReleaseNumber}, false);
         if (!IsUpdateInAction)
         {
            MmDataSet.UpdateReleasedBarsetTable();
         }
      }

      public void AddTaperedBarset(string barsetId, MmTaperedBarset taperedBarset)
      {
      }

      public void UpdateTaperedBarset(string barsetId, MmTaperedBarset taperedBarset)
      {
      }

      public void DeleteTaperedBarset(string barsetId)
      {
      }

      public void AddBarSupport(string barsetId, MmBarSupport barSupport)
      {
      }

      public void GetBarSupport(string barsetId, ref MmBarSupport barSupport)
      {
      }

      public void RemoveBarSupport(string barsetId)
      {
      }

      public int GetNoOfBarSupports(string barsetId)
      {
         return 0;
      }

      public void SetNoOfBarSupports(string barsetId, int noOfSupports)
      {
      }

      public void AttachToDrawingSheet(string barsetId, MmDrawingSheet drawingSheet)
      {
      }

      #endregion
   }
}
