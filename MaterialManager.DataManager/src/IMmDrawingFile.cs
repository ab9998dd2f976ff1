/*
 * Describes a drawing file record for COM clients: its id, file name and location, job number, who
 * updated it, when it was updated and a version number. All seven properties are read/write, with
 * DispIds 1 to 7.
 */
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    [ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("E7D1B6C9-0DA9-45A4-AAF1-B54A9ECED7D2")]
    public interface IMmDrawingFile
    {
        #region Variables Declaration

        [DispId(1)]
        int DrawingFileId { get; set; }

        [DispId(2)]
        string DrawingFileName { get; set; }

        [DispId(3)]
        string UpdatedBy { get; set; }

        [DispId(4)]
        string JobNumber { get; set; }

        /// <summary>
        /// RecentlyUpdated is a string, so no date type or format is enforced on it here.
        /// </summary>
        [DispId(5)]
        string RecentlyUpdated { get; set; }

        [DispId(6)]
        int VersionNo { get; set; }

        [DispId(7)]
        string DrawingFileLocation { get; set; }

        #endregion
    }
}
