/*
 * Defines the dispatch interface for a dialog that holds coupler grades as name and description
 * pairs. A caller sets title, install path and help key as properties and reads DialogStatus and
 * CouplerGradeCount. Grades are fetched one index at a time through GetCouplerGrade. An internal
 * symbol-type enum is not exported to COM.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// None is the last member, with value 3, so the default value 0 of this type is Tension, not
    /// None.
    /// </summary>
    internal enum CouplerSymbolTypeEnum
    {
        Tension,
        Compression,
        Thread,
        None
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("85FBD5C4-CFCB-4D99-B302-07BD7EBE03F4")]
    public interface ICouplerGradeConfigurationDialog
    {
        [DispId(1)]
        void DisplayDialog();

        /// <summary>
        /// Properties use DispIds from 101, kept apart from the method ids 1 to 3.
        /// </summary>
        [DispId(101)]
        string DialogTitle { get; set; }

        [DispId(102)]
        string InstalledPath { get; set; }

        [DispId(103)]
        string HelpKey { get; set; }

        [DispId(104)]
        bool DialogStatus { get; }

        [DispId(105)]
        int CouplerGradeCount { get; }

        [DispId(2)]
        void AddCouplerGrade(string gradeName, string gradeDescription);

        /// <summary>
        /// The name and description come back through ref parameters, so a COM client passes
        /// variables to receive them, and the bool result reports success.
        /// </summary>
        [DispId(3)]
        bool GetCouplerGrade(int couplerGradeIndex, ref string gradeName, ref string gradeDescription);

    }
}
