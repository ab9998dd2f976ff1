/*
 * Wraps a bid item dialog so that COM callers can set it up, show it and read back what the user
 * chose. Callers first pass a data manager and the current and selected bid items, which are kept
 * in fields. DisplayDialog then copies those values into a new dialog and stores whether the user
 * confirmed it. The getters read from the last dialog shown, so DisplayDialog must have run before
 * them. Any failure while showing the dialog comes back as an MmException.
 */
using MaterialManager.DataManager;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CommonDialogsLibrary
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CommonDialogsLibrary.BidItemUserInterface.25.0")]
    [Guid("112F5AF9-7F73-46E1-9082-F3BEA9D164D2")]
    public class BidItemUserInterface : IBidItemDialog
    {
        private BidItemDialog bidItemDialog;
        private MaterialDataManager dataManager;
        private bool dialogResult;
        private string currentBidItem;
        private string selectedBidItem;

        /// <summary>
        /// The bid item fields start empty, so a dialog shown before any setter runs receives empty
        /// strings.
        /// </summary>
        public BidItemUserInterface()
        {
            currentBidItem = string.Empty;
            selectedBidItem = string.Empty;
        }

        public void DisplayDialog()
        {
            try
            {
                // A new dialog is built on each call, so later getters reflect only the latest
                // display.
                bidItemDialog = new BidItemDialog();
                bidItemDialog.MmDataManager = dataManager;
                bidItemDialog.CurrentBidItem = currentBidItem;
                bidItemDialog.SelectedBidItem = selectedBidItem;

                DialogResult displayResult = CommonDialogsUtilities.DisplayAutoCADShowModalLessDialog(bidItemDialog);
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
                    // When the modeless display returns neither OK nor Cancel, the dialog is shown
                    // modally, and only OK counts as confirmed.
                    dialogResult = bidItemDialog.ShowDialog() == DialogResult.OK;
                }
            }
            catch (Exception e)
            {
                // Keeps the original exception as the inner exception.
                throw new MmException(e.Message, e);
            }
        }

        public bool GetDialogStatus()
        {
            return dialogResult;
        }

        public void SetDataManager(MaterialDataManager mmDataManager)
        {
            // A null argument keeps the data manager set earlier.
            if (mmDataManager != null)
                dataManager = mmDataManager;
        }

        public void SetCurrentBidItem(string bidItem)
        {
            // "UNASSIGNED", in any letter case, is ignored and the earlier value stays. For
            // example, "unassigned" leaves the bid item unchanged.
            if (bidItem.Equals("UNASSIGNED", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }
            currentBidItem = bidItem;
        }

        public string GetCurrentBidItem()
        {
            // Reads from the dialog rather than the field, so it returns any change the user made
            // there.
            return bidItemDialog.CurrentBidItem;
        }

        public void SetSelectedBidItem(string bidItem)
        {
            if (bidItem.Equals("UNASSIGNED", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }
            selectedBidItem = bidItem;
        }

        public bool IsUpdateFromFileClicked()
        {
            return bidItemDialog.UpdateFromFileClicked;
        }
    }
}
