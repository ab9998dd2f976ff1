/*
 * Read-only viewer for the data manager's DataSet. The constructor lists every table name on the
 * left. Picking a name binds that table to the grid on the right, and the first table is shown at
 * once. With no manager or no data set, the window opens with both panes empty.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MaterialManager.DataManager;

namespace MaterialManager
{
    /// <summary>
    /// Shows the tables of the data manager's data set (MaterialManagerLib.ShowDSViewer): pick a
    /// table on the left, its rows show on the right.
    /// </summary>
    public class DSViewer : Form
    {
        private readonly ListBox listTables = new ListBox();
        private readonly DataGridView gridRows = new DataGridView();

        public DSViewer(MaterialDataManager dataManager)
        {
            Text = "Data Set Viewer";
            ClientSize = new Size(900, 560);
            StartPosition = FormStartPosition.CenterScreen;
            listTables.Dock = DockStyle.Left;
            listTables.Width = 200;
            gridRows.Dock = DockStyle.Fill;
            gridRows.ReadOnly = true;
            gridRows.AllowUserToAddRows = false;
            // The Fill grid is added before the left-docked list, so the list takes its 200-pixel
            // strip first and the grid fills what is left.
            Controls.Add(gridRows);
            Controls.Add(listTables);
            DataSet dataSet = dataManager != null ? dataManager.MmDataSet : null;
            if (dataSet == null)
                return;
            foreach (DataTable table in dataSet.Tables)
                listTables.Items.Add(table.TableName);
            // The table is found by the selected name. This handler is attached before the first
            // selection so that the first table is shown when the window opens.
            listTables.SelectedIndexChanged += (s, e) =>
            {
                if (listTables.SelectedItem != null)
                    gridRows.DataSource = dataSet.Tables[listTables.SelectedItem.ToString()];
            };
            if (listTables.Items.Count > 0)
                listTables.SelectedIndex = 0;
        }
    }
}
