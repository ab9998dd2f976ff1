/*
 * Describes one schedule revision entry of a barset for COM clients. It holds the barset id,
 * drawing sheet id and number, issue type, job number, revision level and sheet number, all as
 * read/write properties.
 */
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
	/// <summary>
	/// ScheduleRevision for Managed Material Barset Interface
	/// </summary>
	[ComVisibleAttribute(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("0FDEF9E4-234E-429E-A0E2-203EBA9BD806")]
	public interface IMmBarsetScheduleRevision
	{
		#region Variables Declaration

		[DispId(1)]
        string BarsetId
        {
            get;
            set;
        }

        /// <summary>
        /// DrawingSheetId is declared second but takes DispId 7. Each id from 1 to 7 is used once,
        /// and dispatch depends on the number, not on declaration order.
        /// </summary>
        [DispId(7)]
        int DrawingSheetId
        {
            get;
            set;
        }

        [DispId(2)]
        string DrawingSheetNo
        {
            get;
            set;
        }

        [DispId(3)]
        string IssueType
        {
            get;
            set;
        }

        [DispId(4)]
        string JobNumber
        {
            get;
            set;
        }

        /// <summary>
        /// RevisionLevel is an int here but a short on IMmBarset, so copying a value from here into
        /// a barset needs a narrowing conversion.
        /// </summary>
        [DispId(5)]
        int RevisionLevel
        {
            get;
            set;
        }

        [DispId(6)]
        int SheetNo
        {
            get;
            set;
        }

        #endregion
    }
}
