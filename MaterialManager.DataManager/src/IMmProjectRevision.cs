/*
 * Declares a project revision record with a job number, issue type, numeric level, mark and colour
 * code. The interface is hidden from COM, so COM clients don't see it and its dispatch ids have no
 * effect there.
 */
#pragma warning disable CS1591
namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;


    [ComVisible(false)]
    public interface IMmProjectRevision
    {
        [DispId(1)]
        string JobNumber
        {
            get;
            set;
        }

        [DispId(2)]
        string IssueType
        {
            get;
            set;
        }

        /// <summary>
        /// RevisionLevel is a 16-bit short, which holds values from -32768 to 32767.
        /// </summary>
        [DispId(3)]
        short RevisionLevel 
        {
            get;
            set;
        }

        [DispId(4)]
        string RevisionMark
        {
            get;
            set;
        }

        [DispId(5)]
        int ColorCode
        {
            get;
            set;
        }
    }
}
