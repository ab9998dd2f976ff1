/*
 * Modal WinForms dialog that lets the user reorder a list of names. The caller sets the caption
 * properties, passes a default order to SetDefaultList and the starting order to AddElements, then
 * calls ShowDialog. OrderedItems is read after OK. Move Up and Move Down shift the selected entry
 * one place at a time, and Default reloads the saved default order. The controls are placed in
 * code, not by a designer.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MaterialManager.DataManager;

namespace MaterialManager
{
    /// <summary>
    /// Lets the user put the members or releases in a custom order (Format Schedule, CUSTOM sort):
    /// move up, move down, or back to the default order. OrderedItems holds the order on OK.
    /// </summary>
    public class ArrangeItemsDialog : Form
    {
        private readonly ListBox listItems = new ListBox();
        private readonly Button buttonUp = new Button();
        private readonly Button buttonDown = new Button();
        private readonly Button buttonDefault = new Button();
        private readonly Button buttonOK = new Button();
        private readonly Button buttonCancel = new Button();
        private readonly Label labelItems = new Label();
        /// <summary>
        /// This starts as an empty array, so pressing Default before SetDefaultList is called
        /// empties the list instead of failing.
        /// </summary>
        private string[] defaultList = new string[0];

        public string ApplicationPath { get; set; }
        public string ApplicationName { get; set; }
        public string GroupName { get; set; }
        public string ItemName { get; set; }
        public ECountry Country { get; set; }

        public string[] OrderedItems
        {
            // The current list contents are read each time this is called, in display order, so
            // the caller sees the arrangement at the moment it reads the property.
            get { return listItems.Items.Cast<object>().Select(o => o.ToString()).ToArray(); }
        }

        public ArrangeItemsDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 320);
            labelItems.Location = new Point(12, 10);
            labelItems.AutoSize = true;
            listItems.Location = new Point(12, 30);
            listItems.Size = new Size(220, 278);
            // The handlers pass -1 or +1 to Move. Default reuses AddElements, so it also resets
            // the selection to the first entry.
            SetButton(buttonUp, "Move &Up", 30, (s, e) => Move(-1));
            SetButton(buttonDown, "Move &Down", 62, (s, e) => Move(1));
            SetButton(buttonDefault, "De&fault", 94, (s, e) => AddElements(defaultList));
            // OK and Cancel get no click handler because their DialogResult closes the dialog and
            // sets the result by itself.
            SetButton(buttonOK, "OK", 246, null);
            SetButton(buttonCancel, "Cancel", 278, null);
            buttonOK.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { labelItems, listItems, buttonUp, buttonDown, buttonDefault, buttonOK, buttonCancel });
            // The title and label are set in Load, not in the constructor, so caption properties
            // assigned after construction but before ShowDialog still appear.
            Load += (s, e) =>
            {
                // Example: ApplicationName "MM" and GroupName "Members" give the title "MM -
                // Arrange Members".
                Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} - Arrange {1}", ApplicationName, GroupName);
                labelItems.Text = ItemName + ":";
            };
        }

        /// <summary>
        /// All side buttons share one column at x 244. Only their vertical position differs.
        /// </summary>
        private void SetButton(Button button, string text, int top, EventHandler click)
        {
            button.Text = text;
            button.Location = new Point(244, top);
            button.Size = new Size(84, 26);
            if (click != null)
                button.Click += click;
        }

        /// <summary>
        /// The order that Default goes back to.
        /// </summary>
        public void SetDefaultList(string[] items)
        {
            // A null default is stored as an empty array, so Default then clears the list.
            defaultList = items ?? new string[0];
        }

        /// <summary>
        /// The items shown, in this order.
        /// </summary>
        public void AddElements(string[] items)
        {
            // The list is cleared first, so each call replaces the contents instead of adding to
            // them. A null array leaves the list empty.
            listItems.Items.Clear();
            foreach (string item in items ?? new string[0])
                listItems.Items.Add(item);
            // The first entry is selected so Move Up and Move Down work at once without a click.
            if (listItems.Items.Count > 0)
                listItems.SelectedIndex = 0;
        }

        private void Move(int step)
        {
            // A step of -1 moves the selected entry up and +1 moves it down.
            int index = listItems.SelectedIndex;
            int target = index + step;
            // No selection, or a move past the top or bottom, does nothing. Example: with 3 items
            // and index 2 selected, Move(1) gives target 3, which is out of range, so it returns.
            if (index < 0 || target < 0 || target >= listItems.Items.Count)
                return;
            // The item is removed and then inserted at the target. After the removal the indexes
            // shift, and target is already the item's final position. Example: index 1 with step
            // -1 removes it and inserts it at 0.
            object item = listItems.Items[index];
            listItems.Items.RemoveAt(index);
            listItems.Items.Insert(target, item);
            // The moved item stays selected, so repeated clicks keep moving the same entry.
            listItems.SelectedIndex = target;
        }
    }
}
