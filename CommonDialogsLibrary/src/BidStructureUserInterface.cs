/*
 * Wraps BidStructureDialog for COM callers. It holds the data manager and the current and selected
 * bid structure values the caller sets, builds a fresh dialog on each DisplayDialog, copies those
 * values into it, shows it and records whether the user confirmed. GetCurrentBidStructure and
 * IsUpdateFromFileClicked read from the dialog instance of the last DisplayDialog call. The
 * setters therefore come before DisplayDialog and the readers after it.
 */
using MaterialManager.DataManager;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// COM entry point for the bid structure dialog, the counterpart of BidItemUserInterface. Set the data
    /// manager and bid structures before calling DisplayDialog.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CommonDialogsLibrary.BidStructureUserInterface.25.0")]
    [Guid("5C2B8E71-0F4A-4D93-A6E2-7B1D3C9F8A64")]
    public class BidStructureUserInterface : IBidStructureDialog
    {
        private BidStructureDialog bidStructureDialog;
        private MaterialDataManager dataManager;
        /// <summary>
        /// True only when the last display ended with OK; false before any display and after
        /// Cancel.
        /// </summary>
        private bool dialogResult;
        private string currentBidStructure;
        private string selectedBidStructure;

        public BidStructureUserInterface()
        {
            // Empty strings are what the dialog receives when the caller never sets a value or
            // only passes UNASSIGNED.
            currentBidStructure = string.Empty;
            selectedBidStructure = string.Empty;
        }

        public void DisplayDialog()
        {
            try
            {
                // A new dialog per call, so no state carries over from an earlier display.
                bidStructureDialog = new BidStructureDialog();
                bidStructureDialog.MmDataManager = dataManager;
                bidStructureDialog.CurrentBidStructure = currentBidStructure;
                bidStructureDialog.SelectedBidStructure = selectedBidStructure;

                // The helper's result decides the outcome only when it is OK or Cancel.
                DialogResult displayResult = CommonDialogsUtilities.DisplayAutoCADShowModalLessDialog(bidStructureDialog);
                if (displayResult == DialogResult.OK)
                {
                    dialogResult = true;
                }
                else if (displayResult == DialogResult.Cancel)
                {
                    dialogResult = false;
                }
                else
                {
                    // Any other result falls back to a plain modal ShowDialog of the same dialog,
                    // and its OK decides the status.
                    dialogResult = bidStructureDialog.ShowDialog() == DialogResult.OK;
                }
            }
            catch (Exception e)
            {
                // Every failure reaches the caller as MmException with the original exception kept
                // as the inner exception.
                throw new MmException(e.Message, e);
            }
        }

        public bool GetDialogStatus()
        {
            return dialogResult;
        }

        public void SetDataManager(MaterialDataManager mmDataManager)
        {
            // A null manager is ignored, so an earlier manager stays in place.
            if (mmDataManager != null)
                dataManager = mmDataManager;
        }

        public void SetCurrentBidStructure(string bidStructure)
        {
            // The comparison ignores case under the invariant culture, so "Unassigned" is also
            // skipped and the previous value is kept.
            if (bidStructure.Equals("UNASSIGNED", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }
            currentBidStructure = bidStructure;
        }

        public string GetCurrentBidStructure()
        {
            // Reads the value from the dialog built by DisplayDialog, which may differ from the
            // value passed to SetCurrentBidStructure.
            return bidStructureDialog.CurrentBidStructure;
        }

        public void SetSelectedBidStructure(string bidStructure)
        {
            if (bidStructure.Equals("UNASSIGNED", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }
            selectedBidStructure = bidStructure;
        }

        public bool IsUpdateFromFileClicked()
        {
            return bidStructureDialog.UpdateFromFileClicked;
        }
    }
}
