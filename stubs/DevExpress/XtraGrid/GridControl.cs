// Stand-in for DevExpress: the grid control. It resolves its DataSource/DataMember to a list, follows the list's changes,
// and shows its MainView on an inner Windows Forms DataGridView.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        private object _dataSource;
        private string _dataMember = string.Empty;
        private BaseView _mainView;
        private IBindingList _boundList;
        private int _updateCount;

        public GridControl()
        {
            InnerGrid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BackgroundColor = System.Drawing.SystemColors.Window,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2
            };
            InnerGrid.DataError += (s, e) => e.ThrowException = false;
            Controls.Add(InnerGrid);
            ViewCollection = new BaseViewCollection(this);
            RepositoryItems = new RepositoryItemCollection();
        }

        /// <summary>The Windows Forms grid that shows the main view.</summary>
        internal DataGridView InnerGrid { get; }

        /// <summary>True when the grid (its inner grid or a cell editor) has the input focus.</summary>
        public new bool Focused => ContainsFocus;

        public BaseViewCollection ViewCollection { get; }

        public RepositoryItemCollection RepositoryItems { get; }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public bool UseEmbeddedNavigator { get; set; }

        public bool ShowOnlyPredefinedDetails { get; set; }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; OnDataChanged(); }
        }

        public string DataMember
        {
            get { return _dataMember; }
            set { _dataMember = value ?? string.Empty; OnDataChanged(); }
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                if (_mainView == value) return;
                _mainView?.Detach();
                _mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    value.GridControl = this;
                    value.Attach();
                    value.OnDataSourceChanged();
                }
            }
        }

        public BaseView DefaultView => _mainView;

        public BaseView FocusedView
        {
            get { return _mainView; }
            set { MainView = value; }
        }

        /// <summary>
        /// This is always true in this stub, whereas DevExpress returns true only when its printing
        /// library is available.
        /// </summary>
        public bool IsPrintingAvailable => true;

        /// <summary>Raised for keys pressed in a cell editor.</summary>
        public event KeyPressEventHandler EditorKeyPress;
        public event KeyEventHandler EditorKeyDown;
        public event KeyEventHandler EditorKeyUp;

        internal void RaiseEditorKeyPress(KeyPressEventArgs e) => EditorKeyPress?.Invoke(this, e);
        internal void RaiseEditorKeyDown(KeyEventArgs e) => EditorKeyDown?.Invoke(this, e);
        internal void RaiseEditorKeyUp(KeyEventArgs e) => EditorKeyUp?.Invoke(this, e);

        /// <summary>The list that DataSource and DataMember name, or null.</summary>
        internal IList GetDataList()
        {
            if (_dataSource == null) return null;
            try
            {
                IList list = _dataSource is System.Data.DataSet set && string.IsNullOrEmpty(_dataMember) && set.Tables.Count > 0
                    ? ((System.ComponentModel.IListSource)set.Tables[0]).GetList()
                    : ListBindingHelper.GetList(_dataSource, _dataMember) as IList;
                // a data set's table may come after the data source was set: the grid follows the list it resolves to now
                if (list is IBindingList late && late != _boundList)
                {
                    if (_boundList != null) _boundList.ListChanged -= OnListChanged;
                    _boundList = late;
                    late.ListChanged += OnListChanged;
                }
                return list;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private void OnDataChanged()
        {
            if (_boundList != null) _boundList.ListChanged -= OnListChanged;
            _boundList = null;
            GetDataList();
            foreach (var v in ViewCollection) v.OnDataSourceChanged();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (_updateCount > 0) return;
            foreach (var v in ViewCollection) (v as ColumnView)?.OnListChanged();
        }

        /// <summary>Re-reads the data source in every view.</summary>
        public void RefreshDataSource()
        {
            foreach (var v in ViewCollection) v.RefreshData();
        }

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0) _updateCount--;
            if (_updateCount == 0) RefreshDataSource();
        }

        public void ForceInitialize() => _mainView?.RefreshData();

        public void BeginInit() { }

        public void EndInit() => _mainView?.RefreshData();

        public void ShowPrintPreview() => GridPrinting.ShowPreview(this);

        public void Print() => GridPrinting.Print(this);

        /// <summary>
        /// The Xls, Xlsx and Html exports all go through the same HTML-table writer here, unlike
        /// DevExpress, which writes real XLS and XLSX workbooks.
        /// </summary>
        public void ExportToXls(string filePath) => GridExport.ToHtmlTable(this, filePath);

        /// <summary>
        /// The options argument is ignored in this stub.
        /// </summary>
        public void ExportToXls(string filePath, DevExpress.XtraPrinting.XlsExportOptions options) => GridExport.ToHtmlTable(this, filePath);

        public void ExportToXlsx(string filePath) => GridExport.ToHtmlTable(this, filePath);

        public void ExportToHtml(string filePath) => GridExport.ToHtmlTable(this, filePath);

        public void ExportToCsv(string filePath) => GridExport.ToDelimited(this, filePath, ",");

        public void ExportToText(string filePath) => GridExport.ToDelimited(this, filePath, "\t");

        public void ExportToPdf(string filePath) => GridExport.ToPdf(this, filePath);
    }
}
