// Typed DataSet of a drawing's data: 32 tables with typed rows, columns, keys and row methods.
// Written from the schema that MaterialDataManager's callers use (column order follows their Add...Row calls).
using System;
using System.Data;
using System.Runtime.Serialization;

namespace MaterialManager.DataManager
{
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class MaterialDataSet : DataSet
    {
        private AccessoryDataTable tableAccessory;
        private BarSizeMappingDataTable tableBarSizeMapping;
        private BarmarkCouplerDataTable tableBarmarkCoupler;
        private BarmarkTableDataTable tableBarmarkTable;
        private BarsetDataTable tableBarset;
        private BarsetScheduleSheetRevisionDataTable tableBarsetScheduleSheetRevision;
        private BidItemDataTable tableBidItem;
        private BidStructureDataTable tableBidStructure;
        private BillingCodeDataTable tableBillingCode;
        private CompanyDataTable tableCompany;
        private CouplerDataTable tableCoupler;
        private CustomerDataTable tableCustomer;
        private DatabaseVersionDataTable tableDatabaseVersion;
        private DrawingFileDataTable tableDrawingFile;
        private DrawingSheetDataTable tableDrawingSheet;
        private DrawingSheetRevisionDataTable tableDrawingSheetRevision;
        private ExtendedBarmarkDataTable tableExtendedBarmark;
        private MaterialReleaseDataTable tableMaterialRelease;
        private MemberDataTable tableMember;
        private NextIdDataTable tableNextId;
        private ProductionGradeMappingDataTable tableProductionGradeMapping;
        private ProjectDataTable tableProject;
        private ProjectRevisionDataTable tableProjectRevision;
        private ReleasedBarsetDataTable tableReleasedBarset;
        private ReportHeaderRevisionDataTable tableReportHeaderRevision;
        private ScheduleLineDataTable tableScheduleLine;
        private ScheduleLineBarsetDataTable tableScheduleLineBarset;
        private SchedulePageViewDataTable tableSchedulePageView;
        private ScheduleRevisionDataTable tableScheduleRevision;
        private ScheduleSheetDataTable tableScheduleSheet;
        private ShapeCodeDataTable tableShapeCode;
        private TaperedBarsetDataTable tableTaperedBarset;

        public MaterialDataSet()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected MaterialDataSet(SerializationInfo info, StreamingContext context) : base(info, context, false)
        {
            InitVars();
        }

        public AccessoryDataTable Accessory { get { return tableAccessory; } }
        public BarSizeMappingDataTable BarSizeMapping { get { return tableBarSizeMapping; } }
        public BarmarkCouplerDataTable BarmarkCoupler { get { return tableBarmarkCoupler; } }
        public BarmarkTableDataTable BarmarkTable { get { return tableBarmarkTable; } }
        public BarsetDataTable Barset { get { return tableBarset; } }
        public BarsetScheduleSheetRevisionDataTable BarsetScheduleSheetRevision { get { return tableBarsetScheduleSheetRevision; } }
        public BidItemDataTable BidItem { get { return tableBidItem; } }
        public BidStructureDataTable BidStructure { get { return tableBidStructure; } }
        public BillingCodeDataTable BillingCode { get { return tableBillingCode; } }
        public CompanyDataTable Company { get { return tableCompany; } }
        public CouplerDataTable Coupler { get { return tableCoupler; } }
        public CustomerDataTable Customer { get { return tableCustomer; } }
        public DatabaseVersionDataTable DatabaseVersion { get { return tableDatabaseVersion; } }
        public DrawingFileDataTable DrawingFile { get { return tableDrawingFile; } }
        public DrawingSheetDataTable DrawingSheet { get { return tableDrawingSheet; } }
        public DrawingSheetRevisionDataTable DrawingSheetRevision { get { return tableDrawingSheetRevision; } }
        public ExtendedBarmarkDataTable ExtendedBarmark { get { return tableExtendedBarmark; } }
        public MaterialReleaseDataTable MaterialRelease { get { return tableMaterialRelease; } }
        public MemberDataTable Member { get { return tableMember; } }
        public NextIdDataTable NextId { get { return tableNextId; } }
        public ProductionGradeMappingDataTable ProductionGradeMapping { get { return tableProductionGradeMapping; } }
        public ProjectDataTable Project { get { return tableProject; } }
        public ProjectRevisionDataTable ProjectRevision { get { return tableProjectRevision; } }
        public ReleasedBarsetDataTable ReleasedBarset { get { return tableReleasedBarset; } }
        public ReportHeaderRevisionDataTable ReportHeaderRevision { get { return tableReportHeaderRevision; } }
        public ScheduleLineDataTable ScheduleLine { get { return tableScheduleLine; } }
        public ScheduleLineBarsetDataTable ScheduleLineBarset { get { return tableScheduleLineBarset; } }
        public SchedulePageViewDataTable SchedulePageView { get { return tableSchedulePageView; } }
        public ScheduleRevisionDataTable ScheduleRevision { get { return tableScheduleRevision; } }
        public ScheduleSheetDataTable ScheduleSheet { get { return tableScheduleSheet; } }
        public ShapeCodeDataTable ShapeCode { get { return tableShapeCode; } }
        public TaperedBarsetDataTable TaperedBarset { get { return tableTaperedBarset; } }

        public override DataSet Clone()
        {
            MaterialDataSet cln = (MaterialDataSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            tableAccessory = ((AccessoryDataTable)(Tables["Accessory"]));
            if (tableAccessory != null) tableAccessory.InitVars();
            tableBarSizeMapping = ((BarSizeMappingDataTable)(Tables["BarSizeMapping"]));
            if (tableBarSizeMapping != null) tableBarSizeMapping.InitVars();
            tableBarmarkCoupler = ((BarmarkCouplerDataTable)(Tables["BarmarkCoupler"]));
            if (tableBarmarkCoupler != null) tableBarmarkCoupler.InitVars();
            tableBarmarkTable = ((BarmarkTableDataTable)(Tables["BarmarkTable"]));
            if (tableBarmarkTable != null) tableBarmarkTable.InitVars();
            tableBarset = ((BarsetDataTable)(Tables["Barset"]));
            if (tableBarset != null) tableBarset.InitVars();
            tableBarsetScheduleSheetRevision = ((BarsetScheduleSheetRevisionDataTable)(Tables["BarsetScheduleSheetRevision"]));
            if (tableBarsetScheduleSheetRevision != null) tableBarsetScheduleSheetRevision.InitVars();
            tableBidItem = ((BidItemDataTable)(Tables["BidItem"]));
            if (tableBidItem != null) tableBidItem.InitVars();
            tableBidStructure = ((BidStructureDataTable)(Tables["BidStructure"]));
            if (tableBidStructure != null) tableBidStructure.InitVars();
            tableBillingCode = ((BillingCodeDataTable)(Tables["BillingCode"]));
            if (tableBillingCode != null) tableBillingCode.InitVars();
            tableCompany = ((CompanyDataTable)(Tables["Company"]));
            if (tableCompany != null) tableCompany.InitVars();
            tableCoupler = ((CouplerDataTable)(Tables["Coupler"]));
            if (tableCoupler != null) tableCoupler.InitVars();
            tableCustomer = ((CustomerDataTable)(Tables["Customer"]));
            if (tableCustomer != null) tableCustomer.InitVars();
            tableDatabaseVersion = ((DatabaseVersionDataTable)(Tables["DatabaseVersion"]));
            if (tableDatabaseVersion != null) tableDatabaseVersion.InitVars();
            tableDrawingFile = ((DrawingFileDataTable)(Tables["DrawingFile"]));
            if (tableDrawingFile != null) tableDrawingFile.InitVars();
            tableDrawingSheet = ((DrawingSheetDataTable)(Tables["DrawingSheet"]));
            if (tableDrawingSheet != null) tableDrawingSheet.InitVars();
            tableDrawingSheetRevision = ((DrawingSheetRevisionDataTable)(Tables["DrawingSheetRevision"]));
            if (tableDrawingSheetRevision != null) tableDrawingSheetRevision.InitVars();
            tableExtendedBarmark = ((ExtendedBarmarkDataTable)(Tables["ExtendedBarmark"]));
            if (tableExtendedBarmark != null) tableExtendedBarmark.InitVars();
            tableMaterialRelease = ((MaterialReleaseDataTable)(Tables["MaterialRelease"]));
            if (tableMaterialRelease != null) tableMaterialRelease.InitVars();
            tableMember = ((MemberDataTable)(Tables["Member"]));
            if (tableMember != null) tableMember.InitVars();
            tableNextId = ((NextIdDataTable)(Tables["NextId"]));
            if (tableNextId != null) tableNextId.InitVars();
            tableProductionGradeMapping = ((ProductionGradeMappingDataTable)(Tables["ProductionGradeMapping"]));
            if (tableProductionGradeMapping != null) tableProductionGradeMapping.InitVars();
            tableProject = ((ProjectDataTable)(Tables["Project"]));
            if (tableProject != null) tableProject.InitVars();
            tableProjectRevision = ((ProjectRevisionDataTable)(Tables["ProjectRevision"]));
            if (tableProjectRevision != null) tableProjectRevision.InitVars();
            tableReleasedBarset = ((ReleasedBarsetDataTable)(Tables["ReleasedBarset"]));
            if (tableReleasedBarset != null) tableReleasedBarset.InitVars();
            tableReportHeaderRevision = ((ReportHeaderRevisionDataTable)(Tables["ReportHeaderRevision"]));
            if (tableReportHeaderRevision != null) tableReportHeaderRevision.InitVars();
            tableScheduleLine = ((ScheduleLineDataTable)(Tables["ScheduleLine"]));
            if (tableScheduleLine != null) tableScheduleLine.InitVars();
            tableScheduleLineBarset = ((ScheduleLineBarsetDataTable)(Tables["ScheduleLineBarset"]));
            if (tableScheduleLineBarset != null) tableScheduleLineBarset.InitVars();
            tableSchedulePageView = ((SchedulePageViewDataTable)(Tables["SchedulePageView"]));
            if (tableSchedulePageView != null) tableSchedulePageView.InitVars();
            tableScheduleRevision = ((ScheduleRevisionDataTable)(Tables["ScheduleRevision"]));
            if (tableScheduleRevision != null) tableScheduleRevision.InitVars();
            tableScheduleSheet = ((ScheduleSheetDataTable)(Tables["ScheduleSheet"]));
            if (tableScheduleSheet != null) tableScheduleSheet.InitVars();
            tableShapeCode = ((ShapeCodeDataTable)(Tables["ShapeCode"]));
            if (tableShapeCode != null) tableShapeCode.InitVars();
            tableTaperedBarset = ((TaperedBarsetDataTable)(Tables["TaperedBarset"]));
            if (tableTaperedBarset != null) tableTaperedBarset.InitVars();
        }

        private void InitClass()
        {
            DataSetName = "MaterialDataSet";
            Prefix = "";
            Namespace = "http://tempuri.org/MaterialDataSet.xsd";
            EnforceConstraints = true;
            tableAccessory = new AccessoryDataTable();
            Tables.Add(tableAccessory);
            tableBarSizeMapping = new BarSizeMappingDataTable();
            Tables.Add(tableBarSizeMapping);
            tableBarmarkCoupler = new BarmarkCouplerDataTable();
            Tables.Add(tableBarmarkCoupler);
            tableBarmarkTable = new BarmarkTableDataTable();
            Tables.Add(tableBarmarkTable);
            tableBarset = new BarsetDataTable();
            Tables.Add(tableBarset);
            tableBarsetScheduleSheetRevision = new BarsetScheduleSheetRevisionDataTable();
            Tables.Add(tableBarsetScheduleSheetRevision);
            tableBidItem = new BidItemDataTable();
            Tables.Add(tableBidItem);
            tableBidStructure = new BidStructureDataTable();
            Tables.Add(tableBidStructure);
            tableBillingCode = new BillingCodeDataTable();
            Tables.Add(tableBillingCode);
            tableCompany = new CompanyDataTable();
            Tables.Add(tableCompany);
            tableCoupler = new CouplerDataTable();
            Tables.Add(tableCoupler);
            tableCustomer = new CustomerDataTable();
            Tables.Add(tableCustomer);
            tableDatabaseVersion = new DatabaseVersionDataTable();
            Tables.Add(tableDatabaseVersion);
            tableDrawingFile = new DrawingFileDataTable();
            Tables.Add(tableDrawingFile);
            tableDrawingSheet = new DrawingSheetDataTable();
            Tables.Add(tableDrawingSheet);
            tableDrawingSheetRevision = new DrawingSheetRevisionDataTable();
            Tables.Add(tableDrawingSheetRevision);
            tableExtendedBarmark = new ExtendedBarmarkDataTable();
            Tables.Add(tableExtendedBarmark);
            tableMaterialRelease = new MaterialReleaseDataTable();
            Tables.Add(tableMaterialRelease);
            tableMember = new MemberDataTable();
            Tables.Add(tableMember);
            tableNextId = new NextIdDataTable();
            Tables.Add(tableNextId);
            tableProductionGradeMapping = new ProductionGradeMappingDataTable();
            Tables.Add(tableProductionGradeMapping);
            tableProject = new ProjectDataTable();
            Tables.Add(tableProject);
            tableProjectRevision = new ProjectRevisionDataTable();
            Tables.Add(tableProjectRevision);
            tableReleasedBarset = new ReleasedBarsetDataTable();
            Tables.Add(tableReleasedBarset);
            tableReportHeaderRevision = new ReportHeaderRevisionDataTable();
            Tables.Add(tableReportHeaderRevision);
            tableScheduleLine = new ScheduleLineDataTable();
            Tables.Add(tableScheduleLine);
            tableScheduleLineBarset = new ScheduleLineBarsetDataTable();
            Tables.Add(tableScheduleLineBarset);
            tableSchedulePageView = new SchedulePageViewDataTable();
            Tables.Add(tableSchedulePageView);
            tableScheduleRevision = new ScheduleRevisionDataTable();
            Tables.Add(tableScheduleRevision);
            tableScheduleSheet = new ScheduleSheetDataTable();
            Tables.Add(tableScheduleSheet);
            tableShapeCode = new ShapeCodeDataTable();
            Tables.Add(tableShapeCode);
            tableTaperedBarset = new TaperedBarsetDataTable();
            Tables.Add(tableTaperedBarset);
        }

        [Serializable]
        public partial class AccessoryDataTable : TypedTableBase<AccessoryRow>
        {
            private DataColumn columnRowId;
            private DataColumn columnType;
            private DataColumn columnDescription;
            private DataColumn columnPartNo;
            private DataColumn columnCatNo;
            private DataColumn columnBlockName;
            private DataColumn columnBlockFilename;
            private DataColumn columnReleaseCode;
            private DataColumn columnQty;
            private DataColumn columnAutoCount;

            public AccessoryDataTable()
            {
                TableName = "Accessory";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected AccessoryDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn RowIdColumn { get { return columnRowId; } }
            public DataColumn TypeColumn { get { return columnType; } }
            public DataColumn DescriptionColumn { get { return columnDescription; } }
            public DataColumn PartNoColumn { get { return columnPartNo; } }
            public DataColumn CatNoColumn { get { return columnCatNo; } }
            public DataColumn BlockNameColumn { get { return columnBlockName; } }
            public DataColumn BlockFilenameColumn { get { return columnBlockFilename; } }
            public DataColumn ReleaseCodeColumn { get { return columnReleaseCode; } }
            public DataColumn QtyColumn { get { return columnQty; } }
            public DataColumn AutoCountColumn { get { return columnAutoCount; } }

            public int Count { get { return Rows.Count; } }

            public AccessoryRow this[int index] { get { return (AccessoryRow)Rows[index]; } }

            public void AddAccessoryRow(AccessoryRow row)
            {
                Rows.Add(row);
            }

            public AccessoryRow AddAccessoryRow(int RowId, string Type, string Description, string PartNo, string CatNo, string BlockName, string BlockFilename, string ReleaseCode, long Qty, int AutoCount)
            {
                AccessoryRow rowAccessoryRow = (AccessoryRow)NewRow();
                rowAccessoryRow.ItemArray = new object[] { RowId, Type, Description, PartNo, CatNo, BlockName, BlockFilename, ReleaseCode, Qty, AutoCount };
                Rows.Add(rowAccessoryRow);
                return rowAccessoryRow;
            }

            public override DataTable Clone()
            {
                AccessoryDataTable cln = (AccessoryDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new AccessoryDataTable();
            }

            internal void InitVars()
            {
                columnRowId = Columns["RowId"];
                columnType = Columns["Type"];
                columnDescription = Columns["Description"];
                columnPartNo = Columns["PartNo"];
                columnCatNo = Columns["CatNo"];
                columnBlockName = Columns["BlockName"];
                columnBlockFilename = Columns["BlockFilename"];
                columnReleaseCode = Columns["ReleaseCode"];
                columnQty = Columns["Qty"];
                columnAutoCount = Columns["AutoCount"];
            }

            private void InitClass()
            {
                columnRowId = new DataColumn("RowId", typeof(int), null, MappingType.Element);
                Columns.Add(columnRowId);
                columnType = new DataColumn("Type", typeof(string), null, MappingType.Element);
                Columns.Add(columnType);
                columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                Columns.Add(columnDescription);
                columnPartNo = new DataColumn("PartNo", typeof(string), null, MappingType.Element);
                Columns.Add(columnPartNo);
                columnCatNo = new DataColumn("CatNo", typeof(string), null, MappingType.Element);
                Columns.Add(columnCatNo);
                columnBlockName = new DataColumn("BlockName", typeof(string), null, MappingType.Element);
                Columns.Add(columnBlockName);
                columnBlockFilename = new DataColumn("BlockFilename", typeof(string), null, MappingType.Element);
                Columns.Add(columnBlockFilename);
                columnReleaseCode = new DataColumn("ReleaseCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnReleaseCode);
                columnQty = new DataColumn("Qty", typeof(long), null, MappingType.Element);
                Columns.Add(columnQty);
                columnAutoCount = new DataColumn("AutoCount", typeof(int), null, MappingType.Element);
                Columns.Add(columnAutoCount);
            }

            public AccessoryRow NewAccessoryRow()
            {
                return (AccessoryRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AccessoryRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AccessoryRow);
            }

            public void RemoveAccessoryRow(AccessoryRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class AccessoryRow : MaterialDataSetRow
        {
            private AccessoryDataTable tableAccessory;

            internal AccessoryRow(DataRowBuilder rb) : base(rb)
            {
                tableAccessory = (AccessoryDataTable)Table;
            }

            public int RowId { get { return GetValue<int>(tableAccessory.RowIdColumn); } set { this[tableAccessory.RowIdColumn] = value; } }
            public string Type { get { return GetValue<string>(tableAccessory.TypeColumn); } set { this[tableAccessory.TypeColumn] = value; } }
            public string Description { get { return GetValue<string>(tableAccessory.DescriptionColumn); } set { this[tableAccessory.DescriptionColumn] = value; } }
            public string PartNo { get { return GetValue<string>(tableAccessory.PartNoColumn); } set { this[tableAccessory.PartNoColumn] = value; } }
            public string CatNo { get { return GetValue<string>(tableAccessory.CatNoColumn); } set { this[tableAccessory.CatNoColumn] = value; } }
            public string BlockName { get { return GetValue<string>(tableAccessory.BlockNameColumn); } set { this[tableAccessory.BlockNameColumn] = value; } }
            public string BlockFilename { get { return GetValue<string>(tableAccessory.BlockFilenameColumn); } set { this[tableAccessory.BlockFilenameColumn] = value; } }
            public string ReleaseCode { get { return GetValue<string>(tableAccessory.ReleaseCodeColumn); } set { this[tableAccessory.ReleaseCodeColumn] = value; } }
            public long Qty { get { return GetValue<long>(tableAccessory.QtyColumn); } set { this[tableAccessory.QtyColumn] = value; } }
            public int AutoCount { get { return GetValue<int>(tableAccessory.AutoCountColumn); } set { this[tableAccessory.AutoCountColumn] = value; } }

            public bool IsRowIdNull() { return IsNull(tableAccessory.RowIdColumn); }

            public void SetRowIdNull() { this[tableAccessory.RowIdColumn] = Convert.DBNull; }

            public bool IsTypeNull() { return IsNull(tableAccessory.TypeColumn); }

            public void SetTypeNull() { this[tableAccessory.TypeColumn] = Convert.DBNull; }

            public bool IsDescriptionNull() { return IsNull(tableAccessory.DescriptionColumn); }

            public void SetDescriptionNull() { this[tableAccessory.DescriptionColumn] = Convert.DBNull; }

            public bool IsPartNoNull() { return IsNull(tableAccessory.PartNoColumn); }

            public void SetPartNoNull() { this[tableAccessory.PartNoColumn] = Convert.DBNull; }

            public bool IsCatNoNull() { return IsNull(tableAccessory.CatNoColumn); }

            public void SetCatNoNull() { this[tableAccessory.CatNoColumn] = Convert.DBNull; }

            public bool IsBlockNameNull() { return IsNull(tableAccessory.BlockNameColumn); }

            public void SetBlockNameNull() { this[tableAccessory.BlockNameColumn] = Convert.DBNull; }

            public bool IsBlockFilenameNull() { return IsNull(tableAccessory.BlockFilenameColumn); }

            public void SetBlockFilenameNull() { this[tableAccessory.BlockFilenameColumn] = Convert.DBNull; }

            public bool IsReleaseCodeNull() { return IsNull(tableAccessory.ReleaseCodeColumn); }

            public void SetReleaseCodeNull() { this[tableAccessory.ReleaseCodeColumn] = Convert.DBNull; }

            public bool IsQtyNull() { return IsNull(tableAccessory.QtyColumn); }

            public void SetQtyNull() { this[tableAccessory.QtyColumn] = Convert.DBNull; }

            public bool IsAutoCountNull() { return IsNull(tableAccessory.AutoCountColumn); }

            public void SetAutoCountNull() { this[tableAccessory.AutoCountColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class BarSizeMappingDataTable : TypedTableBase<BarSizeMappingRow>
        {
            private DataColumn columnCANADA;
            private DataColumn columnCANADA3;
            private DataColumn columnGrade;
            private DataColumn columnMetric_Diameter;
            private DataColumn columnRC_lab_Alternate;
            private DataColumn columnRC_lab_SoftMetric;
            private DataColumn columnUSAMMT_Alternate;
            private DataColumn columnUSAMMT_SoftMetric;
            private DataColumn columnUSATYPEM_Alternate;
            private DataColumn columnUSATYPEM_SoftMetric;
            private DataColumn columnUSATYPE_USImperial;
            private DataColumn columnDrawnDia;

            public BarSizeMappingDataTable()
            {
                TableName = "BarSizeMapping";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected BarSizeMappingDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn CANADAColumn { get { return columnCANADA; } }
            public DataColumn CANADA3Column { get { return columnCANADA3; } }
            public DataColumn GradeColumn { get { return columnGrade; } }
            public DataColumn Metric_DiameterColumn { get { return columnMetric_Diameter; } }
            public DataColumn RC_lab_AlternateColumn { get { return columnRC_lab_Alternate; } }
            public DataColumn RC_lab_SoftMetricColumn { get { return columnRC_lab_SoftMetric; } }
            public DataColumn USAMMT_AlternateColumn { get { return columnUSAMMT_Alternate; } }
            public DataColumn USAMMT_SoftMetricColumn { get { return columnUSAMMT_SoftMetric; } }
            public DataColumn USATYPEM_AlternateColumn { get { return columnUSATYPEM_Alternate; } }
            public DataColumn USATYPEM_SoftMetricColumn { get { return columnUSATYPEM_SoftMetric; } }
            public DataColumn USATYPE_USImperialColumn { get { return columnUSATYPE_USImperial; } }
            public DataColumn DrawnDiaColumn { get { return columnDrawnDia; } }

            public int Count { get { return Rows.Count; } }

            public BarSizeMappingRow this[int index] { get { return (BarSizeMappingRow)Rows[index]; } }

            public void AddBarSizeMappingRow(BarSizeMappingRow row)
            {
                Rows.Add(row);
            }

            public BarSizeMappingRow AddBarSizeMappingRow(string CANADA, string CANADA3, string Grade, double Metric_Diameter, string RC_lab_Alternate, string RC_lab_SoftMetric, string USAMMT_Alternate, string USAMMT_SoftMetric, string USATYPEM_Alternate, string USATYPEM_SoftMetric, string USATYPE_USImperial, double DrawnDia)
            {
                BarSizeMappingRow rowBarSizeMappingRow = (BarSizeMappingRow)NewRow();
                rowBarSizeMappingRow.ItemArray = new object[] { CANADA, CANADA3, Grade, Metric_Diameter, RC_lab_Alternate, RC_lab_SoftMetric, USAMMT_Alternate, USAMMT_SoftMetric, USATYPEM_Alternate, USATYPEM_SoftMetric, USATYPE_USImperial, DrawnDia };
                Rows.Add(rowBarSizeMappingRow);
                return rowBarSizeMappingRow;
            }

            public BarSizeMappingRow FindByGradeMetric_Diameter(string Grade, double Metric_Diameter)
            {
                return (BarSizeMappingRow)Rows.Find(new object[] { Grade, Metric_Diameter });
            }

            public override DataTable Clone()
            {
                BarSizeMappingDataTable cln = (BarSizeMappingDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new BarSizeMappingDataTable();
            }

            internal void InitVars()
            {
                columnCANADA = Columns["CANADA"];
                columnCANADA3 = Columns["CANADA3"];
                columnGrade = Columns["Grade"];
                columnMetric_Diameter = Columns["Metric_Diameter"];
                columnRC_lab_Alternate = Columns["RC_lab_Alternate"];
                columnRC_lab_SoftMetric = Columns["RC_lab_SoftMetric"];
                columnUSAMMT_Alternate = Columns["USAMMT_Alternate"];
                columnUSAMMT_SoftMetric = Columns["USAMMT_SoftMetric"];
                columnUSATYPEM_Alternate = Columns["USATYPEM_Alternate"];
                columnUSATYPEM_SoftMetric = Columns["USATYPEM_SoftMetric"];
                columnUSATYPE_USImperial = Columns["USATYPE_USImperial"];
                columnDrawnDia = Columns["DrawnDia"];
            }

            private void InitClass()
            {
                columnCANADA = new DataColumn("CANADA", typeof(string), null, MappingType.Element);
                Columns.Add(columnCANADA);
                columnCANADA3 = new DataColumn("CANADA3", typeof(string), null, MappingType.Element);
                Columns.Add(columnCANADA3);
                columnGrade = new DataColumn("Grade", typeof(string), null, MappingType.Element);
                Columns.Add(columnGrade);
                columnMetric_Diameter = new DataColumn("Metric_Diameter", typeof(double), null, MappingType.Element);
                Columns.Add(columnMetric_Diameter);
                columnRC_lab_Alternate = new DataColumn("RC_lab_Alternate", typeof(string), null, MappingType.Element);
                Columns.Add(columnRC_lab_Alternate);
                columnRC_lab_SoftMetric = new DataColumn("RC_lab_SoftMetric", typeof(string), null, MappingType.Element);
                Columns.Add(columnRC_lab_SoftMetric);
                columnUSAMMT_Alternate = new DataColumn("USAMMT_Alternate", typeof(string), null, MappingType.Element);
                Columns.Add(columnUSAMMT_Alternate);
                columnUSAMMT_SoftMetric = new DataColumn("USAMMT_SoftMetric", typeof(string), null, MappingType.Element);
                Columns.Add(columnUSAMMT_SoftMetric);
                columnUSATYPEM_Alternate = new DataColumn("USATYPEM_Alternate", typeof(string), null, MappingType.Element);
                Columns.Add(columnUSATYPEM_Alternate);
                columnUSATYPEM_SoftMetric = new DataColumn("USATYPEM_SoftMetric", typeof(string), null, MappingType.Element);
                Columns.Add(columnUSATYPEM_SoftMetric);
                columnUSATYPE_USImperial = new DataColumn("USATYPE_USImperial", typeof(string), null, MappingType.Element);
                Columns.Add(columnUSATYPE_USImperial);
                columnDrawnDia = new DataColumn("DrawnDia", typeof(double), null, MappingType.Element);
                Columns.Add(columnDrawnDia);
                Constraints.Add(new UniqueConstraint("BarSizeMappingKey", new DataColumn[] { columnGrade, columnMetric_Diameter }, true));
                columnGrade.AllowDBNull = false;
                columnMetric_Diameter.AllowDBNull = false;
            }

            public BarSizeMappingRow NewBarSizeMappingRow()
            {
                return (BarSizeMappingRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BarSizeMappingRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BarSizeMappingRow);
            }

            public void RemoveBarSizeMappingRow(BarSizeMappingRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class BarSizeMappingRow : MaterialDataSetRow
        {
            private BarSizeMappingDataTable tableBarSizeMapping;

            internal BarSizeMappingRow(DataRowBuilder rb) : base(rb)
            {
                tableBarSizeMapping = (BarSizeMappingDataTable)Table;
            }

            public string CANADA { get { return GetValue<string>(tableBarSizeMapping.CANADAColumn); } set { this[tableBarSizeMapping.CANADAColumn] = value; } }
            public string CANADA3 { get { return GetValue<string>(tableBarSizeMapping.CANADA3Column); } set { this[tableBarSizeMapping.CANADA3Column] = value; } }
            public string Grade { get { return GetValue<string>(tableBarSizeMapping.GradeColumn); } set { this[tableBarSizeMapping.GradeColumn] = value; } }
            public double Metric_Diameter { get { return GetValue<double>(tableBarSizeMapping.Metric_DiameterColumn); } set { this[tableBarSizeMapping.Metric_DiameterColumn] = value; } }
            public string RC_lab_Alternate { get { return GetValue<string>(tableBarSizeMapping.RC_lab_AlternateColumn); } set { this[tableBarSizeMapping.RC_lab_AlternateColumn] = value; } }
            public string RC_lab_SoftMetric { get { return GetValue<string>(tableBarSizeMapping.RC_lab_SoftMetricColumn); } set { this[tableBarSizeMapping.RC_lab_SoftMetricColumn] = value; } }
            public string USAMMT_Alternate { get { return GetValue<string>(tableBarSizeMapping.USAMMT_AlternateColumn); } set { this[tableBarSizeMapping.USAMMT_AlternateColumn] = value; } }
            public string USAMMT_SoftMetric { get { return GetValue<string>(tableBarSizeMapping.USAMMT_SoftMetricColumn); } set { this[tableBarSizeMapping.USAMMT_SoftMetricColumn] = value; } }
            public string USATYPEM_Alternate { get { return GetValue<string>(tableBarSizeMapping.USATYPEM_AlternateColumn); } set { this[tableBarSizeMapping.USATYPEM_AlternateColumn] = value; } }
            public string USATYPEM_SoftMetric { get { return GetValue<string>(tableBarSizeMapping.USATYPEM_SoftMetricColumn); } set { this[tableBarSizeMapping.USATYPEM_SoftMetricColumn] = value; } }
            public string USATYPE_USImperial { get { return GetValue<string>(tableBarSizeMapping.USATYPE_USImperialColumn); } set { this[tableBarSizeMapping.USATYPE_USImperialColumn] = value; } }
            public double DrawnDia { get { return GetValue<double>(tableBarSizeMapping.DrawnDiaColumn); } set { this[tableBarSizeMapping.DrawnDiaColumn] = value; } }

            public bool IsCANADANull() { return IsNull(tableBarSizeMapping.CANADAColumn); }

            public void SetCANADANull() { this[tableBarSizeMapping.CANADAColumn] = Convert.DBNull; }

            public bool IsCANADA3Null() { return IsNull(tableBarSizeMapping.CANADA3Column); }

            public void SetCANADA3Null() { this[tableBarSizeMapping.CANADA3Column] = Convert.DBNull; }

            public bool IsGradeNull() { return IsNull(tableBarSizeMapping.GradeColumn); }

            public void SetGradeNull() { this[tableBarSizeMapping.GradeColumn] = Convert.DBNull; }

            public bool IsMetric_DiameterNull() { return IsNull(tableBarSizeMapping.Metric_DiameterColumn); }

            public void SetMetric_DiameterNull() { this[tableBarSizeMapping.Metric_DiameterColumn] = Convert.DBNull; }

            public bool IsRC_lab_AlternateNull() { return IsNull(tableBarSizeMapping.RC_lab_AlternateColumn); }

            public void SetRC_lab_AlternateNull() { this[tableBarSizeMapping.RC_lab_AlternateColumn] = Convert.DBNull; }

            public bool IsRC_lab_SoftMetricNull() { return IsNull(tableBarSizeMapping.RC_lab_SoftMetricColumn); }

            public void SetRC_lab_SoftMetricNull() { this[tableBarSizeMapping.RC_lab_SoftMetricColumn] = Convert.DBNull; }

            public bool IsUSAMMT_AlternateNull() { return IsNull(tableBarSizeMapping.USAMMT_AlternateColumn); }

            public void SetUSAMMT_AlternateNull() { this[tableBarSizeMapping.USAMMT_AlternateColumn] = Convert.DBNull; }

            public bool IsUSAMMT_SoftMetricNull() { return IsNull(tableBarSizeMapping.USAMMT_SoftMetricColumn); }

            public void SetUSAMMT_SoftMetricNull() { this[tableBarSizeMapping.USAMMT_SoftMetricColumn] = Convert.DBNull; }

            public bool IsUSATYPEM_AlternateNull() { return IsNull(tableBarSizeMapping.USATYPEM_AlternateColumn); }

            public void SetUSATYPEM_AlternateNull() { this[tableBarSizeMapping.USATYPEM_AlternateColumn] = Convert.DBNull; }

            public bool IsUSATYPEM_SoftMetricNull() { return IsNull(tableBarSizeMapping.USATYPEM_SoftMetricColumn); }

            public void SetUSATYPEM_SoftMetricNull() { this[tableBarSizeMapping.USATYPEM_SoftMetricColumn] = Convert.DBNull; }

            public bool IsUSATYPE_USImperialNull() { return IsNull(tableBarSizeMapping.USATYPE_USImperialColumn); }

            public void SetUSATYPE_USImperialNull() { this[tableBarSizeMapping.USATYPE_USImperialColumn] = Convert.DBNull; }

            public bool IsDrawnDiaNull() { return IsNull(tableBarSizeMapping.DrawnDiaColumn); }

            public void SetDrawnDiaNull() { this[tableBarSizeMapping.DrawnDiaColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class BarmarkCouplerDataTable : TypedTableBase<BarmarkCouplerRow>
        {
            private DataColumn columnBarmarkId;
            private DataColumn columnCouplerPart1Id;
            private DataColumn columnCouplerPart2Id;
            private DataColumn columnEndTreatment1;
            private DataColumn columnEndTreatment2;
            private DataColumn columnJobNumber;
            private DataColumn columnLabelData1;
            private DataColumn columnLabelData2;
            private DataColumn columnLengthAdjustment1;
            private DataColumn columnLengthAdjustment2;
            private DataColumn columnSymbolType1;
            private DataColumn columnSymbolType2;
            private DataColumn columnToSize1;
            private DataColumn columnToSize2;
            private DataColumn columnCouplerEnd1DimName;
            private DataColumn columnCouplerEnd2DimName;

            public BarmarkCouplerDataTable()
            {
                TableName = "BarmarkCoupler";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected BarmarkCouplerDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn BarmarkIdColumn { get { return columnBarmarkId; } }
            public DataColumn CouplerPart1IdColumn { get { return columnCouplerPart1Id; } }
            public DataColumn CouplerPart2IdColumn { get { return columnCouplerPart2Id; } }
            public DataColumn EndTreatment1Column { get { return columnEndTreatment1; } }
            public DataColumn EndTreatment2Column { get { return columnEndTreatment2; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn LabelData1Column { get { return columnLabelData1; } }
            public DataColumn LabelData2Column { get { return columnLabelData2; } }
            public DataColumn LengthAdjustment1Column { get { return columnLengthAdjustment1; } }
            public DataColumn LengthAdjustment2Column { get { return columnLengthAdjustment2; } }
            public DataColumn SymbolType1Column { get { return columnSymbolType1; } }
            public DataColumn SymbolType2Column { get { return columnSymbolType2; } }
            public DataColumn ToSize1Column { get { return columnToSize1; } }
            public DataColumn ToSize2Column { get { return columnToSize2; } }
            public DataColumn CouplerEnd1DimNameColumn { get { return columnCouplerEnd1DimName; } }
            public DataColumn CouplerEnd2DimNameColumn { get { return columnCouplerEnd2DimName; } }

            public int Count { get { return Rows.Count; } }

            public BarmarkCouplerRow this[int index] { get { return (BarmarkCouplerRow)Rows[index]; } }

            public void AddBarmarkCouplerRow(BarmarkCouplerRow row)
            {
                Rows.Add(row);
            }

            public BarmarkCouplerRow AddBarmarkCouplerRow(string BarmarkId, int CouplerPart1Id, int CouplerPart2Id, string EndTreatment1, string EndTreatment2, string JobNumber, string LabelData1, string LabelData2, double LengthAdjustment1, double LengthAdjustment2, int SymbolType1, int SymbolType2, string ToSize1, string ToSize2, string CouplerEnd1DimName, string CouplerEnd2DimName)
            {
                BarmarkCouplerRow rowBarmarkCouplerRow = (BarmarkCouplerRow)NewRow();
                rowBarmarkCouplerRow.ItemArray = new object[] { BarmarkId, CouplerPart1Id, CouplerPart2Id, EndTreatment1, EndTreatment2, JobNumber, LabelData1, LabelData2, LengthAdjustment1, LengthAdjustment2, SymbolType1, SymbolType2, ToSize1, ToSize2, CouplerEnd1DimName, CouplerEnd2DimName };
                Rows.Add(rowBarmarkCouplerRow);
                return rowBarmarkCouplerRow;
            }

            public BarmarkCouplerRow FindByBarmarkIdJobNumber(string BarmarkId, string JobNumber)
            {
                return (BarmarkCouplerRow)Rows.Find(new object[] { BarmarkId, JobNumber });
            }

            public override DataTable Clone()
            {
                BarmarkCouplerDataTable cln = (BarmarkCouplerDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new BarmarkCouplerDataTable();
            }

            internal void InitVars()
            {
                columnBarmarkId = Columns["BarmarkId"];
                columnCouplerPart1Id = Columns["CouplerPart1Id"];
                columnCouplerPart2Id = Columns["CouplerPart2Id"];
                columnEndTreatment1 = Columns["EndTreatment1"];
                columnEndTreatment2 = Columns["EndTreatment2"];
                columnJobNumber = Columns["JobNumber"];
                columnLabelData1 = Columns["LabelData1"];
                columnLabelData2 = Columns["LabelData2"];
                columnLengthAdjustment1 = Columns["LengthAdjustment1"];
                columnLengthAdjustment2 = Columns["LengthAdjustment2"];
                columnSymbolType1 = Columns["SymbolType1"];
                columnSymbolType2 = Columns["SymbolType2"];
                columnToSize1 = Columns["ToSize1"];
                columnToSize2 = Columns["ToSize2"];
                columnCouplerEnd1DimName = Columns["CouplerEnd1DimName"];
                columnCouplerEnd2DimName = Columns["CouplerEnd2DimName"];
            }

            private void InitClass()
            {
                columnBarmarkId = new DataColumn("BarmarkId", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarmarkId);
                columnCouplerPart1Id = new DataColumn("CouplerPart1Id", typeof(int), null, MappingType.Element);
                Columns.Add(columnCouplerPart1Id);
                columnCouplerPart2Id = new DataColumn("CouplerPart2Id", typeof(int), null, MappingType.Element);
                Columns.Add(columnCouplerPart2Id);
                columnEndTreatment1 = new DataColumn("EndTreatment1", typeof(string), null, MappingType.Element);
                Columns.Add(columnEndTreatment1);
                columnEndTreatment2 = new DataColumn("EndTreatment2", typeof(string), null, MappingType.Element);
                Columns.Add(columnEndTreatment2);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnLabelData1 = new DataColumn("LabelData1", typeof(string), null, MappingType.Element);
                Columns.Add(columnLabelData1);
                columnLabelData2 = new DataColumn("LabelData2", typeof(string), null, MappingType.Element);
                Columns.Add(columnLabelData2);
                columnLengthAdjustment1 = new DataColumn("LengthAdjustment1", typeof(double), null, MappingType.Element);
                Columns.Add(columnLengthAdjustment1);
                columnLengthAdjustment2 = new DataColumn("LengthAdjustment2", typeof(double), null, MappingType.Element);
                Columns.Add(columnLengthAdjustment2);
                columnSymbolType1 = new DataColumn("SymbolType1", typeof(int), null, MappingType.Element);
                Columns.Add(columnSymbolType1);
                columnSymbolType2 = new DataColumn("SymbolType2", typeof(int), null, MappingType.Element);
                Columns.Add(columnSymbolType2);
                columnToSize1 = new DataColumn("ToSize1", typeof(string), null, MappingType.Element);
                Columns.Add(columnToSize1);
                columnToSize2 = new DataColumn("ToSize2", typeof(string), null, MappingType.Element);
                Columns.Add(columnToSize2);
                columnCouplerEnd1DimName = new DataColumn("CouplerEnd1DimName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCouplerEnd1DimName);
                columnCouplerEnd2DimName = new DataColumn("CouplerEnd2DimName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCouplerEnd2DimName);
                Constraints.Add(new UniqueConstraint("BarmarkCouplerKey", new DataColumn[] { columnBarmarkId, columnJobNumber }, true));
                columnBarmarkId.AllowDBNull = false;
                columnJobNumber.AllowDBNull = false;
            }

            public BarmarkCouplerRow NewBarmarkCouplerRow()
            {
                return (BarmarkCouplerRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BarmarkCouplerRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BarmarkCouplerRow);
            }

            public void RemoveBarmarkCouplerRow(BarmarkCouplerRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class BarmarkCouplerRow : MaterialDataSetRow
        {
            private BarmarkCouplerDataTable tableBarmarkCoupler;

            internal BarmarkCouplerRow(DataRowBuilder rb) : base(rb)
            {
                tableBarmarkCoupler = (BarmarkCouplerDataTable)Table;
            }

            public string BarmarkId { get { return GetValue<string>(tableBarmarkCoupler.BarmarkIdColumn); } set { this[tableBarmarkCoupler.BarmarkIdColumn] = value; } }
            public int CouplerPart1Id { get { return GetValue<int>(tableBarmarkCoupler.CouplerPart1IdColumn); } set { this[tableBarmarkCoupler.CouplerPart1IdColumn] = value; } }
            public int CouplerPart2Id { get { return GetValue<int>(tableBarmarkCoupler.CouplerPart2IdColumn); } set { this[tableBarmarkCoupler.CouplerPart2IdColumn] = value; } }
            public string EndTreatment1 { get { return GetValue<string>(tableBarmarkCoupler.EndTreatment1Column); } set { this[tableBarmarkCoupler.EndTreatment1Column] = value; } }
            public string EndTreatment2 { get { return GetValue<string>(tableBarmarkCoupler.EndTreatment2Column); } set { this[tableBarmarkCoupler.EndTreatment2Column] = value; } }
            public string JobNumber { get { return GetValue<string>(tableBarmarkCoupler.JobNumberColumn); } set { this[tableBarmarkCoupler.JobNumberColumn] = value; } }
            public string LabelData1 { get { return GetValue<string>(tableBarmarkCoupler.LabelData1Column); } set { this[tableBarmarkCoupler.LabelData1Column] = value; } }
            public string LabelData2 { get { return GetValue<string>(tableBarmarkCoupler.LabelData2Column); } set { this[tableBarmarkCoupler.LabelData2Column] = value; } }
            public double LengthAdjustment1 { get { return GetValue<double>(tableBarmarkCoupler.LengthAdjustment1Column); } set { this[tableBarmarkCoupler.LengthAdjustment1Column] = value; } }
            public double LengthAdjustment2 { get { return GetValue<double>(tableBarmarkCoupler.LengthAdjustment2Column); } set { this[tableBarmarkCoupler.LengthAdjustment2Column] = value; } }
            public int SymbolType1 { get { return GetValue<int>(tableBarmarkCoupler.SymbolType1Column); } set { this[tableBarmarkCoupler.SymbolType1Column] = value; } }
            public int SymbolType2 { get { return GetValue<int>(tableBarmarkCoupler.SymbolType2Column); } set { this[tableBarmarkCoupler.SymbolType2Column] = value; } }
            public string ToSize1 { get { return GetValue<string>(tableBarmarkCoupler.ToSize1Column); } set { this[tableBarmarkCoupler.ToSize1Column] = value; } }
            public string ToSize2 { get { return GetValue<string>(tableBarmarkCoupler.ToSize2Column); } set { this[tableBarmarkCoupler.ToSize2Column] = value; } }
            public string CouplerEnd1DimName { get { return GetValue<string>(tableBarmarkCoupler.CouplerEnd1DimNameColumn); } set { this[tableBarmarkCoupler.CouplerEnd1DimNameColumn] = value; } }
            public string CouplerEnd2DimName { get { return GetValue<string>(tableBarmarkCoupler.CouplerEnd2DimNameColumn); } set { this[tableBarmarkCoupler.CouplerEnd2DimNameColumn] = value; } }

            public bool IsBarmarkIdNull() { return IsNull(tableBarmarkCoupler.BarmarkIdColumn); }

            public void SetBarmarkIdNull() { this[tableBarmarkCoupler.BarmarkIdColumn] = Convert.DBNull; }

            public bool IsCouplerPart1IdNull() { return IsNull(tableBarmarkCoupler.CouplerPart1IdColumn); }

            public void SetCouplerPart1IdNull() { this[tableBarmarkCoupler.CouplerPart1IdColumn] = Convert.DBNull; }

            public bool IsCouplerPart2IdNull() { return IsNull(tableBarmarkCoupler.CouplerPart2IdColumn); }

            public void SetCouplerPart2IdNull() { this[tableBarmarkCoupler.CouplerPart2IdColumn] = Convert.DBNull; }

            public bool IsEndTreatment1Null() { return IsNull(tableBarmarkCoupler.EndTreatment1Column); }

            public void SetEndTreatment1Null() { this[tableBarmarkCoupler.EndTreatment1Column] = Convert.DBNull; }

            public bool IsEndTreatment2Null() { return IsNull(tableBarmarkCoupler.EndTreatment2Column); }

            public void SetEndTreatment2Null() { this[tableBarmarkCoupler.EndTreatment2Column] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableBarmarkCoupler.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableBarmarkCoupler.JobNumberColumn] = Convert.DBNull; }

            public bool IsLabelData1Null() { return IsNull(tableBarmarkCoupler.LabelData1Column); }

            public void SetLabelData1Null() { this[tableBarmarkCoupler.LabelData1Column] = Convert.DBNull; }

            public bool IsLabelData2Null() { return IsNull(tableBarmarkCoupler.LabelData2Column); }

            public void SetLabelData2Null() { this[tableBarmarkCoupler.LabelData2Column] = Convert.DBNull; }

            public bool IsLengthAdjustment1Null() { return IsNull(tableBarmarkCoupler.LengthAdjustment1Column); }

            public void SetLengthAdjustment1Null() { this[tableBarmarkCoupler.LengthAdjustment1Column] = Convert.DBNull; }

            public bool IsLengthAdjustment2Null() { return IsNull(tableBarmarkCoupler.LengthAdjustment2Column); }

            public void SetLengthAdjustment2Null() { this[tableBarmarkCoupler.LengthAdjustment2Column] = Convert.DBNull; }

            public bool IsSymbolType1Null() { return IsNull(tableBarmarkCoupler.SymbolType1Column); }

            public void SetSymbolType1Null() { this[tableBarmarkCoupler.SymbolType1Column] = Convert.DBNull; }

            public bool IsSymbolType2Null() { return IsNull(tableBarmarkCoupler.SymbolType2Column); }

            public void SetSymbolType2Null() { this[tableBarmarkCoupler.SymbolType2Column] = Convert.DBNull; }

            public bool IsToSize1Null() { return IsNull(tableBarmarkCoupler.ToSize1Column); }

            public void SetToSize1Null() { this[tableBarmarkCoupler.ToSize1Column] = Convert.DBNull; }

            public bool IsToSize2Null() { return IsNull(tableBarmarkCoupler.ToSize2Column); }

            public void SetToSize2Null() { this[tableBarmarkCoupler.ToSize2Column] = Convert.DBNull; }

            public bool IsCouplerEnd1DimNameNull() { return IsNull(tableBarmarkCoupler.CouplerEnd1DimNameColumn); }

            public void SetCouplerEnd1DimNameNull() { this[tableBarmarkCoupler.CouplerEnd1DimNameColumn] = Convert.DBNull; }

            public bool IsCouplerEnd2DimNameNull() { return IsNull(tableBarmarkCoupler.CouplerEnd2DimNameColumn); }

            public void SetCouplerEnd2DimNameNull() { this[tableBarmarkCoupler.CouplerEnd2DimNameColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class BarmarkTableDataTable : TypedTableBase<BarmarkTableRow>
        {
            private DataColumn columnA;
            private DataColumn columnAlternateSize;
            private DataColumn columnB;
            private DataColumn columnBarCount;
            private DataColumn columnBarmark;
            private DataColumn columnBarmarkSort;
            private DataColumn columnBarSize;
            private DataColumn columnBC;
            private DataColumn columnBCD;
            private DataColumn columnBottomXtraTurns;
            private DataColumn columnC;
            private DataColumn columnCriticalDimension;
            private DataColumn columnD;
            private DataColumn columnDiagram;
            private DataColumn columnDiameter;
            private DataColumn columnDimBottomXtraTurns;
            private DataColumn columnDimNoOfTurns;
            private DataColumn columnDimTopXtraTurns;
            private DataColumn columnE;
            private DataColumn columnF;
            private DataColumn columnG;
            private DataColumn columnH;
            private DataColumn columnI;
            private DataColumn columnIsSpecial;
            private DataColumn columnJ;
            private DataColumn columnJobNumber;
            private DataColumn columnK;
            private DataColumn columnLength;
            private DataColumn columnGrossLength;
            private DataColumn columnNetLength;
            private DataColumn columnNoOfTurns;
            private DataColumn columnO;
            private DataColumn columnPrefix;
            private DataColumn columnR;
            private DataColumn columnShapeCategory;
            private DataColumn columnShapeCode;
            private DataColumn columnShapeCodeDisplay;
            private DataColumn columnShapeCodeSort;
            private DataColumn columnSuffix;
            private DataColumn columnTopXtraTurns;
            private DataColumn columnType;
            private DataColumn columnUnitWeight;
            private DataColumn columnEndTreatment1;
            private DataColumn columnEndTreatment2;
            private DataColumn columnEndAdjustmentValue1;
            private DataColumn columnEndAdjustmentValue2;
            private DataColumn columnLengthFormula;
            private DataColumn columnCoating;

            public BarmarkTableDataTable()
            {
                TableName = "BarmarkTable";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected BarmarkTableDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn AColumn { get { return columnA; } }
            public DataColumn AlternateSizeColumn { get { return columnAlternateSize; } }
            public DataColumn BColumn { get { return columnB; } }
            public DataColumn BarCountColumn { get { return columnBarCount; } }
            public DataColumn BarmarkColumn { get { return columnBarmark; } }
            public DataColumn BarmarkSortColumn { get { return columnBarmarkSort; } }
            public DataColumn BarSizeColumn { get { return columnBarSize; } }
            public DataColumn BCColumn { get { return columnBC; } }
            public DataColumn BCDColumn { get { return columnBCD; } }
            public DataColumn BottomXtraTurnsColumn { get { return columnBottomXtraTurns; } }
            public DataColumn CColumn { get { return columnC; } }
            public DataColumn CriticalDimensionColumn { get { return columnCriticalDimension; } }
            public DataColumn DColumn { get { return columnD; } }
            public DataColumn DiagramColumn { get { return columnDiagram; } }
            public DataColumn DiameterColumn { get { return columnDiameter; } }
            public DataColumn DimBottomXtraTurnsColumn { get { return columnDimBottomXtraTurns; } }
            public DataColumn DimNoOfTurnsColumn { get { return columnDimNoOfTurns; } }
            public DataColumn DimTopXtraTurnsColumn { get { return columnDimTopXtraTurns; } }
            public DataColumn EColumn { get { return columnE; } }
            public DataColumn FColumn { get { return columnF; } }
            public DataColumn GColumn { get { return columnG; } }
            public DataColumn HColumn { get { return columnH; } }
            public DataColumn IColumn { get { return columnI; } }
            public DataColumn IsSpecialColumn { get { return columnIsSpecial; } }
            public DataColumn JColumn { get { return columnJ; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn KColumn { get { return columnK; } }
            public DataColumn LengthColumn { get { return columnLength; } }
            public DataColumn GrossLengthColumn { get { return columnGrossLength; } }
            public DataColumn NetLengthColumn { get { return columnNetLength; } }
            public DataColumn NoOfTurnsColumn { get { return columnNoOfTurns; } }
            public DataColumn OColumn { get { return columnO; } }
            public DataColumn PrefixColumn { get { return columnPrefix; } }
            public DataColumn RColumn { get { return columnR; } }
            public DataColumn ShapeCategoryColumn { get { return columnShapeCategory; } }
            public DataColumn ShapeCodeColumn { get { return columnShapeCode; } }
            public DataColumn ShapeCodeDisplayColumn { get { return columnShapeCodeDisplay; } }
            public DataColumn ShapeCodeSortColumn { get { return columnShapeCodeSort; } }
            public DataColumn SuffixColumn { get { return columnSuffix; } }
            public DataColumn TopXtraTurnsColumn { get { return columnTopXtraTurns; } }
            public DataColumn TypeColumn { get { return columnType; } }
            public DataColumn UnitWeightColumn { get { return columnUnitWeight; } }
            public DataColumn EndTreatment1Column { get { return columnEndTreatment1; } }
            public DataColumn EndTreatment2Column { get { return columnEndTreatment2; } }
            public DataColumn EndAdjustmentValue1Column { get { return columnEndAdjustmentValue1; } }
            public DataColumn EndAdjustmentValue2Column { get { return columnEndAdjustmentValue2; } }
            public DataColumn LengthFormulaColumn { get { return columnLengthFormula; } }
            public DataColumn CoatingColumn { get { return columnCoating; } }

            public int Count { get { return Rows.Count; } }

            public BarmarkTableRow this[int index] { get { return (BarmarkTableRow)Rows[index]; } }

            public void AddBarmarkTableRow(BarmarkTableRow row)
            {
                Rows.Add(row);
            }

            public BarmarkTableRow AddBarmarkTableRow(double A, string AlternateSize, double B, int BarCount, string Barmark, string BarmarkSort, string BarSize, int BC, double BCD, double BottomXtraTurns, double C, string CriticalDimension, double D, byte[] Diagram, double Diameter, string DimBottomXtraTurns, string DimNoOfTurns, string DimTopXtraTurns, double E, double F, double G, double H, double I, bool IsSpecial, double J, string JobNumber, double K, double Length, double GrossLength, double NetLength, double NoOfTurns, double O, string Prefix, double R, string ShapeCategory, string ShapeCode, string ShapeCodeDisplay, string ShapeCodeSort, string Suffix, double TopXtraTurns, string Type, double UnitWeight, string EndTreatment1, string EndTreatment2, double EndAdjustmentValue1, double EndAdjustmentValue2, string LengthFormula, string Coating)
            {
                BarmarkTableRow rowBarmarkTableRow = (BarmarkTableRow)NewRow();
                rowBarmarkTableRow.ItemArray = new object[] { A, AlternateSize, B, BarCount, Barmark, BarmarkSort, BarSize, BC, BCD, BottomXtraTurns, C, CriticalDimension, D, Diagram, Diameter, DimBottomXtraTurns, DimNoOfTurns, DimTopXtraTurns, E, F, G, H, I, IsSpecial, J, JobNumber, K, Length, GrossLength, NetLength, NoOfTurns, O, Prefix, R, ShapeCategory, ShapeCode, ShapeCodeDisplay, ShapeCodeSort, Suffix, TopXtraTurns, Type, UnitWeight, EndTreatment1, EndTreatment2, EndAdjustmentValue1, EndAdjustmentValue2, LengthFormula, Coating };
                Rows.Add(rowBarmarkTableRow);
                return rowBarmarkTableRow;
            }

            public BarmarkTableRow FindByBarmarkJobNumber(string Barmark, string JobNumber)
            {
                return (BarmarkTableRow)Rows.Find(new object[] { Barmark, JobNumber });
            }

            public override DataTable Clone()
            {
                BarmarkTableDataTable cln = (BarmarkTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new BarmarkTableDataTable();
            }

            internal void InitVars()
            {
                columnA = Columns["A"];
                columnAlternateSize = Columns["AlternateSize"];
                columnB = Columns["B"];
                columnBarCount = Columns["BarCount"];
                columnBarmark = Columns["Barmark"];
                columnBarmarkSort = Columns["BarmarkSort"];
                columnBarSize = Columns["BarSize"];
                columnBC = Columns["BC"];
                columnBCD = Columns["BCD"];
                columnBottomXtraTurns = Columns["BottomXtraTurns"];
                columnC = Columns["C"];
                columnCriticalDimension = Columns["CriticalDimension"];
                columnD = Columns["D"];
                columnDiagram = Columns["Diagram"];
                columnDiameter = Columns["Diameter"];
                columnDimBottomXtraTurns = Columns["DimBottomXtraTurns"];
                columnDimNoOfTurns = Columns["DimNoOfTurns"];
                columnDimTopXtraTurns = Columns["DimTopXtraTurns"];
                columnE = Columns["E"];
                columnF = Columns["F"];
                columnG = Columns["G"];
                columnH = Columns["H"];
                columnI = Columns["I"];
                columnIsSpecial = Columns["IsSpecial"];
                columnJ = Columns["J"];
                columnJobNumber = Columns["JobNumber"];
                columnK = Columns["K"];
                columnLength = Columns["Length"];
                columnGrossLength = Columns["GrossLength"];
                columnNetLength = Columns["NetLength"];
                columnNoOfTurns = Columns["NoOfTurns"];
                columnO = Columns["O"];
                columnPrefix = Columns["Prefix"];
                columnR = Columns["R"];
                columnShapeCategory = Columns["ShapeCategory"];
                columnShapeCode = Columns["ShapeCode"];
                columnShapeCodeDisplay = Columns["ShapeCodeDisplay"];
                columnShapeCodeSort = Columns["ShapeCodeSort"];
                columnSuffix = Columns["Suffix"];
                columnTopXtraTurns = Columns["TopXtraTurns"];
                columnType = Columns["Type"];
                columnUnitWeight = Columns["UnitWeight"];
                columnEndTreatment1 = Columns["EndTreatment1"];
                columnEndTreatment2 = Columns["EndTreatment2"];
                columnEndAdjustmentValue1 = Columns["EndAdjustmentValue1"];
                columnEndAdjustmentValue2 = Columns["EndAdjustmentValue2"];
                columnLengthFormula = Columns["LengthFormula"];
                columnCoating = Columns["Coating"];
            }

            private void InitClass()
            {
                columnA = new DataColumn("A", typeof(double), null, MappingType.Element);
                Columns.Add(columnA);
                columnAlternateSize = new DataColumn("AlternateSize", typeof(string), null, MappingType.Element);
                Columns.Add(columnAlternateSize);
                columnB = new DataColumn("B", typeof(double), null, MappingType.Element);
                Columns.Add(columnB);
                columnBarCount = new DataColumn("BarCount", typeof(int), null, MappingType.Element);
                Columns.Add(columnBarCount);
                columnBarmark = new DataColumn("Barmark", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarmark);
                columnBarmarkSort = new DataColumn("BarmarkSort", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarmarkSort);
                columnBarSize = new DataColumn("BarSize", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarSize);
                columnBC = new DataColumn("BC", typeof(int), null, MappingType.Element);
                Columns.Add(columnBC);
                columnBCD = new DataColumn("BCD", typeof(double), null, MappingType.Element);
                Columns.Add(columnBCD);
                columnBottomXtraTurns = new DataColumn("BottomXtraTurns", typeof(double), null, MappingType.Element);
                Columns.Add(columnBottomXtraTurns);
                columnC = new DataColumn("C", typeof(double), null, MappingType.Element);
                Columns.Add(columnC);
                columnCriticalDimension = new DataColumn("CriticalDimension", typeof(string), null, MappingType.Element);
                Columns.Add(columnCriticalDimension);
                columnD = new DataColumn("D", typeof(double), null, MappingType.Element);
                Columns.Add(columnD);
                columnDiagram = new DataColumn("Diagram", typeof(byte[]), null, MappingType.Element);
                Columns.Add(columnDiagram);
                columnDiameter = new DataColumn("Diameter", typeof(double), null, MappingType.Element);
                Columns.Add(columnDiameter);
                columnDimBottomXtraTurns = new DataColumn("DimBottomXtraTurns", typeof(string), null, MappingType.Element);
                Columns.Add(columnDimBottomXtraTurns);
                columnDimNoOfTurns = new DataColumn("DimNoOfTurns", typeof(string), null, MappingType.Element);
                Columns.Add(columnDimNoOfTurns);
                columnDimTopXtraTurns = new DataColumn("DimTopXtraTurns", typeof(string), null, MappingType.Element);
                Columns.Add(columnDimTopXtraTurns);
                columnE = new DataColumn("E", typeof(double), null, MappingType.Element);
                Columns.Add(columnE);
                columnF = new DataColumn("F", typeof(double), null, MappingType.Element);
                Columns.Add(columnF);
                columnG = new DataColumn("G", typeof(double), null, MappingType.Element);
                Columns.Add(columnG);
                columnH = new DataColumn("H", typeof(double), null, MappingType.Element);
                Columns.Add(columnH);
                columnI = new DataColumn("I", typeof(double), null, MappingType.Element);
                Columns.Add(columnI);
                columnIsSpecial = new DataColumn("IsSpecial", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsSpecial);
                columnJ = new DataColumn("J", typeof(double), null, MappingType.Element);
                Columns.Add(columnJ);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnK = new DataColumn("K", typeof(double), null, MappingType.Element);
                Columns.Add(columnK);
                columnLength = new DataColumn("Length", typeof(double), null, MappingType.Element);
                Columns.Add(columnLength);
                columnGrossLength = new DataColumn("GrossLength", typeof(double), null, MappingType.Element);
                Columns.Add(columnGrossLength);
                columnNetLength = new DataColumn("NetLength", typeof(double), null, MappingType.Element);
                Columns.Add(columnNetLength);
                columnNoOfTurns = new DataColumn("NoOfTurns", typeof(double), null, MappingType.Element);
                Columns.Add(columnNoOfTurns);
                columnO = new DataColumn("O", typeof(double), null, MappingType.Element);
                Columns.Add(columnO);
                columnPrefix = new DataColumn("Prefix", typeof(string), null, MappingType.Element);
                Columns.Add(columnPrefix);
                columnR = new DataColumn("R", typeof(double), null, MappingType.Element);
                Columns.Add(columnR);
                columnShapeCategory = new DataColumn("ShapeCategory", typeof(string), null, MappingType.Element);
                Columns.Add(columnShapeCategory);
                columnShapeCode = new DataColumn("ShapeCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnShapeCode);
                columnShapeCodeDisplay = new DataColumn("ShapeCodeDisplay", typeof(string), null, MappingType.Element);
                Columns.Add(columnShapeCodeDisplay);
                columnShapeCodeSort = new DataColumn("ShapeCodeSort", typeof(string), null, MappingType.Element);
                Columns.Add(columnShapeCodeSort);
                columnSuffix = new DataColumn("Suffix", typeof(string), null, MappingType.Element);
                Columns.Add(columnSuffix);
                columnTopXtraTurns = new DataColumn("TopXtraTurns", typeof(double), null, MappingType.Element);
                Columns.Add(columnTopXtraTurns);
                columnType = new DataColumn("Type", typeof(string), null, MappingType.Element);
                Columns.Add(columnType);
                columnUnitWeight = new DataColumn("UnitWeight", typeof(double), null, MappingType.Element);
                Columns.Add(columnUnitWeight);
                columnEndTreatment1 = new DataColumn("EndTreatment1", typeof(string), null, MappingType.Element);
                Columns.Add(columnEndTreatment1);
                columnEndTreatment2 = new DataColumn("EndTreatment2", typeof(string), null, MappingType.Element);
                Columns.Add(columnEndTreatment2);
                columnEndAdjustmentValue1 = new DataColumn("EndAdjustmentValue1", typeof(double), null, MappingType.Element);
                Columns.Add(columnEndAdjustmentValue1);
                columnEndAdjustmentValue2 = new DataColumn("EndAdjustmentValue2", typeof(double), null, MappingType.Element);
                Columns.Add(columnEndAdjustmentValue2);
                columnLengthFormula = new DataColumn("LengthFormula", typeof(string), null, MappingType.Element);
                Columns.Add(columnLengthFormula);
                columnCoating = new DataColumn("Coating", typeof(string), null, MappingType.Element);
                Columns.Add(columnCoating);
                Constraints.Add(new UniqueConstraint("BarmarkTableKey", new DataColumn[] { columnBarmark, columnJobNumber }, true));
                columnBarmark.AllowDBNull = false;
                columnJobNumber.AllowDBNull = false;
            }

            public BarmarkTableRow NewBarmarkTableRow()
            {
                return (BarmarkTableRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BarmarkTableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BarmarkTableRow);
            }

            public void RemoveBarmarkTableRow(BarmarkTableRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class BarmarkTableRow : MaterialDataSetRow
        {
            private BarmarkTableDataTable tableBarmarkTable;

            internal BarmarkTableRow(DataRowBuilder rb) : base(rb)
            {
                tableBarmarkTable = (BarmarkTableDataTable)Table;
            }

            public double A { get { return GetValue<double>(tableBarmarkTable.AColumn); } set { this[tableBarmarkTable.AColumn] = value; } }
            public string AlternateSize { get { return GetValue<string>(tableBarmarkTable.AlternateSizeColumn); } set { this[tableBarmarkTable.AlternateSizeColumn] = value; } }
            public double B { get { return GetValue<double>(tableBarmarkTable.BColumn); } set { this[tableBarmarkTable.BColumn] = value; } }
            public int BarCount { get { return GetValue<int>(tableBarmarkTable.BarCountColumn); } set { this[tableBarmarkTable.BarCountColumn] = value; } }
            public string Barmark { get { return GetValue<string>(tableBarmarkTable.BarmarkColumn); } set { this[tableBarmarkTable.BarmarkColumn] = value; } }
            public string BarmarkSort { get { return GetValue<string>(tableBarmarkTable.BarmarkSortColumn); } set { this[tableBarmarkTable.BarmarkSortColumn] = value; } }
            public string BarSize { get { return GetValue<string>(tableBarmarkTable.BarSizeColumn); } set { this[tableBarmarkTable.BarSizeColumn] = value; } }
            public int BC { get { return GetValue<int>(tableBarmarkTable.BCColumn); } set { this[tableBarmarkTable.BCColumn] = value; } }
            public double BCD { get { return GetValue<double>(tableBarmarkTable.BCDColumn); } set { this[tableBarmarkTable.BCDColumn] = value; } }
            public double BottomXtraTurns { get { return GetValue<double>(tableBarmarkTable.BottomXtraTurnsColumn); } set { this[tableBarmarkTable.BottomXtraTurnsColumn] = value; } }
            public double C { get { return GetValue<double>(tableBarmarkTable.CColumn); } set { this[tableBarmarkTable.CColumn] = value; } }
            public string CriticalDimension { get { return GetValue<string>(tableBarmarkTable.CriticalDimensionColumn); } set { this[tableBarmarkTable.CriticalDimensionColumn] = value; } }
            public double D { get { return GetValue<double>(tableBarmarkTable.DColumn); } set { this[tableBarmarkTable.DColumn] = value; } }
            public byte[] Diagram { get { return GetValueOrNull<byte[]>(tableBarmarkTable.DiagramColumn); } set { this[tableBarmarkTable.DiagramColumn] = value; } }
            public double Diameter { get { return GetValue<double>(tableBarmarkTable.DiameterColumn); } set { this[tableBarmarkTable.DiameterColumn] = value; } }
            public string DimBottomXtraTurns { get { return GetValue<string>(tableBarmarkTable.DimBottomXtraTurnsColumn); } set { this[tableBarmarkTable.DimBottomXtraTurnsColumn] = value; } }
            public string DimNoOfTurns { get { return GetValue<string>(tableBarmarkTable.DimNoOfTurnsColumn); } set { this[tableBarmarkTable.DimNoOfTurnsColumn] = value; } }
            public string DimTopXtraTurns { get { return GetValue<string>(tableBarmarkTable.DimTopXtraTurnsColumn); } set { this[tableBarmarkTable.DimTopXtraTurnsColumn] = value; } }
            public double E { get { return GetValue<double>(tableBarmarkTable.EColumn); } set { this[tableBarmarkTable.EColumn] = value; } }
            public double F { get { return GetValue<double>(tableBarmarkTable.FColumn); } set { this[tableBarmarkTable.FColumn] = value; } }
            public double G { get { return GetValue<double>(tableBarmarkTable.GColumn); } set { this[tableBarmarkTable.GColumn] = value; } }
            public double H { get { return GetValue<double>(tableBarmarkTable.HColumn); } set { this[tableBarmarkTable.HColumn] = value; } }
            public double I { get { return GetValue<double>(tableBarmarkTable.IColumn); } set { this[tableBarmarkTable.IColumn] = value; } }
            public bool IsSpecial { get { return GetValue<bool>(tableBarmarkTable.IsSpecialColumn); } set { this[tableBarmarkTable.IsSpecialColumn] = value; } }
            public double J { get { return GetValue<double>(tableBarmarkTable.JColumn); } set { this[tableBarmarkTable.JColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableBarmarkTable.JobNumberColumn); } set { this[tableBarmarkTable.JobNumberColumn] = value; } }
            public double K { get { return GetValue<double>(tableBarmarkTable.KColumn); } set { this[tableBarmarkTable.KColumn] = value; } }
            public double Length { get { return GetValue<double>(tableBarmarkTable.LengthColumn); } set { this[tableBarmarkTable.LengthColumn] = value; } }
            public double GrossLength { get { return GetValue<double>(tableBarmarkTable.GrossLengthColumn); } set { this[tableBarmarkTable.GrossLengthColumn] = value; } }
            public double NetLength { get { return GetValue<double>(tableBarmarkTable.NetLengthColumn); } set { this[tableBarmarkTable.NetLengthColumn] = value; } }
            public double NoOfTurns { get { return GetValue<double>(tableBarmarkTable.NoOfTurnsColumn); } set { this[tableBarmarkTable.NoOfTurnsColumn] = value; } }
            public double O { get { return GetValue<double>(tableBarmarkTable.OColumn); } set { this[tableBarmarkTable.OColumn] = value; } }
            public string Prefix { get { return GetValue<string>(tableBarmarkTable.PrefixColumn); } set { this[tableBarmarkTable.PrefixColumn] = value; } }
            public double R { get { return GetValue<double>(tableBarmarkTable.RColumn); } set { this[tableBarmarkTable.RColumn] = value; } }
            public string ShapeCategory { get { return GetValue<string>(tableBarmarkTable.ShapeCategoryColumn); } set { this[tableBarmarkTable.ShapeCategoryColumn] = value; } }
            public string ShapeCode { get { return GetValue<string>(tableBarmarkTable.ShapeCodeColumn); } set { this[tableBarmarkTable.ShapeCodeColumn] = value; } }
            public string ShapeCodeDisplay { get { return GetValue<string>(tableBarmarkTable.ShapeCodeDisplayColumn); } set { this[tableBarmarkTable.ShapeCodeDisplayColumn] = value; } }
            public string ShapeCodeSort { get { return GetValue<string>(tableBarmarkTable.ShapeCodeSortColumn); } set { this[tableBarmarkTable.ShapeCodeSortColumn] = value; } }
            public string Suffix { get { return GetValue<string>(tableBarmarkTable.SuffixColumn); } set { this[tableBarmarkTable.SuffixColumn] = value; } }
            public double TopXtraTurns { get { return GetValue<double>(tableBarmarkTable.TopXtraTurnsColumn); } set { this[tableBarmarkTable.TopXtraTurnsColumn] = value; } }
            public string Type { get { return GetValue<string>(tableBarmarkTable.TypeColumn); } set { this[tableBarmarkTable.TypeColumn] = value; } }
            public double UnitWeight { get { return GetValue<double>(tableBarmarkTable.UnitWeightColumn); } set { this[tableBarmarkTable.UnitWeightColumn] = value; } }
            public string EndTreatment1 { get { return GetValue<string>(tableBarmarkTable.EndTreatment1Column); } set { this[tableBarmarkTable.EndTreatment1Column] = value; } }
            public string EndTreatment2 { get { return GetValue<string>(tableBarmarkTable.EndTreatment2Column); } set { this[tableBarmarkTable.EndTreatment2Column] = value; } }
            public double EndAdjustmentValue1 { get { return GetValue<double>(tableBarmarkTable.EndAdjustmentValue1Column); } set { this[tableBarmarkTable.EndAdjustmentValue1Column] = value; } }
            public double EndAdjustmentValue2 { get { return GetValue<double>(tableBarmarkTable.EndAdjustmentValue2Column); } set { this[tableBarmarkTable.EndAdjustmentValue2Column] = value; } }
            public string LengthFormula { get { return GetValue<string>(tableBarmarkTable.LengthFormulaColumn); } set { this[tableBarmarkTable.LengthFormulaColumn] = value; } }
            public string Coating { get { return GetValue<string>(tableBarmarkTable.CoatingColumn); } set { this[tableBarmarkTable.CoatingColumn] = value; } }

            public bool IsANull() { return IsNull(tableBarmarkTable.AColumn); }

            public void SetANull() { this[tableBarmarkTable.AColumn] = Convert.DBNull; }

            public bool IsAlternateSizeNull() { return IsNull(tableBarmarkTable.AlternateSizeColumn); }

            public void SetAlternateSizeNull() { this[tableBarmarkTable.AlternateSizeColumn] = Convert.DBNull; }

            public bool IsBNull() { return IsNull(tableBarmarkTable.BColumn); }

            public void SetBNull() { this[tableBarmarkTable.BColumn] = Convert.DBNull; }

            public bool IsBarCountNull() { return IsNull(tableBarmarkTable.BarCountColumn); }

            public void SetBarCountNull() { this[tableBarmarkTable.BarCountColumn] = Convert.DBNull; }

            public bool IsBarmarkNull() { return IsNull(tableBarmarkTable.BarmarkColumn); }

            public void SetBarmarkNull() { this[tableBarmarkTable.BarmarkColumn] = Convert.DBNull; }

            public bool IsBarmarkSortNull() { return IsNull(tableBarmarkTable.BarmarkSortColumn); }

            public void SetBarmarkSortNull() { this[tableBarmarkTable.BarmarkSortColumn] = Convert.DBNull; }

            public bool IsBarSizeNull() { return IsNull(tableBarmarkTable.BarSizeColumn); }

            public void SetBarSizeNull() { this[tableBarmarkTable.BarSizeColumn] = Convert.DBNull; }

            public bool IsBCNull() { return IsNull(tableBarmarkTable.BCColumn); }

            public void SetBCNull() { this[tableBarmarkTable.BCColumn] = Convert.DBNull; }

            public bool IsBCDNull() { return IsNull(tableBarmarkTable.BCDColumn); }

            public void SetBCDNull() { this[tableBarmarkTable.BCDColumn] = Convert.DBNull; }

            public bool IsBottomXtraTurnsNull() { return IsNull(tableBarmarkTable.BottomXtraTurnsColumn); }

            public void SetBottomXtraTurnsNull() { this[tableBarmarkTable.BottomXtraTurnsColumn] = Convert.DBNull; }

            public bool IsCNull() { return IsNull(tableBarmarkTable.CColumn); }

            public void SetCNull() { this[tableBarmarkTable.CColumn] = Convert.DBNull; }

            public bool IsCriticalDimensionNull() { return IsNull(tableBarmarkTable.CriticalDimensionColumn); }

            public void SetCriticalDimensionNull() { this[tableBarmarkTable.CriticalDimensionColumn] = Convert.DBNull; }

            public bool IsDNull() { return IsNull(tableBarmarkTable.DColumn); }

            public void SetDNull() { this[tableBarmarkTable.DColumn] = Convert.DBNull; }

            public bool IsDiagramNull() { return IsNull(tableBarmarkTable.DiagramColumn); }

            public void SetDiagramNull() { this[tableBarmarkTable.DiagramColumn] = Convert.DBNull; }

            public bool IsDiameterNull() { return IsNull(tableBarmarkTable.DiameterColumn); }

            public void SetDiameterNull() { this[tableBarmarkTable.DiameterColumn] = Convert.DBNull; }

            public bool IsDimBottomXtraTurnsNull() { return IsNull(tableBarmarkTable.DimBottomXtraTurnsColumn); }

            public void SetDimBottomXtraTurnsNull() { this[tableBarmarkTable.DimBottomXtraTurnsColumn] = Convert.DBNull; }

            public bool IsDimNoOfTurnsNull() { return IsNull(tableBarmarkTable.DimNoOfTurnsColumn); }

            public void SetDimNoOfTurnsNull() { this[tableBarmarkTable.DimNoOfTurnsColumn] = Convert.DBNull; }

            public bool IsDimTopXtraTurnsNull() { return IsNull(tableBarmarkTable.DimTopXtraTurnsColumn); }

            public void SetDimTopXtraTurnsNull() { this[tableBarmarkTable.DimTopXtraTurnsColumn] = Convert.DBNull; }

            public bool IsENull() { return IsNull(tableBarmarkTable.EColumn); }

            public void SetENull() { this[tableBarmarkTable.EColumn] = Convert.DBNull; }

            public bool IsFNull() { return IsNull(tableBarmarkTable.FColumn); }

            public void SetFNull() { this[tableBarmarkTable.FColumn] = Convert.DBNull; }

            public bool IsGNull() { return IsNull(tableBarmarkTable.GColumn); }

            public void SetGNull() { this[tableBarmarkTable.GColumn] = Convert.DBNull; }

            public bool IsHNull() { return IsNull(tableBarmarkTable.HColumn); }

            public void SetHNull() { this[tableBarmarkTable.HColumn] = Convert.DBNull; }

            public bool IsINull() { return IsNull(tableBarmarkTable.IColumn); }

            public void SetINull() { this[tableBarmarkTable.IColumn] = Convert.DBNull; }

            public bool IsIsSpecialNull() { return IsNull(tableBarmarkTable.IsSpecialColumn); }

            public void SetIsSpecialNull() { this[tableBarmarkTable.IsSpecialColumn] = Convert.DBNull; }

            public bool IsJNull() { return IsNull(tableBarmarkTable.JColumn); }

            public void SetJNull() { this[tableBarmarkTable.JColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableBarmarkTable.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableBarmarkTable.JobNumberColumn] = Convert.DBNull; }

            public bool IsKNull() { return IsNull(tableBarmarkTable.KColumn); }

            public void SetKNull() { this[tableBarmarkTable.KColumn] = Convert.DBNull; }

            public bool IsLengthNull() { return IsNull(tableBarmarkTable.LengthColumn); }

            public void SetLengthNull() { this[tableBarmarkTable.LengthColumn] = Convert.DBNull; }

            public bool IsGrossLengthNull() { return IsNull(tableBarmarkTable.GrossLengthColumn); }

            public void SetGrossLengthNull() { this[tableBarmarkTable.GrossLengthColumn] = Convert.DBNull; }

            public bool IsNetLengthNull() { return IsNull(tableBarmarkTable.NetLengthColumn); }

            public void SetNetLengthNull() { this[tableBarmarkTable.NetLengthColumn] = Convert.DBNull; }

            public bool IsNoOfTurnsNull() { return IsNull(tableBarmarkTable.NoOfTurnsColumn); }

            public void SetNoOfTurnsNull() { this[tableBarmarkTable.NoOfTurnsColumn] = Convert.DBNull; }

            public bool IsONull() { return IsNull(tableBarmarkTable.OColumn); }

            public void SetONull() { this[tableBarmarkTable.OColumn] = Convert.DBNull; }

            public bool IsPrefixNull() { return IsNull(tableBarmarkTable.PrefixColumn); }

            public void SetPrefixNull() { this[tableBarmarkTable.PrefixColumn] = Convert.DBNull; }

            public bool IsRNull() { return IsNull(tableBarmarkTable.RColumn); }

            public void SetRNull() { this[tableBarmarkTable.RColumn] = Convert.DBNull; }

            public bool IsShapeCategoryNull() { return IsNull(tableBarmarkTable.ShapeCategoryColumn); }

            public void SetShapeCategoryNull() { this[tableBarmarkTable.ShapeCategoryColumn] = Convert.DBNull; }

            public bool IsShapeCodeNull() { return IsNull(tableBarmarkTable.ShapeCodeColumn); }

            public void SetShapeCodeNull() { this[tableBarmarkTable.ShapeCodeColumn] = Convert.DBNull; }

            public bool IsShapeCodeDisplayNull() { return IsNull(tableBarmarkTable.ShapeCodeDisplayColumn); }

            public void SetShapeCodeDisplayNull() { this[tableBarmarkTable.ShapeCodeDisplayColumn] = Convert.DBNull; }

            public bool IsShapeCodeSortNull() { return IsNull(tableBarmarkTable.ShapeCodeSortColumn); }

            public void SetShapeCodeSortNull() { this[tableBarmarkTable.ShapeCodeSortColumn] = Convert.DBNull; }

            public bool IsSuffixNull() { return IsNull(tableBarmarkTable.SuffixColumn); }

            public void SetSuffixNull() { this[tableBarmarkTable.SuffixColumn] = Convert.DBNull; }

            public bool IsTopXtraTurnsNull() { return IsNull(tableBarmarkTable.TopXtraTurnsColumn); }

            public void SetTopXtraTurnsNull() { this[tableBarmarkTable.TopXtraTurnsColumn] = Convert.DBNull; }

            public bool IsTypeNull() { return IsNull(tableBarmarkTable.TypeColumn); }

            public void SetTypeNull() { this[tableBarmarkTable.TypeColumn] = Convert.DBNull; }

            public bool IsUnitWeightNull() { return IsNull(tableBarmarkTable.UnitWeightColumn); }

            public void SetUnitWeightNull() { this[tableBarmarkTable.UnitWeightColumn] = Convert.DBNull; }

            public bool IsEndTreatment1Null() { return IsNull(tableBarmarkTable.EndTreatment1Column); }

            public void SetEndTreatment1Null() { this[tableBarmarkTable.EndTreatment1Column] = Convert.DBNull; }

            public bool IsEndTreatment2Null() { return IsNull(tableBarmarkTable.EndTreatment2Column); }

            public void SetEndTreatment2Null() { this[tableBarmarkTable.EndTreatment2Column] = Convert.DBNull; }

            public bool IsEndAdjustmentValue1Null() { return IsNull(tableBarmarkTable.EndAdjustmentValue1Column); }

            public void SetEndAdjustmentValue1Null() { this[tableBarmarkTable.EndAdjustmentValue1Column] = Convert.DBNull; }

            public bool IsEndAdjustmentValue2Null() { return IsNull(tableBarmarkTable.EndAdjustmentValue2Column); }

            public void SetEndAdjustmentValue2Null() { this[tableBarmarkTable.EndAdjustmentValue2Column] = Convert.DBNull; }

            public bool IsLengthFormulaNull() { return IsNull(tableBarmarkTable.LengthFormulaColumn); }

            public void SetLengthFormulaNull() { this[tableBarmarkTable.LengthFormulaColumn] = Convert.DBNull; }

            public bool IsCoatingNull() { return IsNull(tableBarmarkTable.CoatingColumn); }

            public void SetCoatingNull() { this[tableBarmarkTable.CoatingColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class BarsetDataTable : TypedTableBase<BarsetRow>
        {
            private DataColumn columnBarmark;
            private DataColumn columnBarsetId;
            private DataColumn columnBarSupportSymbol;
            private DataColumn columnDescription;
            private DataColumn columnDrawingSheetId;
            private DataColumn columnGroupId;
            private DataColumn columnIsIncomplete;
            private DataColumn columnIsLocked;
            private DataColumn columnIsStriked;
            private DataColumn columnIssueType;
            private DataColumn columnJobNumber;
            private DataColumn columnLineNo;
            private DataColumn columnLockedReason;
            private DataColumn columnMemberId;
            private DataColumn columnModelName;
            private DataColumn columnMultiplier;
            private DataColumn columnNoOfSupports;
            private DataColumn columnQuantity;
            private DataColumn columnRevisionLevel;
            private DataColumn columnSheetNo;
            private DataColumn columnStageNo;
            private DataColumn columnTypeOfRange;
            private DataColumn columnUniqueId;
            private DataColumn columnBidItemId;
            private DataColumn columnBidStructureId;
            private DataColumn columnBillingCodeId;
            private DataColumn columnCoupler1BidItemId;
            private DataColumn columnCoupler2BidItemId;
            private DataColumn columnCoupler1BillingCodeId;
            private DataColumn columnCoupler2BillingCodeId;
            private DataColumn columnHiddenMultiplier;
            private DataColumn columnBarLabelNotes;
            private DataColumn columnExtraLabelNotes1;
            private DataColumn columnExtraLabelNotes2;
            private DataColumn columnExtraLabelNotes3;
            private DataColumn columnExtraLabelNotes4;
            private DataColumn columnDisplaySpacing;
            private DataColumn columnBarsetNumber;
            private DataColumn columnDrawingSheetNumber;
            private DataColumn columnIsDefault;
            private DataColumn columnStartingAt;

            public BarsetDataTable()
            {
                TableName = "Barset";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected BarsetDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn BarmarkColumn { get { return columnBarmark; } }
            public DataColumn BarsetIdColumn { get { return columnBarsetId; } }
            public DataColumn BarSupportSymbolColumn { get { return columnBarSupportSymbol; } }
            public DataColumn DescriptionColumn { get { return columnDescription; } }
            public DataColumn DrawingSheetIdColumn { get { return columnDrawingSheetId; } }
            public DataColumn GroupIdColumn { get { return columnGroupId; } }
            public DataColumn IsIncompleteColumn { get { return columnIsIncomplete; } }
            public DataColumn IsLockedColumn { get { return columnIsLocked; } }
            public DataColumn IsStrikedColumn { get { return columnIsStriked; } }
            public DataColumn IssueTypeColumn { get { return columnIssueType; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn LineNoColumn { get { return columnLineNo; } }
            public DataColumn LockedReasonColumn { get { return columnLockedReason; } }
            public DataColumn MemberIdColumn { get { return columnMemberId; } }
            public DataColumn ModelNameColumn { get { return columnModelName; } }
            public DataColumn MultiplierColumn { get { return columnMultiplier; } }
            public DataColumn NoOfSupportsColumn { get { return columnNoOfSupports; } }
            public DataColumn QuantityColumn { get { return columnQuantity; } }
            public DataColumn RevisionLevelColumn { get { return columnRevisionLevel; } }
            public DataColumn SheetNoColumn { get { return columnSheetNo; } }
            public DataColumn StageNoColumn { get { return columnStageNo; } }
            public DataColumn TypeOfRangeColumn { get { return columnTypeOfRange; } }
            public DataColumn UniqueIdColumn { get { return columnUniqueId; } }
            public DataColumn BidItemIdColumn { get { return columnBidItemId; } }
            public DataColumn BidStructureIdColumn { get { return columnBidStructureId; } }
            public DataColumn BillingCodeIdColumn { get { return columnBillingCodeId; } }
            public DataColumn Coupler1BidItemIdColumn { get { return columnCoupler1BidItemId; } }
            public DataColumn Coupler2BidItemIdColumn { get { return columnCoupler2BidItemId; } }
            public DataColumn Coupler1BillingCodeIdColumn { get { return columnCoupler1BillingCodeId; } }
            public DataColumn Coupler2BillingCodeIdColumn { get { return columnCoupler2BillingCodeId; } }
            public DataColumn HiddenMultiplierColumn { get { return columnHiddenMultiplier; } }
            public DataColumn BarLabelNotesColumn { get { return columnBarLabelNotes; } }
            public DataColumn ExtraLabelNotes1Column { get { return columnExtraLabelNotes1; } }
            public DataColumn ExtraLabelNotes2Column { get { return columnExtraLabelNotes2; } }
            public DataColumn ExtraLabelNotes3Column { get { return columnExtraLabelNotes3; } }
            public DataColumn ExtraLabelNotes4Column { get { return columnExtraLabelNotes4; } }
            public DataColumn DisplaySpacingColumn { get { return columnDisplaySpacing; } }
            public DataColumn BarsetNumberColumn { get { return columnBarsetNumber; } }
            public DataColumn DrawingSheetNumberColumn { get { return columnDrawingSheetNumber; } }
            public DataColumn IsDefaultColumn { get { return columnIsDefault; } }
            public DataColumn StartingAtColumn { get { return columnStartingAt; } }

            public int Count { get { return Rows.Count; } }

            public BarsetRow this[int index] { get { return (BarsetRow)Rows[index]; } }

            public void AddBarsetRow(BarsetRow row)
            {
                Rows.Add(row);
            }

            public BarsetRow AddBarsetRow(string Barmark, string BarsetId, string BarSupportSymbol, string Description, int DrawingSheetId, short GroupId, bool IsIncomplete, bool IsLocked, bool IsStriked, string IssueType, string JobNumber, int LineNo, string LockedReason, int MemberId, string ModelName, int Multiplier, short NoOfSupports, int Quantity, short RevisionLevel, int SheetNo, short StageNo, string TypeOfRange, string UniqueId, int BidItemId, int BidStructureId, int BillingCodeId, int Coupler1BidItemId, int Coupler2BidItemId, int Coupler1BillingCodeId, int Coupler2BillingCodeId, int HiddenMultiplier, string BarLabelNotes, string ExtraLabelNotes1, string ExtraLabelNotes2, string ExtraLabelNotes3, string ExtraLabelNotes4, string DisplaySpacing, string BarsetNumber)
            {
                BarsetRow rowBarsetRow = (BarsetRow)NewRow();
                rowBarsetRow.ItemArray = new object[] { Barmark, BarsetId, BarSupportSymbol, Description, DrawingSheetId, GroupId, IsIncomplete, IsLocked, IsStriked, IssueType, JobNumber, LineNo, LockedReason, MemberId, ModelName, Multiplier, NoOfSupports, Quantity, RevisionLevel, SheetNo, StageNo, TypeOfRange, UniqueId, BidItemId, BidStructureId, BillingCodeId, Coupler1BidItemId, Coupler2BidItemId, Coupler1BillingCodeId, Coupler2BillingCodeId, HiddenMultiplier, BarLabelNotes, ExtraLabelNotes1, ExtraLabelNotes2, ExtraLabelNotes3, ExtraLabelNotes4, DisplaySpacing, BarsetNumber, null, null, null };
                Rows.Add(rowBarsetRow);
                return rowBarsetRow;
            }

            public BarsetRow FindByBarsetIdJobNumber(string BarsetId, string JobNumber)
            {
                return (BarsetRow)Rows.Find(new object[] { BarsetId, JobNumber });
            }

            public override DataTable Clone()
            {
                BarsetDataTable cln = (BarsetDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new BarsetDataTable();
            }

            internal void InitVars()
            {
                columnBarmark = Columns["Barmark"];
                columnBarsetId = Columns["BarsetId"];
                columnBarSupportSymbol = Columns["BarSupportSymbol"];
                columnDescription = Columns["Description"];
                columnDrawingSheetId = Columns["DrawingSheetId"];
                columnGroupId = Columns["GroupId"];
                columnIsIncomplete = Columns["IsIncomplete"];
                columnIsLocked = Columns["IsLocked"];
                columnIsStriked = Columns["IsStriked"];
                columnIssueType = Columns["IssueType"];
                columnJobNumber = Columns["JobNumber"];
                columnLineNo = Columns["LineNo"];
                columnLockedReason = Columns["LockedReason"];
                columnMemberId = Columns["MemberId"];
                columnModelName = Columns["ModelName"];
                columnMultiplier = Columns["Multiplier"];
                columnNoOfSupports = Columns["NoOfSupports"];
                columnQuantity = Columns["Quantity"];
                columnRevisionLevel = Columns["RevisionLevel"];
                columnSheetNo = Columns["SheetNo"];
                columnStageNo = Columns["StageNo"];
                columnTypeOfRange = Columns["TypeOfRange"];
                columnUniqueId = Columns["UniqueId"];
                columnBidItemId = Columns["BidItemId"];
                columnBidStructureId = Columns["BidStructureId"];
                columnBillingCodeId = Columns["BillingCodeId"];
                columnCoupler1BidItemId = Columns["Coupler1BidItemId"];
                columnCoupler2BidItemId = Columns["Coupler2BidItemId"];
                columnCoupler1BillingCodeId = Columns["Coupler1BillingCodeId"];
                columnCoupler2BillingCodeId = Columns["Coupler2BillingCodeId"];
                columnHiddenMultiplier = Columns["HiddenMultiplier"];
                columnBarLabelNotes = Columns["BarLabelNotes"];
                columnExtraLabelNotes1 = Columns["ExtraLabelNotes1"];
                columnExtraLabelNotes2 = Columns["ExtraLabelNotes2"];
                columnExtraLabelNotes3 = Columns["ExtraLabelNotes3"];
                columnExtraLabelNotes4 = Columns["ExtraLabelNotes4"];
                columnDisplaySpacing = Columns["DisplaySpacing"];
                columnBarsetNumber = Columns["BarsetNumber"];
                columnDrawingSheetNumber = Columns["DrawingSheetNumber"];
                columnIsDefault = Columns["IsDefault"];
                columnStartingAt = Columns["StartingAt"];
            }

            private void InitClass()
            {
                columnBarmark = new DataColumn("Barmark", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarmark);
                columnBarsetId = new DataColumn("BarsetId", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarsetId);
                columnBarSupportSymbol = new DataColumn("BarSupportSymbol", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarSupportSymbol);
                columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                Columns.Add(columnDescription);
                columnDrawingSheetId = new DataColumn("DrawingSheetId", typeof(int), null, MappingType.Element);
                Columns.Add(columnDrawingSheetId);
                columnGroupId = new DataColumn("GroupId", typeof(short), null, MappingType.Element);
                Columns.Add(columnGroupId);
                columnIsIncomplete = new DataColumn("IsIncomplete", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsIncomplete);
                columnIsLocked = new DataColumn("IsLocked", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsLocked);
                columnIsStriked = new DataColumn("IsStriked", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsStriked);
                columnIssueType = new DataColumn("IssueType", typeof(string), null, MappingType.Element);
                Columns.Add(columnIssueType);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnLineNo = new DataColumn("LineNo", typeof(int), null, MappingType.Element);
                Columns.Add(columnLineNo);
                columnLockedReason = new DataColumn("LockedReason", typeof(string), null, MappingType.Element);
                Columns.Add(columnLockedReason);
                columnMemberId = new DataColumn("MemberId", typeof(int), null, MappingType.Element);
                Columns.Add(columnMemberId);
                columnModelName = new DataColumn("ModelName", typeof(string), null, MappingType.Element);
                Columns.Add(columnModelName);
                columnMultiplier = new DataColumn("Multiplier", typeof(int), null, MappingType.Element);
                Columns.Add(columnMultiplier);
                columnNoOfSupports = new DataColumn("NoOfSupports", typeof(short), null, MappingType.Element);
                Columns.Add(columnNoOfSupports);
                columnQuantity = new DataColumn("Quantity", typeof(int), null, MappingType.Element);
                Columns.Add(columnQuantity);
                columnRevisionLevel = new DataColumn("RevisionLevel", typeof(short), null, MappingType.Element);
                Columns.Add(columnRevisionLevel);
                columnSheetNo = new DataColumn("SheetNo", typeof(int), null, MappingType.Element);
                Columns.Add(columnSheetNo);
                columnStageNo = new DataColumn("StageNo", typeof(short), null, MappingType.Element);
                Columns.Add(columnStageNo);
                columnTypeOfRange = new DataColumn("TypeOfRange", typeof(string), null, MappingType.Element);
                Columns.Add(columnTypeOfRange);
                columnUniqueId = new DataColumn("UniqueId", typeof(string), null, MappingType.Element);
                Columns.Add(columnUniqueId);
                columnBidItemId = new DataColumn("BidItemId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBidItemId);
                columnBidStructureId = new DataColumn("BidStructureId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBidStructureId);
                columnBillingCodeId = new DataColumn("BillingCodeId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBillingCodeId);
                columnCoupler1BidItemId = new DataColumn("Coupler1BidItemId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCoupler1BidItemId);
                columnCoupler2BidItemId = new DataColumn("Coupler2BidItemId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCoupler2BidItemId);
                columnCoupler1BillingCodeId = new DataColumn("Coupler1BillingCodeId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCoupler1BillingCodeId);
                columnCoupler2BillingCodeId = new DataColumn("Coupler2BillingCodeId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCoupler2BillingCodeId);
                columnHiddenMultiplier = new DataColumn("HiddenMultiplier", typeof(int), null, MappingType.Element);
                Columns.Add(columnHiddenMultiplier);
                columnBarLabelNotes = new DataColumn("BarLabelNotes", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarLabelNotes);
                columnExtraLabelNotes1 = new DataColumn("ExtraLabelNotes1", typeof(string), null, MappingType.Element);
                Columns.Add(columnExtraLabelNotes1);
                columnExtraLabelNotes2 = new DataColumn("ExtraLabelNotes2", typeof(string), null, MappingType.Element);
                Columns.Add(columnExtraLabelNotes2);
                columnExtraLabelNotes3 = new DataColumn("ExtraLabelNotes3", typeof(string), null, MappingType.Element);
                Columns.Add(columnExtraLabelNotes3);
                columnExtraLabelNotes4 = new DataColumn("ExtraLabelNotes4", typeof(string), null, MappingType.Element);
                Columns.Add(columnExtraLabelNotes4);
                columnDisplaySpacing = new DataColumn("DisplaySpacing", typeof(string), null, MappingType.Element);
                Columns.Add(columnDisplaySpacing);
                columnBarsetNumber = new DataColumn("BarsetNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarsetNumber);
                columnDrawingSheetNumber = new DataColumn("DrawingSheetNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnDrawingSheetNumber);
                columnDrawingSheetNumber.DefaultValue = "";
                columnIsDefault = new DataColumn("IsDefault", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsDefault);
                columnIsDefault.DefaultValue = false;
                columnStartingAt = new DataColumn("StartingAt", typeof(string), null, MappingType.Element);
                Columns.Add(columnStartingAt);
                columnStartingAt.DefaultValue = "";
                Constraints.Add(new UniqueConstraint("BarsetKey", new DataColumn[] { columnBarsetId, columnJobNumber }, true));
                columnBarsetId.AllowDBNull = false;
                columnJobNumber.AllowDBNull = false;
            }

            public BarsetRow NewBarsetRow()
            {
                return (BarsetRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BarsetRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BarsetRow);
            }

            public void RemoveBarsetRow(BarsetRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class BarsetRow : MaterialDataSetRow
        {
            private BarsetDataTable tableBarset;

            internal BarsetRow(DataRowBuilder rb) : base(rb)
            {
                tableBarset = (BarsetDataTable)Table;
            }

            public string Barmark { get { return GetValue<string>(tableBarset.BarmarkColumn); } set { this[tableBarset.BarmarkColumn] = value; } }
            public string BarsetId { get { return GetValue<string>(tableBarset.BarsetIdColumn); } set { this[tableBarset.BarsetIdColumn] = value; } }
            public string BarSupportSymbol { get { return GetValue<string>(tableBarset.BarSupportSymbolColumn); } set { this[tableBarset.BarSupportSymbolColumn] = value; } }
            public string Description { get { return GetValue<string>(tableBarset.DescriptionColumn); } set { this[tableBarset.DescriptionColumn] = value; } }
            public int DrawingSheetId { get { return GetValue<int>(tableBarset.DrawingSheetIdColumn); } set { this[tableBarset.DrawingSheetIdColumn] = value; } }
            public short GroupId { get { return GetValue<short>(tableBarset.GroupIdColumn); } set { this[tableBarset.GroupIdColumn] = value; } }
            public bool IsIncomplete { get { return GetValue<bool>(tableBarset.IsIncompleteColumn); } set { this[tableBarset.IsIncompleteColumn] = value; } }
            public bool IsLocked { get { return GetValue<bool>(tableBarset.IsLockedColumn); } set { this[tableBarset.IsLockedColumn] = value; } }
            public bool IsStriked { get { return GetValue<bool>(tableBarset.IsStrikedColumn); } set { this[tableBarset.IsStrikedColumn] = value; } }
            public string IssueType { get { return GetValue<string>(tableBarset.IssueTypeColumn); } set { this[tableBarset.IssueTypeColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableBarset.JobNumberColumn); } set { this[tableBarset.JobNumberColumn] = value; } }
            public int LineNo { get { return GetValue<int>(tableBarset.LineNoColumn); } set { this[tableBarset.LineNoColumn] = value; } }
            public string LockedReason { get { return GetValue<string>(tableBarset.LockedReasonColumn); } set { this[tableBarset.LockedReasonColumn] = value; } }
            public int MemberId { get { return GetValue<int>(tableBarset.MemberIdColumn); } set { this[tableBarset.MemberIdColumn] = value; } }
            public string ModelName { get { return GetValue<string>(tableBarset.ModelNameColumn); } set { this[tableBarset.ModelNameColumn] = value; } }
            public int Multiplier { get { return GetValue<int>(tableBarset.MultiplierColumn); } set { this[tableBarset.MultiplierColumn] = value; } }
            public short NoOfSupports { get { return GetValue<short>(tableBarset.NoOfSupportsColumn); } set { this[tableBarset.NoOfSupportsColumn] = value; } }
            public int Quantity { get { return GetValue<int>(tableBarset.QuantityColumn); } set { this[tableBarset.QuantityColumn] = value; } }
            public short RevisionLevel { get { return GetValue<short>(tableBarset.RevisionLevelColumn); } set { this[tableBarset.RevisionLevelColumn] = value; } }
            public int SheetNo { get { return GetValue<int>(tableBarset.SheetNoColumn); } set { this[tableBarset.SheetNoColumn] = value; } }
            public short StageNo { get { return GetValue<short>(tableBarset.StageNoColumn); } set { this[tableBarset.StageNoColumn] = value; } }
            public string TypeOfRange { get { return GetValue<string>(tableBarset.TypeOfRangeColumn); } set { this[tableBarset.TypeOfRangeColumn] = value; } }
            public string UniqueId { get { return GetValue<string>(tableBarset.UniqueIdColumn); } set { this[tableBarset.UniqueIdColumn] = value; } }
            public int BidItemId { get { return GetValue<int>(tableBarset.BidItemIdColumn); } set { this[tableBarset.BidItemIdColumn] = value; } }
            public int BidStructureId { get { return GetValue<int>(tableBarset.BidStructureIdColumn); } set { this[tableBarset.BidStructureIdColumn] = value; } }
            public int BillingCodeId { get { return GetValue<int>(tableBarset.BillingCodeIdColumn); } set { this[tableBarset.BillingCodeIdColumn] = value; } }
            public int Coupler1BidItemId { get { return GetValue<int>(tableBarset.Coupler1BidItemIdColumn); } set { this[tableBarset.Coupler1BidItemIdColumn] = value; } }
            public int Coupler2BidItemId { get { return GetValue<int>(tableBarset.Coupler2BidItemIdColumn); } set { this[tableBarset.Coupler2BidItemIdColumn] = value; } }
            public int Coupler1BillingCodeId { get { return GetValue<int>(tableBarset.Coupler1BillingCodeIdColumn); } set { this[tableBarset.Coupler1BillingCodeIdColumn] = value; } }
            public int Coupler2BillingCodeId { get { return GetValue<int>(tableBarset.Coupler2BillingCodeIdColumn); } set { this[tableBarset.Coupler2BillingCodeIdColumn] = value; } }
            public int HiddenMultiplier { get { return GetValue<int>(tableBarset.HiddenMultiplierColumn); } set { this[tableBarset.HiddenMultiplierColumn] = value; } }
            public string BarLabelNotes { get { return GetValue<string>(tableBarset.BarLabelNotesColumn); } set { this[tableBarset.BarLabelNotesColumn] = value; } }
            public string ExtraLabelNotes1 { get { return GetValue<string>(tableBarset.ExtraLabelNotes1Column); } set { this[tableBarset.ExtraLabelNotes1Column] = value; } }
            public string ExtraLabelNotes2 { get { return GetValue<string>(tableBarset.ExtraLabelNotes2Column); } set { this[tableBarset.ExtraLabelNotes2Column] = value; } }
            public string ExtraLabelNotes3 { get { return GetValue<string>(tableBarset.ExtraLabelNotes3Column); } set { this[tableBarset.ExtraLabelNotes3Column] = value; } }
            public string ExtraLabelNotes4 { get { return GetValue<string>(tableBarset.ExtraLabelNotes4Column); } set { this[tableBarset.ExtraLabelNotes4Column] = value; } }
            public string DisplaySpacing { get { return GetValue<string>(tableBarset.DisplaySpacingColumn); } set { this[tableBarset.DisplaySpacingColumn] = value; } }
            public string BarsetNumber { get { return GetValue<string>(tableBarset.BarsetNumberColumn); } set { this[tableBarset.BarsetNumberColumn] = value; } }
            public string DrawingSheetNumber { get { return GetValue<string>(tableBarset.DrawingSheetNumberColumn); } set { this[tableBarset.DrawingSheetNumberColumn] = value; } }
            public bool IsDefault { get { return GetValue<bool>(tableBarset.IsDefaultColumn); } set { this[tableBarset.IsDefaultColumn] = value; } }
            public string StartingAt { get { return GetValue<string>(tableBarset.StartingAtColumn); } set { this[tableBarset.StartingAtColumn] = value; } }

            public bool IsBarmarkNull() { return IsNull(tableBarset.BarmarkColumn); }

            public void SetBarmarkNull() { this[tableBarset.BarmarkColumn] = Convert.DBNull; }

            public bool IsBarsetIdNull() { return IsNull(tableBarset.BarsetIdColumn); }

            public void SetBarsetIdNull() { this[tableBarset.BarsetIdColumn] = Convert.DBNull; }

            public bool IsBarSupportSymbolNull() { return IsNull(tableBarset.BarSupportSymbolColumn); }

            public void SetBarSupportSymbolNull() { this[tableBarset.BarSupportSymbolColumn] = Convert.DBNull; }

            public bool IsDescriptionNull() { return IsNull(tableBarset.DescriptionColumn); }

            public void SetDescriptionNull() { this[tableBarset.DescriptionColumn] = Convert.DBNull; }

            public bool IsDrawingSheetIdNull() { return IsNull(tableBarset.DrawingSheetIdColumn); }

            public void SetDrawingSheetIdNull() { this[tableBarset.DrawingSheetIdColumn] = Convert.DBNull; }

            public bool IsGroupIdNull() { return IsNull(tableBarset.GroupIdColumn); }

            public void SetGroupIdNull() { this[tableBarset.GroupIdColumn] = Convert.DBNull; }

            public bool IsIsIncompleteNull() { return IsNull(tableBarset.IsIncompleteColumn); }

            public void SetIsIncompleteNull() { this[tableBarset.IsIncompleteColumn] = Convert.DBNull; }

            public bool IsIsLockedNull() { return IsNull(tableBarset.IsLockedColumn); }

            public void SetIsLockedNull() { this[tableBarset.IsLockedColumn] = Convert.DBNull; }

            public bool IsIsStrikedNull() { return IsNull(tableBarset.IsStrikedColumn); }

            public void SetIsStrikedNull() { this[tableBarset.IsStrikedColumn] = Convert.DBNull; }

            public bool IsIssueTypeNull() { return IsNull(tableBarset.IssueTypeColumn); }

            public void SetIssueTypeNull() { this[tableBarset.IssueTypeColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableBarset.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableBarset.JobNumberColumn] = Convert.DBNull; }

            public bool IsLineNoNull() { return IsNull(tableBarset.LineNoColumn); }

            public void SetLineNoNull() { this[tableBarset.LineNoColumn] = Convert.DBNull; }

            public bool IsLockedReasonNull() { return IsNull(tableBarset.LockedReasonColumn); }

            public void SetLockedReasonNull() { this[tableBarset.LockedReasonColumn] = Convert.DBNull; }

            public bool IsMemberIdNull() { return IsNull(tableBarset.MemberIdColumn); }

            public void SetMemberIdNull() { this[tableBarset.MemberIdColumn] = Convert.DBNull; }

            public bool IsModelNameNull() { return IsNull(tableBarset.ModelNameColumn); }

            public void SetModelNameNull() { this[tableBarset.ModelNameColumn] = Convert.DBNull; }

            public bool IsMultiplierNull() { return IsNull(tableBarset.MultiplierColumn); }

            public void SetMultiplierNull() { this[tableBarset.MultiplierColumn] = Convert.DBNull; }

            public bool IsNoOfSupportsNull() { return IsNull(tableBarset.NoOfSupportsColumn); }

            public void SetNoOfSupportsNull() { this[tableBarset.NoOfSupportsColumn] = Convert.DBNull; }

            public bool IsQuantityNull() { return IsNull(tableBarset.QuantityColumn); }

            public void SetQuantityNull() { this[tableBarset.QuantityColumn] = Convert.DBNull; }

            public bool IsRevisionLevelNull() { return IsNull(tableBarset.RevisionLevelColumn); }

            public void SetRevisionLevelNull() { this[tableBarset.RevisionLevelColumn] = Convert.DBNull; }

            public bool IsSheetNoNull() { return IsNull(tableBarset.SheetNoColumn); }

            public void SetSheetNoNull() { this[tableBarset.SheetNoColumn] = Convert.DBNull; }

            public bool IsStageNoNull() { return IsNull(tableBarset.StageNoColumn); }

            public void SetStageNoNull() { this[tableBarset.StageNoColumn] = Convert.DBNull; }

            public bool IsTypeOfRangeNull() { return IsNull(tableBarset.TypeOfRangeColumn); }

            public void SetTypeOfRangeNull() { this[tableBarset.TypeOfRangeColumn] = Convert.DBNull; }

            public bool IsUniqueIdNull() { return IsNull(tableBarset.UniqueIdColumn); }

            public void SetUniqueIdNull() { this[tableBarset.UniqueIdColumn] = Convert.DBNull; }

            public bool IsBidItemIdNull() { return IsNull(tableBarset.BidItemIdColumn); }

            public void SetBidItemIdNull() { this[tableBarset.BidItemIdColumn] = Convert.DBNull; }

            public bool IsBidStructureIdNull() { return IsNull(tableBarset.BidStructureIdColumn); }

            public void SetBidStructureIdNull() { this[tableBarset.BidStructureIdColumn] = Convert.DBNull; }

            public bool IsBillingCodeIdNull() { return IsNull(tableBarset.BillingCodeIdColumn); }

            public void SetBillingCodeIdNull() { this[tableBarset.BillingCodeIdColumn] = Convert.DBNull; }

            public bool IsCoupler1BidItemIdNull() { return IsNull(tableBarset.Coupler1BidItemIdColumn); }

            public void SetCoupler1BidItemIdNull() { this[tableBarset.Coupler1BidItemIdColumn] = Convert.DBNull; }

            public bool IsCoupler2BidItemIdNull() { return IsNull(tableBarset.Coupler2BidItemIdColumn); }

            public void SetCoupler2BidItemIdNull() { this[tableBarset.Coupler2BidItemIdColumn] = Convert.DBNull; }

            public bool IsCoupler1BillingCodeIdNull() { return IsNull(tableBarset.Coupler1BillingCodeIdColumn); }

            public void SetCoupler1BillingCodeIdNull() { this[tableBarset.Coupler1BillingCodeIdColumn] = Convert.DBNull; }

            public bool IsCoupler2BillingCodeIdNull() { return IsNull(tableBarset.Coupler2BillingCodeIdColumn); }

            public void SetCoupler2BillingCodeIdNull() { this[tableBarset.Coupler2BillingCodeIdColumn] = Convert.DBNull; }

            public bool IsHiddenMultiplierNull() { return IsNull(tableBarset.HiddenMultiplierColumn); }

            public void SetHiddenMultiplierNull() { this[tableBarset.HiddenMultiplierColumn] = Convert.DBNull; }

            public bool IsBarLabelNotesNull() { return IsNull(tableBarset.BarLabelNotesColumn); }

            public void SetBarLabelNotesNull() { this[tableBarset.BarLabelNotesColumn] = Convert.DBNull; }

            public bool IsExtraLabelNotes1Null() { return IsNull(tableBarset.ExtraLabelNotes1Column); }

            public void SetExtraLabelNotes1Null() { this[tableBarset.ExtraLabelNotes1Column] = Convert.DBNull; }

            public bool IsExtraLabelNotes2Null() { return IsNull(tableBarset.ExtraLabelNotes2Column); }

            public void SetExtraLabelNotes2Null() { this[tableBarset.ExtraLabelNotes2Column] = Convert.DBNull; }

            public bool IsExtraLabelNotes3Null() { return IsNull(tableBarset.ExtraLabelNotes3Column); }

            public void SetExtraLabelNotes3Null() { this[tableBarset.ExtraLabelNotes3Column] = Convert.DBNull; }

            public bool IsExtraLabelNotes4Null() { return IsNull(tableBarset.ExtraLabelNotes4Column); }

            public void SetExtraLabelNotes4Null() { this[tableBarset.ExtraLabelNotes4Column] = Convert.DBNull; }

            public bool IsDisplaySpacingNull() { return IsNull(tableBarset.DisplaySpacingColumn); }

            public void SetDisplaySpacingNull() { this[tableBarset.DisplaySpacingColumn] = Convert.DBNull; }

            public bool IsBarsetNumberNull() { return IsNull(tableBarset.BarsetNumberColumn); }

            public void SetBarsetNumberNull() { this[tableBarset.BarsetNumberColumn] = Convert.DBNull; }

            public bool IsDrawingSheetNumberNull() { return IsNull(tableBarset.DrawingSheetNumberColumn); }

            public void SetDrawingSheetNumberNull() { this[tableBarset.DrawingSheetNumberColumn] = Convert.DBNull; }

            public bool IsIsDefaultNull() { return IsNull(tableBarset.IsDefaultColumn); }

            public void SetIsDefaultNull() { this[tableBarset.IsDefaultColumn] = Convert.DBNull; }

            public bool IsStartingAtNull() { return IsNull(tableBarset.StartingAtColumn); }

            public void SetStartingAtNull() { this[tableBarset.StartingAtColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class BarsetScheduleSheetRevisionDataTable : TypedTableBase<BarsetScheduleSheetRevisionRow>
        {
            private DataColumn columnBarsetId;
            private DataColumn columnDrawingSheetId;
            private DataColumn columnIssueType;
            private DataColumn columnJobNumber;
            private DataColumn columnRevisionLevel;
            private DataColumn columnSheetNo;

            public BarsetScheduleSheetRevisionDataTable()
            {
                TableName = "BarsetScheduleSheetRevision";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected BarsetScheduleSheetRevisionDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn BarsetIdColumn { get { return columnBarsetId; } }
            public DataColumn DrawingSheetIdColumn { get { return columnDrawingSheetId; } }
            public DataColumn IssueTypeColumn { get { return columnIssueType; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn RevisionLevelColumn { get { return columnRevisionLevel; } }
            public DataColumn SheetNoColumn { get { return columnSheetNo; } }

            public int Count { get { return Rows.Count; } }

            public BarsetScheduleSheetRevisionRow this[int index] { get { return (BarsetScheduleSheetRevisionRow)Rows[index]; } }

            public void AddBarsetScheduleSheetRevisionRow(BarsetScheduleSheetRevisionRow row)
            {
                Rows.Add(row);
            }

            public BarsetScheduleSheetRevisionRow AddBarsetScheduleSheetRevisionRow(string BarsetId, int DrawingSheetId, string IssueType, string JobNumber, int RevisionLevel, int SheetNo)
            {
                BarsetScheduleSheetRevisionRow rowBarsetScheduleSheetRevisionRow = (BarsetScheduleSheetRevisionRow)NewRow();
                rowBarsetScheduleSheetRevisionRow.ItemArray = new object[] { BarsetId, DrawingSheetId, IssueType, JobNumber, RevisionLevel, SheetNo };
                Rows.Add(rowBarsetScheduleSheetRevisionRow);
                return rowBarsetScheduleSheetRevisionRow;
            }

            public override DataTable Clone()
            {
                BarsetScheduleSheetRevisionDataTable cln = (BarsetScheduleSheetRevisionDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new BarsetScheduleSheetRevisionDataTable();
            }

            internal void InitVars()
            {
                columnBarsetId = Columns["BarsetId"];
                columnDrawingSheetId = Columns["DrawingSheetId"];
                columnIssueType = Columns["IssueType"];
                columnJobNumber = Columns["JobNumber"];
                columnRevisionLevel = Columns["RevisionLevel"];
                columnSheetNo = Columns["SheetNo"];
            }

            private void InitClass()
            {
                columnBarsetId = new DataColumn("BarsetId", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarsetId);
                columnDrawingSheetId = new DataColumn("DrawingSheetId", typeof(int), null, MappingType.Element);
                Columns.Add(columnDrawingSheetId);
                columnIssueType = new DataColumn("IssueType", typeof(string), null, MappingType.Element);
                Columns.Add(columnIssueType);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnRevisionLevel = new DataColumn("RevisionLevel", typeof(int), null, MappingType.Element);
                Columns.Add(columnRevisionLevel);
                columnSheetNo = new DataColumn("SheetNo", typeof(int), null, MappingType.Element);
                Columns.Add(columnSheetNo);
                Constraints.Add(new UniqueConstraint("BarsetScheduleSheetRevisionKey", new DataColumn[] { columnBarsetId, columnDrawingSheetId, columnJobNumber, columnRevisionLevel }, true));
                columnBarsetId.AllowDBNull = false;
                columnDrawingSheetId.AllowDBNull = false;
                columnJobNumber.AllowDBNull = false;
                columnRevisionLevel.AllowDBNull = false;
            }

            public BarsetScheduleSheetRevisionRow NewBarsetScheduleSheetRevisionRow()
            {
                return (BarsetScheduleSheetRevisionRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BarsetScheduleSheetRevisionRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BarsetScheduleSheetRevisionRow);
            }

            public void RemoveBarsetScheduleSheetRevisionRow(BarsetScheduleSheetRevisionRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class BarsetScheduleSheetRevisionRow : MaterialDataSetRow
        {
            private BarsetScheduleSheetRevisionDataTable tableBarsetScheduleSheetRevision;

            internal BarsetScheduleSheetRevisionRow(DataRowBuilder rb) : base(rb)
            {
                tableBarsetScheduleSheetRevision = (BarsetScheduleSheetRevisionDataTable)Table;
            }

            public string BarsetId { get { return GetValue<string>(tableBarsetScheduleSheetRevision.BarsetIdColumn); } set { this[tableBarsetScheduleSheetRevision.BarsetIdColumn] = value; } }
            public int DrawingSheetId { get { return GetValue<int>(tableBarsetScheduleSheetRevision.DrawingSheetIdColumn); } set { this[tableBarsetScheduleSheetRevision.DrawingSheetIdColumn] = value; } }
            public string IssueType { get { return GetValue<string>(tableBarsetScheduleSheetRevision.IssueTypeColumn); } set { this[tableBarsetScheduleSheetRevision.IssueTypeColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableBarsetScheduleSheetRevision.JobNumberColumn); } set { this[tableBarsetScheduleSheetRevision.JobNumberColumn] = value; } }
            public int RevisionLevel { get { return GetValue<int>(tableBarsetScheduleSheetRevision.RevisionLevelColumn); } set { this[tableBarsetScheduleSheetRevision.RevisionLevelColumn] = value; } }
            public int SheetNo { get { return GetValue<int>(tableBarsetScheduleSheetRevision.SheetNoColumn); } set { this[tableBarsetScheduleSheetRevision.SheetNoColumn] = value; } }

            public bool IsBarsetIdNull() { return IsNull(tableBarsetScheduleSheetRevision.BarsetIdColumn); }

            public void SetBarsetIdNull() { this[tableBarsetScheduleSheetRevision.BarsetIdColumn] = Convert.DBNull; }

            public bool IsDrawingSheetIdNull() { return IsNull(tableBarsetScheduleSheetRevision.DrawingSheetIdColumn); }

            public void SetDrawingSheetIdNull() { this[tableBarsetScheduleSheetRevision.DrawingSheetIdColumn] = Convert.DBNull; }

            public bool IsIssueTypeNull() { return IsNull(tableBarsetScheduleSheetRevision.IssueTypeColumn); }

            public void SetIssueTypeNull() { this[tableBarsetScheduleSheetRevision.IssueTypeColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableBarsetScheduleSheetRevision.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableBarsetScheduleSheetRevision.JobNumberColumn] = Convert.DBNull; }

            public bool IsRevisionLevelNull() { return IsNull(tableBarsetScheduleSheetRevision.RevisionLevelColumn); }

            public void SetRevisionLevelNull() { this[tableBarsetScheduleSheetRevision.RevisionLevelColumn] = Convert.DBNull; }

            public bool IsSheetNoNull() { return IsNull(tableBarsetScheduleSheetRevision.SheetNoColumn); }

            public void SetSheetNoNull() { this[tableBarsetScheduleSheetRevision.SheetNoColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class BidItemDataTable : TypedTableBase<BidItemRow>
        {
            private DataColumn columnBidItem;
            private DataColumn columnDescription;
            private DataColumn columnJobNumber;
            private DataColumn columnBidItemId;
            private DataColumn columnDefaultProposedBillingCodeId;
            private DataColumn columnEstimatedWeight;
            private DataColumn columnDetailedWeight;
            private DataColumn columnStatus;
            private DataColumn columnAvailability;
            private DataColumn columnUIIndex;
            private DataColumn columnCustomSortIndex;

            public BidItemDataTable()
            {
                TableName = "BidItem";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected BidItemDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn BidItemColumn { get { return columnBidItem; } }
            public DataColumn DescriptionColumn { get { return columnDescription; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn BidItemIdColumn { get { return columnBidItemId; } }
            public DataColumn DefaultProposedBillingCodeIdColumn { get { return columnDefaultProposedBillingCodeId; } }
            public DataColumn EstimatedWeightColumn { get { return columnEstimatedWeight; } }
            public DataColumn DetailedWeightColumn { get { return columnDetailedWeight; } }
            public DataColumn StatusColumn { get { return columnStatus; } }
            public DataColumn AvailabilityColumn { get { return columnAvailability; } }
            public DataColumn UIIndexColumn { get { return columnUIIndex; } }
            public DataColumn CustomSortIndexColumn { get { return columnCustomSortIndex; } }

            public int Count { get { return Rows.Count; } }

            public BidItemRow this[int index] { get { return (BidItemRow)Rows[index]; } }

            public void AddBidItemRow(BidItemRow row)
            {
                Rows.Add(row);
            }

            public BidItemRow AddBidItemRow(string BidItem, string Description, string JobNumber, int BidItemId, int DefaultProposedBillingCodeId, double EstimatedWeight, double DetailedWeight, int Status, bool Availability, int UIIndex, int CustomSortIndex)
            {
                BidItemRow rowBidItemRow = (BidItemRow)NewRow();
                rowBidItemRow.ItemArray = new object[] { BidItem, Description, JobNumber, BidItemId, DefaultProposedBillingCodeId, EstimatedWeight, DetailedWeight, Status, Availability, UIIndex, CustomSortIndex };
                Rows.Add(rowBidItemRow);
                return rowBidItemRow;
            }

            public BidItemRow FindByJobNumberBidItemId(string JobNumber, int BidItemId)
            {
                return (BidItemRow)Rows.Find(new object[] { JobNumber, BidItemId });
            }

            public override DataTable Clone()
            {
                BidItemDataTable cln = (BidItemDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new BidItemDataTable();
            }

            internal void InitVars()
            {
                columnBidItem = Columns["BidItem"];
                columnDescription = Columns["Description"];
                columnJobNumber = Columns["JobNumber"];
                columnBidItemId = Columns["BidItemId"];
                columnDefaultProposedBillingCodeId = Columns["DefaultProposedBillingCodeId"];
                columnEstimatedWeight = Columns["EstimatedWeight"];
                columnDetailedWeight = Columns["DetailedWeight"];
                columnStatus = Columns["Status"];
                columnAvailability = Columns["Availability"];
                columnUIIndex = Columns["UIIndex"];
                columnCustomSortIndex = Columns["CustomSortIndex"];
            }

            private void InitClass()
            {
                columnBidItem = new DataColumn("BidItem", typeof(string), null, MappingType.Element);
                Columns.Add(columnBidItem);
                columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                Columns.Add(columnDescription);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnBidItemId = new DataColumn("BidItemId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBidItemId);
                columnDefaultProposedBillingCodeId = new DataColumn("DefaultProposedBillingCodeId", typeof(int), null, MappingType.Element);
                Columns.Add(columnDefaultProposedBillingCodeId);
                columnEstimatedWeight = new DataColumn("EstimatedWeight", typeof(double), null, MappingType.Element);
                Columns.Add(columnEstimatedWeight);
                columnDetailedWeight = new DataColumn("DetailedWeight", typeof(double), null, MappingType.Element);
                Columns.Add(columnDetailedWeight);
                columnStatus = new DataColumn("Status", typeof(int), null, MappingType.Element);
                Columns.Add(columnStatus);
                columnAvailability = new DataColumn("Availability", typeof(bool), null, MappingType.Element);
                Columns.Add(columnAvailability);
                columnUIIndex = new DataColumn("UIIndex", typeof(int), null, MappingType.Element);
                Columns.Add(columnUIIndex);
                columnCustomSortIndex = new DataColumn("CustomSortIndex", typeof(int), null, MappingType.Element);
                Columns.Add(columnCustomSortIndex);
                Constraints.Add(new UniqueConstraint("BidItemKey", new DataColumn[] { columnJobNumber, columnBidItemId }, true));
                columnJobNumber.AllowDBNull = false;
                columnBidItemId.AllowDBNull = false;
            }

            public BidItemRow NewBidItemRow()
            {
                return (BidItemRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BidItemRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BidItemRow);
            }

            public void RemoveBidItemRow(BidItemRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class BidItemRow : MaterialDataSetRow
        {
            private BidItemDataTable tableBidItem;

            internal BidItemRow(DataRowBuilder rb) : base(rb)
            {
                tableBidItem = (BidItemDataTable)Table;
            }

            public string BidItem { get { return GetValue<string>(tableBidItem.BidItemColumn); } set { this[tableBidItem.BidItemColumn] = value; } }
            public string Description { get { return GetValue<string>(tableBidItem.DescriptionColumn); } set { this[tableBidItem.DescriptionColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableBidItem.JobNumberColumn); } set { this[tableBidItem.JobNumberColumn] = value; } }
            public int BidItemId { get { return GetValue<int>(tableBidItem.BidItemIdColumn); } set { this[tableBidItem.BidItemIdColumn] = value; } }
            public int DefaultProposedBillingCodeId { get { return GetValue<int>(tableBidItem.DefaultProposedBillingCodeIdColumn); } set { this[tableBidItem.DefaultProposedBillingCodeIdColumn] = value; } }
            public double EstimatedWeight { get { return GetValue<double>(tableBidItem.EstimatedWeightColumn); } set { this[tableBidItem.EstimatedWeightColumn] = value; } }
            public double DetailedWeight { get { return GetValue<double>(tableBidItem.DetailedWeightColumn); } set { this[tableBidItem.DetailedWeightColumn] = value; } }
            public int Status { get { return GetValue<int>(tableBidItem.StatusColumn); } set { this[tableBidItem.StatusColumn] = value; } }
            public bool Availability { get { return GetValue<bool>(tableBidItem.AvailabilityColumn); } set { this[tableBidItem.AvailabilityColumn] = value; } }
            public int UIIndex { get { return GetValue<int>(tableBidItem.UIIndexColumn); } set { this[tableBidItem.UIIndexColumn] = value; } }
            public int CustomSortIndex { get { return GetValue<int>(tableBidItem.CustomSortIndexColumn); } set { this[tableBidItem.CustomSortIndexColumn] = value; } }

            public bool IsBidItemNull() { return IsNull(tableBidItem.BidItemColumn); }

            public void SetBidItemNull() { this[tableBidItem.BidItemColumn] = Convert.DBNull; }

            public bool IsDescriptionNull() { return IsNull(tableBidItem.DescriptionColumn); }

            public void SetDescriptionNull() { this[tableBidItem.DescriptionColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableBidItem.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableBidItem.JobNumberColumn] = Convert.DBNull; }

            public bool IsBidItemIdNull() { return IsNull(tableBidItem.BidItemIdColumn); }

            public void SetBidItemIdNull() { this[tableBidItem.BidItemIdColumn] = Convert.DBNull; }

            public bool IsDefaultProposedBillingCodeIdNull() { return IsNull(tableBidItem.DefaultProposedBillingCodeIdColumn); }

            public void SetDefaultProposedBillingCodeIdNull() { this[tableBidItem.DefaultProposedBillingCodeIdColumn] = Convert.DBNull; }

            public bool IsEstimatedWeightNull() { return IsNull(tableBidItem.EstimatedWeightColumn); }

            public void SetEstimatedWeightNull() { this[tableBidItem.EstimatedWeightColumn] = Convert.DBNull; }

            public bool IsDetailedWeightNull() { return IsNull(tableBidItem.DetailedWeightColumn); }

            public void SetDetailedWeightNull() { this[tableBidItem.DetailedWeightColumn] = Convert.DBNull; }

            public bool IsStatusNull() { return IsNull(tableBidItem.StatusColumn); }

            public void SetStatusNull() { this[tableBidItem.StatusColumn] = Convert.DBNull; }

            public bool IsAvailabilityNull() { return IsNull(tableBidItem.AvailabilityColumn); }

            public void SetAvailabilityNull() { this[tableBidItem.AvailabilityColumn] = Convert.DBNull; }

            public bool IsUIIndexNull() { return IsNull(tableBidItem.UIIndexColumn); }

            public void SetUIIndexNull() { this[tableBidItem.UIIndexColumn] = Convert.DBNull; }

            public bool IsCustomSortIndexNull() { return IsNull(tableBidItem.CustomSortIndexColumn); }

            public void SetCustomSortIndexNull() { this[tableBidItem.CustomSortIndexColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class BidStructureDataTable : TypedTableBase<BidStructureRow>
        {
            private DataColumn columnJobNumber;
            private DataColumn columnBidStructureId;
            private DataColumn columnCode;
            private DataColumn columnDescription;
            private DataColumn columnEstimatedWeight;
            private DataColumn columnDetailedWeight;
            private DataColumn columnStatus;
            private DataColumn columnAvailability;
            private DataColumn columnUIIndex;
            private DataColumn columnCustomSortIndex;

            public BidStructureDataTable()
            {
                TableName = "BidStructure";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected BidStructureDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn BidStructureIdColumn { get { return columnBidStructureId; } }
            public DataColumn CodeColumn { get { return columnCode; } }
            public DataColumn DescriptionColumn { get { return columnDescription; } }
            public DataColumn EstimatedWeightColumn { get { return columnEstimatedWeight; } }
            public DataColumn DetailedWeightColumn { get { return columnDetailedWeight; } }
            public DataColumn StatusColumn { get { return columnStatus; } }
            public DataColumn AvailabilityColumn { get { return columnAvailability; } }
            public DataColumn UIIndexColumn { get { return columnUIIndex; } }
            public DataColumn CustomSortIndexColumn { get { return columnCustomSortIndex; } }

            public int Count { get { return Rows.Count; } }

            public BidStructureRow this[int index] { get { return (BidStructureRow)Rows[index]; } }

            public void AddBidStructureRow(BidStructureRow row)
            {
                Rows.Add(row);
            }

            public BidStructureRow AddBidStructureRow(string JobNumber, int BidStructureId, string Code, string Description, double EstimatedWeight, double DetailedWeight, int Status, bool Availability, int UIIndex, int CustomSortIndex)
            {
                BidStructureRow rowBidStructureRow = (BidStructureRow)NewRow();
                rowBidStructureRow.ItemArray = new object[] { JobNumber, BidStructureId, Code, Description, EstimatedWeight, DetailedWeight, Status, Availability, UIIndex, CustomSortIndex };
                Rows.Add(rowBidStructureRow);
                return rowBidStructureRow;
            }

            public BidStructureRow FindByJobNumberBidStructureId(string JobNumber, int BidStructureId)
            {
                return (BidStructureRow)Rows.Find(new object[] { JobNumber, BidStructureId });
            }

            public override DataTable Clone()
            {
                BidStructureDataTable cln = (BidStructureDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new BidStructureDataTable();
            }

            internal void InitVars()
            {
                columnJobNumber = Columns["JobNumber"];
                columnBidStructureId = Columns["BidStructureId"];
                columnCode = Columns["Code"];
                columnDescription = Columns["Description"];
                columnEstimatedWeight = Columns["EstimatedWeight"];
                columnDetailedWeight = Columns["DetailedWeight"];
                columnStatus = Columns["Status"];
                columnAvailability = Columns["Availability"];
                columnUIIndex = Columns["UIIndex"];
                columnCustomSortIndex = Columns["CustomSortIndex"];
            }

            private void InitClass()
            {
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnBidStructureId = new DataColumn("BidStructureId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBidStructureId);
                columnCode = new DataColumn("Code", typeof(string), null, MappingType.Element);
                Columns.Add(columnCode);
                columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                Columns.Add(columnDescription);
                columnEstimatedWeight = new DataColumn("EstimatedWeight", typeof(double), null, MappingType.Element);
                Columns.Add(columnEstimatedWeight);
                columnDetailedWeight = new DataColumn("DetailedWeight", typeof(double), null, MappingType.Element);
                Columns.Add(columnDetailedWeight);
                columnStatus = new DataColumn("Status", typeof(int), null, MappingType.Element);
                Columns.Add(columnStatus);
                columnAvailability = new DataColumn("Availability", typeof(bool), null, MappingType.Element);
                Columns.Add(columnAvailability);
                columnUIIndex = new DataColumn("UIIndex", typeof(int), null, MappingType.Element);
                Columns.Add(columnUIIndex);
                columnCustomSortIndex = new DataColumn("CustomSortIndex", typeof(int), null, MappingType.Element);
                Columns.Add(columnCustomSortIndex);
                Constraints.Add(new UniqueConstraint("BidStructureKey", new DataColumn[] { columnJobNumber, columnBidStructureId }, true));
                columnJobNumber.AllowDBNull = false;
                columnBidStructureId.AllowDBNull = false;
            }

            public BidStructureRow NewBidStructureRow()
            {
                return (BidStructureRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BidStructureRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BidStructureRow);
            }

            public void RemoveBidStructureRow(BidStructureRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class BidStructureRow : MaterialDataSetRow
        {
            private BidStructureDataTable tableBidStructure;

            internal BidStructureRow(DataRowBuilder rb) : base(rb)
            {
                tableBidStructure = (BidStructureDataTable)Table;
            }

            public string JobNumber { get { return GetValue<string>(tableBidStructure.JobNumberColumn); } set { this[tableBidStructure.JobNumberColumn] = value; } }
            public int BidStructureId { get { return GetValue<int>(tableBidStructure.BidStructureIdColumn); } set { this[tableBidStructure.BidStructureIdColumn] = value; } }
            public string Code { get { return GetValue<string>(tableBidStructure.CodeColumn); } set { this[tableBidStructure.CodeColumn] = value; } }
            public string Description { get { return GetValue<string>(tableBidStructure.DescriptionColumn); } set { this[tableBidStructure.DescriptionColumn] = value; } }
            public double EstimatedWeight { get { return GetValue<double>(tableBidStructure.EstimatedWeightColumn); } set { this[tableBidStructure.EstimatedWeightColumn] = value; } }
            public double DetailedWeight { get { return GetValue<double>(tableBidStructure.DetailedWeightColumn); } set { this[tableBidStructure.DetailedWeightColumn] = value; } }
            public int Status { get { return GetValue<int>(tableBidStructure.StatusColumn); } set { this[tableBidStructure.StatusColumn] = value; } }
            public bool Availability { get { return GetValue<bool>(tableBidStructure.AvailabilityColumn); } set { this[tableBidStructure.AvailabilityColumn] = value; } }
            public int UIIndex { get { return GetValue<int>(tableBidStructure.UIIndexColumn); } set { this[tableBidStructure.UIIndexColumn] = value; } }
            public int CustomSortIndex { get { return GetValue<int>(tableBidStructure.CustomSortIndexColumn); } set { this[tableBidStructure.CustomSortIndexColumn] = value; } }

            public bool IsJobNumberNull() { return IsNull(tableBidStructure.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableBidStructure.JobNumberColumn] = Convert.DBNull; }

            public bool IsBidStructureIdNull() { return IsNull(tableBidStructure.BidStructureIdColumn); }

            public void SetBidStructureIdNull() { this[tableBidStructure.BidStructureIdColumn] = Convert.DBNull; }

            public bool IsCodeNull() { return IsNull(tableBidStructure.CodeColumn); }

            public void SetCodeNull() { this[tableBidStructure.CodeColumn] = Convert.DBNull; }

            public bool IsDescriptionNull() { return IsNull(tableBidStructure.DescriptionColumn); }

            public void SetDescriptionNull() { this[tableBidStructure.DescriptionColumn] = Convert.DBNull; }

            public bool IsEstimatedWeightNull() { return IsNull(tableBidStructure.EstimatedWeightColumn); }

            public void SetEstimatedWeightNull() { this[tableBidStructure.EstimatedWeightColumn] = Convert.DBNull; }

            public bool IsDetailedWeightNull() { return IsNull(tableBidStructure.DetailedWeightColumn); }

            public void SetDetailedWeightNull() { this[tableBidStructure.DetailedWeightColumn] = Convert.DBNull; }

            public bool IsStatusNull() { return IsNull(tableBidStructure.StatusColumn); }

            public void SetStatusNull() { this[tableBidStructure.StatusColumn] = Convert.DBNull; }

            public bool IsAvailabilityNull() { return IsNull(tableBidStructure.AvailabilityColumn); }

            public void SetAvailabilityNull() { this[tableBidStructure.AvailabilityColumn] = Convert.DBNull; }

            public bool IsUIIndexNull() { return IsNull(tableBidStructure.UIIndexColumn); }

            public void SetUIIndexNull() { this[tableBidStructure.UIIndexColumn] = Convert.DBNull; }

            public bool IsCustomSortIndexNull() { return IsNull(tableBidStructure.CustomSortIndexColumn); }

            public void SetCustomSortIndexNull() { this[tableBidStructure.CustomSortIndexColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class BillingCodeDataTable : TypedTableBase<BillingCodeRow>
        {
            private DataColumn columnJobNumber;
            private DataColumn columnBillingCodeId;
            private DataColumn columnBillingCode;
            private DataColumn columnUIIndex;

            public BillingCodeDataTable()
            {
                TableName = "BillingCode";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected BillingCodeDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn BillingCodeIdColumn { get { return columnBillingCodeId; } }
            public DataColumn BillingCodeColumn { get { return columnBillingCode; } }
            public DataColumn UIIndexColumn { get { return columnUIIndex; } }

            public int Count { get { return Rows.Count; } }

            public BillingCodeRow this[int index] { get { return (BillingCodeRow)Rows[index]; } }

            public void AddBillingCodeRow(BillingCodeRow row)
            {
                Rows.Add(row);
            }

            public BillingCodeRow AddBillingCodeRow(string JobNumber, int BillingCodeId, string BillingCode, int UIIndex)
            {
                BillingCodeRow rowBillingCodeRow = (BillingCodeRow)NewRow();
                rowBillingCodeRow.ItemArray = new object[] { JobNumber, BillingCodeId, BillingCode, UIIndex };
                Rows.Add(rowBillingCodeRow);
                return rowBillingCodeRow;
            }

            public override DataTable Clone()
            {
                BillingCodeDataTable cln = (BillingCodeDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new BillingCodeDataTable();
            }

            internal void InitVars()
            {
                columnJobNumber = Columns["JobNumber"];
                columnBillingCodeId = Columns["BillingCodeId"];
                columnBillingCode = Columns["BillingCode"];
                columnUIIndex = Columns["UIIndex"];
            }

            private void InitClass()
            {
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnBillingCodeId = new DataColumn("BillingCodeId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBillingCodeId);
                columnBillingCode = new DataColumn("BillingCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnBillingCode);
                columnUIIndex = new DataColumn("UIIndex", typeof(int), null, MappingType.Element);
                Columns.Add(columnUIIndex);
            }

            public BillingCodeRow NewBillingCodeRow()
            {
                return (BillingCodeRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BillingCodeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BillingCodeRow);
            }

            public void RemoveBillingCodeRow(BillingCodeRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class BillingCodeRow : MaterialDataSetRow
        {
            private BillingCodeDataTable tableBillingCode;

            internal BillingCodeRow(DataRowBuilder rb) : base(rb)
            {
                tableBillingCode = (BillingCodeDataTable)Table;
            }

            public string JobNumber { get { return GetValue<string>(tableBillingCode.JobNumberColumn); } set { this[tableBillingCode.JobNumberColumn] = value; } }
            public int BillingCodeId { get { return GetValue<int>(tableBillingCode.BillingCodeIdColumn); } set { this[tableBillingCode.BillingCodeIdColumn] = value; } }
            public string BillingCode { get { return GetValue<string>(tableBillingCode.BillingCodeColumn); } set { this[tableBillingCode.BillingCodeColumn] = value; } }
            public int UIIndex { get { return GetValue<int>(tableBillingCode.UIIndexColumn); } set { this[tableBillingCode.UIIndexColumn] = value; } }

            public bool IsJobNumberNull() { return IsNull(tableBillingCode.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableBillingCode.JobNumberColumn] = Convert.DBNull; }

            public bool IsBillingCodeIdNull() { return IsNull(tableBillingCode.BillingCodeIdColumn); }

            public void SetBillingCodeIdNull() { this[tableBillingCode.BillingCodeIdColumn] = Convert.DBNull; }

            public bool IsBillingCodeNull() { return IsNull(tableBillingCode.BillingCodeColumn); }

            public void SetBillingCodeNull() { this[tableBillingCode.BillingCodeColumn] = Convert.DBNull; }

            public bool IsUIIndexNull() { return IsNull(tableBillingCode.UIIndexColumn); }

            public void SetUIIndexNull() { this[tableBillingCode.UIIndexColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class CompanyDataTable : TypedTableBase<CompanyRow>
        {
            private DataColumn columnCompanyId;
            private DataColumn columnName;

            public CompanyDataTable()
            {
                TableName = "Company";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CompanyDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn CompanyIdColumn { get { return columnCompanyId; } }
            public DataColumn NameColumn { get { return columnName; } }

            public int Count { get { return Rows.Count; } }

            public CompanyRow this[int index] { get { return (CompanyRow)Rows[index]; } }

            public void AddCompanyRow(CompanyRow row)
            {
                Rows.Add(row);
            }

            public CompanyRow AddCompanyRow(string CompanyId, string Name)
            {
                CompanyRow rowCompanyRow = (CompanyRow)NewRow();
                rowCompanyRow.ItemArray = new object[] { CompanyId, Name };
                Rows.Add(rowCompanyRow);
                return rowCompanyRow;
            }

            public CompanyRow FindByCompanyId(string CompanyId)
            {
                return (CompanyRow)Rows.Find(new object[] { CompanyId });
            }

            public override DataTable Clone()
            {
                CompanyDataTable cln = (CompanyDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new CompanyDataTable();
            }

            internal void InitVars()
            {
                columnCompanyId = Columns["CompanyId"];
                columnName = Columns["Name"];
            }

            private void InitClass()
            {
                columnCompanyId = new DataColumn("CompanyId", typeof(string), null, MappingType.Element);
                Columns.Add(columnCompanyId);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                Constraints.Add(new UniqueConstraint("CompanyKey", new DataColumn[] { columnCompanyId }, true));
                columnCompanyId.AllowDBNull = false;
            }

            public CompanyRow NewCompanyRow()
            {
                return (CompanyRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CompanyRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CompanyRow);
            }

            public void RemoveCompanyRow(CompanyRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class CompanyRow : MaterialDataSetRow
        {
            private CompanyDataTable tableCompany;

            internal CompanyRow(DataRowBuilder rb) : base(rb)
            {
                tableCompany = (CompanyDataTable)Table;
            }

            public string CompanyId { get { return GetValue<string>(tableCompany.CompanyIdColumn); } set { this[tableCompany.CompanyIdColumn] = value; } }
            public string Name { get { return GetValue<string>(tableCompany.NameColumn); } set { this[tableCompany.NameColumn] = value; } }

            public bool IsCompanyIdNull() { return IsNull(tableCompany.CompanyIdColumn); }

            public void SetCompanyIdNull() { this[tableCompany.CompanyIdColumn] = Convert.DBNull; }

            public bool IsNameNull() { return IsNull(tableCompany.NameColumn); }

            public void SetNameNull() { this[tableCompany.NameColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class CouplerDataTable : TypedTableBase<CouplerRow>
        {
            private DataColumn columnCatalogNo;
            private DataColumn columnCouplerSize;
            private DataColumn columnCouplerType;
            private DataColumn columnDescription;
            private DataColumn columnDiameter1;
            private DataColumn columnDiameter2;
            private DataColumn columnJobNumber;
            private DataColumn columnLabelData;
            private DataColumn columnManufacturer;
            private DataColumn columnNominalDiameter;
            private DataColumn columnPartNo;
            private DataColumn columnPartNoId;
            private DataColumn columnSymbolType;
            private DataColumn columnType;
            private DataColumn columnGrade;
            private DataColumn columnEndPrepCode;
            private DataColumn columnProductCode;
            private DataColumn columnProductDescription;

            public CouplerDataTable()
            {
                TableName = "Coupler";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CouplerDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn CatalogNoColumn { get { return columnCatalogNo; } }
            public DataColumn CouplerSizeColumn { get { return columnCouplerSize; } }
            public DataColumn CouplerTypeColumn { get { return columnCouplerType; } }
            public DataColumn DescriptionColumn { get { return columnDescription; } }
            public DataColumn Diameter1Column { get { return columnDiameter1; } }
            public DataColumn Diameter2Column { get { return columnDiameter2; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn LabelDataColumn { get { return columnLabelData; } }
            public DataColumn ManufacturerColumn { get { return columnManufacturer; } }
            public DataColumn NominalDiameterColumn { get { return columnNominalDiameter; } }
            public DataColumn PartNoColumn { get { return columnPartNo; } }
            public DataColumn PartNoIdColumn { get { return columnPartNoId; } }
            public DataColumn SymbolTypeColumn { get { return columnSymbolType; } }
            public DataColumn TypeColumn { get { return columnType; } }
            public DataColumn GradeColumn { get { return columnGrade; } }
            public DataColumn EndPrepCodeColumn { get { return columnEndPrepCode; } }
            public DataColumn ProductCodeColumn { get { return columnProductCode; } }
            public DataColumn ProductDescriptionColumn { get { return columnProductDescription; } }

            public int Count { get { return Rows.Count; } }

            public CouplerRow this[int index] { get { return (CouplerRow)Rows[index]; } }

            public void AddCouplerRow(CouplerRow row)
            {
                Rows.Add(row);
            }

            public CouplerRow AddCouplerRow(string CatalogNo, string CouplerSize, string CouplerType, string Description, string Diameter1, string Diameter2, string JobNumber, string LabelData, string Manufacturer, string NominalDiameter, string PartNo, int PartNoId, string SymbolType, string Type, string Grade, string EndPrepCode, string ProductCode, string ProductDescription)
            {
                CouplerRow rowCouplerRow = (CouplerRow)NewRow();
                rowCouplerRow.ItemArray = new object[] { CatalogNo, CouplerSize, CouplerType, Description, Diameter1, Diameter2, JobNumber, LabelData, Manufacturer, NominalDiameter, PartNo, PartNoId, SymbolType, Type, Grade, EndPrepCode, ProductCode, ProductDescription };
                Rows.Add(rowCouplerRow);
                return rowCouplerRow;
            }

            public CouplerRow FindByJobNumberPartNoId(string JobNumber, int PartNoId)
            {
                return (CouplerRow)Rows.Find(new object[] { JobNumber, PartNoId });
            }

            public override DataTable Clone()
            {
                CouplerDataTable cln = (CouplerDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new CouplerDataTable();
            }

            internal void InitVars()
            {
                columnCatalogNo = Columns["CatalogNo"];
                columnCouplerSize = Columns["CouplerSize"];
                columnCouplerType = Columns["CouplerType"];
                columnDescription = Columns["Description"];
                columnDiameter1 = Columns["Diameter1"];
                columnDiameter2 = Columns["Diameter2"];
                columnJobNumber = Columns["JobNumber"];
                columnLabelData = Columns["LabelData"];
                columnManufacturer = Columns["Manufacturer"];
                columnNominalDiameter = Columns["NominalDiameter"];
                columnPartNo = Columns["PartNo"];
                columnPartNoId = Columns["PartNoId"];
                columnSymbolType = Columns["SymbolType"];
                columnType = Columns["Type"];
                columnGrade = Columns["Grade"];
                columnEndPrepCode = Columns["EndPrepCode"];
                columnProductCode = Columns["ProductCode"];
                columnProductDescription = Columns["ProductDescription"];
            }

            private void InitClass()
            {
                columnCatalogNo = new DataColumn("CatalogNo", typeof(string), null, MappingType.Element);
                Columns.Add(columnCatalogNo);
                columnCouplerSize = new DataColumn("CouplerSize", typeof(string), null, MappingType.Element);
                Columns.Add(columnCouplerSize);
                columnCouplerType = new DataColumn("CouplerType", typeof(string), null, MappingType.Element);
                Columns.Add(columnCouplerType);
                columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                Columns.Add(columnDescription);
                columnDiameter1 = new DataColumn("Diameter1", typeof(string), null, MappingType.Element);
                Columns.Add(columnDiameter1);
                columnDiameter2 = new DataColumn("Diameter2", typeof(string), null, MappingType.Element);
                Columns.Add(columnDiameter2);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnLabelData = new DataColumn("LabelData", typeof(string), null, MappingType.Element);
                Columns.Add(columnLabelData);
                columnManufacturer = new DataColumn("Manufacturer", typeof(string), null, MappingType.Element);
                Columns.Add(columnManufacturer);
                columnNominalDiameter = new DataColumn("NominalDiameter", typeof(string), null, MappingType.Element);
                Columns.Add(columnNominalDiameter);
                columnPartNo = new DataColumn("PartNo", typeof(string), null, MappingType.Element);
                Columns.Add(columnPartNo);
                columnPartNoId = new DataColumn("PartNoId", typeof(int), null, MappingType.Element);
                Columns.Add(columnPartNoId);
                columnSymbolType = new DataColumn("SymbolType", typeof(string), null, MappingType.Element);
                Columns.Add(columnSymbolType);
                columnType = new DataColumn("Type", typeof(string), null, MappingType.Element);
                Columns.Add(columnType);
                columnGrade = new DataColumn("Grade", typeof(string), null, MappingType.Element);
                Columns.Add(columnGrade);
                columnEndPrepCode = new DataColumn("EndPrepCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnEndPrepCode);
                columnProductCode = new DataColumn("ProductCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnProductCode);
                columnProductDescription = new DataColumn("ProductDescription", typeof(string), null, MappingType.Element);
                Columns.Add(columnProductDescription);
                Constraints.Add(new UniqueConstraint("CouplerKey", new DataColumn[] { columnJobNumber, columnPartNoId }, true));
                columnJobNumber.AllowDBNull = false;
                columnPartNoId.AllowDBNull = false;
            }

            public CouplerRow NewCouplerRow()
            {
                return (CouplerRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CouplerRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CouplerRow);
            }

            public void RemoveCouplerRow(CouplerRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class CouplerRow : MaterialDataSetRow
        {
            private CouplerDataTable tableCoupler;

            internal CouplerRow(DataRowBuilder rb) : base(rb)
            {
                tableCoupler = (CouplerDataTable)Table;
            }

            public string CatalogNo { get { return GetValue<string>(tableCoupler.CatalogNoColumn); } set { this[tableCoupler.CatalogNoColumn] = value; } }
            public string CouplerSize { get { return GetValue<string>(tableCoupler.CouplerSizeColumn); } set { this[tableCoupler.CouplerSizeColumn] = value; } }
            public string CouplerType { get { return GetValue<string>(tableCoupler.CouplerTypeColumn); } set { this[tableCoupler.CouplerTypeColumn] = value; } }
            public string Description { get { return GetValue<string>(tableCoupler.DescriptionColumn); } set { this[tableCoupler.DescriptionColumn] = value; } }
            public string Diameter1 { get { return GetValue<string>(tableCoupler.Diameter1Column); } set { this[tableCoupler.Diameter1Column] = value; } }
            public string Diameter2 { get { return GetValue<string>(tableCoupler.Diameter2Column); } set { this[tableCoupler.Diameter2Column] = value; } }
            public string JobNumber { get { return GetValue<string>(tableCoupler.JobNumberColumn); } set { this[tableCoupler.JobNumberColumn] = value; } }
            public string LabelData { get { return GetValue<string>(tableCoupler.LabelDataColumn); } set { this[tableCoupler.LabelDataColumn] = value; } }
            public string Manufacturer { get { return GetValue<string>(tableCoupler.ManufacturerColumn); } set { this[tableCoupler.ManufacturerColumn] = value; } }
            public string NominalDiameter { get { return GetValue<string>(tableCoupler.NominalDiameterColumn); } set { this[tableCoupler.NominalDiameterColumn] = value; } }
            public string PartNo { get { return GetValue<string>(tableCoupler.PartNoColumn); } set { this[tableCoupler.PartNoColumn] = value; } }
            public int PartNoId { get { return GetValue<int>(tableCoupler.PartNoIdColumn); } set { this[tableCoupler.PartNoIdColumn] = value; } }
            public string SymbolType { get { return GetValue<string>(tableCoupler.SymbolTypeColumn); } set { this[tableCoupler.SymbolTypeColumn] = value; } }
            public string Type { get { return GetValue<string>(tableCoupler.TypeColumn); } set { this[tableCoupler.TypeColumn] = value; } }
            public string Grade { get { return GetValue<string>(tableCoupler.GradeColumn); } set { this[tableCoupler.GradeColumn] = value; } }
            public string EndPrepCode { get { return GetValue<string>(tableCoupler.EndPrepCodeColumn); } set { this[tableCoupler.EndPrepCodeColumn] = value; } }
            public string ProductCode { get { return GetValue<string>(tableCoupler.ProductCodeColumn); } set { this[tableCoupler.ProductCodeColumn] = value; } }
            public string ProductDescription { get { return GetValue<string>(tableCoupler.ProductDescriptionColumn); } set { this[tableCoupler.ProductDescriptionColumn] = value; } }

            public bool IsCatalogNoNull() { return IsNull(tableCoupler.CatalogNoColumn); }

            public void SetCatalogNoNull() { this[tableCoupler.CatalogNoColumn] = Convert.DBNull; }

            public bool IsCouplerSizeNull() { return IsNull(tableCoupler.CouplerSizeColumn); }

            public void SetCouplerSizeNull() { this[tableCoupler.CouplerSizeColumn] = Convert.DBNull; }

            public bool IsCouplerTypeNull() { return IsNull(tableCoupler.CouplerTypeColumn); }

            public void SetCouplerTypeNull() { this[tableCoupler.CouplerTypeColumn] = Convert.DBNull; }

            public bool IsDescriptionNull() { return IsNull(tableCoupler.DescriptionColumn); }

            public void SetDescriptionNull() { this[tableCoupler.DescriptionColumn] = Convert.DBNull; }

            public bool IsDiameter1Null() { return IsNull(tableCoupler.Diameter1Column); }

            public void SetDiameter1Null() { this[tableCoupler.Diameter1Column] = Convert.DBNull; }

            public bool IsDiameter2Null() { return IsNull(tableCoupler.Diameter2Column); }

            public void SetDiameter2Null() { this[tableCoupler.Diameter2Column] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableCoupler.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableCoupler.JobNumberColumn] = Convert.DBNull; }

            public bool IsLabelDataNull() { return IsNull(tableCoupler.LabelDataColumn); }

            public void SetLabelDataNull() { this[tableCoupler.LabelDataColumn] = Convert.DBNull; }

            public bool IsManufacturerNull() { return IsNull(tableCoupler.ManufacturerColumn); }

            public void SetManufacturerNull() { this[tableCoupler.ManufacturerColumn] = Convert.DBNull; }

            public bool IsNominalDiameterNull() { return IsNull(tableCoupler.NominalDiameterColumn); }

            public void SetNominalDiameterNull() { this[tableCoupler.NominalDiameterColumn] = Convert.DBNull; }

            public bool IsPartNoNull() { return IsNull(tableCoupler.PartNoColumn); }

            public void SetPartNoNull() { this[tableCoupler.PartNoColumn] = Convert.DBNull; }

            public bool IsPartNoIdNull() { return IsNull(tableCoupler.PartNoIdColumn); }

            public void SetPartNoIdNull() { this[tableCoupler.PartNoIdColumn] = Convert.DBNull; }

            public bool IsSymbolTypeNull() { return IsNull(tableCoupler.SymbolTypeColumn); }

            public void SetSymbolTypeNull() { this[tableCoupler.SymbolTypeColumn] = Convert.DBNull; }

            public bool IsTypeNull() { return IsNull(tableCoupler.TypeColumn); }

            public void SetTypeNull() { this[tableCoupler.TypeColumn] = Convert.DBNull; }

            public bool IsGradeNull() { return IsNull(tableCoupler.GradeColumn); }

            public void SetGradeNull() { this[tableCoupler.GradeColumn] = Convert.DBNull; }

            public bool IsEndPrepCodeNull() { return IsNull(tableCoupler.EndPrepCodeColumn); }

            public void SetEndPrepCodeNull() { this[tableCoupler.EndPrepCodeColumn] = Convert.DBNull; }

            public bool IsProductCodeNull() { return IsNull(tableCoupler.ProductCodeColumn); }

            public void SetProductCodeNull() { this[tableCoupler.ProductCodeColumn] = Convert.DBNull; }

            public bool IsProductDescriptionNull() { return IsNull(tableCoupler.ProductDescriptionColumn); }

            public void SetProductDescriptionNull() { this[tableCoupler.ProductDescriptionColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class CustomerDataTable : TypedTableBase<CustomerRow>
        {
            private DataColumn columnCompanyId;
            private DataColumn columnCustomerId;
            private DataColumn columnName;

            public CustomerDataTable()
            {
                TableName = "Customer";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CustomerDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn CompanyIdColumn { get { return columnCompanyId; } }
            public DataColumn CustomerIdColumn { get { return columnCustomerId; } }
            public DataColumn NameColumn { get { return columnName; } }

            public int Count { get { return Rows.Count; } }

            public CustomerRow this[int index] { get { return (CustomerRow)Rows[index]; } }

            public void AddCustomerRow(CustomerRow row)
            {
                Rows.Add(row);
            }

            public CustomerRow AddCustomerRow(string CompanyId, string CustomerId, string Name)
            {
                CustomerRow rowCustomerRow = (CustomerRow)NewRow();
                rowCustomerRow.ItemArray = new object[] { CompanyId, CustomerId, Name };
                Rows.Add(rowCustomerRow);
                return rowCustomerRow;
            }

            public CustomerRow FindByCompanyIdCustomerId(string CompanyId, string CustomerId)
            {
                return (CustomerRow)Rows.Find(new object[] { CompanyId, CustomerId });
            }

            public override DataTable Clone()
            {
                CustomerDataTable cln = (CustomerDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new CustomerDataTable();
            }

            internal void InitVars()
            {
                columnCompanyId = Columns["CompanyId"];
                columnCustomerId = Columns["CustomerId"];
                columnName = Columns["Name"];
            }

            private void InitClass()
            {
                columnCompanyId = new DataColumn("CompanyId", typeof(string), null, MappingType.Element);
                Columns.Add(columnCompanyId);
                columnCustomerId = new DataColumn("CustomerId", typeof(string), null, MappingType.Element);
                Columns.Add(columnCustomerId);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                Constraints.Add(new UniqueConstraint("CustomerKey", new DataColumn[] { columnCompanyId, columnCustomerId }, true));
                columnCompanyId.AllowDBNull = false;
                columnCustomerId.AllowDBNull = false;
            }

            public CustomerRow NewCustomerRow()
            {
                return (CustomerRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomerRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CustomerRow);
            }

            public void RemoveCustomerRow(CustomerRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class CustomerRow : MaterialDataSetRow
        {
            private CustomerDataTable tableCustomer;

            internal CustomerRow(DataRowBuilder rb) : base(rb)
            {
                tableCustomer = (CustomerDataTable)Table;
            }

            public string CompanyId { get { return GetValue<string>(tableCustomer.CompanyIdColumn); } set { this[tableCustomer.CompanyIdColumn] = value; } }
            public string CustomerId { get { return GetValue<string>(tableCustomer.CustomerIdColumn); } set { this[tableCustomer.CustomerIdColumn] = value; } }
            public string Name { get { return GetValue<string>(tableCustomer.NameColumn); } set { this[tableCustomer.NameColumn] = value; } }

            public bool IsCompanyIdNull() { return IsNull(tableCustomer.CompanyIdColumn); }

            public void SetCompanyIdNull() { this[tableCustomer.CompanyIdColumn] = Convert.DBNull; }

            public bool IsCustomerIdNull() { return IsNull(tableCustomer.CustomerIdColumn); }

            public void SetCustomerIdNull() { this[tableCustomer.CustomerIdColumn] = Convert.DBNull; }

            public bool IsNameNull() { return IsNull(tableCustomer.NameColumn); }

            public void SetNameNull() { this[tableCustomer.NameColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class DatabaseVersionDataTable : TypedTableBase<DatabaseVersionRow>
        {
            private DataColumn columnVersionNo;

            public DatabaseVersionDataTable()
            {
                TableName = "DatabaseVersion";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected DatabaseVersionDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn VersionNoColumn { get { return columnVersionNo; } }

            public int Count { get { return Rows.Count; } }

            public DatabaseVersionRow this[int index] { get { return (DatabaseVersionRow)Rows[index]; } }

            public void AddDatabaseVersionRow(DatabaseVersionRow row)
            {
                Rows.Add(row);
            }

            public DatabaseVersionRow AddDatabaseVersionRow(string VersionNo)
            {
                DatabaseVersionRow rowDatabaseVersionRow = (DatabaseVersionRow)NewRow();
                rowDatabaseVersionRow.ItemArray = new object[] { VersionNo };
                Rows.Add(rowDatabaseVersionRow);
                return rowDatabaseVersionRow;
            }

            public override DataTable Clone()
            {
                DatabaseVersionDataTable cln = (DatabaseVersionDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new DatabaseVersionDataTable();
            }

            internal void InitVars()
            {
                columnVersionNo = Columns["VersionNo"];
            }

            private void InitClass()
            {
                columnVersionNo = new DataColumn("VersionNo", typeof(string), null, MappingType.Element);
                Columns.Add(columnVersionNo);
            }

            public DatabaseVersionRow NewDatabaseVersionRow()
            {
                return (DatabaseVersionRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DatabaseVersionRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DatabaseVersionRow);
            }

            public void RemoveDatabaseVersionRow(DatabaseVersionRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class DatabaseVersionRow : MaterialDataSetRow
        {
            private DatabaseVersionDataTable tableDatabaseVersion;

            internal DatabaseVersionRow(DataRowBuilder rb) : base(rb)
            {
                tableDatabaseVersion = (DatabaseVersionDataTable)Table;
            }

            public string VersionNo { get { return GetValue<string>(tableDatabaseVersion.VersionNoColumn); } set { this[tableDatabaseVersion.VersionNoColumn] = value; } }

            public bool IsVersionNoNull() { return IsNull(tableDatabaseVersion.VersionNoColumn); }

            public void SetVersionNoNull() { this[tableDatabaseVersion.VersionNoColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class DrawingFileDataTable : TypedTableBase<DrawingFileRow>
        {
            private DataColumn columnDrawingFileId;
            private DataColumn columnDrawingFileLocation;
            private DataColumn columnDrawingFileName;
            private DataColumn columnJobNumber;
            private DataColumn columnRecentlyUpdated;
            private DataColumn columnUpdatedBy;

            public DrawingFileDataTable()
            {
                TableName = "DrawingFile";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected DrawingFileDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn DrawingFileIdColumn { get { return columnDrawingFileId; } }
            public DataColumn DrawingFileLocationColumn { get { return columnDrawingFileLocation; } }
            public DataColumn DrawingFileNameColumn { get { return columnDrawingFileName; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn RecentlyUpdatedColumn { get { return columnRecentlyUpdated; } }
            public DataColumn UpdatedByColumn { get { return columnUpdatedBy; } }

            public int Count { get { return Rows.Count; } }

            public DrawingFileRow this[int index] { get { return (DrawingFileRow)Rows[index]; } }

            public void AddDrawingFileRow(DrawingFileRow row)
            {
                Rows.Add(row);
            }

            public DrawingFileRow AddDrawingFileRow(int DrawingFileId, string DrawingFileLocation, string DrawingFileName, string JobNumber, global::System.DateTime RecentlyUpdated, string UpdatedBy)
            {
                DrawingFileRow rowDrawingFileRow = (DrawingFileRow)NewRow();
                rowDrawingFileRow.ItemArray = new object[] { DrawingFileId, DrawingFileLocation, DrawingFileName, JobNumber, RecentlyUpdated, UpdatedBy };
                Rows.Add(rowDrawingFileRow);
                return rowDrawingFileRow;
            }

            public DrawingFileRow FindByDrawingFileIdJobNumber(int DrawingFileId, string JobNumber)
            {
                return (DrawingFileRow)Rows.Find(new object[] { DrawingFileId, JobNumber });
            }

            public override DataTable Clone()
            {
                DrawingFileDataTable cln = (DrawingFileDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new DrawingFileDataTable();
            }

            internal void InitVars()
            {
                columnDrawingFileId = Columns["DrawingFileId"];
                columnDrawingFileLocation = Columns["DrawingFileLocation"];
                columnDrawingFileName = Columns["DrawingFileName"];
                columnJobNumber = Columns["JobNumber"];
                columnRecentlyUpdated = Columns["RecentlyUpdated"];
                columnUpdatedBy = Columns["UpdatedBy"];
            }

            private void InitClass()
            {
                columnDrawingFileId = new DataColumn("DrawingFileId", typeof(int), null, MappingType.Element);
                Columns.Add(columnDrawingFileId);
                columnDrawingFileLocation = new DataColumn("DrawingFileLocation", typeof(string), null, MappingType.Element);
                Columns.Add(columnDrawingFileLocation);
                columnDrawingFileName = new DataColumn("DrawingFileName", typeof(string), null, MappingType.Element);
                Columns.Add(columnDrawingFileName);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnRecentlyUpdated = new DataColumn("RecentlyUpdated", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnRecentlyUpdated);
                columnUpdatedBy = new DataColumn("UpdatedBy", typeof(string), null, MappingType.Element);
                Columns.Add(columnUpdatedBy);
                Constraints.Add(new UniqueConstraint("DrawingFileKey", new DataColumn[] { columnDrawingFileId, columnJobNumber }, true));
                columnDrawingFileId.AllowDBNull = false;
                columnJobNumber.AllowDBNull = false;
            }

            public DrawingFileRow NewDrawingFileRow()
            {
                return (DrawingFileRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DrawingFileRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DrawingFileRow);
            }

            public void RemoveDrawingFileRow(DrawingFileRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class DrawingFileRow : MaterialDataSetRow
        {
            private DrawingFileDataTable tableDrawingFile;

            internal DrawingFileRow(DataRowBuilder rb) : base(rb)
            {
                tableDrawingFile = (DrawingFileDataTable)Table;
            }

            public int DrawingFileId { get { return GetValue<int>(tableDrawingFile.DrawingFileIdColumn); } set { this[tableDrawingFile.DrawingFileIdColumn] = value; } }
            public string DrawingFileLocation { get { return GetValue<string>(tableDrawingFile.DrawingFileLocationColumn); } set { this[tableDrawingFile.DrawingFileLocationColumn] = value; } }
            public string DrawingFileName { get { return GetValue<string>(tableDrawingFile.DrawingFileNameColumn); } set { this[tableDrawingFile.DrawingFileNameColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableDrawingFile.JobNumberColumn); } set { this[tableDrawingFile.JobNumberColumn] = value; } }
            public global::System.DateTime RecentlyUpdated { get { return GetValue<global::System.DateTime>(tableDrawingFile.RecentlyUpdatedColumn); } set { this[tableDrawingFile.RecentlyUpdatedColumn] = value; } }
            public string UpdatedBy { get { return GetValue<string>(tableDrawingFile.UpdatedByColumn); } set { this[tableDrawingFile.UpdatedByColumn] = value; } }

            public bool IsDrawingFileIdNull() { return IsNull(tableDrawingFile.DrawingFileIdColumn); }

            public void SetDrawingFileIdNull() { this[tableDrawingFile.DrawingFileIdColumn] = Convert.DBNull; }

            public bool IsDrawingFileLocationNull() { return IsNull(tableDrawingFile.DrawingFileLocationColumn); }

            public void SetDrawingFileLocationNull() { this[tableDrawingFile.DrawingFileLocationColumn] = Convert.DBNull; }

            public bool IsDrawingFileNameNull() { return IsNull(tableDrawingFile.DrawingFileNameColumn); }

            public void SetDrawingFileNameNull() { this[tableDrawingFile.DrawingFileNameColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableDrawingFile.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableDrawingFile.JobNumberColumn] = Convert.DBNull; }

            public bool IsRecentlyUpdatedNull() { return IsNull(tableDrawingFile.RecentlyUpdatedColumn); }

            public void SetRecentlyUpdatedNull() { this[tableDrawingFile.RecentlyUpdatedColumn] = Convert.DBNull; }

            public bool IsUpdatedByNull() { return IsNull(tableDrawingFile.UpdatedByColumn); }

            public void SetUpdatedByNull() { this[tableDrawingFile.UpdatedByColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class DrawingSheetDataTable : TypedTableBase<DrawingSheetRow>
        {
            private DataColumn columnCheckedBy;
            private DataColumn columnCheckedDate;
            private DataColumn columnDescription;
            private DataColumn columnDrawingFileId;
            private DataColumn columnDrawingSheetId;
            private DataColumn columnDrawingSheetNo;
            private DataColumn columnDrawnBy;
            private DataColumn columnIsLocked;
            private DataColumn columnIssueStatus;
            private DataColumn columnIssueType;
            private DataColumn columnJobNumber;
            private DataColumn columnLocation;
            private DataColumn columnLockedReason;
            private DataColumn columnMaterialFor;
            private DataColumn columnModelName;
            private DataColumn columnPreparedDate;
            private DataColumn columnRevisionLevel;
            private DataColumn columnScheduleFormat;
            private DataColumn columnSortOrder;
            private DataColumn columnTotalWeight;
            private DataColumn columnVersionNo;
            private DataColumn columnCode;
            private DataColumn columnOriginator;
            private DataColumn columnZone;
            private DataColumn columnLevel;
            private DataColumn columnType;
            private DataColumn columnRole;

            public DrawingSheetDataTable()
            {
                TableName = "DrawingSheet";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected DrawingSheetDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn CheckedByColumn { get { return columnCheckedBy; } }
            public DataColumn CheckedDateColumn { get { return columnCheckedDate; } }
            public DataColumn DescriptionColumn { get { return columnDescription; } }
            public DataColumn DrawingFileIdColumn { get { return columnDrawingFileId; } }
            public DataColumn DrawingSheetIdColumn { get { return columnDrawingSheetId; } }
            public DataColumn DrawingSheetNoColumn { get { return columnDrawingSheetNo; } }
            public DataColumn DrawnByColumn { get { return columnDrawnBy; } }
            public DataColumn IsLockedColumn { get { return columnIsLocked; } }
            public DataColumn IssueStatusColumn { get { return columnIssueStatus; } }
            public DataColumn IssueTypeColumn { get { return columnIssueType; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn LocationColumn { get { return columnLocation; } }
            public DataColumn LockedReasonColumn { get { return columnLockedReason; } }
            public DataColumn MaterialForColumn { get { return columnMaterialFor; } }
            public DataColumn ModelNameColumn { get { return columnModelName; } }
            public DataColumn PreparedDateColumn { get { return columnPreparedDate; } }
            public DataColumn RevisionLevelColumn { get { return columnRevisionLevel; } }
            public DataColumn ScheduleFormatColumn { get { return columnScheduleFormat; } }
            public DataColumn SortOrderColumn { get { return columnSortOrder; } }
            public DataColumn TotalWeightColumn { get { return columnTotalWeight; } }
            public DataColumn VersionNoColumn { get { return columnVersionNo; } }
            public DataColumn CodeColumn { get { return columnCode; } }
            public DataColumn OriginatorColumn { get { return columnOriginator; } }
            public DataColumn ZoneColumn { get { return columnZone; } }
            public DataColumn LevelColumn { get { return columnLevel; } }
            public DataColumn TypeColumn { get { return columnType; } }
            public DataColumn RoleColumn { get { return columnRole; } }

            public int Count { get { return Rows.Count; } }

            public DrawingSheetRow this[int index] { get { return (DrawingSheetRow)Rows[index]; } }

            public void AddDrawingSheetRow(DrawingSheetRow row)
            {
                Rows.Add(row);
            }

            public DrawingSheetRow AddDrawingSheetRow(string CheckedBy, global::System.DateTime CheckedDate, string Description, int DrawingFileId, int DrawingSheetId, string DrawingSheetNo, string DrawnBy, bool IsLocked, byte IssueStatus, string IssueType, string JobNumber, string Location, string LockedReason, string MaterialFor, string ModelName, global::System.DateTime PreparedDate, short RevisionLevel, string ScheduleFormat, string SortOrder, double TotalWeight, int VersionNo, string Code, string Originator, string Zone, string Level, string Type, string Role)
            {
                DrawingSheetRow rowDrawingSheetRow = (DrawingSheetRow)NewRow();
                rowDrawingSheetRow.ItemArray = new object[] { CheckedBy, CheckedDate, Description, DrawingFileId, DrawingSheetId, DrawingSheetNo, DrawnBy, IsLocked, IssueStatus, IssueType, JobNumber, Location, LockedReason, MaterialFor, ModelName, PreparedDate, RevisionLevel, ScheduleFormat, SortOrder, TotalWeight, VersionNo, Code, Originator, Zone, Level, Type, Role };
                Rows.Add(rowDrawingSheetRow);
                return rowDrawingSheetRow;
            }

            public DrawingSheetRow FindByDrawingSheetIdJobNumber(int DrawingSheetId, string JobNumber)
            {
                return (DrawingSheetRow)Rows.Find(new object[] { DrawingSheetId, JobNumber });
            }

            public override DataTable Clone()
            {
                DrawingSheetDataTable cln = (DrawingSheetDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new DrawingSheetDataTable();
            }

            internal void InitVars()
            {
                columnCheckedBy = Columns["CheckedBy"];
                columnCheckedDate = Columns["CheckedDate"];
                columnDescription = Columns["Description"];
                columnDrawingFileId = Columns["DrawingFileId"];
                columnDrawingSheetId = Columns["DrawingSheetId"];
                columnDrawingSheetNo = Columns["DrawingSheetNo"];
                columnDrawnBy = Columns["DrawnBy"];
                columnIsLocked = Columns["IsLocked"];
                columnIssueStatus = Columns["IssueStatus"];
                columnIssueType = Columns["IssueType"];
                columnJobNumber = Columns["JobNumber"];
                columnLocation = Columns["Location"];
                columnLockedReason = Columns["LockedReason"];
                columnMaterialFor = Columns["MaterialFor"];
                columnModelName = Columns["ModelName"];
                columnPreparedDate = Columns["PreparedDate"];
                columnRevisionLevel = Columns["RevisionLevel"];
                columnScheduleFormat = Columns["ScheduleFormat"];
                columnSortOrder = Columns["SortOrder"];
                columnTotalWeight = Columns["TotalWeight"];
                columnVersionNo = Columns["VersionNo"];
                columnCode = Columns["Code"];
                columnOriginator = Columns["Originator"];
                columnZone = Columns["Zone"];
                columnLevel = Columns["Level"];
                columnType = Columns["Type"];
                columnRole = Columns["Role"];
            }

            private void InitClass()
            {
                columnCheckedBy = new DataColumn("CheckedBy", typeof(string), null, MappingType.Element);
                Columns.Add(columnCheckedBy);
                columnCheckedDate = new DataColumn("CheckedDate", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnCheckedDate);
                columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                Columns.Add(columnDescription);
                columnDrawingFileId = new DataColumn("DrawingFileId", typeof(int), null, MappingType.Element);
                Columns.Add(columnDrawingFileId);
                columnDrawingSheetId = new DataColumn("DrawingSheetId", typeof(int), null, MappingType.Element);
                Columns.Add(columnDrawingSheetId);
                columnDrawingSheetNo = new DataColumn("DrawingSheetNo", typeof(string), null, MappingType.Element);
                Columns.Add(columnDrawingSheetNo);
                columnDrawnBy = new DataColumn("DrawnBy", typeof(string), null, MappingType.Element);
                Columns.Add(columnDrawnBy);
                columnIsLocked = new DataColumn("IsLocked", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsLocked);
                columnIssueStatus = new DataColumn("IssueStatus", typeof(byte), null, MappingType.Element);
                Columns.Add(columnIssueStatus);
                columnIssueType = new DataColumn("IssueType", typeof(string), null, MappingType.Element);
                Columns.Add(columnIssueType);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnLocation = new DataColumn("Location", typeof(string), null, MappingType.Element);
                Columns.Add(columnLocation);
                columnLockedReason = new DataColumn("LockedReason", typeof(string), null, MappingType.Element);
                Columns.Add(columnLockedReason);
                columnMaterialFor = new DataColumn("MaterialFor", typeof(string), null, MappingType.Element);
                Columns.Add(columnMaterialFor);
                columnModelName = new DataColumn("ModelName", typeof(string), null, MappingType.Element);
                Columns.Add(columnModelName);
                columnPreparedDate = new DataColumn("PreparedDate", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnPreparedDate);
                columnRevisionLevel = new DataColumn("RevisionLevel", typeof(short), null, MappingType.Element);
                Columns.Add(columnRevisionLevel);
                columnScheduleFormat = new DataColumn("ScheduleFormat", typeof(string), null, MappingType.Element);
                Columns.Add(columnScheduleFormat);
                columnSortOrder = new DataColumn("SortOrder", typeof(string), null, MappingType.Element);
                Columns.Add(columnSortOrder);
                columnTotalWeight = new DataColumn("TotalWeight", typeof(double), null, MappingType.Element);
                Columns.Add(columnTotalWeight);
                columnVersionNo = new DataColumn("VersionNo", typeof(int), null, MappingType.Element);
                Columns.Add(columnVersionNo);
                columnCode = new DataColumn("Code", typeof(string), null, MappingType.Element);
                Columns.Add(columnCode);
                columnOriginator = new DataColumn("Originator", typeof(string), null, MappingType.Element);
                Columns.Add(columnOriginator);
                columnZone = new DataColumn("Zone", typeof(string), null, MappingType.Element);
                Columns.Add(columnZone);
                columnLevel = new DataColumn("Level", typeof(string), null, MappingType.Element);
                Columns.Add(columnLevel);
                columnType = new DataColumn("Type", typeof(string), null, MappingType.Element);
                Columns.Add(columnType);
                columnRole = new DataColumn("Role", typeof(string), null, MappingType.Element);
                Columns.Add(columnRole);
                Constraints.Add(new UniqueConstraint("DrawingSheetKey", new DataColumn[] { columnDrawingSheetId, columnJobNumber }, true));
                columnDrawingSheetId.AllowDBNull = false;
                columnJobNumber.AllowDBNull = false;
            }

            public DrawingSheetRow NewDrawingSheetRow()
            {
                return (DrawingSheetRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DrawingSheetRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DrawingSheetRow);
            }

            public void RemoveDrawingSheetRow(DrawingSheetRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class DrawingSheetRow : MaterialDataSetRow
        {
            private DrawingSheetDataTable tableDrawingSheet;

            internal DrawingSheetRow(DataRowBuilder rb) : base(rb)
            {
                tableDrawingSheet = (DrawingSheetDataTable)Table;
            }

            public string CheckedBy { get { return GetValue<string>(tableDrawingSheet.CheckedByColumn); } set { this[tableDrawingSheet.CheckedByColumn] = value; } }
            public global::System.DateTime CheckedDate { get { return GetValue<global::System.DateTime>(tableDrawingSheet.CheckedDateColumn); } set { this[tableDrawingSheet.CheckedDateColumn] = value; } }
            public string Description { get { return GetValue<string>(tableDrawingSheet.DescriptionColumn); } set { this[tableDrawingSheet.DescriptionColumn] = value; } }
            public int DrawingFileId { get { return GetValue<int>(tableDrawingSheet.DrawingFileIdColumn); } set { this[tableDrawingSheet.DrawingFileIdColumn] = value; } }
            public int DrawingSheetId { get { return GetValue<int>(tableDrawingSheet.DrawingSheetIdColumn); } set { this[tableDrawingSheet.DrawingSheetIdColumn] = value; } }
            public string DrawingSheetNo { get { return GetValue<string>(tableDrawingSheet.DrawingSheetNoColumn); } set { this[tableDrawingSheet.DrawingSheetNoColumn] = value; } }
            public string DrawnBy { get { return GetValue<string>(tableDrawingSheet.DrawnByColumn); } set { this[tableDrawingSheet.DrawnByColumn] = value; } }
            public bool IsLocked { get { return GetValue<bool>(tableDrawingSheet.IsLockedColumn); } set { this[tableDrawingSheet.IsLockedColumn] = value; } }
            public byte IssueStatus { get { return GetValue<byte>(tableDrawingSheet.IssueStatusColumn); } set { this[tableDrawingSheet.IssueStatusColumn] = value; } }
            public string IssueType { get { return GetValue<string>(tableDrawingSheet.IssueTypeColumn); } set { this[tableDrawingSheet.IssueTypeColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableDrawingSheet.JobNumberColumn); } set { this[tableDrawingSheet.JobNumberColumn] = value; } }
            public string Location { get { return GetValue<string>(tableDrawingSheet.LocationColumn); } set { this[tableDrawingSheet.LocationColumn] = value; } }
            public string LockedReason { get { return GetValue<string>(tableDrawingSheet.LockedReasonColumn); } set { this[tableDrawingSheet.LockedReasonColumn] = value; } }
            public string MaterialFor { get { return GetValue<string>(tableDrawingSheet.MaterialForColumn); } set { this[tableDrawingSheet.MaterialForColumn] = value; } }
            public string ModelName { get { return GetValue<string>(tableDrawingSheet.ModelNameColumn); } set { this[tableDrawingSheet.ModelNameColumn] = value; } }
            public global::System.DateTime PreparedDate { get { return GetValue<global::System.DateTime>(tableDrawingSheet.PreparedDateColumn); } set { this[tableDrawingSheet.PreparedDateColumn] = value; } }
            public short RevisionLevel { get { return GetValue<short>(tableDrawingSheet.RevisionLevelColumn); } set { this[tableDrawingSheet.RevisionLevelColumn] = value; } }
            public string ScheduleFormat { get { return GetValue<string>(tableDrawingSheet.ScheduleFormatColumn); } set { this[tableDrawingSheet.ScheduleFormatColumn] = value; } }
            public string SortOrder { get { return GetValue<string>(tableDrawingSheet.SortOrderColumn); } set { this[tableDrawingSheet.SortOrderColumn] = value; } }
            public double TotalWeight { get { return GetValue<double>(tableDrawingSheet.TotalWeightColumn); } set { this[tableDrawingSheet.TotalWeightColumn] = value; } }
            public int VersionNo { get { return GetValue<int>(tableDrawingSheet.VersionNoColumn); } set { this[tableDrawingSheet.VersionNoColumn] = value; } }
            public string Code { get { return GetValue<string>(tableDrawingSheet.CodeColumn); } set { this[tableDrawingSheet.CodeColumn] = value; } }
            public string Originator { get { return GetValue<string>(tableDrawingSheet.OriginatorColumn); } set { this[tableDrawingSheet.OriginatorColumn] = value; } }
            public string Zone { get { return GetValue<string>(tableDrawingSheet.ZoneColumn); } set { this[tableDrawingSheet.ZoneColumn] = value; } }
            public string Level { get { return GetValue<string>(tableDrawingSheet.LevelColumn); } set { this[tableDrawingSheet.LevelColumn] = value; } }
            public string Type { get { return GetValue<string>(tableDrawingSheet.TypeColumn); } set { this[tableDrawingSheet.TypeColumn] = value; } }
            public string Role { get { return GetValue<string>(tableDrawingSheet.RoleColumn); } set { this[tableDrawingSheet.RoleColumn] = value; } }

            public bool IsCheckedByNull() { return IsNull(tableDrawingSheet.CheckedByColumn); }

            public void SetCheckedByNull() { this[tableDrawingSheet.CheckedByColumn] = Convert.DBNull; }

            public bool IsCheckedDateNull() { return IsNull(tableDrawingSheet.CheckedDateColumn); }

            public void SetCheckedDateNull() { this[tableDrawingSheet.CheckedDateColumn] = Convert.DBNull; }

            public bool IsDescriptionNull() { return IsNull(tableDrawingSheet.DescriptionColumn); }

            public void SetDescriptionNull() { this[tableDrawingSheet.DescriptionColumn] = Convert.DBNull; }

            public bool IsDrawingFileIdNull() { return IsNull(tableDrawingSheet.DrawingFileIdColumn); }

            public void SetDrawingFileIdNull() { this[tableDrawingSheet.DrawingFileIdColumn] = Convert.DBNull; }

            public bool IsDrawingSheetIdNull() { return IsNull(tableDrawingSheet.DrawingSheetIdColumn); }

            public void SetDrawingSheetIdNull() { this[tableDrawingSheet.DrawingSheetIdColumn] = Convert.DBNull; }

            public bool IsDrawingSheetNoNull() { return IsNull(tableDrawingSheet.DrawingSheetNoColumn); }

            public void SetDrawingSheetNoNull() { this[tableDrawingSheet.DrawingSheetNoColumn] = Convert.DBNull; }

            public bool IsDrawnByNull() { return IsNull(tableDrawingSheet.DrawnByColumn); }

            public void SetDrawnByNull() { this[tableDrawingSheet.DrawnByColumn] = Convert.DBNull; }

            public bool IsIsLockedNull() { return IsNull(tableDrawingSheet.IsLockedColumn); }

            public void SetIsLockedNull() { this[tableDrawingSheet.IsLockedColumn] = Convert.DBNull; }

            public bool IsIssueStatusNull() { return IsNull(tableDrawingSheet.IssueStatusColumn); }

            public void SetIssueStatusNull() { this[tableDrawingSheet.IssueStatusColumn] = Convert.DBNull; }

            public bool IsIssueTypeNull() { return IsNull(tableDrawingSheet.IssueTypeColumn); }

            public void SetIssueTypeNull() { this[tableDrawingSheet.IssueTypeColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableDrawingSheet.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableDrawingSheet.JobNumberColumn] = Convert.DBNull; }

            public bool IsLocationNull() { return IsNull(tableDrawingSheet.LocationColumn); }

            public void SetLocationNull() { this[tableDrawingSheet.LocationColumn] = Convert.DBNull; }

            public bool IsLockedReasonNull() { return IsNull(tableDrawingSheet.LockedReasonColumn); }

            public void SetLockedReasonNull() { this[tableDrawingSheet.LockedReasonColumn] = Convert.DBNull; }

            public bool IsMaterialForNull() { return IsNull(tableDrawingSheet.MaterialForColumn); }

            public void SetMaterialForNull() { this[tableDrawingSheet.MaterialForColumn] = Convert.DBNull; }

            public bool IsModelNameNull() { return IsNull(tableDrawingSheet.ModelNameColumn); }

            public void SetModelNameNull() { this[tableDrawingSheet.ModelNameColumn] = Convert.DBNull; }

            public bool IsPreparedDateNull() { return IsNull(tableDrawingSheet.PreparedDateColumn); }

            public void SetPreparedDateNull() { this[tableDrawingSheet.PreparedDateColumn] = Convert.DBNull; }

            public bool IsRevisionLevelNull() { return IsNull(tableDrawingSheet.RevisionLevelColumn); }

            public void SetRevisionLevelNull() { this[tableDrawingSheet.RevisionLevelColumn] = Convert.DBNull; }

            public bool IsScheduleFormatNull() { return IsNull(tableDrawingSheet.ScheduleFormatColumn); }

            public void SetScheduleFormatNull() { this[tableDrawingSheet.ScheduleFormatColumn] = Convert.DBNull; }

            public bool IsSortOrderNull() { return IsNull(tableDrawingSheet.SortOrderColumn); }

            public void SetSortOrderNull() { this[tableDrawingSheet.SortOrderColumn] = Convert.DBNull; }

            public bool IsTotalWeightNull() { return IsNull(tableDrawingSheet.TotalWeightColumn); }

            public void SetTotalWeightNull() { this[tableDrawingSheet.TotalWeightColumn] = Convert.DBNull; }

            public bool IsVersionNoNull() { return IsNull(tableDrawingSheet.VersionNoColumn); }

            public void SetVersionNoNull() { this[tableDrawingSheet.VersionNoColumn] = Convert.DBNull; }

            public bool IsCodeNull() { return IsNull(tableDrawingSheet.CodeColumn); }

            public void SetCodeNull() { this[tableDrawingSheet.CodeColumn] = Convert.DBNull; }

            public bool IsOriginatorNull() { return IsNull(tableDrawingSheet.OriginatorColumn); }

            public void SetOriginatorNull() { this[tableDrawingSheet.OriginatorColumn] = Convert.DBNull; }

            public bool IsZoneNull() { return IsNull(tableDrawingSheet.ZoneColumn); }

            public void SetZoneNull() { this[tableDrawingSheet.ZoneColumn] = Convert.DBNull; }

            public bool IsLevelNull() { return IsNull(tableDrawingSheet.LevelColumn); }

            public void SetLevelNull() { this[tableDrawingSheet.LevelColumn] = Convert.DBNull; }

            public bool IsTypeNull() { return IsNull(tableDrawingSheet.TypeColumn); }

            public void SetTypeNull() { this[tableDrawingSheet.TypeColumn] = Convert.DBNull; }

            public bool IsRoleNull() { return IsNull(tableDrawingSheet.RoleColumn); }

            public void SetRoleNull() { this[tableDrawingSheet.RoleColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class DrawingSheetRevisionDataTable : TypedTableBase<DrawingSheetRevisionRow>
        {
            private DataColumn columnDescription;
            private DataColumn columnDrawingSheetId;
            private DataColumn columnIssuedBy;
            private DataColumn columnIssuedDate;
            private DataColumn columnIssueType;
            private DataColumn columnJobNumber;
            private DataColumn columnRevisionEvent;
            private DataColumn columnRevisionLevel;
            private DataColumn columnRevisionStage;
            private DataColumn columnRevisionMark;
            private DataColumn columnTotalWeight;
            private DataColumn columnScheduleRevisionId;

            public DrawingSheetRevisionDataTable()
            {
                TableName = "DrawingSheetRevision";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected DrawingSheetRevisionDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn DescriptionColumn { get { return columnDescription; } }
            public DataColumn DrawingSheetIdColumn { get { return columnDrawingSheetId; } }
            public DataColumn IssuedByColumn { get { return columnIssuedBy; } }
            public DataColumn IssuedDateColumn { get { return columnIssuedDate; } }
            public DataColumn IssueTypeColumn { get { return columnIssueType; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn RevisionEventColumn { get { return columnRevisionEvent; } }
            public DataColumn RevisionLevelColumn { get { return columnRevisionLevel; } }
            public DataColumn RevisionStageColumn { get { return columnRevisionStage; } }
            public DataColumn RevisionMarkColumn { get { return columnRevisionMark; } }
            public DataColumn TotalWeightColumn { get { return columnTotalWeight; } }
            public DataColumn ScheduleRevisionIdColumn { get { return columnScheduleRevisionId; } }

            public int Count { get { return Rows.Count; } }

            public DrawingSheetRevisionRow this[int index] { get { return (DrawingSheetRevisionRow)Rows[index]; } }

            public void AddDrawingSheetRevisionRow(DrawingSheetRevisionRow row)
            {
                Rows.Add(row);
            }

            public DrawingSheetRevisionRow AddDrawingSheetRevisionRow(string Description, int DrawingSheetId, string IssuedBy, global::System.DateTime IssuedDate, string IssueType, string JobNumber, string RevisionEvent, short RevisionLevel, short RevisionStage, string RevisionMark, double TotalWeight, int ScheduleRevisionId)
            {
                DrawingSheetRevisionRow rowDrawingSheetRevisionRow = (DrawingSheetRevisionRow)NewRow();
                rowDrawingSheetRevisionRow.ItemArray = new object[] { Description, DrawingSheetId, IssuedBy, IssuedDate, IssueType, JobNumber, RevisionEvent, RevisionLevel, RevisionStage, RevisionMark, TotalWeight, ScheduleRevisionId };
                Rows.Add(rowDrawingSheetRevisionRow);
                return rowDrawingSheetRevisionRow;
            }

            public DrawingSheetRevisionRow FindByDrawingSheetIdJobNumberRevisionLevel(int DrawingSheetId, string JobNumber, short RevisionLevel)
            {
                return (DrawingSheetRevisionRow)Rows.Find(new object[] { DrawingSheetId, JobNumber, RevisionLevel });
            }

            public override DataTable Clone()
            {
                DrawingSheetRevisionDataTable cln = (DrawingSheetRevisionDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new DrawingSheetRevisionDataTable();
            }

            internal void InitVars()
            {
                columnDescription = Columns["Description"];
                columnDrawingSheetId = Columns["DrawingSheetId"];
                columnIssuedBy = Columns["IssuedBy"];
                columnIssuedDate = Columns["IssuedDate"];
                columnIssueType = Columns["IssueType"];
                columnJobNumber = Columns["JobNumber"];
                columnRevisionEvent = Columns["RevisionEvent"];
                columnRevisionLevel = Columns["RevisionLevel"];
                columnRevisionStage = Columns["RevisionStage"];
                columnRevisionMark = Columns["RevisionMark"];
                columnTotalWeight = Columns["TotalWeight"];
                columnScheduleRevisionId = Columns["ScheduleRevisionId"];
            }

            private void InitClass()
            {
                columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                Columns.Add(columnDescription);
                columnDrawingSheetId = new DataColumn("DrawingSheetId", typeof(int), null, MappingType.Element);
                Columns.Add(columnDrawingSheetId);
                columnIssuedBy = new DataColumn("IssuedBy", typeof(string), null, MappingType.Element);
                Columns.Add(columnIssuedBy);
                columnIssuedDate = new DataColumn("IssuedDate", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnIssuedDate);
                columnIssueType = new DataColumn("IssueType", typeof(string), null, MappingType.Element);
                Columns.Add(columnIssueType);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnRevisionEvent = new DataColumn("RevisionEvent", typeof(string), null, MappingType.Element);
                Columns.Add(columnRevisionEvent);
                columnRevisionLevel = new DataColumn("RevisionLevel", typeof(short), null, MappingType.Element);
                Columns.Add(columnRevisionLevel);
                columnRevisionStage = new DataColumn("RevisionStage", typeof(short), null, MappingType.Element);
                Columns.Add(columnRevisionStage);
                columnRevisionMark = new DataColumn("RevisionMark", typeof(string), null, MappingType.Element);
                Columns.Add(columnRevisionMark);
                columnTotalWeight = new DataColumn("TotalWeight", typeof(double), null, MappingType.Element);
                Columns.Add(columnTotalWeight);
                columnScheduleRevisionId = new DataColumn("ScheduleRevisionId", typeof(int), null, MappingType.Element);
                Columns.Add(columnScheduleRevisionId);
                Constraints.Add(new UniqueConstraint("DrawingSheetRevisionKey", new DataColumn[] { columnDrawingSheetId, columnJobNumber, columnRevisionLevel }, true));
                columnDrawingSheetId.AllowDBNull = false;
                columnJobNumber.AllowDBNull = false;
                columnRevisionLevel.AllowDBNull = false;
            }

            public DrawingSheetRevisionRow NewDrawingSheetRevisionRow()
            {
                return (DrawingSheetRevisionRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DrawingSheetRevisionRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DrawingSheetRevisionRow);
            }

            public void RemoveDrawingSheetRevisionRow(DrawingSheetRevisionRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class DrawingSheetRevisionRow : MaterialDataSetRow
        {
            private DrawingSheetRevisionDataTable tableDrawingSheetRevision;

            internal DrawingSheetRevisionRow(DataRowBuilder rb) : base(rb)
            {
                tableDrawingSheetRevision = (DrawingSheetRevisionDataTable)Table;
            }

            public string Description { get { return GetValue<string>(tableDrawingSheetRevision.DescriptionColumn); } set { this[tableDrawingSheetRevision.DescriptionColumn] = value; } }
            public int DrawingSheetId { get { return GetValue<int>(tableDrawingSheetRevision.DrawingSheetIdColumn); } set { this[tableDrawingSheetRevision.DrawingSheetIdColumn] = value; } }
            public string IssuedBy { get { return GetValue<string>(tableDrawingSheetRevision.IssuedByColumn); } set { this[tableDrawingSheetRevision.IssuedByColumn] = value; } }
            public global::System.DateTime IssuedDate { get { return GetValue<global::System.DateTime>(tableDrawingSheetRevision.IssuedDateColumn); } set { this[tableDrawingSheetRevision.IssuedDateColumn] = value; } }
            public string IssueType { get { return GetValue<string>(tableDrawingSheetRevision.IssueTypeColumn); } set { this[tableDrawingSheetRevision.IssueTypeColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableDrawingSheetRevision.JobNumberColumn); } set { this[tableDrawingSheetRevision.JobNumberColumn] = value; } }
            public string RevisionEvent { get { return GetValue<string>(tableDrawingSheetRevision.RevisionEventColumn); } set { this[tableDrawingSheetRevision.RevisionEventColumn] = value; } }
            public short RevisionLevel { get { return GetValue<short>(tableDrawingSheetRevision.RevisionLevelColumn); } set { this[tableDrawingSheetRevision.RevisionLevelColumn] = value; } }
            public short RevisionStage { get { return GetValue<short>(tableDrawingSheetRevision.RevisionStageColumn); } set { this[tableDrawingSheetRevision.RevisionStageColumn] = value; } }
            public string RevisionMark { get { return GetValue<string>(tableDrawingSheetRevision.RevisionMarkColumn); } set { this[tableDrawingSheetRevision.RevisionMarkColumn] = value; } }
            public double TotalWeight { get { return GetValue<double>(tableDrawingSheetRevision.TotalWeightColumn); } set { this[tableDrawingSheetRevision.TotalWeightColumn] = value; } }
            public int ScheduleRevisionId { get { return GetValue<int>(tableDrawingSheetRevision.ScheduleRevisionIdColumn); } set { this[tableDrawingSheetRevision.ScheduleRevisionIdColumn] = value; } }

            public bool IsDescriptionNull() { return IsNull(tableDrawingSheetRevision.DescriptionColumn); }

            public void SetDescriptionNull() { this[tableDrawingSheetRevision.DescriptionColumn] = Convert.DBNull; }

            public bool IsDrawingSheetIdNull() { return IsNull(tableDrawingSheetRevision.DrawingSheetIdColumn); }

            public void SetDrawingSheetIdNull() { this[tableDrawingSheetRevision.DrawingSheetIdColumn] = Convert.DBNull; }

            public bool IsIssuedByNull() { return IsNull(tableDrawingSheetRevision.IssuedByColumn); }

            public void SetIssuedByNull() { this[tableDrawingSheetRevision.IssuedByColumn] = Convert.DBNull; }

            public bool IsIssuedDateNull() { return IsNull(tableDrawingSheetRevision.IssuedDateColumn); }

            public void SetIssuedDateNull() { this[tableDrawingSheetRevision.IssuedDateColumn] = Convert.DBNull; }

            public bool IsIssueTypeNull() { return IsNull(tableDrawingSheetRevision.IssueTypeColumn); }

            public void SetIssueTypeNull() { this[tableDrawingSheetRevision.IssueTypeColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableDrawingSheetRevision.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableDrawingSheetRevision.JobNumberColumn] = Convert.DBNull; }

            public bool IsRevisionEventNull() { return IsNull(tableDrawingSheetRevision.RevisionEventColumn); }

            public void SetRevisionEventNull() { this[tableDrawingSheetRevision.RevisionEventColumn] = Convert.DBNull; }

            public bool IsRevisionLevelNull() { return IsNull(tableDrawingSheetRevision.RevisionLevelColumn); }

            public void SetRevisionLevelNull() { this[tableDrawingSheetRevision.RevisionLevelColumn] = Convert.DBNull; }

            public bool IsRevisionStageNull() { return IsNull(tableDrawingSheetRevision.RevisionStageColumn); }

            public void SetRevisionStageNull() { this[tableDrawingSheetRevision.RevisionStageColumn] = Convert.DBNull; }

            public bool IsRevisionMarkNull() { return IsNull(tableDrawingSheetRevision.RevisionMarkColumn); }

            public void SetRevisionMarkNull() { this[tableDrawingSheetRevision.RevisionMarkColumn] = Convert.DBNull; }

            public bool IsTotalWeightNull() { return IsNull(tableDrawingSheetRevision.TotalWeightColumn); }

            public void SetTotalWeightNull() { this[tableDrawingSheetRevision.TotalWeightColumn] = Convert.DBNull; }

            public bool IsScheduleRevisionIdNull() { return IsNull(tableDrawingSheetRevision.ScheduleRevisionIdColumn); }

            public void SetScheduleRevisionIdNull() { this[tableDrawingSheetRevision.ScheduleRevisionIdColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class ExtendedBarmarkDataTable : TypedTableBase<ExtendedBarmarkRow>
        {
            private DataColumn columnBarmark;
            private DataColumn columnJobNumber;

            public ExtendedBarmarkDataTable()
            {
                TableName = "ExtendedBarmark";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ExtendedBarmarkDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn BarmarkColumn { get { return columnBarmark; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }

            public int Count { get { return Rows.Count; } }

            public ExtendedBarmarkRow this[int index] { get { return (ExtendedBarmarkRow)Rows[index]; } }

            public void AddExtendedBarmarkRow(ExtendedBarmarkRow row)
            {
                Rows.Add(row);
            }

            public ExtendedBarmarkRow AddExtendedBarmarkRow(string Barmark, string JobNumber)
            {
                ExtendedBarmarkRow rowExtendedBarmarkRow = (ExtendedBarmarkRow)NewRow();
                rowExtendedBarmarkRow.ItemArray = new object[] { Barmark, JobNumber };
                Rows.Add(rowExtendedBarmarkRow);
                return rowExtendedBarmarkRow;
            }

            public ExtendedBarmarkRow FindByBarmarkJobNumber(string Barmark, string JobNumber)
            {
                return (ExtendedBarmarkRow)Rows.Find(new object[] { Barmark, JobNumber });
            }

            public override DataTable Clone()
            {
                ExtendedBarmarkDataTable cln = (ExtendedBarmarkDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ExtendedBarmarkDataTable();
            }

            internal void InitVars()
            {
                columnBarmark = Columns["Barmark"];
                columnJobNumber = Columns["JobNumber"];
            }

            private void InitClass()
            {
                columnBarmark = new DataColumn("Barmark", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarmark);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                Constraints.Add(new UniqueConstraint("ExtendedBarmarkKey", new DataColumn[] { columnBarmark, columnJobNumber }, true));
                columnBarmark.AllowDBNull = false;
                columnJobNumber.AllowDBNull = false;
            }

            public ExtendedBarmarkRow NewExtendedBarmarkRow()
            {
                return (ExtendedBarmarkRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ExtendedBarmarkRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ExtendedBarmarkRow);
            }

            public void RemoveExtendedBarmarkRow(ExtendedBarmarkRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class ExtendedBarmarkRow : MaterialDataSetRow
        {
            private ExtendedBarmarkDataTable tableExtendedBarmark;

            internal ExtendedBarmarkRow(DataRowBuilder rb) : base(rb)
            {
                tableExtendedBarmark = (ExtendedBarmarkDataTable)Table;
            }

            public string Barmark { get { return GetValue<string>(tableExtendedBarmark.BarmarkColumn); } set { this[tableExtendedBarmark.BarmarkColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableExtendedBarmark.JobNumberColumn); } set { this[tableExtendedBarmark.JobNumberColumn] = value; } }

            public bool IsBarmarkNull() { return IsNull(tableExtendedBarmark.BarmarkColumn); }

            public void SetBarmarkNull() { this[tableExtendedBarmark.BarmarkColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableExtendedBarmark.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableExtendedBarmark.JobNumberColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class MaterialReleaseDataTable : TypedTableBase<MaterialReleaseRow>
        {
            private DataColumn columnBidItem;
            private DataColumn columnColorCode;
            private DataColumn columnCompanyId;
            private DataColumn columnCustomSortId;
            private DataColumn columnIsOrdered;
            private DataColumn columnJobNumber;
            private DataColumn columnName;
            private DataColumn columnOrderedDate;
            private DataColumn columnReleaseId;
            private DataColumn columnReleaseNumber;
            private DataColumn columnSAC;
            private DataColumn columnUON;
            private DataColumn columnUIIndex;
            private DataColumn columnDescription1;
            private DataColumn columnDescription2;
            private DataColumn columnFootNotes1;
            private DataColumn columnFootNotes2;
            private DataColumn columnFootNotes3;
            private DataColumn columnFootNotes4;
            private DataColumn columnPreparedBy;
            private DataColumn columnDrawingSetNumber;
            private DataColumn columnSheetNumber;
            private DataColumn columnDisplayJobNumber;
            private DataColumn columnTagCode;
            private DataColumn columnRequestedFabricationDate;
            private DataColumn columnRequestedShipDate;
            private DataColumn columnFabricationLocationCode;
            private DataColumn columnLocationOnTruck;
            private DataColumn columnPlacingTag;
            private DataColumn columnReleaseGroupCode;
            private DataColumn columnTagColor;
            private DataColumn columnShippedFromJobInventory;
            private DataColumn columnSubContract;
            private DataColumn columnBarPaintColor;
            private DataColumn columnColorIndex;
            private DataColumn columnSubRelease;

            public MaterialReleaseDataTable()
            {
                TableName = "MaterialRelease";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected MaterialReleaseDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn BidItemColumn { get { return columnBidItem; } }
            public DataColumn ColorCodeColumn { get { return columnColorCode; } }
            public DataColumn CompanyIdColumn { get { return columnCompanyId; } }
            public DataColumn CustomSortIdColumn { get { return columnCustomSortId; } }
            public DataColumn IsOrderedColumn { get { return columnIsOrdered; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn NameColumn { get { return columnName; } }
            public DataColumn OrderedDateColumn { get { return columnOrderedDate; } }
            public DataColumn ReleaseIdColumn { get { return columnReleaseId; } }
            public DataColumn ReleaseNumberColumn { get { return columnReleaseNumber; } }
            public DataColumn SACColumn { get { return columnSAC; } }
            public DataColumn UONColumn { get { return columnUON; } }
            public DataColumn UIIndexColumn { get { return columnUIIndex; } }
            public DataColumn Description1Column { get { return columnDescription1; } }
            public DataColumn Description2Column { get { return columnDescription2; } }
            public DataColumn FootNotes1Column { get { return columnFootNotes1; } }
            public DataColumn FootNotes2Column { get { return columnFootNotes2; } }
            public DataColumn FootNotes3Column { get { return columnFootNotes3; } }
            public DataColumn FootNotes4Column { get { return columnFootNotes4; } }
            public DataColumn PreparedByColumn { get { return columnPreparedBy; } }
            public DataColumn DrawingSetNumberColumn { get { return columnDrawingSetNumber; } }
            public DataColumn SheetNumberColumn { get { return columnSheetNumber; } }
            public DataColumn DisplayJobNumberColumn { get { return columnDisplayJobNumber; } }
            public DataColumn TagCodeColumn { get { return columnTagCode; } }
            public DataColumn RequestedFabricationDateColumn { get { return columnRequestedFabricationDate; } }
            public DataColumn RequestedShipDateColumn { get { return columnRequestedShipDate; } }
            public DataColumn FabricationLocationCodeColumn { get { return columnFabricationLocationCode; } }
            public DataColumn LocationOnTruckColumn { get { return columnLocationOnTruck; } }
            public DataColumn PlacingTagColumn { get { return columnPlacingTag; } }
            public DataColumn ReleaseGroupCodeColumn { get { return columnReleaseGroupCode; } }
            public DataColumn TagColorColumn { get { return columnTagColor; } }
            public DataColumn ShippedFromJobInventoryColumn { get { return columnShippedFromJobInventory; } }
            public DataColumn SubContractColumn { get { return columnSubContract; } }
            public DataColumn BarPaintColorColumn { get { return columnBarPaintColor; } }
            public DataColumn ColorIndexColumn { get { return columnColorIndex; } }
            public DataColumn SubReleaseColumn { get { return columnSubRelease; } }

            public int Count { get { return Rows.Count; } }

            public MaterialReleaseRow this[int index] { get { return (MaterialReleaseRow)Rows[index]; } }

            public void AddMaterialReleaseRow(MaterialReleaseRow row)
            {
                Rows.Add(row);
            }

            public MaterialReleaseRow AddMaterialReleaseRow(string BidItem, int ColorCode, string CompanyId, int CustomSortId, bool IsOrdered, string JobNumber, string Name, global::System.DateTime OrderedDate, int ReleaseId, string ReleaseNumber, string SAC, string UON, int UIIndex, string Description1, string Description2, string FootNotes1, string FootNotes2, string FootNotes3, string FootNotes4, string PreparedBy, string DrawingSetNumber, string SheetNumber, string DisplayJobNumber, string TagCode, global::System.DateTime RequestedFabricationDate, global::System.DateTime RequestedShipDate, string FabricationLocationCode, string LocationOnTruck, string PlacingTag, string ReleaseGroupCode, string TagColor, bool ShippedFromJobInventory, bool SubContract, string BarPaintColor, short ColorIndex, string SubRelease)
            {
                MaterialReleaseRow rowMaterialReleaseRow = (MaterialReleaseRow)NewRow();
                rowMaterialReleaseRow.ItemArray = new object[] { BidItem, ColorCode, CompanyId, CustomSortId, IsOrdered, JobNumber, Name, OrderedDate, ReleaseId, ReleaseNumber, SAC, UON, UIIndex, Description1, Description2, FootNotes1, FootNotes2, FootNotes3, FootNotes4, PreparedBy, DrawingSetNumber, SheetNumber, DisplayJobNumber, TagCode, RequestedFabricationDate, RequestedShipDate, FabricationLocationCode, LocationOnTruck, PlacingTag, ReleaseGroupCode, TagColor, ShippedFromJobInventory, SubContract, BarPaintColor, ColorIndex, SubRelease };
                Rows.Add(rowMaterialReleaseRow);
                return rowMaterialReleaseRow;
            }

            public MaterialReleaseRow FindByJobNumberReleaseId(string JobNumber, int ReleaseId)
            {
                return (MaterialReleaseRow)Rows.Find(new object[] { JobNumber, ReleaseId });
            }

            public override DataTable Clone()
            {
                MaterialReleaseDataTable cln = (MaterialReleaseDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new MaterialReleaseDataTable();
            }

            internal void InitVars()
            {
                columnBidItem = Columns["BidItem"];
                columnColorCode = Columns["ColorCode"];
                columnCompanyId = Columns["CompanyId"];
                columnCustomSortId = Columns["CustomSortId"];
                columnIsOrdered = Columns["IsOrdered"];
                columnJobNumber = Columns["JobNumber"];
                columnName = Columns["Name"];
                columnOrderedDate = Columns["OrderedDate"];
                columnReleaseId = Columns["ReleaseId"];
                columnReleaseNumber = Columns["ReleaseNumber"];
                columnSAC = Columns["SAC"];
                columnUON = Columns["UON"];
                columnUIIndex = Columns["UIIndex"];
                columnDescription1 = Columns["Description1"];
                columnDescription2 = Columns["Description2"];
                columnFootNotes1 = Columns["FootNotes1"];
                columnFootNotes2 = Columns["FootNotes2"];
                columnFootNotes3 = Columns["FootNotes3"];
                columnFootNotes4 = Columns["FootNotes4"];
                columnPreparedBy = Columns["PreparedBy"];
                columnDrawingSetNumber = Columns["DrawingSetNumber"];
                columnSheetNumber = Columns["SheetNumber"];
                columnDisplayJobNumber = Columns["DisplayJobNumber"];
                columnTagCode = Columns["TagCode"];
                columnRequestedFabricationDate = Columns["RequestedFabricationDate"];
                columnRequestedShipDate = Columns["RequestedShipDate"];
                columnFabricationLocationCode = Columns["FabricationLocationCode"];
                columnLocationOnTruck = Columns["LocationOnTruck"];
                columnPlacingTag = Columns["PlacingTag"];
                columnReleaseGroupCode = Columns["ReleaseGroupCode"];
                columnTagColor = Columns["TagColor"];
                columnShippedFromJobInventory = Columns["ShippedFromJobInventory"];
                columnSubContract = Columns["SubContract"];
                columnBarPaintColor = Columns["BarPaintColor"];
                columnColorIndex = Columns["ColorIndex"];
                columnSubRelease = Columns["SubRelease"];
            }

            private void InitClass()
            {
                columnBidItem = new DataColumn("BidItem", typeof(string), null, MappingType.Element);
                Columns.Add(columnBidItem);
                columnColorCode = new DataColumn("ColorCode", typeof(int), null, MappingType.Element);
                Columns.Add(columnColorCode);
                columnCompanyId = new DataColumn("CompanyId", typeof(string), null, MappingType.Element);
                Columns.Add(columnCompanyId);
                columnCustomSortId = new DataColumn("CustomSortId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCustomSortId);
                columnIsOrdered = new DataColumn("IsOrdered", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsOrdered);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnOrderedDate = new DataColumn("OrderedDate", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnOrderedDate);
                columnReleaseId = new DataColumn("ReleaseId", typeof(int), null, MappingType.Element);
                Columns.Add(columnReleaseId);
                columnReleaseNumber = new DataColumn("ReleaseNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnReleaseNumber);
                columnSAC = new DataColumn("SAC", typeof(string), null, MappingType.Element);
                Columns.Add(columnSAC);
                columnUON = new DataColumn("UON", typeof(string), null, MappingType.Element);
                Columns.Add(columnUON);
                columnUIIndex = new DataColumn("UIIndex", typeof(int), null, MappingType.Element);
                Columns.Add(columnUIIndex);
                columnDescription1 = new DataColumn("Description1", typeof(string), null, MappingType.Element);
                Columns.Add(columnDescription1);
                columnDescription2 = new DataColumn("Description2", typeof(string), null, MappingType.Element);
                Columns.Add(columnDescription2);
                columnFootNotes1 = new DataColumn("FootNotes1", typeof(string), null, MappingType.Element);
                Columns.Add(columnFootNotes1);
                columnFootNotes2 = new DataColumn("FootNotes2", typeof(string), null, MappingType.Element);
                Columns.Add(columnFootNotes2);
                columnFootNotes3 = new DataColumn("FootNotes3", typeof(string), null, MappingType.Element);
                Columns.Add(columnFootNotes3);
                columnFootNotes4 = new DataColumn("FootNotes4", typeof(string), null, MappingType.Element);
                Columns.Add(columnFootNotes4);
                columnPreparedBy = new DataColumn("PreparedBy", typeof(string), null, MappingType.Element);
                Columns.Add(columnPreparedBy);
                columnDrawingSetNumber = new DataColumn("DrawingSetNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnDrawingSetNumber);
                columnSheetNumber = new DataColumn("SheetNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnSheetNumber);
                columnDisplayJobNumber = new DataColumn("DisplayJobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnDisplayJobNumber);
                columnTagCode = new DataColumn("TagCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnTagCode);
                columnRequestedFabricationDate = new DataColumn("RequestedFabricationDate", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnRequestedFabricationDate);
                columnRequestedShipDate = new DataColumn("RequestedShipDate", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnRequestedShipDate);
                columnFabricationLocationCode = new DataColumn("FabricationLocationCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnFabricationLocationCode);
                columnLocationOnTruck = new DataColumn("LocationOnTruck", typeof(string), null, MappingType.Element);
                Columns.Add(columnLocationOnTruck);
                columnPlacingTag = new DataColumn("PlacingTag", typeof(string), null, MappingType.Element);
                Columns.Add(columnPlacingTag);
                columnReleaseGroupCode = new DataColumn("ReleaseGroupCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnReleaseGroupCode);
                columnTagColor = new DataColumn("TagColor", typeof(string), null, MappingType.Element);
                Columns.Add(columnTagColor);
                columnShippedFromJobInventory = new DataColumn("ShippedFromJobInventory", typeof(bool), null, MappingType.Element);
                Columns.Add(columnShippedFromJobInventory);
                columnSubContract = new DataColumn("SubContract", typeof(bool), null, MappingType.Element);
                Columns.Add(columnSubContract);
                columnBarPaintColor = new DataColumn("BarPaintColor", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarPaintColor);
                columnColorIndex = new DataColumn("ColorIndex", typeof(short), null, MappingType.Element);
                Columns.Add(columnColorIndex);
                columnSubRelease = new DataColumn("SubRelease", typeof(string), null, MappingType.Element);
                Columns.Add(columnSubRelease);
                Constraints.Add(new UniqueConstraint("MaterialReleaseKey", new DataColumn[] { columnJobNumber, columnReleaseId }, true));
                columnJobNumber.AllowDBNull = false;
                columnReleaseId.AllowDBNull = false;
            }

            public MaterialReleaseRow NewMaterialReleaseRow()
            {
                return (MaterialReleaseRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MaterialReleaseRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(MaterialReleaseRow);
            }

            public void RemoveMaterialReleaseRow(MaterialReleaseRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class MaterialReleaseRow : MaterialDataSetRow
        {
            private MaterialReleaseDataTable tableMaterialRelease;

            internal MaterialReleaseRow(DataRowBuilder rb) : base(rb)
            {
                tableMaterialRelease = (MaterialReleaseDataTable)Table;
            }

            public string BidItem { get { return GetValue<string>(tableMaterialRelease.BidItemColumn); } set { this[tableMaterialRelease.BidItemColumn] = value; } }
            public int ColorCode { get { return GetValue<int>(tableMaterialRelease.ColorCodeColumn); } set { this[tableMaterialRelease.ColorCodeColumn] = value; } }
            public string CompanyId { get { return GetValue<string>(tableMaterialRelease.CompanyIdColumn); } set { this[tableMaterialRelease.CompanyIdColumn] = value; } }
            public int CustomSortId { get { return GetValue<int>(tableMaterialRelease.CustomSortIdColumn); } set { this[tableMaterialRelease.CustomSortIdColumn] = value; } }
            public bool IsOrdered { get { return GetValue<bool>(tableMaterialRelease.IsOrderedColumn); } set { this[tableMaterialRelease.IsOrderedColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableMaterialRelease.JobNumberColumn); } set { this[tableMaterialRelease.JobNumberColumn] = value; } }
            public string Name { get { return GetValue<string>(tableMaterialRelease.NameColumn); } set { this[tableMaterialRelease.NameColumn] = value; } }
            public global::System.DateTime OrderedDate { get { return GetValue<global::System.DateTime>(tableMaterialRelease.OrderedDateColumn); } set { this[tableMaterialRelease.OrderedDateColumn] = value; } }
            public int ReleaseId { get { return GetValue<int>(tableMaterialRelease.ReleaseIdColumn); } set { this[tableMaterialRelease.ReleaseIdColumn] = value; } }
            public string ReleaseNumber { get { return GetValue<string>(tableMaterialRelease.ReleaseNumberColumn); } set { this[tableMaterialRelease.ReleaseNumberColumn] = value; } }
            public string SAC { get { return GetValue<string>(tableMaterialRelease.SACColumn); } set { this[tableMaterialRelease.SACColumn] = value; } }
            public string UON { get { return GetValue<string>(tableMaterialRelease.UONColumn); } set { this[tableMaterialRelease.UONColumn] = value; } }
            public int UIIndex { get { return GetValue<int>(tableMaterialRelease.UIIndexColumn); } set { this[tableMaterialRelease.UIIndexColumn] = value; } }
            public string Description1 { get { return GetValue<string>(tableMaterialRelease.Description1Column); } set { this[tableMaterialRelease.Description1Column] = value; } }
            public string Description2 { get { return GetValue<string>(tableMaterialRelease.Description2Column); } set { this[tableMaterialRelease.Description2Column] = value; } }
            public string FootNotes1 { get { return GetValue<string>(tableMaterialRelease.FootNotes1Column); } set { this[tableMaterialRelease.FootNotes1Column] = value; } }
            public string FootNotes2 { get { return GetValue<string>(tableMaterialRelease.FootNotes2Column); } set { this[tableMaterialRelease.FootNotes2Column] = value; } }
            public string FootNotes3 { get { return GetValue<string>(tableMaterialRelease.FootNotes3Column); } set { this[tableMaterialRelease.FootNotes3Column] = value; } }
            public string FootNotes4 { get { return GetValue<string>(tableMaterialRelease.FootNotes4Column); } set { this[tableMaterialRelease.FootNotes4Column] = value; } }
            public string PreparedBy { get { return GetValue<string>(tableMaterialRelease.PreparedByColumn); } set { this[tableMaterialRelease.PreparedByColumn] = value; } }
            public string DrawingSetNumber { get { return GetValue<string>(tableMaterialRelease.DrawingSetNumberColumn); } set { this[tableMaterialRelease.DrawingSetNumberColumn] = value; } }
            public string SheetNumber { get { return GetValue<string>(tableMaterialRelease.SheetNumberColumn); } set { this[tableMaterialRelease.SheetNumberColumn] = value; } }
            public string DisplayJobNumber { get { return GetValue<string>(tableMaterialRelease.DisplayJobNumberColumn); } set { this[tableMaterialRelease.DisplayJobNumberColumn] = value; } }
            public string TagCode { get { return GetValue<string>(tableMaterialRelease.TagCodeColumn); } set { this[tableMaterialRelease.TagCodeColumn] = value; } }
            public global::System.DateTime RequestedFabricationDate { get { return GetValue<global::System.DateTime>(tableMaterialRelease.RequestedFabricationDateColumn); } set { this[tableMaterialRelease.RequestedFabricationDateColumn] = value; } }
            public global::System.DateTime RequestedShipDate { get { return GetValue<global::System.DateTime>(tableMaterialRelease.RequestedShipDateColumn); } set { this[tableMaterialRelease.RequestedShipDateColumn] = value; } }
            public string FabricationLocationCode { get { return GetValue<string>(tableMaterialRelease.FabricationLocationCodeColumn); } set { this[tableMaterialRelease.FabricationLocationCodeColumn] = value; } }
            public string LocationOnTruck { get { return GetValue<string>(tableMaterialRelease.LocationOnTruckColumn); } set { this[tableMaterialRelease.LocationOnTruckColumn] = value; } }
            public string PlacingTag { get { return GetValue<string>(tableMaterialRelease.PlacingTagColumn); } set { this[tableMaterialRelease.PlacingTagColumn] = value; } }
            public string ReleaseGroupCode { get { return GetValue<string>(tableMaterialRelease.ReleaseGroupCodeColumn); } set { this[tableMaterialRelease.ReleaseGroupCodeColumn] = value; } }
            public string TagColor { get { return GetValue<string>(tableMaterialRelease.TagColorColumn); } set { this[tableMaterialRelease.TagColorColumn] = value; } }
            public bool ShippedFromJobInventory { get { return GetValue<bool>(tableMaterialRelease.ShippedFromJobInventoryColumn); } set { this[tableMaterialRelease.ShippedFromJobInventoryColumn] = value; } }
            public bool SubContract { get { return GetValue<bool>(tableMaterialRelease.SubContractColumn); } set { this[tableMaterialRelease.SubContractColumn] = value; } }
            public string BarPaintColor { get { return GetValue<string>(tableMaterialRelease.BarPaintColorColumn); } set { this[tableMaterialRelease.BarPaintColorColumn] = value; } }
            public short ColorIndex { get { return GetValue<short>(tableMaterialRelease.ColorIndexColumn); } set { this[tableMaterialRelease.ColorIndexColumn] = value; } }
            public string SubRelease { get { return GetValue<string>(tableMaterialRelease.SubReleaseColumn); } set { this[tableMaterialRelease.SubReleaseColumn] = value; } }

            public bool IsBidItemNull() { return IsNull(tableMaterialRelease.BidItemColumn); }

            public void SetBidItemNull() { this[tableMaterialRelease.BidItemColumn] = Convert.DBNull; }

            public bool IsColorCodeNull() { return IsNull(tableMaterialRelease.ColorCodeColumn); }

            public void SetColorCodeNull() { this[tableMaterialRelease.ColorCodeColumn] = Convert.DBNull; }

            public bool IsCompanyIdNull() { return IsNull(tableMaterialRelease.CompanyIdColumn); }

            public void SetCompanyIdNull() { this[tableMaterialRelease.CompanyIdColumn] = Convert.DBNull; }

            public bool IsCustomSortIdNull() { return IsNull(tableMaterialRelease.CustomSortIdColumn); }

            public void SetCustomSortIdNull() { this[tableMaterialRelease.CustomSortIdColumn] = Convert.DBNull; }

            public bool IsIsOrderedNull() { return IsNull(tableMaterialRelease.IsOrderedColumn); }

            public void SetIsOrderedNull() { this[tableMaterialRelease.IsOrderedColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableMaterialRelease.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableMaterialRelease.JobNumberColumn] = Convert.DBNull; }

            public bool IsNameNull() { return IsNull(tableMaterialRelease.NameColumn); }

            public void SetNameNull() { this[tableMaterialRelease.NameColumn] = Convert.DBNull; }

            public bool IsOrderedDateNull() { return IsNull(tableMaterialRelease.OrderedDateColumn); }

            public void SetOrderedDateNull() { this[tableMaterialRelease.OrderedDateColumn] = Convert.DBNull; }

            public bool IsReleaseIdNull() { return IsNull(tableMaterialRelease.ReleaseIdColumn); }

            public void SetReleaseIdNull() { this[tableMaterialRelease.ReleaseIdColumn] = Convert.DBNull; }

            public bool IsReleaseNumberNull() { return IsNull(tableMaterialRelease.ReleaseNumberColumn); }

            public void SetReleaseNumberNull() { this[tableMaterialRelease.ReleaseNumberColumn] = Convert.DBNull; }

            public bool IsSACNull() { return IsNull(tableMaterialRelease.SACColumn); }

            public void SetSACNull() { this[tableMaterialRelease.SACColumn] = Convert.DBNull; }

            public bool IsUONNull() { return IsNull(tableMaterialRelease.UONColumn); }

            public void SetUONNull() { this[tableMaterialRelease.UONColumn] = Convert.DBNull; }

            public bool IsUIIndexNull() { return IsNull(tableMaterialRelease.UIIndexColumn); }

            public void SetUIIndexNull() { this[tableMaterialRelease.UIIndexColumn] = Convert.DBNull; }

            public bool IsDescription1Null() { return IsNull(tableMaterialRelease.Description1Column); }

            public void SetDescription1Null() { this[tableMaterialRelease.Description1Column] = Convert.DBNull; }

            public bool IsDescription2Null() { return IsNull(tableMaterialRelease.Description2Column); }

            public void SetDescription2Null() { this[tableMaterialRelease.Description2Column] = Convert.DBNull; }

            public bool IsFootNotes1Null() { return IsNull(tableMaterialRelease.FootNotes1Column); }

            public void SetFootNotes1Null() { this[tableMaterialRelease.FootNotes1Column] = Convert.DBNull; }

            public bool IsFootNotes2Null() { return IsNull(tableMaterialRelease.FootNotes2Column); }

            public void SetFootNotes2Null() { this[tableMaterialRelease.FootNotes2Column] = Convert.DBNull; }

            public bool IsFootNotes3Null() { return IsNull(tableMaterialRelease.FootNotes3Column); }

            public void SetFootNotes3Null() { this[tableMaterialRelease.FootNotes3Column] = Convert.DBNull; }

            public bool IsFootNotes4Null() { return IsNull(tableMaterialRelease.FootNotes4Column); }

            public void SetFootNotes4Null() { this[tableMaterialRelease.FootNotes4Column] = Convert.DBNull; }

            public bool IsPreparedByNull() { return IsNull(tableMaterialRelease.PreparedByColumn); }

            public void SetPreparedByNull() { this[tableMaterialRelease.PreparedByColumn] = Convert.DBNull; }

            public bool IsDrawingSetNumberNull() { return IsNull(tableMaterialRelease.DrawingSetNumberColumn); }

            public void SetDrawingSetNumberNull() { this[tableMaterialRelease.DrawingSetNumberColumn] = Convert.DBNull; }

            public bool IsSheetNumberNull() { return IsNull(tableMaterialRelease.SheetNumberColumn); }

            public void SetSheetNumberNull() { this[tableMaterialRelease.SheetNumberColumn] = Convert.DBNull; }

            public bool IsDisplayJobNumberNull() { return IsNull(tableMaterialRelease.DisplayJobNumberColumn); }

            public void SetDisplayJobNumberNull() { this[tableMaterialRelease.DisplayJobNumberColumn] = Convert.DBNull; }

            public bool IsTagCodeNull() { return IsNull(tableMaterialRelease.TagCodeColumn); }

            public void SetTagCodeNull() { this[tableMaterialRelease.TagCodeColumn] = Convert.DBNull; }

            public bool IsRequestedFabricationDateNull() { return IsNull(tableMaterialRelease.RequestedFabricationDateColumn); }

            public void SetRequestedFabricationDateNull() { this[tableMaterialRelease.RequestedFabricationDateColumn] = Convert.DBNull; }

            public bool IsRequestedShipDateNull() { return IsNull(tableMaterialRelease.RequestedShipDateColumn); }

            public void SetRequestedShipDateNull() { this[tableMaterialRelease.RequestedShipDateColumn] = Convert.DBNull; }

            public bool IsFabricationLocationCodeNull() { return IsNull(tableMaterialRelease.FabricationLocationCodeColumn); }

            public void SetFabricationLocationCodeNull() { this[tableMaterialRelease.FabricationLocationCodeColumn] = Convert.DBNull; }

            public bool IsLocationOnTruckNull() { return IsNull(tableMaterialRelease.LocationOnTruckColumn); }

            public void SetLocationOnTruckNull() { this[tableMaterialRelease.LocationOnTruckColumn] = Convert.DBNull; }

            public bool IsPlacingTagNull() { return IsNull(tableMaterialRelease.PlacingTagColumn); }

            public void SetPlacingTagNull() { this[tableMaterialRelease.PlacingTagColumn] = Convert.DBNull; }

            public bool IsReleaseGroupCodeNull() { return IsNull(tableMaterialRelease.ReleaseGroupCodeColumn); }

            public void SetReleaseGroupCodeNull() { this[tableMaterialRelease.ReleaseGroupCodeColumn] = Convert.DBNull; }

            public bool IsTagColorNull() { return IsNull(tableMaterialRelease.TagColorColumn); }

            public void SetTagColorNull() { this[tableMaterialRelease.TagColorColumn] = Convert.DBNull; }

            public bool IsShippedFromJobInventoryNull() { return IsNull(tableMaterialRelease.ShippedFromJobInventoryColumn); }

            public void SetShippedFromJobInventoryNull() { this[tableMaterialRelease.ShippedFromJobInventoryColumn] = Convert.DBNull; }

            public bool IsSubContractNull() { return IsNull(tableMaterialRelease.SubContractColumn); }

            public void SetSubContractNull() { this[tableMaterialRelease.SubContractColumn] = Convert.DBNull; }

            public bool IsBarPaintColorNull() { return IsNull(tableMaterialRelease.BarPaintColorColumn); }

            public void SetBarPaintColorNull() { this[tableMaterialRelease.BarPaintColorColumn] = Convert.DBNull; }

            public bool IsColorIndexNull() { return IsNull(tableMaterialRelease.ColorIndexColumn); }

            public void SetColorIndexNull() { this[tableMaterialRelease.ColorIndexColumn] = Convert.DBNull; }

            public bool IsSubReleaseNull() { return IsNull(tableMaterialRelease.SubReleaseColumn); }

            public void SetSubReleaseNull() { this[tableMaterialRelease.SubReleaseColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class MemberDataTable : TypedTableBase<MemberRow>
        {
            private DataColumn columnConcreteGrade;
            private DataColumn columnCustomSortId;
            private DataColumn columnDescription;
            private DataColumn columnGroupName;
            private DataColumn columnJobNumber;
            private DataColumn columnMemberId;
            private DataColumn columnMemberLevel;
            private DataColumn columnMemberTitle;
            private DataColumn columnModelName;
            private DataColumn columnMultiplier;
            private DataColumn columnStructureType;
            private DataColumn columnUniqueId;
            private DataColumn columnUIIndex;

            public MemberDataTable()
            {
                TableName = "Member";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected MemberDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn ConcreteGradeColumn { get { return columnConcreteGrade; } }
            public DataColumn CustomSortIdColumn { get { return columnCustomSortId; } }
            public DataColumn DescriptionColumn { get { return columnDescription; } }
            public DataColumn GroupNameColumn { get { return columnGroupName; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn MemberIdColumn { get { return columnMemberId; } }
            public DataColumn MemberLevelColumn { get { return columnMemberLevel; } }
            public DataColumn MemberTitleColumn { get { return columnMemberTitle; } }
            public DataColumn ModelNameColumn { get { return columnModelName; } }
            public DataColumn MultiplierColumn { get { return columnMultiplier; } }
            public DataColumn StructureTypeColumn { get { return columnStructureType; } }
            public DataColumn UniqueIdColumn { get { return columnUniqueId; } }
            public DataColumn UIIndexColumn { get { return columnUIIndex; } }

            public int Count { get { return Rows.Count; } }

            public MemberRow this[int index] { get { return (MemberRow)Rows[index]; } }

            public void AddMemberRow(MemberRow row)
            {
                Rows.Add(row);
            }

            public MemberRow AddMemberRow(string ConcreteGrade, int CustomSortId, string Description, string GroupName, string JobNumber, int MemberId, double MemberLevel, string MemberTitle, string ModelName, short Multiplier, string StructureType, string UniqueId, int UIIndex)
            {
                MemberRow rowMemberRow = (MemberRow)NewRow();
                rowMemberRow.ItemArray = new object[] { ConcreteGrade, CustomSortId, Description, GroupName, JobNumber, MemberId, MemberLevel, MemberTitle, ModelName, Multiplier, StructureType, UniqueId, UIIndex };
                Rows.Add(rowMemberRow);
                return rowMemberRow;
            }

            public MemberRow FindByJobNumberMemberIdModelNameUniqueId(string JobNumber, int MemberId, string ModelName, string UniqueId)
            {
                return (MemberRow)Rows.Find(new object[] { JobNumber, MemberId, ModelName, UniqueId });
            }

            public override DataTable Clone()
            {
                MemberDataTable cln = (MemberDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new MemberDataTable();
            }

            internal void InitVars()
            {
                columnConcreteGrade = Columns["ConcreteGrade"];
                columnCustomSortId = Columns["CustomSortId"];
                columnDescription = Columns["Description"];
                columnGroupName = Columns["GroupName"];
                columnJobNumber = Columns["JobNumber"];
                columnMemberId = Columns["MemberId"];
                columnMemberLevel = Columns["MemberLevel"];
                columnMemberTitle = Columns["MemberTitle"];
                columnModelName = Columns["ModelName"];
                columnMultiplier = Columns["Multiplier"];
                columnStructureType = Columns["StructureType"];
                columnUniqueId = Columns["UniqueId"];
                columnUIIndex = Columns["UIIndex"];
            }

            private void InitClass()
            {
                columnConcreteGrade = new DataColumn("ConcreteGrade", typeof(string), null, MappingType.Element);
                Columns.Add(columnConcreteGrade);
                columnCustomSortId = new DataColumn("CustomSortId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCustomSortId);
                columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                Columns.Add(columnDescription);
                columnGroupName = new DataColumn("GroupName", typeof(string), null, MappingType.Element);
                Columns.Add(columnGroupName);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnMemberId = new DataColumn("MemberId", typeof(int), null, MappingType.Element);
                Columns.Add(columnMemberId);
                columnMemberLevel = new DataColumn("MemberLevel", typeof(double), null, MappingType.Element);
                Columns.Add(columnMemberLevel);
                columnMemberTitle = new DataColumn("MemberTitle", typeof(string), null, MappingType.Element);
                Columns.Add(columnMemberTitle);
                columnModelName = new DataColumn("ModelName", typeof(string), null, MappingType.Element);
                Columns.Add(columnModelName);
                columnMultiplier = new DataColumn("Multiplier", typeof(short), null, MappingType.Element);
                Columns.Add(columnMultiplier);
                columnStructureType = new DataColumn("StructureType", typeof(string), null, MappingType.Element);
                Columns.Add(columnStructureType);
                columnUniqueId = new DataColumn("UniqueId", typeof(string), null, MappingType.Element);
                Columns.Add(columnUniqueId);
                columnUIIndex = new DataColumn("UIIndex", typeof(int), null, MappingType.Element);
                Columns.Add(columnUIIndex);
                Constraints.Add(new UniqueConstraint("MemberKey", new DataColumn[] { columnJobNumber, columnMemberId, columnModelName, columnUniqueId }, true));
                columnJobNumber.AllowDBNull = false;
                columnMemberId.AllowDBNull = false;
                columnModelName.AllowDBNull = false;
                columnUniqueId.AllowDBNull = false;
            }

            public MemberRow NewMemberRow()
            {
                return (MemberRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MemberRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(MemberRow);
            }

            public void RemoveMemberRow(MemberRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class MemberRow : MaterialDataSetRow
        {
            private MemberDataTable tableMember;

            internal MemberRow(DataRowBuilder rb) : base(rb)
            {
                tableMember = (MemberDataTable)Table;
            }

            public string ConcreteGrade { get { return GetValue<string>(tableMember.ConcreteGradeColumn); } set { this[tableMember.ConcreteGradeColumn] = value; } }
            public int CustomSortId { get { return GetValue<int>(tableMember.CustomSortIdColumn); } set { this[tableMember.CustomSortIdColumn] = value; } }
            public string Description { get { return GetValue<string>(tableMember.DescriptionColumn); } set { this[tableMember.DescriptionColumn] = value; } }
            public string GroupName { get { return GetValue<string>(tableMember.GroupNameColumn); } set { this[tableMember.GroupNameColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableMember.JobNumberColumn); } set { this[tableMember.JobNumberColumn] = value; } }
            public int MemberId { get { return GetValue<int>(tableMember.MemberIdColumn); } set { this[tableMember.MemberIdColumn] = value; } }
            public double MemberLevel { get { return GetValue<double>(tableMember.MemberLevelColumn); } set { this[tableMember.MemberLevelColumn] = value; } }
            public string MemberTitle { get { return GetValue<string>(tableMember.MemberTitleColumn); } set { this[tableMember.MemberTitleColumn] = value; } }
            public string ModelName { get { return GetValue<string>(tableMember.ModelNameColumn); } set { this[tableMember.ModelNameColumn] = value; } }
            public short Multiplier { get { return GetValue<short>(tableMember.MultiplierColumn); } set { this[tableMember.MultiplierColumn] = value; } }
            public string StructureType { get { return GetValue<string>(tableMember.StructureTypeColumn); } set { this[tableMember.StructureTypeColumn] = value; } }
            public string UniqueId { get { return GetValue<string>(tableMember.UniqueIdColumn); } set { this[tableMember.UniqueIdColumn] = value; } }
            public int UIIndex { get { return GetValue<int>(tableMember.UIIndexColumn); } set { this[tableMember.UIIndexColumn] = value; } }

            public bool IsConcreteGradeNull() { return IsNull(tableMember.ConcreteGradeColumn); }

            public void SetConcreteGradeNull() { this[tableMember.ConcreteGradeColumn] = Convert.DBNull; }

            public bool IsCustomSortIdNull() { return IsNull(tableMember.CustomSortIdColumn); }

            public void SetCustomSortIdNull() { this[tableMember.CustomSortIdColumn] = Convert.DBNull; }

            public bool IsDescriptionNull() { return IsNull(tableMember.DescriptionColumn); }

            public void SetDescriptionNull() { this[tableMember.DescriptionColumn] = Convert.DBNull; }

            public bool IsGroupNameNull() { return IsNull(tableMember.GroupNameColumn); }

            public void SetGroupNameNull() { this[tableMember.GroupNameColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableMember.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableMember.JobNumberColumn] = Convert.DBNull; }

            public bool IsMemberIdNull() { return IsNull(tableMember.MemberIdColumn); }

            public void SetMemberIdNull() { this[tableMember.MemberIdColumn] = Convert.DBNull; }

            public bool IsMemberLevelNull() { return IsNull(tableMember.MemberLevelColumn); }

            public void SetMemberLevelNull() { this[tableMember.MemberLevelColumn] = Convert.DBNull; }

            public bool IsMemberTitleNull() { return IsNull(tableMember.MemberTitleColumn); }

            public void SetMemberTitleNull() { this[tableMember.MemberTitleColumn] = Convert.DBNull; }

            public bool IsModelNameNull() { return IsNull(tableMember.ModelNameColumn); }

            public void SetModelNameNull() { this[tableMember.ModelNameColumn] = Convert.DBNull; }

            public bool IsMultiplierNull() { return IsNull(tableMember.MultiplierColumn); }

            public void SetMultiplierNull() { this[tableMember.MultiplierColumn] = Convert.DBNull; }

            public bool IsStructureTypeNull() { return IsNull(tableMember.StructureTypeColumn); }

            public void SetStructureTypeNull() { this[tableMember.StructureTypeColumn] = Convert.DBNull; }

            public bool IsUniqueIdNull() { return IsNull(tableMember.UniqueIdColumn); }

            public void SetUniqueIdNull() { this[tableMember.UniqueIdColumn] = Convert.DBNull; }

            public bool IsUIIndexNull() { return IsNull(tableMember.UIIndexColumn); }

            public void SetUIIndexNull() { this[tableMember.UIIndexColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class NextIdDataTable : TypedTableBase<NextIdRow>
        {
            private DataColumn columnProjectId;
            private DataColumn columnBarsetId;
            private DataColumn columnBidItemId;
            private DataColumn columnBidStructureId;
            private DataColumn columnBillingCodeId;
            private DataColumn columnCouplerId;
            private DataColumn columnDrawingSheetId;
            private DataColumn columnMemberId;
            private DataColumn columnReleaseId;

            public NextIdDataTable()
            {
                TableName = "NextId";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected NextIdDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn ProjectIdColumn { get { return columnProjectId; } }
            public DataColumn BarsetIdColumn { get { return columnBarsetId; } }
            public DataColumn BidItemIdColumn { get { return columnBidItemId; } }
            public DataColumn BidStructureIdColumn { get { return columnBidStructureId; } }
            public DataColumn BillingCodeIdColumn { get { return columnBillingCodeId; } }
            public DataColumn CouplerIdColumn { get { return columnCouplerId; } }
            public DataColumn DrawingSheetIdColumn { get { return columnDrawingSheetId; } }
            public DataColumn MemberIdColumn { get { return columnMemberId; } }
            public DataColumn ReleaseIdColumn { get { return columnReleaseId; } }

            public int Count { get { return Rows.Count; } }

            public NextIdRow this[int index] { get { return (NextIdRow)Rows[index]; } }

            public void AddNextIdRow(NextIdRow row)
            {
                Rows.Add(row);
            }

            public NextIdRow AddNextIdRow(string ProjectId, int BarsetId, int BidItemId, int BidStructureId, int BillingCodeId, int CouplerId, int DrawingSheetId, int MemberId, int ReleaseId)
            {
                NextIdRow rowNextIdRow = (NextIdRow)NewRow();
                rowNextIdRow.ItemArray = new object[] { ProjectId, BarsetId, BidItemId, BidStructureId, BillingCodeId, CouplerId, DrawingSheetId, MemberId, ReleaseId };
                Rows.Add(rowNextIdRow);
                return rowNextIdRow;
            }

            public NextIdRow FindByProjectId(string ProjectId)
            {
                return (NextIdRow)Rows.Find(new object[] { ProjectId });
            }

            public override DataTable Clone()
            {
                NextIdDataTable cln = (NextIdDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new NextIdDataTable();
            }

            internal void InitVars()
            {
                columnProjectId = Columns["ProjectId"];
                columnBarsetId = Columns["BarsetId"];
                columnBidItemId = Columns["BidItemId"];
                columnBidStructureId = Columns["BidStructureId"];
                columnBillingCodeId = Columns["BillingCodeId"];
                columnCouplerId = Columns["CouplerId"];
                columnDrawingSheetId = Columns["DrawingSheetId"];
                columnMemberId = Columns["MemberId"];
                columnReleaseId = Columns["ReleaseId"];
            }

            private void InitClass()
            {
                columnProjectId = new DataColumn("ProjectId", typeof(string), null, MappingType.Element);
                Columns.Add(columnProjectId);
                columnBarsetId = new DataColumn("BarsetId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBarsetId);
                columnBidItemId = new DataColumn("BidItemId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBidItemId);
                columnBidStructureId = new DataColumn("BidStructureId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBidStructureId);
                columnBillingCodeId = new DataColumn("BillingCodeId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBillingCodeId);
                columnCouplerId = new DataColumn("CouplerId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCouplerId);
                columnDrawingSheetId = new DataColumn("DrawingSheetId", typeof(int), null, MappingType.Element);
                Columns.Add(columnDrawingSheetId);
                columnMemberId = new DataColumn("MemberId", typeof(int), null, MappingType.Element);
                Columns.Add(columnMemberId);
                columnReleaseId = new DataColumn("ReleaseId", typeof(int), null, MappingType.Element);
                Columns.Add(columnReleaseId);
                Constraints.Add(new UniqueConstraint("NextIdKey", new DataColumn[] { columnProjectId }, true));
                columnProjectId.AllowDBNull = false;
            }

            public NextIdRow NewNextIdRow()
            {
                return (NextIdRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new NextIdRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(NextIdRow);
            }

            public void RemoveNextIdRow(NextIdRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class NextIdRow : MaterialDataSetRow
        {
            private NextIdDataTable tableNextId;

            internal NextIdRow(DataRowBuilder rb) : base(rb)
            {
                tableNextId = (NextIdDataTable)Table;
            }

            public string ProjectId { get { return GetValue<string>(tableNextId.ProjectIdColumn); } set { this[tableNextId.ProjectIdColumn] = value; } }
            public int BarsetId { get { return GetValue<int>(tableNextId.BarsetIdColumn); } set { this[tableNextId.BarsetIdColumn] = value; } }
            public int BidItemId { get { return GetValue<int>(tableNextId.BidItemIdColumn); } set { this[tableNextId.BidItemIdColumn] = value; } }
            public int BidStructureId { get { return GetValue<int>(tableNextId.BidStructureIdColumn); } set { this[tableNextId.BidStructureIdColumn] = value; } }
            public int BillingCodeId { get { return GetValue<int>(tableNextId.BillingCodeIdColumn); } set { this[tableNextId.BillingCodeIdColumn] = value; } }
            public int CouplerId { get { return GetValue<int>(tableNextId.CouplerIdColumn); } set { this[tableNextId.CouplerIdColumn] = value; } }
            public int DrawingSheetId { get { return GetValue<int>(tableNextId.DrawingSheetIdColumn); } set { this[tableNextId.DrawingSheetIdColumn] = value; } }
            public int MemberId { get { return GetValue<int>(tableNextId.MemberIdColumn); } set { this[tableNextId.MemberIdColumn] = value; } }
            public int ReleaseId { get { return GetValue<int>(tableNextId.ReleaseIdColumn); } set { this[tableNextId.ReleaseIdColumn] = value; } }

            public bool IsProjectIdNull() { return IsNull(tableNextId.ProjectIdColumn); }

            public void SetProjectIdNull() { this[tableNextId.ProjectIdColumn] = Convert.DBNull; }

            public bool IsBarsetIdNull() { return IsNull(tableNextId.BarsetIdColumn); }

            public void SetBarsetIdNull() { this[tableNextId.BarsetIdColumn] = Convert.DBNull; }

            public bool IsBidItemIdNull() { return IsNull(tableNextId.BidItemIdColumn); }

            public void SetBidItemIdNull() { this[tableNextId.BidItemIdColumn] = Convert.DBNull; }

            public bool IsBidStructureIdNull() { return IsNull(tableNextId.BidStructureIdColumn); }

            public void SetBidStructureIdNull() { this[tableNextId.BidStructureIdColumn] = Convert.DBNull; }

            public bool IsBillingCodeIdNull() { return IsNull(tableNextId.BillingCodeIdColumn); }

            public void SetBillingCodeIdNull() { this[tableNextId.BillingCodeIdColumn] = Convert.DBNull; }

            public bool IsCouplerIdNull() { return IsNull(tableNextId.CouplerIdColumn); }

            public void SetCouplerIdNull() { this[tableNextId.CouplerIdColumn] = Convert.DBNull; }

            public bool IsDrawingSheetIdNull() { return IsNull(tableNextId.DrawingSheetIdColumn); }

            public void SetDrawingSheetIdNull() { this[tableNextId.DrawingSheetIdColumn] = Convert.DBNull; }

            public bool IsMemberIdNull() { return IsNull(tableNextId.MemberIdColumn); }

            public void SetMemberIdNull() { this[tableNextId.MemberIdColumn] = Convert.DBNull; }

            public bool IsReleaseIdNull() { return IsNull(tableNextId.ReleaseIdColumn); }

            public void SetReleaseIdNull() { this[tableNextId.ReleaseIdColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class ProductionGradeMappingDataTable : TypedTableBase<ProductionGradeMappingRow>
        {
            private DataColumn columnCANADA;
            private DataColumn columnCANADA3;
            private DataColumn columnGrade;
            private DataColumn columnMetric_Grade;
            private DataColumn columnRC_lab_SoftMetric;
            private DataColumn columnUSAMMT_SoftMetric;
            private DataColumn columnUSATYPEM_SoftMetric;
            private DataColumn columnUSATYPE_USImperial;

            public ProductionGradeMappingDataTable()
            {
                TableName = "ProductionGradeMapping";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ProductionGradeMappingDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn CANADAColumn { get { return columnCANADA; } }
            public DataColumn CANADA3Column { get { return columnCANADA3; } }
            public DataColumn GradeColumn { get { return columnGrade; } }
            public DataColumn Metric_GradeColumn { get { return columnMetric_Grade; } }
            public DataColumn RC_lab_SoftMetricColumn { get { return columnRC_lab_SoftMetric; } }
            public DataColumn USAMMT_SoftMetricColumn { get { return columnUSAMMT_SoftMetric; } }
            public DataColumn USATYPEM_SoftMetricColumn { get { return columnUSATYPEM_SoftMetric; } }
            public DataColumn USATYPE_USImperialColumn { get { return columnUSATYPE_USImperial; } }

            public int Count { get { return Rows.Count; } }

            public ProductionGradeMappingRow this[int index] { get { return (ProductionGradeMappingRow)Rows[index]; } }

            public void AddProductionGradeMappingRow(ProductionGradeMappingRow row)
            {
                Rows.Add(row);
            }

            public ProductionGradeMappingRow AddProductionGradeMappingRow(string CANADA, string CANADA3, string Grade, string Metric_Grade, string RC_lab_SoftMetric, string USAMMT_SoftMetric, string USATYPEM_SoftMetric, string USATYPE_USImperial)
            {
                ProductionGradeMappingRow rowProductionGradeMappingRow = (ProductionGradeMappingRow)NewRow();
                rowProductionGradeMappingRow.ItemArray = new object[] { CANADA, CANADA3, Grade, Metric_Grade, RC_lab_SoftMetric, USAMMT_SoftMetric, USATYPEM_SoftMetric, USATYPE_USImperial };
                Rows.Add(rowProductionGradeMappingRow);
                return rowProductionGradeMappingRow;
            }

            public ProductionGradeMappingRow FindByGrade(string Grade)
            {
                return (ProductionGradeMappingRow)Rows.Find(new object[] { Grade });
            }

            public override DataTable Clone()
            {
                ProductionGradeMappingDataTable cln = (ProductionGradeMappingDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductionGradeMappingDataTable();
            }

            internal void InitVars()
            {
                columnCANADA = Columns["CANADA"];
                columnCANADA3 = Columns["CANADA3"];
                columnGrade = Columns["Grade"];
                columnMetric_Grade = Columns["Metric_Grade"];
                columnRC_lab_SoftMetric = Columns["RC_lab_SoftMetric"];
                columnUSAMMT_SoftMetric = Columns["USAMMT_SoftMetric"];
                columnUSATYPEM_SoftMetric = Columns["USATYPEM_SoftMetric"];
                columnUSATYPE_USImperial = Columns["USATYPE_USImperial"];
            }

            private void InitClass()
            {
                columnCANADA = new DataColumn("CANADA", typeof(string), null, MappingType.Element);
                Columns.Add(columnCANADA);
                columnCANADA3 = new DataColumn("CANADA3", typeof(string), null, MappingType.Element);
                Columns.Add(columnCANADA3);
                columnGrade = new DataColumn("Grade", typeof(string), null, MappingType.Element);
                Columns.Add(columnGrade);
                columnMetric_Grade = new DataColumn("Metric_Grade", typeof(string), null, MappingType.Element);
                Columns.Add(columnMetric_Grade);
                columnRC_lab_SoftMetric = new DataColumn("RC_lab_SoftMetric", typeof(string), null, MappingType.Element);
                Columns.Add(columnRC_lab_SoftMetric);
                columnUSAMMT_SoftMetric = new DataColumn("USAMMT_SoftMetric", typeof(string), null, MappingType.Element);
                Columns.Add(columnUSAMMT_SoftMetric);
                columnUSATYPEM_SoftMetric = new DataColumn("USATYPEM_SoftMetric", typeof(string), null, MappingType.Element);
                Columns.Add(columnUSATYPEM_SoftMetric);
                columnUSATYPE_USImperial = new DataColumn("USATYPE_USImperial", typeof(string), null, MappingType.Element);
                Columns.Add(columnUSATYPE_USImperial);
                Constraints.Add(new UniqueConstraint("ProductionGradeMappingKey", new DataColumn[] { columnGrade }, true));
                columnGrade.AllowDBNull = false;
            }

            public ProductionGradeMappingRow NewProductionGradeMappingRow()
            {
                return (ProductionGradeMappingRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductionGradeMappingRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductionGradeMappingRow);
            }

            public void RemoveProductionGradeMappingRow(ProductionGradeMappingRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class ProductionGradeMappingRow : MaterialDataSetRow
        {
            private ProductionGradeMappingDataTable tableProductionGradeMapping;

            internal ProductionGradeMappingRow(DataRowBuilder rb) : base(rb)
            {
                tableProductionGradeMapping = (ProductionGradeMappingDataTable)Table;
            }

            public string CANADA { get { return GetValue<string>(tableProductionGradeMapping.CANADAColumn); } set { this[tableProductionGradeMapping.CANADAColumn] = value; } }
            public string CANADA3 { get { return GetValue<string>(tableProductionGradeMapping.CANADA3Column); } set { this[tableProductionGradeMapping.CANADA3Column] = value; } }
            public string Grade { get { return GetValue<string>(tableProductionGradeMapping.GradeColumn); } set { this[tableProductionGradeMapping.GradeColumn] = value; } }
            public string Metric_Grade { get { return GetValue<string>(tableProductionGradeMapping.Metric_GradeColumn); } set { this[tableProductionGradeMapping.Metric_GradeColumn] = value; } }
            public string RC_lab_SoftMetric { get { return GetValue<string>(tableProductionGradeMapping.RC_lab_SoftMetricColumn); } set { this[tableProductionGradeMapping.RC_lab_SoftMetricColumn] = value; } }
            public string USAMMT_SoftMetric { get { return GetValue<string>(tableProductionGradeMapping.USAMMT_SoftMetricColumn); } set { this[tableProductionGradeMapping.USAMMT_SoftMetricColumn] = value; } }
            public string USATYPEM_SoftMetric { get { return GetValue<string>(tableProductionGradeMapping.USATYPEM_SoftMetricColumn); } set { this[tableProductionGradeMapping.USATYPEM_SoftMetricColumn] = value; } }
            public string USATYPE_USImperial { get { return GetValue<string>(tableProductionGradeMapping.USATYPE_USImperialColumn); } set { this[tableProductionGradeMapping.USATYPE_USImperialColumn] = value; } }

            public bool IsCANADANull() { return IsNull(tableProductionGradeMapping.CANADAColumn); }

            public void SetCANADANull() { this[tableProductionGradeMapping.CANADAColumn] = Convert.DBNull; }

            public bool IsCANADA3Null() { return IsNull(tableProductionGradeMapping.CANADA3Column); }

            public void SetCANADA3Null() { this[tableProductionGradeMapping.CANADA3Column] = Convert.DBNull; }

            public bool IsGradeNull() { return IsNull(tableProductionGradeMapping.GradeColumn); }

            public void SetGradeNull() { this[tableProductionGradeMapping.GradeColumn] = Convert.DBNull; }

            public bool IsMetric_GradeNull() { return IsNull(tableProductionGradeMapping.Metric_GradeColumn); }

            public void SetMetric_GradeNull() { this[tableProductionGradeMapping.Metric_GradeColumn] = Convert.DBNull; }

            public bool IsRC_lab_SoftMetricNull() { return IsNull(tableProductionGradeMapping.RC_lab_SoftMetricColumn); }

            public void SetRC_lab_SoftMetricNull() { this[tableProductionGradeMapping.RC_lab_SoftMetricColumn] = Convert.DBNull; }

            public bool IsUSAMMT_SoftMetricNull() { return IsNull(tableProductionGradeMapping.USAMMT_SoftMetricColumn); }

            public void SetUSAMMT_SoftMetricNull() { this[tableProductionGradeMapping.USAMMT_SoftMetricColumn] = Convert.DBNull; }

            public bool IsUSATYPEM_SoftMetricNull() { return IsNull(tableProductionGradeMapping.USATYPEM_SoftMetricColumn); }

            public void SetUSATYPEM_SoftMetricNull() { this[tableProductionGradeMapping.USATYPEM_SoftMetricColumn] = Convert.DBNull; }

            public bool IsUSATYPE_USImperialNull() { return IsNull(tableProductionGradeMapping.USATYPE_USImperialColumn); }

            public void SetUSATYPE_USImperialNull() { this[tableProductionGradeMapping.USATYPE_USImperialColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class ProjectDataTable : TypedTableBase<ProjectRow>
        {
            private DataColumn columnJobNumber;
            private DataColumn columnAddress;
            private DataColumn columnCity;
            private DataColumn columnCompanyId;
            private DataColumn columnCountry;
            private DataColumn columnCustomerId;
            private DataColumn columnDisplayJobNumber;
            private DataColumn columnDrawingSetNumber;
            private DataColumn columnEmail;
            private DataColumn columnFax;
            private DataColumn columnJobName;
            private DataColumn columnPhone;
            private DataColumn columnPostalCode;
            private DataColumn columnSiteReference1;
            private DataColumn columnSiteReference2;
            private DataColumn columnState;
            private DataColumn columnWeb;

            public ProjectDataTable()
            {
                TableName = "Project";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ProjectDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn AddressColumn { get { return columnAddress; } }
            public DataColumn CityColumn { get { return columnCity; } }
            public DataColumn CompanyIdColumn { get { return columnCompanyId; } }
            public DataColumn CountryColumn { get { return columnCountry; } }
            public DataColumn CustomerIdColumn { get { return columnCustomerId; } }
            public DataColumn DisplayJobNumberColumn { get { return columnDisplayJobNumber; } }
            public DataColumn DrawingSetNumberColumn { get { return columnDrawingSetNumber; } }
            public DataColumn EmailColumn { get { return columnEmail; } }
            public DataColumn FaxColumn { get { return columnFax; } }
            public DataColumn JobNameColumn { get { return columnJobName; } }
            public DataColumn PhoneColumn { get { return columnPhone; } }
            public DataColumn PostalCodeColumn { get { return columnPostalCode; } }
            public DataColumn SiteReference1Column { get { return columnSiteReference1; } }
            public DataColumn SiteReference2Column { get { return columnSiteReference2; } }
            public DataColumn StateColumn { get { return columnState; } }
            public DataColumn WebColumn { get { return columnWeb; } }

            public int Count { get { return Rows.Count; } }

            public ProjectRow this[int index] { get { return (ProjectRow)Rows[index]; } }

            public void AddProjectRow(ProjectRow row)
            {
                Rows.Add(row);
            }

            public ProjectRow AddProjectRow(string JobNumber, string Address, string City, string CompanyId, string Country, string CustomerId, string DisplayJobNumber, string DrawingSetNumber, string Email, string Fax, string JobName, string Phone, string PostalCode, string SiteReference1, string SiteReference2, string State, string Web)
            {
                ProjectRow rowProjectRow = (ProjectRow)NewRow();
                rowProjectRow.ItemArray = new object[] { JobNumber, Address, City, CompanyId, Country, CustomerId, DisplayJobNumber, DrawingSetNumber, Email, Fax, JobName, Phone, PostalCode, SiteReference1, SiteReference2, State, Web };
                Rows.Add(rowProjectRow);
                return rowProjectRow;
            }

            public ProjectRow FindByJobNumber(string JobNumber)
            {
                return (ProjectRow)Rows.Find(new object[] { JobNumber });
            }

            public override DataTable Clone()
            {
                ProjectDataTable cln = (ProjectDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProjectDataTable();
            }

            internal void InitVars()
            {
                columnJobNumber = Columns["JobNumber"];
                columnAddress = Columns["Address"];
                columnCity = Columns["City"];
                columnCompanyId = Columns["CompanyId"];
                columnCountry = Columns["Country"];
                columnCustomerId = Columns["CustomerId"];
                columnDisplayJobNumber = Columns["DisplayJobNumber"];
                columnDrawingSetNumber = Columns["DrawingSetNumber"];
                columnEmail = Columns["Email"];
                columnFax = Columns["Fax"];
                columnJobName = Columns["JobName"];
                columnPhone = Columns["Phone"];
                columnPostalCode = Columns["PostalCode"];
                columnSiteReference1 = Columns["SiteReference1"];
                columnSiteReference2 = Columns["SiteReference2"];
                columnState = Columns["State"];
                columnWeb = Columns["Web"];
            }

            private void InitClass()
            {
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnAddress = new DataColumn("Address", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddress);
                columnCity = new DataColumn("City", typeof(string), null, MappingType.Element);
                Columns.Add(columnCity);
                columnCompanyId = new DataColumn("CompanyId", typeof(string), null, MappingType.Element);
                Columns.Add(columnCompanyId);
                columnCountry = new DataColumn("Country", typeof(string), null, MappingType.Element);
                Columns.Add(columnCountry);
                columnCustomerId = new DataColumn("CustomerId", typeof(string), null, MappingType.Element);
                Columns.Add(columnCustomerId);
                columnDisplayJobNumber = new DataColumn("DisplayJobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnDisplayJobNumber);
                columnDrawingSetNumber = new DataColumn("DrawingSetNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnDrawingSetNumber);
                columnEmail = new DataColumn("Email", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmail);
                columnFax = new DataColumn("Fax", typeof(string), null, MappingType.Element);
                Columns.Add(columnFax);
                columnJobName = new DataColumn("JobName", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobName);
                columnPhone = new DataColumn("Phone", typeof(string), null, MappingType.Element);
                Columns.Add(columnPhone);
                columnPostalCode = new DataColumn("PostalCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnPostalCode);
                columnSiteReference1 = new DataColumn("SiteReference1", typeof(string), null, MappingType.Element);
                Columns.Add(columnSiteReference1);
                columnSiteReference2 = new DataColumn("SiteReference2", typeof(string), null, MappingType.Element);
                Columns.Add(columnSiteReference2);
                columnState = new DataColumn("State", typeof(string), null, MappingType.Element);
                Columns.Add(columnState);
                columnWeb = new DataColumn("Web", typeof(string), null, MappingType.Element);
                Columns.Add(columnWeb);
                Constraints.Add(new UniqueConstraint("ProjectKey", new DataColumn[] { columnJobNumber }, true));
                columnJobNumber.AllowDBNull = false;
            }

            public ProjectRow NewProjectRow()
            {
                return (ProjectRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProjectRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProjectRow);
            }

            public void RemoveProjectRow(ProjectRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class ProjectRow : MaterialDataSetRow
        {
            private ProjectDataTable tableProject;

            internal ProjectRow(DataRowBuilder rb) : base(rb)
            {
                tableProject = (ProjectDataTable)Table;
            }

            public string JobNumber { get { return GetValue<string>(tableProject.JobNumberColumn); } set { this[tableProject.JobNumberColumn] = value; } }
            public string Address { get { return GetValue<string>(tableProject.AddressColumn); } set { this[tableProject.AddressColumn] = value; } }
            public string City { get { return GetValue<string>(tableProject.CityColumn); } set { this[tableProject.CityColumn] = value; } }
            public string CompanyId { get { return GetValue<string>(tableProject.CompanyIdColumn); } set { this[tableProject.CompanyIdColumn] = value; } }
            public string Country { get { return GetValue<string>(tableProject.CountryColumn); } set { this[tableProject.CountryColumn] = value; } }
            public string CustomerId { get { return GetValue<string>(tableProject.CustomerIdColumn); } set { this[tableProject.CustomerIdColumn] = value; } }
            public string DisplayJobNumber { get { return GetValue<string>(tableProject.DisplayJobNumberColumn); } set { this[tableProject.DisplayJobNumberColumn] = value; } }
            public string DrawingSetNumber { get { return GetValue<string>(tableProject.DrawingSetNumberColumn); } set { this[tableProject.DrawingSetNumberColumn] = value; } }
            public string Email { get { return GetValue<string>(tableProject.EmailColumn); } set { this[tableProject.EmailColumn] = value; } }
            public string Fax { get { return GetValue<string>(tableProject.FaxColumn); } set { this[tableProject.FaxColumn] = value; } }
            public string JobName { get { return GetValue<string>(tableProject.JobNameColumn); } set { this[tableProject.JobNameColumn] = value; } }
            public string Phone { get { return GetValue<string>(tableProject.PhoneColumn); } set { this[tableProject.PhoneColumn] = value; } }
            public string PostalCode { get { return GetValue<string>(tableProject.PostalCodeColumn); } set { this[tableProject.PostalCodeColumn] = value; } }
            public string SiteReference1 { get { return GetValue<string>(tableProject.SiteReference1Column); } set { this[tableProject.SiteReference1Column] = value; } }
            public string SiteReference2 { get { return GetValue<string>(tableProject.SiteReference2Column); } set { this[tableProject.SiteReference2Column] = value; } }
            public string State { get { return GetValue<string>(tableProject.StateColumn); } set { this[tableProject.StateColumn] = value; } }
            public string Web { get { return GetValue<string>(tableProject.WebColumn); } set { this[tableProject.WebColumn] = value; } }

            public bool IsJobNumberNull() { return IsNull(tableProject.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableProject.JobNumberColumn] = Convert.DBNull; }

            public bool IsAddressNull() { return IsNull(tableProject.AddressColumn); }

            public void SetAddressNull() { this[tableProject.AddressColumn] = Convert.DBNull; }

            public bool IsCityNull() { return IsNull(tableProject.CityColumn); }

            public void SetCityNull() { this[tableProject.CityColumn] = Convert.DBNull; }

            public bool IsCompanyIdNull() { return IsNull(tableProject.CompanyIdColumn); }

            public void SetCompanyIdNull() { this[tableProject.CompanyIdColumn] = Convert.DBNull; }

            public bool IsCountryNull() { return IsNull(tableProject.CountryColumn); }

            public void SetCountryNull() { this[tableProject.CountryColumn] = Convert.DBNull; }

            public bool IsCustomerIdNull() { return IsNull(tableProject.CustomerIdColumn); }

            public void SetCustomerIdNull() { this[tableProject.CustomerIdColumn] = Convert.DBNull; }

            public bool IsDisplayJobNumberNull() { return IsNull(tableProject.DisplayJobNumberColumn); }

            public void SetDisplayJobNumberNull() { this[tableProject.DisplayJobNumberColumn] = Convert.DBNull; }

            public bool IsDrawingSetNumberNull() { return IsNull(tableProject.DrawingSetNumberColumn); }

            public void SetDrawingSetNumberNull() { this[tableProject.DrawingSetNumberColumn] = Convert.DBNull; }

            public bool IsEmailNull() { return IsNull(tableProject.EmailColumn); }

            public void SetEmailNull() { this[tableProject.EmailColumn] = Convert.DBNull; }

            public bool IsFaxNull() { return IsNull(tableProject.FaxColumn); }

            public void SetFaxNull() { this[tableProject.FaxColumn] = Convert.DBNull; }

            public bool IsJobNameNull() { return IsNull(tableProject.JobNameColumn); }

            public void SetJobNameNull() { this[tableProject.JobNameColumn] = Convert.DBNull; }

            public bool IsPhoneNull() { return IsNull(tableProject.PhoneColumn); }

            public void SetPhoneNull() { this[tableProject.PhoneColumn] = Convert.DBNull; }

            public bool IsPostalCodeNull() { return IsNull(tableProject.PostalCodeColumn); }

            public void SetPostalCodeNull() { this[tableProject.PostalCodeColumn] = Convert.DBNull; }

            public bool IsSiteReference1Null() { return IsNull(tableProject.SiteReference1Column); }

            public void SetSiteReference1Null() { this[tableProject.SiteReference1Column] = Convert.DBNull; }

            public bool IsSiteReference2Null() { return IsNull(tableProject.SiteReference2Column); }

            public void SetSiteReference2Null() { this[tableProject.SiteReference2Column] = Convert.DBNull; }

            public bool IsStateNull() { return IsNull(tableProject.StateColumn); }

            public void SetStateNull() { this[tableProject.StateColumn] = Convert.DBNull; }

            public bool IsWebNull() { return IsNull(tableProject.WebColumn); }

            public void SetWebNull() { this[tableProject.WebColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class ProjectRevisionDataTable : TypedTableBase<ProjectRevisionRow>
        {
            private DataColumn columnColorCode;
            private DataColumn columnIssueType;
            private DataColumn columnJobNumber;
            private DataColumn columnRevisionLevel;
            private DataColumn columnRevisionMark;

            public ProjectRevisionDataTable()
            {
                TableName = "ProjectRevision";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ProjectRevisionDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn ColorCodeColumn { get { return columnColorCode; } }
            public DataColumn IssueTypeColumn { get { return columnIssueType; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn RevisionLevelColumn { get { return columnRevisionLevel; } }
            public DataColumn RevisionMarkColumn { get { return columnRevisionMark; } }

            public int Count { get { return Rows.Count; } }

            public ProjectRevisionRow this[int index] { get { return (ProjectRevisionRow)Rows[index]; } }

            public void AddProjectRevisionRow(ProjectRevisionRow row)
            {
                Rows.Add(row);
            }

            public ProjectRevisionRow AddProjectRevisionRow(int ColorCode, string IssueType, string JobNumber, short RevisionLevel, string RevisionMark)
            {
                ProjectRevisionRow rowProjectRevisionRow = (ProjectRevisionRow)NewRow();
                rowProjectRevisionRow.ItemArray = new object[] { ColorCode, IssueType, JobNumber, RevisionLevel, RevisionMark };
                Rows.Add(rowProjectRevisionRow);
                return rowProjectRevisionRow;
            }

            public override DataTable Clone()
            {
                ProjectRevisionDataTable cln = (ProjectRevisionDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProjectRevisionDataTable();
            }

            internal void InitVars()
            {
                columnColorCode = Columns["ColorCode"];
                columnIssueType = Columns["IssueType"];
                columnJobNumber = Columns["JobNumber"];
                columnRevisionLevel = Columns["RevisionLevel"];
                columnRevisionMark = Columns["RevisionMark"];
            }

            private void InitClass()
            {
                columnColorCode = new DataColumn("ColorCode", typeof(int), null, MappingType.Element);
                Columns.Add(columnColorCode);
                columnIssueType = new DataColumn("IssueType", typeof(string), null, MappingType.Element);
                Columns.Add(columnIssueType);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnRevisionLevel = new DataColumn("RevisionLevel", typeof(short), null, MappingType.Element);
                Columns.Add(columnRevisionLevel);
                columnRevisionMark = new DataColumn("RevisionMark", typeof(string), null, MappingType.Element);
                Columns.Add(columnRevisionMark);
            }

            public ProjectRevisionRow NewProjectRevisionRow()
            {
                return (ProjectRevisionRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProjectRevisionRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProjectRevisionRow);
            }

            public void RemoveProjectRevisionRow(ProjectRevisionRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class ProjectRevisionRow : MaterialDataSetRow
        {
            private ProjectRevisionDataTable tableProjectRevision;

            internal ProjectRevisionRow(DataRowBuilder rb) : base(rb)
            {
                tableProjectRevision = (ProjectRevisionDataTable)Table;
            }

            public int ColorCode { get { return GetValue<int>(tableProjectRevision.ColorCodeColumn); } set { this[tableProjectRevision.ColorCodeColumn] = value; } }
            public string IssueType { get { return GetValue<string>(tableProjectRevision.IssueTypeColumn); } set { this[tableProjectRevision.IssueTypeColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableProjectRevision.JobNumberColumn); } set { this[tableProjectRevision.JobNumberColumn] = value; } }
            public short RevisionLevel { get { return GetValue<short>(tableProjectRevision.RevisionLevelColumn); } set { this[tableProjectRevision.RevisionLevelColumn] = value; } }
            public string RevisionMark { get { return GetValue<string>(tableProjectRevision.RevisionMarkColumn); } set { this[tableProjectRevision.RevisionMarkColumn] = value; } }

            public bool IsColorCodeNull() { return IsNull(tableProjectRevision.ColorCodeColumn); }

            public void SetColorCodeNull() { this[tableProjectRevision.ColorCodeColumn] = Convert.DBNull; }

            public bool IsIssueTypeNull() { return IsNull(tableProjectRevision.IssueTypeColumn); }

            public void SetIssueTypeNull() { this[tableProjectRevision.IssueTypeColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableProjectRevision.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableProjectRevision.JobNumberColumn] = Convert.DBNull; }

            public bool IsRevisionLevelNull() { return IsNull(tableProjectRevision.RevisionLevelColumn); }

            public void SetRevisionLevelNull() { this[tableProjectRevision.RevisionLevelColumn] = Convert.DBNull; }

            public bool IsRevisionMarkNull() { return IsNull(tableProjectRevision.RevisionMarkColumn); }

            public void SetRevisionMarkNull() { this[tableProjectRevision.RevisionMarkColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class ReleasedBarsetDataTable : TypedTableBase<ReleasedBarsetRow>
        {
            private DataColumn columnBarsetId;
            private DataColumn columnJobNumber;
            private DataColumn columnQuantity;
            private DataColumn columnReleaseId;
            private DataColumn columnReleaseNumber;

            public ReleasedBarsetDataTable()
            {
                TableName = "ReleasedBarset";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ReleasedBarsetDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn BarsetIdColumn { get { return columnBarsetId; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn QuantityColumn { get { return columnQuantity; } }
            public DataColumn ReleaseIdColumn { get { return columnReleaseId; } }
            public DataColumn ReleaseNumberColumn { get { return columnReleaseNumber; } }

            public int Count { get { return Rows.Count; } }

            public ReleasedBarsetRow this[int index] { get { return (ReleasedBarsetRow)Rows[index]; } }

            public void AddReleasedBarsetRow(ReleasedBarsetRow row)
            {
                Rows.Add(row);
            }

            public ReleasedBarsetRow AddReleasedBarsetRow(string BarsetId, string JobNumber, int Quantity, int ReleaseId, string ReleaseNumber)
            {
                ReleasedBarsetRow rowReleasedBarsetRow = (ReleasedBarsetRow)NewRow();
                rowReleasedBarsetRow.ItemArray = new object[] { BarsetId, JobNumber, Quantity, ReleaseId, ReleaseNumber };
                Rows.Add(rowReleasedBarsetRow);
                return rowReleasedBarsetRow;
            }

            public ReleasedBarsetRow FindByBarsetIdJobNumberReleaseId(string BarsetId, string JobNumber, int ReleaseId)
            {
                return (ReleasedBarsetRow)Rows.Find(new object[] { BarsetId, JobNumber, ReleaseId });
            }

            public override DataTable Clone()
            {
                ReleasedBarsetDataTable cln = (ReleasedBarsetDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ReleasedBarsetDataTable();
            }

            internal void InitVars()
            {
                columnBarsetId = Columns["BarsetId"];
                columnJobNumber = Columns["JobNumber"];
                columnQuantity = Columns["Quantity"];
                columnReleaseId = Columns["ReleaseId"];
                columnReleaseNumber = Columns["ReleaseNumber"];
            }

            private void InitClass()
            {
                columnBarsetId = new DataColumn("BarsetId", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarsetId);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnQuantity = new DataColumn("Quantity", typeof(int), null, MappingType.Element);
                Columns.Add(columnQuantity);
                columnReleaseId = new DataColumn("ReleaseId", typeof(int), null, MappingType.Element);
                Columns.Add(columnReleaseId);
                columnReleaseNumber = new DataColumn("ReleaseNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnReleaseNumber);
                Constraints.Add(new UniqueConstraint("ReleasedBarsetKey", new DataColumn[] { columnBarsetId, columnJobNumber, columnReleaseId }, true));
                columnBarsetId.AllowDBNull = false;
                columnJobNumber.AllowDBNull = false;
                columnReleaseId.AllowDBNull = false;
            }

            public ReleasedBarsetRow NewReleasedBarsetRow()
            {
                return (ReleasedBarsetRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReleasedBarsetRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReleasedBarsetRow);
            }

            public void RemoveReleasedBarsetRow(ReleasedBarsetRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class ReleasedBarsetRow : MaterialDataSetRow
        {
            private ReleasedBarsetDataTable tableReleasedBarset;

            internal ReleasedBarsetRow(DataRowBuilder rb) : base(rb)
            {
                tableReleasedBarset = (ReleasedBarsetDataTable)Table;
            }

            public string BarsetId { get { return GetValue<string>(tableReleasedBarset.BarsetIdColumn); } set { this[tableReleasedBarset.BarsetIdColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableReleasedBarset.JobNumberColumn); } set { this[tableReleasedBarset.JobNumberColumn] = value; } }
            public int Quantity { get { return GetValue<int>(tableReleasedBarset.QuantityColumn); } set { this[tableReleasedBarset.QuantityColumn] = value; } }
            public int ReleaseId { get { return GetValue<int>(tableReleasedBarset.ReleaseIdColumn); } set { this[tableReleasedBarset.ReleaseIdColumn] = value; } }
            public string ReleaseNumber { get { return GetValue<string>(tableReleasedBarset.ReleaseNumberColumn); } set { this[tableReleasedBarset.ReleaseNumberColumn] = value; } }

            public bool IsBarsetIdNull() { return IsNull(tableReleasedBarset.BarsetIdColumn); }

            public void SetBarsetIdNull() { this[tableReleasedBarset.BarsetIdColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableReleasedBarset.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableReleasedBarset.JobNumberColumn] = Convert.DBNull; }

            public bool IsQuantityNull() { return IsNull(tableReleasedBarset.QuantityColumn); }

            public void SetQuantityNull() { this[tableReleasedBarset.QuantityColumn] = Convert.DBNull; }

            public bool IsReleaseIdNull() { return IsNull(tableReleasedBarset.ReleaseIdColumn); }

            public void SetReleaseIdNull() { this[tableReleasedBarset.ReleaseIdColumn] = Convert.DBNull; }

            public bool IsReleaseNumberNull() { return IsNull(tableReleasedBarset.ReleaseNumberColumn); }

            public void SetReleaseNumberNull() { this[tableReleasedBarset.ReleaseNumberColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class ReportHeaderRevisionDataTable : TypedTableBase<ReportHeaderRevisionRow>
        {
            private DataColumn columnJobNumber;
            private DataColumn columnDrawingSheetId;
            private DataColumn columnSheetNo;
            private DataColumn columnRevisionMark;
            private DataColumn columnIsLocked;

            public ReportHeaderRevisionDataTable()
            {
                TableName = "ReportHeaderRevision";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ReportHeaderRevisionDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn DrawingSheetIdColumn { get { return columnDrawingSheetId; } }
            public DataColumn SheetNoColumn { get { return columnSheetNo; } }
            public DataColumn RevisionMarkColumn { get { return columnRevisionMark; } }
            public DataColumn IsLockedColumn { get { return columnIsLocked; } }

            public int Count { get { return Rows.Count; } }

            public ReportHeaderRevisionRow this[int index] { get { return (ReportHeaderRevisionRow)Rows[index]; } }

            public void AddReportHeaderRevisionRow(ReportHeaderRevisionRow row)
            {
                Rows.Add(row);
            }

            public ReportHeaderRevisionRow AddReportHeaderRevisionRow(string JobNumber, int DrawingSheetId, string SheetNo, string RevisionMark, bool IsLocked)
            {
                ReportHeaderRevisionRow rowReportHeaderRevisionRow = (ReportHeaderRevisionRow)NewRow();
                rowReportHeaderRevisionRow.ItemArray = new object[] { JobNumber, DrawingSheetId, SheetNo, RevisionMark, IsLocked };
                Rows.Add(rowReportHeaderRevisionRow);
                return rowReportHeaderRevisionRow;
            }

            public ReportHeaderRevisionRow FindByJobNumberDrawingSheetIdSheetNo(string JobNumber, int DrawingSheetId, string SheetNo)
            {
                return (ReportHeaderRevisionRow)Rows.Find(new object[] { JobNumber, DrawingSheetId, SheetNo });
            }

            public override DataTable Clone()
            {
                ReportHeaderRevisionDataTable cln = (ReportHeaderRevisionDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ReportHeaderRevisionDataTable();
            }

            internal void InitVars()
            {
                columnJobNumber = Columns["JobNumber"];
                columnDrawingSheetId = Columns["DrawingSheetId"];
                columnSheetNo = Columns["SheetNo"];
                columnRevisionMark = Columns["RevisionMark"];
                columnIsLocked = Columns["IsLocked"];
            }

            private void InitClass()
            {
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnDrawingSheetId = new DataColumn("DrawingSheetId", typeof(int), null, MappingType.Element);
                Columns.Add(columnDrawingSheetId);
                columnSheetNo = new DataColumn("SheetNo", typeof(string), null, MappingType.Element);
                Columns.Add(columnSheetNo);
                columnRevisionMark = new DataColumn("RevisionMark", typeof(string), null, MappingType.Element);
                Columns.Add(columnRevisionMark);
                columnIsLocked = new DataColumn("IsLocked", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsLocked);
                Constraints.Add(new UniqueConstraint("ReportHeaderRevisionKey", new DataColumn[] { columnJobNumber, columnDrawingSheetId, columnSheetNo }, true));
                columnJobNumber.AllowDBNull = false;
                columnDrawingSheetId.AllowDBNull = false;
                columnSheetNo.AllowDBNull = false;
            }

            public ReportHeaderRevisionRow NewReportHeaderRevisionRow()
            {
                return (ReportHeaderRevisionRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReportHeaderRevisionRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReportHeaderRevisionRow);
            }

            public void RemoveReportHeaderRevisionRow(ReportHeaderRevisionRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class ReportHeaderRevisionRow : MaterialDataSetRow
        {
            private ReportHeaderRevisionDataTable tableReportHeaderRevision;

            internal ReportHeaderRevisionRow(DataRowBuilder rb) : base(rb)
            {
                tableReportHeaderRevision = (ReportHeaderRevisionDataTable)Table;
            }

            public string JobNumber { get { return GetValue<string>(tableReportHeaderRevision.JobNumberColumn); } set { this[tableReportHeaderRevision.JobNumberColumn] = value; } }
            public int DrawingSheetId { get { return GetValue<int>(tableReportHeaderRevision.DrawingSheetIdColumn); } set { this[tableReportHeaderRevision.DrawingSheetIdColumn] = value; } }
            public string SheetNo { get { return GetValue<string>(tableReportHeaderRevision.SheetNoColumn); } set { this[tableReportHeaderRevision.SheetNoColumn] = value; } }
            public string RevisionMark { get { return GetValue<string>(tableReportHeaderRevision.RevisionMarkColumn); } set { this[tableReportHeaderRevision.RevisionMarkColumn] = value; } }
            public bool IsLocked { get { return GetValue<bool>(tableReportHeaderRevision.IsLockedColumn); } set { this[tableReportHeaderRevision.IsLockedColumn] = value; } }

            public bool IsJobNumberNull() { return IsNull(tableReportHeaderRevision.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableReportHeaderRevision.JobNumberColumn] = Convert.DBNull; }

            public bool IsDrawingSheetIdNull() { return IsNull(tableReportHeaderRevision.DrawingSheetIdColumn); }

            public void SetDrawingSheetIdNull() { this[tableReportHeaderRevision.DrawingSheetIdColumn] = Convert.DBNull; }

            public bool IsSheetNoNull() { return IsNull(tableReportHeaderRevision.SheetNoColumn); }

            public void SetSheetNoNull() { this[tableReportHeaderRevision.SheetNoColumn] = Convert.DBNull; }

            public bool IsRevisionMarkNull() { return IsNull(tableReportHeaderRevision.RevisionMarkColumn); }

            public void SetRevisionMarkNull() { this[tableReportHeaderRevision.RevisionMarkColumn] = Convert.DBNull; }

            public bool IsIsLockedNull() { return IsNull(tableReportHeaderRevision.IsLockedColumn); }

            public void SetIsLockedNull() { this[tableReportHeaderRevision.IsLockedColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class ScheduleLineDataTable : TypedTableBase<ScheduleLineRow>
        {
            private DataColumn columnDrawingSheetId;
            private DataColumn columnIsDiagramLine;
            private DataColumn columnIsLockedLine;
            private DataColumn columnJobNumber;
            private DataColumn columnLineNo;
            private DataColumn columnLineType;
            private DataColumn columnNotes;
            private DataColumn columnOrderedLineNo;
            private DataColumn columnPageNo;
            private DataColumn columnPinnedLineNo;
            private DataColumn columnExtdRowNo;
            private DataColumn columnExtdRowsCount;

            public ScheduleLineDataTable()
            {
                TableName = "ScheduleLine";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ScheduleLineDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn DrawingSheetIdColumn { get { return columnDrawingSheetId; } }
            public DataColumn IsDiagramLineColumn { get { return columnIsDiagramLine; } }
            public DataColumn IsLockedLineColumn { get { return columnIsLockedLine; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn LineNoColumn { get { return columnLineNo; } }
            public DataColumn LineTypeColumn { get { return columnLineType; } }
            public DataColumn NotesColumn { get { return columnNotes; } }
            public DataColumn OrderedLineNoColumn { get { return columnOrderedLineNo; } }
            public DataColumn PageNoColumn { get { return columnPageNo; } }
            public DataColumn PinnedLineNoColumn { get { return columnPinnedLineNo; } }
            public DataColumn ExtdRowNoColumn { get { return columnExtdRowNo; } }
            public DataColumn ExtdRowsCountColumn { get { return columnExtdRowsCount; } }

            public int Count { get { return Rows.Count; } }

            public ScheduleLineRow this[int index] { get { return (ScheduleLineRow)Rows[index]; } }

            public void AddScheduleLineRow(ScheduleLineRow row)
            {
                Rows.Add(row);
            }

            public ScheduleLineRow AddScheduleLineRow(int DrawingSheetId, bool IsDiagramLine, bool IsLockedLine, string JobNumber, int LineNo, byte LineType, string Notes, int OrderedLineNo, int PageNo, int PinnedLineNo, byte ExtdRowNo, byte ExtdRowsCount)
            {
                ScheduleLineRow rowScheduleLineRow = (ScheduleLineRow)NewRow();
                rowScheduleLineRow.ItemArray = new object[] { DrawingSheetId, IsDiagramLine, IsLockedLine, JobNumber, LineNo, LineType, Notes, OrderedLineNo, PageNo, PinnedLineNo, ExtdRowNo, ExtdRowsCount };
                Rows.Add(rowScheduleLineRow);
                return rowScheduleLineRow;
            }

            public ScheduleLineRow FindByDrawingSheetIdJobNumberLineNo(int DrawingSheetId, string JobNumber, int LineNo)
            {
                return (ScheduleLineRow)Rows.Find(new object[] { DrawingSheetId, JobNumber, LineNo });
            }

            public override DataTable Clone()
            {
                ScheduleLineDataTable cln = (ScheduleLineDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ScheduleLineDataTable();
            }

            internal void InitVars()
            {
                columnDrawingSheetId = Columns["DrawingSheetId"];
                columnIsDiagramLine = Columns["IsDiagramLine"];
                columnIsLockedLine = Columns["IsLockedLine"];
                columnJobNumber = Columns["JobNumber"];
                columnLineNo = Columns["LineNo"];
                columnLineType = Columns["LineType"];
                columnNotes = Columns["Notes"];
                columnOrderedLineNo = Columns["OrderedLineNo"];
                columnPageNo = Columns["PageNo"];
                columnPinnedLineNo = Columns["PinnedLineNo"];
                columnExtdRowNo = Columns["ExtdRowNo"];
                columnExtdRowsCount = Columns["ExtdRowsCount"];
            }

            private void InitClass()
            {
                columnDrawingSheetId = new DataColumn("DrawingSheetId", typeof(int), null, MappingType.Element);
                Columns.Add(columnDrawingSheetId);
                columnIsDiagramLine = new DataColumn("IsDiagramLine", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsDiagramLine);
                columnIsLockedLine = new DataColumn("IsLockedLine", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsLockedLine);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnLineNo = new DataColumn("LineNo", typeof(int), null, MappingType.Element);
                Columns.Add(columnLineNo);
                columnLineType = new DataColumn("LineType", typeof(byte), null, MappingType.Element);
                Columns.Add(columnLineType);
                columnNotes = new DataColumn("Notes", typeof(string), null, MappingType.Element);
                Columns.Add(columnNotes);
                columnOrderedLineNo = new DataColumn("OrderedLineNo", typeof(int), null, MappingType.Element);
                Columns.Add(columnOrderedLineNo);
                columnPageNo = new DataColumn("PageNo", typeof(int), null, MappingType.Element);
                Columns.Add(columnPageNo);
                columnPinnedLineNo = new DataColumn("PinnedLineNo", typeof(int), null, MappingType.Element);
                Columns.Add(columnPinnedLineNo);
                columnExtdRowNo = new DataColumn("ExtdRowNo", typeof(byte), null, MappingType.Element);
                Columns.Add(columnExtdRowNo);
                columnExtdRowsCount = new DataColumn("ExtdRowsCount", typeof(byte), null, MappingType.Element);
                Columns.Add(columnExtdRowsCount);
                Constraints.Add(new UniqueConstraint("ScheduleLineKey", new DataColumn[] { columnDrawingSheetId, columnJobNumber, columnLineNo }, true));
                columnDrawingSheetId.AllowDBNull = false;
                columnJobNumber.AllowDBNull = false;
                columnLineNo.AllowDBNull = false;
            }

            public ScheduleLineRow NewScheduleLineRow()
            {
                return (ScheduleLineRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ScheduleLineRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ScheduleLineRow);
            }

            public void RemoveScheduleLineRow(ScheduleLineRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class ScheduleLineRow : MaterialDataSetRow
        {
            private ScheduleLineDataTable tableScheduleLine;

            internal ScheduleLineRow(DataRowBuilder rb) : base(rb)
            {
                tableScheduleLine = (ScheduleLineDataTable)Table;
            }

            public int DrawingSheetId { get { return GetValue<int>(tableScheduleLine.DrawingSheetIdColumn); } set { this[tableScheduleLine.DrawingSheetIdColumn] = value; } }
            public bool IsDiagramLine { get { return GetValue<bool>(tableScheduleLine.IsDiagramLineColumn); } set { this[tableScheduleLine.IsDiagramLineColumn] = value; } }
            public bool IsLockedLine { get { return GetValue<bool>(tableScheduleLine.IsLockedLineColumn); } set { this[tableScheduleLine.IsLockedLineColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableScheduleLine.JobNumberColumn); } set { this[tableScheduleLine.JobNumberColumn] = value; } }
            public int LineNo { get { return GetValue<int>(tableScheduleLine.LineNoColumn); } set { this[tableScheduleLine.LineNoColumn] = value; } }
            public byte LineType { get { return GetValue<byte>(tableScheduleLine.LineTypeColumn); } set { this[tableScheduleLine.LineTypeColumn] = value; } }
            public string Notes { get { return GetValue<string>(tableScheduleLine.NotesColumn); } set { this[tableScheduleLine.NotesColumn] = value; } }
            public int OrderedLineNo { get { return GetValue<int>(tableScheduleLine.OrderedLineNoColumn); } set { this[tableScheduleLine.OrderedLineNoColumn] = value; } }
            public int PageNo { get { return GetValue<int>(tableScheduleLine.PageNoColumn); } set { this[tableScheduleLine.PageNoColumn] = value; } }
            public int PinnedLineNo { get { return GetValue<int>(tableScheduleLine.PinnedLineNoColumn); } set { this[tableScheduleLine.PinnedLineNoColumn] = value; } }
            public byte ExtdRowNo { get { return GetValue<byte>(tableScheduleLine.ExtdRowNoColumn); } set { this[tableScheduleLine.ExtdRowNoColumn] = value; } }
            public byte ExtdRowsCount { get { return GetValue<byte>(tableScheduleLine.ExtdRowsCountColumn); } set { this[tableScheduleLine.ExtdRowsCountColumn] = value; } }

            public bool IsDrawingSheetIdNull() { return IsNull(tableScheduleLine.DrawingSheetIdColumn); }

            public void SetDrawingSheetIdNull() { this[tableScheduleLine.DrawingSheetIdColumn] = Convert.DBNull; }

            public bool IsIsDiagramLineNull() { return IsNull(tableScheduleLine.IsDiagramLineColumn); }

            public void SetIsDiagramLineNull() { this[tableScheduleLine.IsDiagramLineColumn] = Convert.DBNull; }

            public bool IsIsLockedLineNull() { return IsNull(tableScheduleLine.IsLockedLineColumn); }

            public void SetIsLockedLineNull() { this[tableScheduleLine.IsLockedLineColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableScheduleLine.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableScheduleLine.JobNumberColumn] = Convert.DBNull; }

            public bool IsLineNoNull() { return IsNull(tableScheduleLine.LineNoColumn); }

            public void SetLineNoNull() { this[tableScheduleLine.LineNoColumn] = Convert.DBNull; }

            public bool IsLineTypeNull() { return IsNull(tableScheduleLine.LineTypeColumn); }

            public void SetLineTypeNull() { this[tableScheduleLine.LineTypeColumn] = Convert.DBNull; }

            public bool IsNotesNull() { return IsNull(tableScheduleLine.NotesColumn); }

            public void SetNotesNull() { this[tableScheduleLine.NotesColumn] = Convert.DBNull; }

            public bool IsOrderedLineNoNull() { return IsNull(tableScheduleLine.OrderedLineNoColumn); }

            public void SetOrderedLineNoNull() { this[tableScheduleLine.OrderedLineNoColumn] = Convert.DBNull; }

            public bool IsPageNoNull() { return IsNull(tableScheduleLine.PageNoColumn); }

            public void SetPageNoNull() { this[tableScheduleLine.PageNoColumn] = Convert.DBNull; }

            public bool IsPinnedLineNoNull() { return IsNull(tableScheduleLine.PinnedLineNoColumn); }

            public void SetPinnedLineNoNull() { this[tableScheduleLine.PinnedLineNoColumn] = Convert.DBNull; }

            public bool IsExtdRowNoNull() { return IsNull(tableScheduleLine.ExtdRowNoColumn); }

            public void SetExtdRowNoNull() { this[tableScheduleLine.ExtdRowNoColumn] = Convert.DBNull; }

            public bool IsExtdRowsCountNull() { return IsNull(tableScheduleLine.ExtdRowsCountColumn); }

            public void SetExtdRowsCountNull() { this[tableScheduleLine.ExtdRowsCountColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class ScheduleLineBarsetDataTable : TypedTableBase<ScheduleLineBarsetRow>
        {
            private DataColumn columnBarmark;
            private DataColumn columnBarsetId;
            private DataColumn columnBarSupportSymbol;
            private DataColumn columnDescription;
            private DataColumn columnDrawingSheetId;
            private DataColumn columnGroupId;
            private DataColumn columnIsStriked;
            private DataColumn columnIssueType;
            private DataColumn columnJobNumber;
            private DataColumn columnLineNo;
            private DataColumn columnMemberId;
            private DataColumn columnModelName;
            private DataColumn columnMultiplier;
            private DataColumn columnNoOfSupports;
            private DataColumn columnQuantity;
            private DataColumn columnReleaseId;
            private DataColumn columnRevisionLevel;
            private DataColumn columnRevisionMark;
            private DataColumn columnSheetNo;
            private DataColumn columnStageNo;
            private DataColumn columnTypeOfRange;
            private DataColumn columnBidItemId;
            private DataColumn columnBidStructureId;
            private DataColumn columnBillingCodeId;
            private DataColumn columnCoupler1BidItemId;
            private DataColumn columnCoupler2BidItemId;
            private DataColumn columnCoupler1BillingCodeId;
            private DataColumn columnCoupler2BillingCodeId;
            private DataColumn columnHiddenMultiplier;
            private DataColumn columnBarLabelNotes;
            private DataColumn columnExtraLabelNotes1;
            private DataColumn columnExtraLabelNotes2;
            private DataColumn columnExtraLabelNotes3;
            private DataColumn columnExtraLabelNotes4;
            private DataColumn columnDisplaySpacing;
            private DataColumn columnBarsetNumber;

            public ScheduleLineBarsetDataTable()
            {
                TableName = "ScheduleLineBarset";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ScheduleLineBarsetDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn BarmarkColumn { get { return columnBarmark; } }
            public DataColumn BarsetIdColumn { get { return columnBarsetId; } }
            public DataColumn BarSupportSymbolColumn { get { return columnBarSupportSymbol; } }
            public DataColumn DescriptionColumn { get { return columnDescription; } }
            public DataColumn DrawingSheetIdColumn { get { return columnDrawingSheetId; } }
            public DataColumn GroupIdColumn { get { return columnGroupId; } }
            public DataColumn IsStrikedColumn { get { return columnIsStriked; } }
            public DataColumn IssueTypeColumn { get { return columnIssueType; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn LineNoColumn { get { return columnLineNo; } }
            public DataColumn MemberIdColumn { get { return columnMemberId; } }
            public DataColumn ModelNameColumn { get { return columnModelName; } }
            public DataColumn MultiplierColumn { get { return columnMultiplier; } }
            public DataColumn NoOfSupportsColumn { get { return columnNoOfSupports; } }
            public DataColumn QuantityColumn { get { return columnQuantity; } }
            public DataColumn ReleaseIdColumn { get { return columnReleaseId; } }
            public DataColumn RevisionLevelColumn { get { return columnRevisionLevel; } }
            public DataColumn RevisionMarkColumn { get { return columnRevisionMark; } }
            public DataColumn SheetNoColumn { get { return columnSheetNo; } }
            public DataColumn StageNoColumn { get { return columnStageNo; } }
            public DataColumn TypeOfRangeColumn { get { return columnTypeOfRange; } }
            public DataColumn BidItemIdColumn { get { return columnBidItemId; } }
            public DataColumn BidStructureIdColumn { get { return columnBidStructureId; } }
            public DataColumn BillingCodeIdColumn { get { return columnBillingCodeId; } }
            public DataColumn Coupler1BidItemIdColumn { get { return columnCoupler1BidItemId; } }
            public DataColumn Coupler2BidItemIdColumn { get { return columnCoupler2BidItemId; } }
            public DataColumn Coupler1BillingCodeIdColumn { get { return columnCoupler1BillingCodeId; } }
            public DataColumn Coupler2BillingCodeIdColumn { get { return columnCoupler2BillingCodeId; } }
            public DataColumn HiddenMultiplierColumn { get { return columnHiddenMultiplier; } }
            public DataColumn BarLabelNotesColumn { get { return columnBarLabelNotes; } }
            public DataColumn ExtraLabelNotes1Column { get { return columnExtraLabelNotes1; } }
            public DataColumn ExtraLabelNotes2Column { get { return columnExtraLabelNotes2; } }
            public DataColumn ExtraLabelNotes3Column { get { return columnExtraLabelNotes3; } }
            public DataColumn ExtraLabelNotes4Column { get { return columnExtraLabelNotes4; } }
            public DataColumn DisplaySpacingColumn { get { return columnDisplaySpacing; } }
            public DataColumn BarsetNumberColumn { get { return columnBarsetNumber; } }

            public int Count { get { return Rows.Count; } }

            public ScheduleLineBarsetRow this[int index] { get { return (ScheduleLineBarsetRow)Rows[index]; } }

            public void AddScheduleLineBarsetRow(ScheduleLineBarsetRow row)
            {
                Rows.Add(row);
            }

            public ScheduleLineBarsetRow AddScheduleLineBarsetRow(string Barmark, string BarsetId, string BarSupportSymbol, string Description, int DrawingSheetId, short GroupId, bool IsStriked, string IssueType, string JobNumber, int LineNo, int MemberId, string ModelName, int Multiplier, short NoOfSupports, int Quantity, int ReleaseId, short RevisionLevel, string RevisionMark, int SheetNo, short StageNo, string TypeOfRange, int BidItemId, int BidStructureId, int BillingCodeId, int Coupler1BidItemId, int Coupler2BidItemId, int Coupler1BillingCodeId, int Coupler2BillingCodeId, int HiddenMultiplier, string BarLabelNotes, string ExtraLabelNotes1, string ExtraLabelNotes2, string ExtraLabelNotes3, string ExtraLabelNotes4, string DisplaySpacing, string BarsetNumber)
            {
                ScheduleLineBarsetRow rowScheduleLineBarsetRow = (ScheduleLineBarsetRow)NewRow();
                rowScheduleLineBarsetRow.ItemArray = new object[] { Barmark, BarsetId, BarSupportSymbol, Description, DrawingSheetId, GroupId, IsStriked, IssueType, JobNumber, LineNo, MemberId, ModelName, Multiplier, NoOfSupports, Quantity, ReleaseId, RevisionLevel, RevisionMark, SheetNo, StageNo, TypeOfRange, BidItemId, BidStructureId, BillingCodeId, Coupler1BidItemId, Coupler2BidItemId, Coupler1BillingCodeId, Coupler2BillingCodeId, HiddenMultiplier, BarLabelNotes, ExtraLabelNotes1, ExtraLabelNotes2, ExtraLabelNotes3, ExtraLabelNotes4, DisplaySpacing, BarsetNumber };
                Rows.Add(rowScheduleLineBarsetRow);
                return rowScheduleLineBarsetRow;
            }

            public ScheduleLineBarsetRow FindByBarsetIdDrawingSheetIdJobNumberLineNo(string BarsetId, int DrawingSheetId, string JobNumber, int LineNo)
            {
                return (ScheduleLineBarsetRow)Rows.Find(new object[] { BarsetId, DrawingSheetId, JobNumber, LineNo });
            }

            public override DataTable Clone()
            {
                ScheduleLineBarsetDataTable cln = (ScheduleLineBarsetDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ScheduleLineBarsetDataTable();
            }

            internal void InitVars()
            {
                columnBarmark = Columns["Barmark"];
                columnBarsetId = Columns["BarsetId"];
                columnBarSupportSymbol = Columns["BarSupportSymbol"];
                columnDescription = Columns["Description"];
                columnDrawingSheetId = Columns["DrawingSheetId"];
                columnGroupId = Columns["GroupId"];
                columnIsStriked = Columns["IsStriked"];
                columnIssueType = Columns["IssueType"];
                columnJobNumber = Columns["JobNumber"];
                columnLineNo = Columns["LineNo"];
                columnMemberId = Columns["MemberId"];
                columnModelName = Columns["ModelName"];
                columnMultiplier = Columns["Multiplier"];
                columnNoOfSupports = Columns["NoOfSupports"];
                columnQuantity = Columns["Quantity"];
                columnReleaseId = Columns["ReleaseId"];
                columnRevisionLevel = Columns["RevisionLevel"];
                columnRevisionMark = Columns["RevisionMark"];
                columnSheetNo = Columns["SheetNo"];
                columnStageNo = Columns["StageNo"];
                columnTypeOfRange = Columns["TypeOfRange"];
                columnBidItemId = Columns["BidItemId"];
                columnBidStructureId = Columns["BidStructureId"];
                columnBillingCodeId = Columns["BillingCodeId"];
                columnCoupler1BidItemId = Columns["Coupler1BidItemId"];
                columnCoupler2BidItemId = Columns["Coupler2BidItemId"];
                columnCoupler1BillingCodeId = Columns["Coupler1BillingCodeId"];
                columnCoupler2BillingCodeId = Columns["Coupler2BillingCodeId"];
                columnHiddenMultiplier = Columns["HiddenMultiplier"];
                columnBarLabelNotes = Columns["BarLabelNotes"];
                columnExtraLabelNotes1 = Columns["ExtraLabelNotes1"];
                columnExtraLabelNotes2 = Columns["ExtraLabelNotes2"];
                columnExtraLabelNotes3 = Columns["ExtraLabelNotes3"];
                columnExtraLabelNotes4 = Columns["ExtraLabelNotes4"];
                columnDisplaySpacing = Columns["DisplaySpacing"];
                columnBarsetNumber = Columns["BarsetNumber"];
            }

            private void InitClass()
            {
                columnBarmark = new DataColumn("Barmark", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarmark);
                columnBarsetId = new DataColumn("BarsetId", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarsetId);
                columnBarSupportSymbol = new DataColumn("BarSupportSymbol", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarSupportSymbol);
                columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                Columns.Add(columnDescription);
                columnDrawingSheetId = new DataColumn("DrawingSheetId", typeof(int), null, MappingType.Element);
                Columns.Add(columnDrawingSheetId);
                columnGroupId = new DataColumn("GroupId", typeof(short), null, MappingType.Element);
                Columns.Add(columnGroupId);
                columnIsStriked = new DataColumn("IsStriked", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsStriked);
                columnIssueType = new DataColumn("IssueType", typeof(string), null, MappingType.Element);
                Columns.Add(columnIssueType);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnLineNo = new DataColumn("LineNo", typeof(int), null, MappingType.Element);
                Columns.Add(columnLineNo);
                columnMemberId = new DataColumn("MemberId", typeof(int), null, MappingType.Element);
                Columns.Add(columnMemberId);
                columnModelName = new DataColumn("ModelName", typeof(string), null, MappingType.Element);
                Columns.Add(columnModelName);
                columnMultiplier = new DataColumn("Multiplier", typeof(int), null, MappingType.Element);
                Columns.Add(columnMultiplier);
                columnNoOfSupports = new DataColumn("NoOfSupports", typeof(short), null, MappingType.Element);
                Columns.Add(columnNoOfSupports);
                columnQuantity = new DataColumn("Quantity", typeof(int), null, MappingType.Element);
                Columns.Add(columnQuantity);
                columnReleaseId = new DataColumn("ReleaseId", typeof(int), null, MappingType.Element);
                Columns.Add(columnReleaseId);
                columnRevisionLevel = new DataColumn("RevisionLevel", typeof(short), null, MappingType.Element);
                Columns.Add(columnRevisionLevel);
                columnRevisionMark = new DataColumn("RevisionMark", typeof(string), null, MappingType.Element);
                Columns.Add(columnRevisionMark);
                columnSheetNo = new DataColumn("SheetNo", typeof(int), null, MappingType.Element);
                Columns.Add(columnSheetNo);
                columnStageNo = new DataColumn("StageNo", typeof(short), null, MappingType.Element);
                Columns.Add(columnStageNo);
                columnTypeOfRange = new DataColumn("TypeOfRange", typeof(string), null, MappingType.Element);
                Columns.Add(columnTypeOfRange);
                columnBidItemId = new DataColumn("BidItemId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBidItemId);
                columnBidStructureId = new DataColumn("BidStructureId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBidStructureId);
                columnBillingCodeId = new DataColumn("BillingCodeId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBillingCodeId);
                columnCoupler1BidItemId = new DataColumn("Coupler1BidItemId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCoupler1BidItemId);
                columnCoupler2BidItemId = new DataColumn("Coupler2BidItemId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCoupler2BidItemId);
                columnCoupler1BillingCodeId = new DataColumn("Coupler1BillingCodeId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCoupler1BillingCodeId);
                columnCoupler2BillingCodeId = new DataColumn("Coupler2BillingCodeId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCoupler2BillingCodeId);
                columnHiddenMultiplier = new DataColumn("HiddenMultiplier", typeof(int), null, MappingType.Element);
                Columns.Add(columnHiddenMultiplier);
                columnBarLabelNotes = new DataColumn("BarLabelNotes", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarLabelNotes);
                columnExtraLabelNotes1 = new DataColumn("ExtraLabelNotes1", typeof(string), null, MappingType.Element);
                Columns.Add(columnExtraLabelNotes1);
                columnExtraLabelNotes2 = new DataColumn("ExtraLabelNotes2", typeof(string), null, MappingType.Element);
                Columns.Add(columnExtraLabelNotes2);
                columnExtraLabelNotes3 = new DataColumn("ExtraLabelNotes3", typeof(string), null, MappingType.Element);
                Columns.Add(columnExtraLabelNotes3);
                columnExtraLabelNotes4 = new DataColumn("ExtraLabelNotes4", typeof(string), null, MappingType.Element);
                Columns.Add(columnExtraLabelNotes4);
                columnDisplaySpacing = new DataColumn("DisplaySpacing", typeof(string), null, MappingType.Element);
                Columns.Add(columnDisplaySpacing);
                columnBarsetNumber = new DataColumn("BarsetNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarsetNumber);
                Constraints.Add(new UniqueConstraint("ScheduleLineBarsetKey", new DataColumn[] { columnBarsetId, columnDrawingSheetId, columnJobNumber, columnLineNo }, true));
                columnBarsetId.AllowDBNull = false;
                columnDrawingSheetId.AllowDBNull = false;
                columnJobNumber.AllowDBNull = false;
                columnLineNo.AllowDBNull = false;
            }

            public ScheduleLineBarsetRow NewScheduleLineBarsetRow()
            {
                return (ScheduleLineBarsetRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ScheduleLineBarsetRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ScheduleLineBarsetRow);
            }

            public void RemoveScheduleLineBarsetRow(ScheduleLineBarsetRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class ScheduleLineBarsetRow : MaterialDataSetRow
        {
            private ScheduleLineBarsetDataTable tableScheduleLineBarset;

            internal ScheduleLineBarsetRow(DataRowBuilder rb) : base(rb)
            {
                tableScheduleLineBarset = (ScheduleLineBarsetDataTable)Table;
            }

            public string Barmark { get { return GetValue<string>(tableScheduleLineBarset.BarmarkColumn); } set { this[tableScheduleLineBarset.BarmarkColumn] = value; } }
            public string BarsetId { get { return GetValue<string>(tableScheduleLineBarset.BarsetIdColumn); } set { this[tableScheduleLineBarset.BarsetIdColumn] = value; } }
            public string BarSupportSymbol { get { return GetValue<string>(tableScheduleLineBarset.BarSupportSymbolColumn); } set { this[tableScheduleLineBarset.BarSupportSymbolColumn] = value; } }
            public string Description { get { return GetValue<string>(tableScheduleLineBarset.DescriptionColumn); } set { this[tableScheduleLineBarset.DescriptionColumn] = value; } }
            public int DrawingSheetId { get { return GetValue<int>(tableScheduleLineBarset.DrawingSheetIdColumn); } set { this[tableScheduleLineBarset.DrawingSheetIdColumn] = value; } }
            public short GroupId { get { return GetValue<short>(tableScheduleLineBarset.GroupIdColumn); } set { this[tableScheduleLineBarset.GroupIdColumn] = value; } }
            public bool IsStriked { get { return GetValue<bool>(tableScheduleLineBarset.IsStrikedColumn); } set { this[tableScheduleLineBarset.IsStrikedColumn] = value; } }
            public string IssueType { get { return GetValue<string>(tableScheduleLineBarset.IssueTypeColumn); } set { this[tableScheduleLineBarset.IssueTypeColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableScheduleLineBarset.JobNumberColumn); } set { this[tableScheduleLineBarset.JobNumberColumn] = value; } }
            public int LineNo { get { return GetValue<int>(tableScheduleLineBarset.LineNoColumn); } set { this[tableScheduleLineBarset.LineNoColumn] = value; } }
            public int MemberId { get { return GetValue<int>(tableScheduleLineBarset.MemberIdColumn); } set { this[tableScheduleLineBarset.MemberIdColumn] = value; } }
            public string ModelName { get { return GetValue<string>(tableScheduleLineBarset.ModelNameColumn); } set { this[tableScheduleLineBarset.ModelNameColumn] = value; } }
            public int Multiplier { get { return GetValue<int>(tableScheduleLineBarset.MultiplierColumn); } set { this[tableScheduleLineBarset.MultiplierColumn] = value; } }
            public short NoOfSupports { get { return GetValue<short>(tableScheduleLineBarset.NoOfSupportsColumn); } set { this[tableScheduleLineBarset.NoOfSupportsColumn] = value; } }
            public int Quantity { get { return GetValue<int>(tableScheduleLineBarset.QuantityColumn); } set { this[tableScheduleLineBarset.QuantityColumn] = value; } }
            public int ReleaseId { get { return GetValue<int>(tableScheduleLineBarset.ReleaseIdColumn); } set { this[tableScheduleLineBarset.ReleaseIdColumn] = value; } }
            public short RevisionLevel { get { return GetValue<short>(tableScheduleLineBarset.RevisionLevelColumn); } set { this[tableScheduleLineBarset.RevisionLevelColumn] = value; } }
            public string RevisionMark { get { return GetValue<string>(tableScheduleLineBarset.RevisionMarkColumn); } set { this[tableScheduleLineBarset.RevisionMarkColumn] = value; } }
            public int SheetNo { get { return GetValue<int>(tableScheduleLineBarset.SheetNoColumn); } set { this[tableScheduleLineBarset.SheetNoColumn] = value; } }
            public short StageNo { get { return GetValue<short>(tableScheduleLineBarset.StageNoColumn); } set { this[tableScheduleLineBarset.StageNoColumn] = value; } }
            public string TypeOfRange { get { return GetValue<string>(tableScheduleLineBarset.TypeOfRangeColumn); } set { this[tableScheduleLineBarset.TypeOfRangeColumn] = value; } }
            public int BidItemId { get { return GetValue<int>(tableScheduleLineBarset.BidItemIdColumn); } set { this[tableScheduleLineBarset.BidItemIdColumn] = value; } }
            public int BidStructureId { get { return GetValue<int>(tableScheduleLineBarset.BidStructureIdColumn); } set { this[tableScheduleLineBarset.BidStructureIdColumn] = value; } }
            public int BillingCodeId { get { return GetValue<int>(tableScheduleLineBarset.BillingCodeIdColumn); } set { this[tableScheduleLineBarset.BillingCodeIdColumn] = value; } }
            public int Coupler1BidItemId { get { return GetValue<int>(tableScheduleLineBarset.Coupler1BidItemIdColumn); } set { this[tableScheduleLineBarset.Coupler1BidItemIdColumn] = value; } }
            public int Coupler2BidItemId { get { return GetValue<int>(tableScheduleLineBarset.Coupler2BidItemIdColumn); } set { this[tableScheduleLineBarset.Coupler2BidItemIdColumn] = value; } }
            public int Coupler1BillingCodeId { get { return GetValue<int>(tableScheduleLineBarset.Coupler1BillingCodeIdColumn); } set { this[tableScheduleLineBarset.Coupler1BillingCodeIdColumn] = value; } }
            public int Coupler2BillingCodeId { get { return GetValue<int>(tableScheduleLineBarset.Coupler2BillingCodeIdColumn); } set { this[tableScheduleLineBarset.Coupler2BillingCodeIdColumn] = value; } }
            public int HiddenMultiplier { get { return GetValue<int>(tableScheduleLineBarset.HiddenMultiplierColumn); } set { this[tableScheduleLineBarset.HiddenMultiplierColumn] = value; } }
            public string BarLabelNotes { get { return GetValue<string>(tableScheduleLineBarset.BarLabelNotesColumn); } set { this[tableScheduleLineBarset.BarLabelNotesColumn] = value; } }
            public string ExtraLabelNotes1 { get { return GetValue<string>(tableScheduleLineBarset.ExtraLabelNotes1Column); } set { this[tableScheduleLineBarset.ExtraLabelNotes1Column] = value; } }
            public string ExtraLabelNotes2 { get { return GetValue<string>(tableScheduleLineBarset.ExtraLabelNotes2Column); } set { this[tableScheduleLineBarset.ExtraLabelNotes2Column] = value; } }
            public string ExtraLabelNotes3 { get { return GetValue<string>(tableScheduleLineBarset.ExtraLabelNotes3Column); } set { this[tableScheduleLineBarset.ExtraLabelNotes3Column] = value; } }
            public string ExtraLabelNotes4 { get { return GetValue<string>(tableScheduleLineBarset.ExtraLabelNotes4Column); } set { this[tableScheduleLineBarset.ExtraLabelNotes4Column] = value; } }
            public string DisplaySpacing { get { return GetValue<string>(tableScheduleLineBarset.DisplaySpacingColumn); } set { this[tableScheduleLineBarset.DisplaySpacingColumn] = value; } }
            public string BarsetNumber { get { return GetValue<string>(tableScheduleLineBarset.BarsetNumberColumn); } set { this[tableScheduleLineBarset.BarsetNumberColumn] = value; } }

            public bool IsBarmarkNull() { return IsNull(tableScheduleLineBarset.BarmarkColumn); }

            public void SetBarmarkNull() { this[tableScheduleLineBarset.BarmarkColumn] = Convert.DBNull; }

            public bool IsBarsetIdNull() { return IsNull(tableScheduleLineBarset.BarsetIdColumn); }

            public void SetBarsetIdNull() { this[tableScheduleLineBarset.BarsetIdColumn] = Convert.DBNull; }

            public bool IsBarSupportSymbolNull() { return IsNull(tableScheduleLineBarset.BarSupportSymbolColumn); }

            public void SetBarSupportSymbolNull() { this[tableScheduleLineBarset.BarSupportSymbolColumn] = Convert.DBNull; }

            public bool IsDescriptionNull() { return IsNull(tableScheduleLineBarset.DescriptionColumn); }

            public void SetDescriptionNull() { this[tableScheduleLineBarset.DescriptionColumn] = Convert.DBNull; }

            public bool IsDrawingSheetIdNull() { return IsNull(tableScheduleLineBarset.DrawingSheetIdColumn); }

            public void SetDrawingSheetIdNull() { this[tableScheduleLineBarset.DrawingSheetIdColumn] = Convert.DBNull; }

            public bool IsGroupIdNull() { return IsNull(tableScheduleLineBarset.GroupIdColumn); }

            public void SetGroupIdNull() { this[tableScheduleLineBarset.GroupIdColumn] = Convert.DBNull; }

            public bool IsIsStrikedNull() { return IsNull(tableScheduleLineBarset.IsStrikedColumn); }

            public void SetIsStrikedNull() { this[tableScheduleLineBarset.IsStrikedColumn] = Convert.DBNull; }

            public bool IsIssueTypeNull() { return IsNull(tableScheduleLineBarset.IssueTypeColumn); }

            public void SetIssueTypeNull() { this[tableScheduleLineBarset.IssueTypeColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableScheduleLineBarset.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableScheduleLineBarset.JobNumberColumn] = Convert.DBNull; }

            public bool IsLineNoNull() { return IsNull(tableScheduleLineBarset.LineNoColumn); }

            public void SetLineNoNull() { this[tableScheduleLineBarset.LineNoColumn] = Convert.DBNull; }

            public bool IsMemberIdNull() { return IsNull(tableScheduleLineBarset.MemberIdColumn); }

            public void SetMemberIdNull() { this[tableScheduleLineBarset.MemberIdColumn] = Convert.DBNull; }

            public bool IsModelNameNull() { return IsNull(tableScheduleLineBarset.ModelNameColumn); }

            public void SetModelNameNull() { this[tableScheduleLineBarset.ModelNameColumn] = Convert.DBNull; }

            public bool IsMultiplierNull() { return IsNull(tableScheduleLineBarset.MultiplierColumn); }

            public void SetMultiplierNull() { this[tableScheduleLineBarset.MultiplierColumn] = Convert.DBNull; }

            public bool IsNoOfSupportsNull() { return IsNull(tableScheduleLineBarset.NoOfSupportsColumn); }

            public void SetNoOfSupportsNull() { this[tableScheduleLineBarset.NoOfSupportsColumn] = Convert.DBNull; }

            public bool IsQuantityNull() { return IsNull(tableScheduleLineBarset.QuantityColumn); }

            public void SetQuantityNull() { this[tableScheduleLineBarset.QuantityColumn] = Convert.DBNull; }

            public bool IsReleaseIdNull() { return IsNull(tableScheduleLineBarset.ReleaseIdColumn); }

            public void SetReleaseIdNull() { this[tableScheduleLineBarset.ReleaseIdColumn] = Convert.DBNull; }

            public bool IsRevisionLevelNull() { return IsNull(tableScheduleLineBarset.RevisionLevelColumn); }

            public void SetRevisionLevelNull() { this[tableScheduleLineBarset.RevisionLevelColumn] = Convert.DBNull; }

            public bool IsRevisionMarkNull() { return IsNull(tableScheduleLineBarset.RevisionMarkColumn); }

            public void SetRevisionMarkNull() { this[tableScheduleLineBarset.RevisionMarkColumn] = Convert.DBNull; }

            public bool IsSheetNoNull() { return IsNull(tableScheduleLineBarset.SheetNoColumn); }

            public void SetSheetNoNull() { this[tableScheduleLineBarset.SheetNoColumn] = Convert.DBNull; }

            public bool IsStageNoNull() { return IsNull(tableScheduleLineBarset.StageNoColumn); }

            public void SetStageNoNull() { this[tableScheduleLineBarset.StageNoColumn] = Convert.DBNull; }

            public bool IsTypeOfRangeNull() { return IsNull(tableScheduleLineBarset.TypeOfRangeColumn); }

            public void SetTypeOfRangeNull() { this[tableScheduleLineBarset.TypeOfRangeColumn] = Convert.DBNull; }

            public bool IsBidItemIdNull() { return IsNull(tableScheduleLineBarset.BidItemIdColumn); }

            public void SetBidItemIdNull() { this[tableScheduleLineBarset.BidItemIdColumn] = Convert.DBNull; }

            public bool IsBidStructureIdNull() { return IsNull(tableScheduleLineBarset.BidStructureIdColumn); }

            public void SetBidStructureIdNull() { this[tableScheduleLineBarset.BidStructureIdColumn] = Convert.DBNull; }

            public bool IsBillingCodeIdNull() { return IsNull(tableScheduleLineBarset.BillingCodeIdColumn); }

            public void SetBillingCodeIdNull() { this[tableScheduleLineBarset.BillingCodeIdColumn] = Convert.DBNull; }

            public bool IsCoupler1BidItemIdNull() { return IsNull(tableScheduleLineBarset.Coupler1BidItemIdColumn); }

            public void SetCoupler1BidItemIdNull() { this[tableScheduleLineBarset.Coupler1BidItemIdColumn] = Convert.DBNull; }

            public bool IsCoupler2BidItemIdNull() { return IsNull(tableScheduleLineBarset.Coupler2BidItemIdColumn); }

            public void SetCoupler2BidItemIdNull() { this[tableScheduleLineBarset.Coupler2BidItemIdColumn] = Convert.DBNull; }

            public bool IsCoupler1BillingCodeIdNull() { return IsNull(tableScheduleLineBarset.Coupler1BillingCodeIdColumn); }

            public void SetCoupler1BillingCodeIdNull() { this[tableScheduleLineBarset.Coupler1BillingCodeIdColumn] = Convert.DBNull; }

            public bool IsCoupler2BillingCodeIdNull() { return IsNull(tableScheduleLineBarset.Coupler2BillingCodeIdColumn); }

            public void SetCoupler2BillingCodeIdNull() { this[tableScheduleLineBarset.Coupler2BillingCodeIdColumn] = Convert.DBNull; }

            public bool IsHiddenMultiplierNull() { return IsNull(tableScheduleLineBarset.HiddenMultiplierColumn); }

            public void SetHiddenMultiplierNull() { this[tableScheduleLineBarset.HiddenMultiplierColumn] = Convert.DBNull; }

            public bool IsBarLabelNotesNull() { return IsNull(tableScheduleLineBarset.BarLabelNotesColumn); }

            public void SetBarLabelNotesNull() { this[tableScheduleLineBarset.BarLabelNotesColumn] = Convert.DBNull; }

            public bool IsExtraLabelNotes1Null() { return IsNull(tableScheduleLineBarset.ExtraLabelNotes1Column); }

            public void SetExtraLabelNotes1Null() { this[tableScheduleLineBarset.ExtraLabelNotes1Column] = Convert.DBNull; }

            public bool IsExtraLabelNotes2Null() { return IsNull(tableScheduleLineBarset.ExtraLabelNotes2Column); }

            public void SetExtraLabelNotes2Null() { this[tableScheduleLineBarset.ExtraLabelNotes2Column] = Convert.DBNull; }

            public bool IsExtraLabelNotes3Null() { return IsNull(tableScheduleLineBarset.ExtraLabelNotes3Column); }

            public void SetExtraLabelNotes3Null() { this[tableScheduleLineBarset.ExtraLabelNotes3Column] = Convert.DBNull; }

            public bool IsExtraLabelNotes4Null() { return IsNull(tableScheduleLineBarset.ExtraLabelNotes4Column); }

            public void SetExtraLabelNotes4Null() { this[tableScheduleLineBarset.ExtraLabelNotes4Column] = Convert.DBNull; }

            public bool IsDisplaySpacingNull() { return IsNull(tableScheduleLineBarset.DisplaySpacingColumn); }

            public void SetDisplaySpacingNull() { this[tableScheduleLineBarset.DisplaySpacingColumn] = Convert.DBNull; }

            public bool IsBarsetNumberNull() { return IsNull(tableScheduleLineBarset.BarsetNumberColumn); }

            public void SetBarsetNumberNull() { this[tableScheduleLineBarset.BarsetNumberColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class SchedulePageViewDataTable : TypedTableBase<SchedulePageViewRow>
        {
            private DataColumn columnDrawingSheetId;
            private DataColumn columnJobNumber;
            private DataColumn columnLineNo;
            private DataColumn columnBarsetId;
            private DataColumn columnA;
            private DataColumn columnB;
            private DataColumn columnC;
            private DataColumn columnD;
            private DataColumn columnE;
            private DataColumn columnF;
            private DataColumn columnG;
            private DataColumn columnH;
            private DataColumn columnI;
            private DataColumn columnJ;
            private DataColumn columnK;
            private DataColumn columnO;
            private DataColumn columnR;
            private DataColumn columnAlternateSize;
            private DataColumn columnBarLabelNotes;
            private DataColumn columnBarMarkDiagram;
            private DataColumn columnBarSize;
            private DataColumn columnBarmark;
            private DataColumn columnBarmarkSort;
            private DataColumn columnBarsetNumber;
            private DataColumn columnBidItem;
            private DataColumn columnBidItemId;
            private DataColumn columnBidStructure;
            private DataColumn columnBidStructureId;
            private DataColumn columnBillingCode;
            private DataColumn columnBillingCodeId;
            private DataColumn columnBottomXtraTurns;
            private DataColumn columnCouplerPart1Id;
            private DataColumn columnCouplerPart2Id;
            private DataColumn columnDiameter;
            private DataColumn columnDimBottomXtraTurns;
            private DataColumn columnDimNoOfTurns;
            private DataColumn columnDimTopXtraTurns;
            private DataColumn columnDispTotalWeight;
            private DataColumn columnDisplaySpacing;
            private DataColumn columnDrawingFileId;
            private DataColumn columnDrawingSheetNo;
            private DataColumn columnExtdRowNo;
            private DataColumn columnExtdRowsCount;
            private DataColumn columnExtraLabelNotes1;
            private DataColumn columnExtraLabelNotes2;
            private DataColumn columnExtraLabelNotes3;
            private DataColumn columnExtraLabelNotes4;
            private DataColumn columnFreeLegDimension;
            private DataColumn columnGrossLength;
            private DataColumn columnIsDiagramLine;
            private DataColumn columnIsLockedLine;
            private DataColumn columnIsStriked;
            private DataColumn columnLength;
            private DataColumn columnLineType;
            private DataColumn columnMemberDescription;
            private DataColumn columnMemberId;
            private DataColumn columnMemberSortId;
            private DataColumn columnMemberTitle;
            private DataColumn columnMulti;
            private DataColumn columnMultiplier;
            private DataColumn columnNetLength;
            private DataColumn columnNoOfTurns;
            private DataColumn columnNotes;
            private DataColumn columnOrderedLineNo;
            private DataColumn columnPageNo;
            private DataColumn columnPinnedLineNo;
            private DataColumn columnPrefix;
            private DataColumn columnQty;
            private DataColumn columnQuantityDisplay;
            private DataColumn columnReleaseDescription;
            private DataColumn columnReleaseId;
            private DataColumn columnReleaseNumber;
            private DataColumn columnReleaseSortId;
            private DataColumn columnRevisionLevel;
            private DataColumn columnRevisionMark;
            private DataColumn columnShapeCategory;
            private DataColumn columnShapeCode;
            private DataColumn columnShapeCodeDisplay;
            private DataColumn columnShapeCodeSort;
            private DataColumn columnSubRelease;
            private DataColumn columnSuffix;
            private DataColumn columnTaperedId;
            private DataColumn columnTopXtraTurns;
            private DataColumn columnTotQtyPerMember;
            private DataColumn columnTotalLength;
            private DataColumn columnTotalQuantity;
            private DataColumn columnTotalWeight;
            private DataColumn columnType;
            private DataColumn columnTypeOfRange;
            private DataColumn columnUnitWeight;
            private DataColumn columnWeightPerBar;

            public SchedulePageViewDataTable()
            {
                TableName = "SchedulePageView";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected SchedulePageViewDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn DrawingSheetIdColumn { get { return columnDrawingSheetId; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn LineNoColumn { get { return columnLineNo; } }
            public DataColumn BarsetIdColumn { get { return columnBarsetId; } }
            public DataColumn AColumn { get { return columnA; } }
            public DataColumn BColumn { get { return columnB; } }
            public DataColumn CColumn { get { return columnC; } }
            public DataColumn DColumn { get { return columnD; } }
            public DataColumn EColumn { get { return columnE; } }
            public DataColumn FColumn { get { return columnF; } }
            public DataColumn GColumn { get { return columnG; } }
            public DataColumn HColumn { get { return columnH; } }
            public DataColumn IColumn { get { return columnI; } }
            public DataColumn JColumn { get { return columnJ; } }
            public DataColumn KColumn { get { return columnK; } }
            public DataColumn OColumn { get { return columnO; } }
            public DataColumn RColumn { get { return columnR; } }
            public DataColumn AlternateSizeColumn { get { return columnAlternateSize; } }
            public DataColumn BarLabelNotesColumn { get { return columnBarLabelNotes; } }
            public DataColumn BarMarkDiagramColumn { get { return columnBarMarkDiagram; } }
            public DataColumn BarSizeColumn { get { return columnBarSize; } }
            public DataColumn BarmarkColumn { get { return columnBarmark; } }
            public DataColumn BarmarkSortColumn { get { return columnBarmarkSort; } }
            public DataColumn BarsetNumberColumn { get { return columnBarsetNumber; } }
            public DataColumn BidItemColumn { get { return columnBidItem; } }
            public DataColumn BidItemIdColumn { get { return columnBidItemId; } }
            public DataColumn BidStructureColumn { get { return columnBidStructure; } }
            public DataColumn BidStructureIdColumn { get { return columnBidStructureId; } }
            public DataColumn BillingCodeColumn { get { return columnBillingCode; } }
            public DataColumn BillingCodeIdColumn { get { return columnBillingCodeId; } }
            public DataColumn BottomXtraTurnsColumn { get { return columnBottomXtraTurns; } }
            public DataColumn CouplerPart1IdColumn { get { return columnCouplerPart1Id; } }
            public DataColumn CouplerPart2IdColumn { get { return columnCouplerPart2Id; } }
            public DataColumn DiameterColumn { get { return columnDiameter; } }
            public DataColumn DimBottomXtraTurnsColumn { get { return columnDimBottomXtraTurns; } }
            public DataColumn DimNoOfTurnsColumn { get { return columnDimNoOfTurns; } }
            public DataColumn DimTopXtraTurnsColumn { get { return columnDimTopXtraTurns; } }
            public DataColumn DispTotalWeightColumn { get { return columnDispTotalWeight; } }
            public DataColumn DisplaySpacingColumn { get { return columnDisplaySpacing; } }
            public DataColumn DrawingFileIdColumn { get { return columnDrawingFileId; } }
            public DataColumn DrawingSheetNoColumn { get { return columnDrawingSheetNo; } }
            public DataColumn ExtdRowNoColumn { get { return columnExtdRowNo; } }
            public DataColumn ExtdRowsCountColumn { get { return columnExtdRowsCount; } }
            public DataColumn ExtraLabelNotes1Column { get { return columnExtraLabelNotes1; } }
            public DataColumn ExtraLabelNotes2Column { get { return columnExtraLabelNotes2; } }
            public DataColumn ExtraLabelNotes3Column { get { return columnExtraLabelNotes3; } }
            public DataColumn ExtraLabelNotes4Column { get { return columnExtraLabelNotes4; } }
            public DataColumn FreeLegDimensionColumn { get { return columnFreeLegDimension; } }
            public DataColumn GrossLengthColumn { get { return columnGrossLength; } }
            public DataColumn IsDiagramLineColumn { get { return columnIsDiagramLine; } }
            public DataColumn IsLockedLineColumn { get { return columnIsLockedLine; } }
            public DataColumn IsStrikedColumn { get { return columnIsStriked; } }
            public DataColumn LengthColumn { get { return columnLength; } }
            public DataColumn LineTypeColumn { get { return columnLineType; } }
            public DataColumn MemberDescriptionColumn { get { return columnMemberDescription; } }
            public DataColumn MemberIdColumn { get { return columnMemberId; } }
            public DataColumn MemberSortIdColumn { get { return columnMemberSortId; } }
            public DataColumn MemberTitleColumn { get { return columnMemberTitle; } }
            public DataColumn MultiColumn { get { return columnMulti; } }
            public DataColumn MultiplierColumn { get { return columnMultiplier; } }
            public DataColumn NetLengthColumn { get { return columnNetLength; } }
            public DataColumn NoOfTurnsColumn { get { return columnNoOfTurns; } }
            public DataColumn NotesColumn { get { return columnNotes; } }
            public DataColumn OrderedLineNoColumn { get { return columnOrderedLineNo; } }
            public DataColumn PageNoColumn { get { return columnPageNo; } }
            public DataColumn PinnedLineNoColumn { get { return columnPinnedLineNo; } }
            public DataColumn PrefixColumn { get { return columnPrefix; } }
            public DataColumn QtyColumn { get { return columnQty; } }
            public DataColumn QuantityDisplayColumn { get { return columnQuantityDisplay; } }
            public DataColumn ReleaseDescriptionColumn { get { return columnReleaseDescription; } }
            public DataColumn ReleaseIdColumn { get { return columnReleaseId; } }
            public DataColumn ReleaseNumberColumn { get { return columnReleaseNumber; } }
            public DataColumn ReleaseSortIdColumn { get { return columnReleaseSortId; } }
            public DataColumn RevisionLevelColumn { get { return columnRevisionLevel; } }
            public DataColumn RevisionMarkColumn { get { return columnRevisionMark; } }
            public DataColumn ShapeCategoryColumn { get { return columnShapeCategory; } }
            public DataColumn ShapeCodeColumn { get { return columnShapeCode; } }
            public DataColumn ShapeCodeDisplayColumn { get { return columnShapeCodeDisplay; } }
            public DataColumn ShapeCodeSortColumn { get { return columnShapeCodeSort; } }
            public DataColumn SubReleaseColumn { get { return columnSubRelease; } }
            public DataColumn SuffixColumn { get { return columnSuffix; } }
            public DataColumn TaperedIdColumn { get { return columnTaperedId; } }
            public DataColumn TopXtraTurnsColumn { get { return columnTopXtraTurns; } }
            public DataColumn TotQtyPerMemberColumn { get { return columnTotQtyPerMember; } }
            public DataColumn TotalLengthColumn { get { return columnTotalLength; } }
            public DataColumn TotalQuantityColumn { get { return columnTotalQuantity; } }
            public DataColumn TotalWeightColumn { get { return columnTotalWeight; } }
            public DataColumn TypeColumn { get { return columnType; } }
            public DataColumn TypeOfRangeColumn { get { return columnTypeOfRange; } }
            public DataColumn UnitWeightColumn { get { return columnUnitWeight; } }
            public DataColumn WeightPerBarColumn { get { return columnWeightPerBar; } }

            public int Count { get { return Rows.Count; } }

            public SchedulePageViewRow this[int index] { get { return (SchedulePageViewRow)Rows[index]; } }

            public void AddSchedulePageViewRow(SchedulePageViewRow row)
            {
                Rows.Add(row);
            }

            public SchedulePageViewRow AddSchedulePageViewRow(int DrawingSheetId, string JobNumber, string BarsetId, double A, double B, double C, double D, double E, double F, double G, double H, double I, double J, double K, double O, double R, string AlternateSize, string BarLabelNotes, byte[] BarMarkDiagram, string BarSize, string Barmark, string BarmarkSort, string BarsetNumber, string BidItem, int BidItemId, string BidStructure, int BidStructureId, string BillingCode, int BillingCodeId, double BottomXtraTurns, int CouplerPart1Id, int CouplerPart2Id, double Diameter, string DimBottomXtraTurns, int LineNo, string DimNoOfTurns, string DimTopXtraTurns, double DispTotalWeight, string DisplaySpacing, int DrawingFileId, string DrawingSheetNo, byte ExtdRowNo, byte ExtdRowsCount, string ExtraLabelNotes1, string ExtraLabelNotes2, string ExtraLabelNotes3, string ExtraLabelNotes4, string FreeLegDimension, double GrossLength, bool IsDiagramLine, bool IsLockedLine, short IsStriked, double Length, int LineType, string MemberDescription, int MemberId, int MemberSortId, string MemberTitle, string Multi, short Multiplier, double NetLength, double NoOfTurns, string Notes, int OrderedLineNo, int PageNo, int PinnedLineNo, string Prefix, int Qty, string QuantityDisplay, string ReleaseDescription, int ReleaseId, string ReleaseNumber, int ReleaseSortId, int RevisionLevel, string RevisionMark, string ShapeCategory, string ShapeCode, string ShapeCodeDisplay, string ShapeCodeSort, string SubRelease, string Suffix, int TaperedId, double TopXtraTurns, double TotQtyPerMember, double TotalLength, double TotalQuantity, double TotalWeight, string Type, string TypeOfRange, double UnitWeight, double WeightPerBar)
            {
                SchedulePageViewRow rowSchedulePageViewRow = (SchedulePageViewRow)NewRow();
                rowSchedulePageViewRow.ItemArray = new object[] { DrawingSheetId, JobNumber, BarsetId, A, B, C, D, E, F, G, H, I, J, K, O, R, AlternateSize, BarLabelNotes, BarMarkDiagram, BarSize, Barmark, BarmarkSort, BarsetNumber, BidItem, BidItemId, BidStructure, BidStructureId, BillingCode, BillingCodeId, BottomXtraTurns, CouplerPart1Id, CouplerPart2Id, Diameter, DimBottomXtraTurns, LineNo, DimNoOfTurns, DimTopXtraTurns, DispTotalWeight, DisplaySpacing, DrawingFileId, DrawingSheetNo, ExtdRowNo, ExtdRowsCount, ExtraLabelNotes1, ExtraLabelNotes2, ExtraLabelNotes3, ExtraLabelNotes4, FreeLegDimension, GrossLength, IsDiagramLine, IsLockedLine, IsStriked, Length, LineType, MemberDescription, MemberId, MemberSortId, MemberTitle, Multi, Multiplier, NetLength, NoOfTurns, Notes, OrderedLineNo, PageNo, PinnedLineNo, Prefix, Qty, QuantityDisplay, ReleaseDescription, ReleaseId, ReleaseNumber, ReleaseSortId, RevisionLevel, RevisionMark, ShapeCategory, ShapeCode, ShapeCodeDisplay, ShapeCodeSort, SubRelease, Suffix, TaperedId, TopXtraTurns, TotQtyPerMember, TotalLength, TotalQuantity, TotalWeight, Type, TypeOfRange, UnitWeight, WeightPerBar };
                Rows.Add(rowSchedulePageViewRow);
                return rowSchedulePageViewRow;
            }

            public override DataTable Clone()
            {
                SchedulePageViewDataTable cln = (SchedulePageViewDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new SchedulePageViewDataTable();
            }

            internal void InitVars()
            {
                columnDrawingSheetId = Columns["DrawingSheetId"];
                columnJobNumber = Columns["JobNumber"];
                columnLineNo = Columns["LineNo"];
                columnBarsetId = Columns["BarsetId"];
                columnA = Columns["A"];
                columnB = Columns["B"];
                columnC = Columns["C"];
                columnD = Columns["D"];
                columnE = Columns["E"];
                columnF = Columns["F"];
                columnG = Columns["G"];
                columnH = Columns["H"];
                columnI = Columns["I"];
                columnJ = Columns["J"];
                columnK = Columns["K"];
                columnO = Columns["O"];
                columnR = Columns["R"];
                columnAlternateSize = Columns["AlternateSize"];
                columnBarLabelNotes = Columns["BarLabelNotes"];
                columnBarMarkDiagram = Columns["BarMarkDiagram"];
                columnBarSize = Columns["BarSize"];
                columnBarmark = Columns["Barmark"];
                columnBarmarkSort = Columns["BarmarkSort"];
                columnBarsetNumber = Columns["BarsetNumber"];
                columnBidItem = Columns["BidItem"];
                columnBidItemId = Columns["BidItemId"];
                columnBidStructure = Columns["BidStructure"];
                columnBidStructureId = Columns["BidStructureId"];
                columnBillingCode = Columns["BillingCode"];
                columnBillingCodeId = Columns["BillingCodeId"];
                columnBottomXtraTurns = Columns["BottomXtraTurns"];
                columnCouplerPart1Id = Columns["CouplerPart1Id"];
                columnCouplerPart2Id = Columns["CouplerPart2Id"];
                columnDiameter = Columns["Diameter"];
                columnDimBottomXtraTurns = Columns["DimBottomXtraTurns"];
                columnDimNoOfTurns = Columns["DimNoOfTurns"];
                columnDimTopXtraTurns = Columns["DimTopXtraTurns"];
                columnDispTotalWeight = Columns["DispTotalWeight"];
                columnDisplaySpacing = Columns["DisplaySpacing"];
                columnDrawingFileId = Columns["DrawingFileId"];
                columnDrawingSheetNo = Columns["DrawingSheetNo"];
                columnExtdRowNo = Columns["ExtdRowNo"];
                columnExtdRowsCount = Columns["ExtdRowsCount"];
                columnExtraLabelNotes1 = Columns["ExtraLabelNotes1"];
                columnExtraLabelNotes2 = Columns["ExtraLabelNotes2"];
                columnExtraLabelNotes3 = Columns["ExtraLabelNotes3"];
                columnExtraLabelNotes4 = Columns["ExtraLabelNotes4"];
                columnFreeLegDimension = Columns["FreeLegDimension"];
                columnGrossLength = Columns["GrossLength"];
                columnIsDiagramLine = Columns["IsDiagramLine"];
                columnIsLockedLine = Columns["IsLockedLine"];
                columnIsStriked = Columns["IsStriked"];
                columnLength = Columns["Length"];
                columnLineType = Columns["LineType"];
                columnMemberDescription = Columns["MemberDescription"];
                columnMemberId = Columns["MemberId"];
                columnMemberSortId = Columns["MemberSortId"];
                columnMemberTitle = Columns["MemberTitle"];
                columnMulti = Columns["Multi"];
                columnMultiplier = Columns["Multiplier"];
                columnNetLength = Columns["NetLength"];
                columnNoOfTurns = Columns["NoOfTurns"];
                columnNotes = Columns["Notes"];
                columnOrderedLineNo = Columns["OrderedLineNo"];
                columnPageNo = Columns["PageNo"];
                columnPinnedLineNo = Columns["PinnedLineNo"];
                columnPrefix = Columns["Prefix"];
                columnQty = Columns["Qty"];
                columnQuantityDisplay = Columns["QuantityDisplay"];
                columnReleaseDescription = Columns["ReleaseDescription"];
                columnReleaseId = Columns["ReleaseId"];
                columnReleaseNumber = Columns["ReleaseNumber"];
                columnReleaseSortId = Columns["ReleaseSortId"];
                columnRevisionLevel = Columns["RevisionLevel"];
                columnRevisionMark = Columns["RevisionMark"];
                columnShapeCategory = Columns["ShapeCategory"];
                columnShapeCode = Columns["ShapeCode"];
                columnShapeCodeDisplay = Columns["ShapeCodeDisplay"];
                columnShapeCodeSort = Columns["ShapeCodeSort"];
                columnSubRelease = Columns["SubRelease"];
                columnSuffix = Columns["Suffix"];
                columnTaperedId = Columns["TaperedId"];
                columnTopXtraTurns = Columns["TopXtraTurns"];
                columnTotQtyPerMember = Columns["TotQtyPerMember"];
                columnTotalLength = Columns["TotalLength"];
                columnTotalQuantity = Columns["TotalQuantity"];
                columnTotalWeight = Columns["TotalWeight"];
                columnType = Columns["Type"];
                columnTypeOfRange = Columns["TypeOfRange"];
                columnUnitWeight = Columns["UnitWeight"];
                columnWeightPerBar = Columns["WeightPerBar"];
            }

            private void InitClass()
            {
                columnDrawingSheetId = new DataColumn("DrawingSheetId", typeof(int), null, MappingType.Element);
                Columns.Add(columnDrawingSheetId);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnBarsetId = new DataColumn("BarsetId", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarsetId);
                columnA = new DataColumn("A", typeof(double), null, MappingType.Element);
                Columns.Add(columnA);
                columnB = new DataColumn("B", typeof(double), null, MappingType.Element);
                Columns.Add(columnB);
                columnC = new DataColumn("C", typeof(double), null, MappingType.Element);
                Columns.Add(columnC);
                columnD = new DataColumn("D", typeof(double), null, MappingType.Element);
                Columns.Add(columnD);
                columnE = new DataColumn("E", typeof(double), null, MappingType.Element);
                Columns.Add(columnE);
                columnF = new DataColumn("F", typeof(double), null, MappingType.Element);
                Columns.Add(columnF);
                columnG = new DataColumn("G", typeof(double), null, MappingType.Element);
                Columns.Add(columnG);
                columnH = new DataColumn("H", typeof(double), null, MappingType.Element);
                Columns.Add(columnH);
                columnI = new DataColumn("I", typeof(double), null, MappingType.Element);
                Columns.Add(columnI);
                columnJ = new DataColumn("J", typeof(double), null, MappingType.Element);
                Columns.Add(columnJ);
                columnK = new DataColumn("K", typeof(double), null, MappingType.Element);
                Columns.Add(columnK);
                columnO = new DataColumn("O", typeof(double), null, MappingType.Element);
                Columns.Add(columnO);
                columnR = new DataColumn("R", typeof(double), null, MappingType.Element);
                Columns.Add(columnR);
                columnAlternateSize = new DataColumn("AlternateSize", typeof(string), null, MappingType.Element);
                Columns.Add(columnAlternateSize);
                columnBarLabelNotes = new DataColumn("BarLabelNotes", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarLabelNotes);
                columnBarMarkDiagram = new DataColumn("BarMarkDiagram", typeof(byte[]), null, MappingType.Element);
                Columns.Add(columnBarMarkDiagram);
                columnBarSize = new DataColumn("BarSize", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarSize);
                columnBarmark = new DataColumn("Barmark", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarmark);
                columnBarmarkSort = new DataColumn("BarmarkSort", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarmarkSort);
                columnBarsetNumber = new DataColumn("BarsetNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarsetNumber);
                columnBidItem = new DataColumn("BidItem", typeof(string), null, MappingType.Element);
                Columns.Add(columnBidItem);
                columnBidItemId = new DataColumn("BidItemId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBidItemId);
                columnBidStructure = new DataColumn("BidStructure", typeof(string), null, MappingType.Element);
                Columns.Add(columnBidStructure);
                columnBidStructureId = new DataColumn("BidStructureId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBidStructureId);
                columnBillingCode = new DataColumn("BillingCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnBillingCode);
                columnBillingCodeId = new DataColumn("BillingCodeId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBillingCodeId);
                columnBottomXtraTurns = new DataColumn("BottomXtraTurns", typeof(double), null, MappingType.Element);
                Columns.Add(columnBottomXtraTurns);
                columnCouplerPart1Id = new DataColumn("CouplerPart1Id", typeof(int), null, MappingType.Element);
                Columns.Add(columnCouplerPart1Id);
                columnCouplerPart2Id = new DataColumn("CouplerPart2Id", typeof(int), null, MappingType.Element);
                Columns.Add(columnCouplerPart2Id);
                columnDiameter = new DataColumn("Diameter", typeof(double), null, MappingType.Element);
                Columns.Add(columnDiameter);
                columnDimBottomXtraTurns = new DataColumn("DimBottomXtraTurns", typeof(string), null, MappingType.Element);
                Columns.Add(columnDimBottomXtraTurns);
                columnLineNo = new DataColumn("LineNo", typeof(int), null, MappingType.Element);
                Columns.Add(columnLineNo);
                columnDimNoOfTurns = new DataColumn("DimNoOfTurns", typeof(string), null, MappingType.Element);
                Columns.Add(columnDimNoOfTurns);
                columnDimTopXtraTurns = new DataColumn("DimTopXtraTurns", typeof(string), null, MappingType.Element);
                Columns.Add(columnDimTopXtraTurns);
                columnDispTotalWeight = new DataColumn("DispTotalWeight", typeof(double), null, MappingType.Element);
                Columns.Add(columnDispTotalWeight);
                columnDisplaySpacing = new DataColumn("DisplaySpacing", typeof(string), null, MappingType.Element);
                Columns.Add(columnDisplaySpacing);
                columnDrawingFileId = new DataColumn("DrawingFileId", typeof(int), null, MappingType.Element);
                Columns.Add(columnDrawingFileId);
                columnDrawingSheetNo = new DataColumn("DrawingSheetNo", typeof(string), null, MappingType.Element);
                Columns.Add(columnDrawingSheetNo);
                columnExtdRowNo = new DataColumn("ExtdRowNo", typeof(byte), null, MappingType.Element);
                Columns.Add(columnExtdRowNo);
                columnExtdRowsCount = new DataColumn("ExtdRowsCount", typeof(byte), null, MappingType.Element);
                Columns.Add(columnExtdRowsCount);
                columnExtraLabelNotes1 = new DataColumn("ExtraLabelNotes1", typeof(string), null, MappingType.Element);
                Columns.Add(columnExtraLabelNotes1);
                columnExtraLabelNotes2 = new DataColumn("ExtraLabelNotes2", typeof(string), null, MappingType.Element);
                Columns.Add(columnExtraLabelNotes2);
                columnExtraLabelNotes3 = new DataColumn("ExtraLabelNotes3", typeof(string), null, MappingType.Element);
                Columns.Add(columnExtraLabelNotes3);
                columnExtraLabelNotes4 = new DataColumn("ExtraLabelNotes4", typeof(string), null, MappingType.Element);
                Columns.Add(columnExtraLabelNotes4);
                columnFreeLegDimension = new DataColumn("FreeLegDimension", typeof(string), null, MappingType.Element);
                Columns.Add(columnFreeLegDimension);
                columnGrossLength = new DataColumn("GrossLength", typeof(double), null, MappingType.Element);
                Columns.Add(columnGrossLength);
                columnIsDiagramLine = new DataColumn("IsDiagramLine", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsDiagramLine);
                columnIsLockedLine = new DataColumn("IsLockedLine", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsLockedLine);
                columnIsStriked = new DataColumn("IsStriked", typeof(short), null, MappingType.Element);
                Columns.Add(columnIsStriked);
                columnLength = new DataColumn("Length", typeof(double), null, MappingType.Element);
                Columns.Add(columnLength);
                columnLineType = new DataColumn("LineType", typeof(int), null, MappingType.Element);
                Columns.Add(columnLineType);
                columnMemberDescription = new DataColumn("MemberDescription", typeof(string), null, MappingType.Element);
                Columns.Add(columnMemberDescription);
                columnMemberId = new DataColumn("MemberId", typeof(int), null, MappingType.Element);
                Columns.Add(columnMemberId);
                columnMemberSortId = new DataColumn("MemberSortId", typeof(int), null, MappingType.Element);
                Columns.Add(columnMemberSortId);
                columnMemberTitle = new DataColumn("MemberTitle", typeof(string), null, MappingType.Element);
                Columns.Add(columnMemberTitle);
                columnMulti = new DataColumn("Multi", typeof(string), null, MappingType.Element);
                Columns.Add(columnMulti);
                columnMultiplier = new DataColumn("Multiplier", typeof(short), null, MappingType.Element);
                Columns.Add(columnMultiplier);
                columnNetLength = new DataColumn("NetLength", typeof(double), null, MappingType.Element);
                Columns.Add(columnNetLength);
                columnNoOfTurns = new DataColumn("NoOfTurns", typeof(double), null, MappingType.Element);
                Columns.Add(columnNoOfTurns);
                columnNotes = new DataColumn("Notes", typeof(string), null, MappingType.Element);
                Columns.Add(columnNotes);
                columnOrderedLineNo = new DataColumn("OrderedLineNo", typeof(int), null, MappingType.Element);
                Columns.Add(columnOrderedLineNo);
                columnPageNo = new DataColumn("PageNo", typeof(int), null, MappingType.Element);
                Columns.Add(columnPageNo);
                columnPinnedLineNo = new DataColumn("PinnedLineNo", typeof(int), null, MappingType.Element);
                Columns.Add(columnPinnedLineNo);
                columnPrefix = new DataColumn("Prefix", typeof(string), null, MappingType.Element);
                Columns.Add(columnPrefix);
                columnQty = new DataColumn("Qty", typeof(int), null, MappingType.Element);
                Columns.Add(columnQty);
                columnQuantityDisplay = new DataColumn("QuantityDisplay", typeof(string), null, MappingType.Element);
                Columns.Add(columnQuantityDisplay);
                columnReleaseDescription = new DataColumn("ReleaseDescription", typeof(string), null, MappingType.Element);
                Columns.Add(columnReleaseDescription);
                columnReleaseId = new DataColumn("ReleaseId", typeof(int), null, MappingType.Element);
                Columns.Add(columnReleaseId);
                columnReleaseNumber = new DataColumn("ReleaseNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnReleaseNumber);
                columnReleaseSortId = new DataColumn("ReleaseSortId", typeof(int), null, MappingType.Element);
                Columns.Add(columnReleaseSortId);
                columnRevisionLevel = new DataColumn("RevisionLevel", typeof(int), null, MappingType.Element);
                Columns.Add(columnRevisionLevel);
                columnRevisionMark = new DataColumn("RevisionMark", typeof(string), null, MappingType.Element);
                Columns.Add(columnRevisionMark);
                columnShapeCategory = new DataColumn("ShapeCategory", typeof(string), null, MappingType.Element);
                Columns.Add(columnShapeCategory);
                columnShapeCode = new DataColumn("ShapeCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnShapeCode);
                columnShapeCodeDisplay = new DataColumn("ShapeCodeDisplay", typeof(string), null, MappingType.Element);
                Columns.Add(columnShapeCodeDisplay);
                columnShapeCodeSort = new DataColumn("ShapeCodeSort", typeof(string), null, MappingType.Element);
                Columns.Add(columnShapeCodeSort);
                columnSubRelease = new DataColumn("SubRelease", typeof(string), null, MappingType.Element);
                Columns.Add(columnSubRelease);
                columnSuffix = new DataColumn("Suffix", typeof(string), null, MappingType.Element);
                Columns.Add(columnSuffix);
                columnTaperedId = new DataColumn("TaperedId", typeof(int), null, MappingType.Element);
                Columns.Add(columnTaperedId);
                columnTopXtraTurns = new DataColumn("TopXtraTurns", typeof(double), null, MappingType.Element);
                Columns.Add(columnTopXtraTurns);
                columnTotQtyPerMember = new DataColumn("TotQtyPerMember", typeof(double), null, MappingType.Element);
                Columns.Add(columnTotQtyPerMember);
                columnTotalLength = new DataColumn("TotalLength", typeof(double), null, MappingType.Element);
                Columns.Add(columnTotalLength);
                columnTotalQuantity = new DataColumn("TotalQuantity", typeof(double), null, MappingType.Element);
                Columns.Add(columnTotalQuantity);
                columnTotalWeight = new DataColumn("TotalWeight", typeof(double), null, MappingType.Element);
                Columns.Add(columnTotalWeight);
                columnType = new DataColumn("Type", typeof(string), null, MappingType.Element);
                Columns.Add(columnType);
                columnTypeOfRange = new DataColumn("TypeOfRange", typeof(string), null, MappingType.Element);
                Columns.Add(columnTypeOfRange);
                columnUnitWeight = new DataColumn("UnitWeight", typeof(double), null, MappingType.Element);
                Columns.Add(columnUnitWeight);
                columnWeightPerBar = new DataColumn("WeightPerBar", typeof(double), null, MappingType.Element);
                Columns.Add(columnWeightPerBar);
            }

            public SchedulePageViewRow NewSchedulePageViewRow()
            {
                return (SchedulePageViewRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SchedulePageViewRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(SchedulePageViewRow);
            }

            public void RemoveSchedulePageViewRow(SchedulePageViewRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class SchedulePageViewRow : MaterialDataSetRow
        {
            private SchedulePageViewDataTable tableSchedulePageView;

            internal SchedulePageViewRow(DataRowBuilder rb) : base(rb)
            {
                tableSchedulePageView = (SchedulePageViewDataTable)Table;
            }

            public int DrawingSheetId { get { return GetValue<int>(tableSchedulePageView.DrawingSheetIdColumn); } set { this[tableSchedulePageView.DrawingSheetIdColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableSchedulePageView.JobNumberColumn); } set { this[tableSchedulePageView.JobNumberColumn] = value; } }
            public int LineNo { get { return GetValue<int>(tableSchedulePageView.LineNoColumn); } set { this[tableSchedulePageView.LineNoColumn] = value; } }
            public string BarsetId { get { return GetValue<string>(tableSchedulePageView.BarsetIdColumn); } set { this[tableSchedulePageView.BarsetIdColumn] = value; } }
            public double A { get { return GetValue<double>(tableSchedulePageView.AColumn); } set { this[tableSchedulePageView.AColumn] = value; } }
            public double B { get { return GetValue<double>(tableSchedulePageView.BColumn); } set { this[tableSchedulePageView.BColumn] = value; } }
            public double C { get { return GetValue<double>(tableSchedulePageView.CColumn); } set { this[tableSchedulePageView.CColumn] = value; } }
            public double D { get { return GetValue<double>(tableSchedulePageView.DColumn); } set { this[tableSchedulePageView.DColumn] = value; } }
            public double E { get { return GetValue<double>(tableSchedulePageView.EColumn); } set { this[tableSchedulePageView.EColumn] = value; } }
            public double F { get { return GetValue<double>(tableSchedulePageView.FColumn); } set { this[tableSchedulePageView.FColumn] = value; } }
            public double G { get { return GetValue<double>(tableSchedulePageView.GColumn); } set { this[tableSchedulePageView.GColumn] = value; } }
            public double H { get { return GetValue<double>(tableSchedulePageView.HColumn); } set { this[tableSchedulePageView.HColumn] = value; } }
            public double I { get { return GetValue<double>(tableSchedulePageView.IColumn); } set { this[tableSchedulePageView.IColumn] = value; } }
            public double J { get { return GetValue<double>(tableSchedulePageView.JColumn); } set { this[tableSchedulePageView.JColumn] = value; } }
            public double K { get { return GetValue<double>(tableSchedulePageView.KColumn); } set { this[tableSchedulePageView.KColumn] = value; } }
            public double O { get { return GetValue<double>(tableSchedulePageView.OColumn); } set { this[tableSchedulePageView.OColumn] = value; } }
            public double R { get { return GetValue<double>(tableSchedulePageView.RColumn); } set { this[tableSchedulePageView.RColumn] = value; } }
            public string AlternateSize { get { return GetValue<string>(tableSchedulePageView.AlternateSizeColumn); } set { this[tableSchedulePageView.AlternateSizeColumn] = value; } }
            public string BarLabelNotes { get { return GetValue<string>(tableSchedulePageView.BarLabelNotesColumn); } set { this[tableSchedulePageView.BarLabelNotesColumn] = value; } }
            public byte[] BarMarkDiagram { get { return GetValueOrNull<byte[]>(tableSchedulePageView.BarMarkDiagramColumn); } set { this[tableSchedulePageView.BarMarkDiagramColumn] = value; } }
            public string BarSize { get { return GetValue<string>(tableSchedulePageView.BarSizeColumn); } set { this[tableSchedulePageView.BarSizeColumn] = value; } }
            public string Barmark { get { return GetValue<string>(tableSchedulePageView.BarmarkColumn); } set { this[tableSchedulePageView.BarmarkColumn] = value; } }
            public string BarmarkSort { get { return GetValue<string>(tableSchedulePageView.BarmarkSortColumn); } set { this[tableSchedulePageView.BarmarkSortColumn] = value; } }
            public string BarsetNumber { get { return GetValue<string>(tableSchedulePageView.BarsetNumberColumn); } set { this[tableSchedulePageView.BarsetNumberColumn] = value; } }
            public string BidItem { get { return GetValue<string>(tableSchedulePageView.BidItemColumn); } set { this[tableSchedulePageView.BidItemColumn] = value; } }
            public int BidItemId { get { return GetValue<int>(tableSchedulePageView.BidItemIdColumn); } set { this[tableSchedulePageView.BidItemIdColumn] = value; } }
            public string BidStructure { get { return GetValue<string>(tableSchedulePageView.BidStructureColumn); } set { this[tableSchedulePageView.BidStructureColumn] = value; } }
            public int BidStructureId { get { return GetValue<int>(tableSchedulePageView.BidStructureIdColumn); } set { this[tableSchedulePageView.BidStructureIdColumn] = value; } }
            public string BillingCode { get { return GetValue<string>(tableSchedulePageView.BillingCodeColumn); } set { this[tableSchedulePageView.BillingCodeColumn] = value; } }
            public int BillingCodeId { get { return GetValue<int>(tableSchedulePageView.BillingCodeIdColumn); } set { this[tableSchedulePageView.BillingCodeIdColumn] = value; } }
            public double BottomXtraTurns { get { return GetValue<double>(tableSchedulePageView.BottomXtraTurnsColumn); } set { this[tableSchedulePageView.BottomXtraTurnsColumn] = value; } }
            public int CouplerPart1Id { get { return GetValue<int>(tableSchedulePageView.CouplerPart1IdColumn); } set { this[tableSchedulePageView.CouplerPart1IdColumn] = value; } }
            public int CouplerPart2Id { get { return GetValue<int>(tableSchedulePageView.CouplerPart2IdColumn); } set { this[tableSchedulePageView.CouplerPart2IdColumn] = value; } }
            public double Diameter { get { return GetValue<double>(tableSchedulePageView.DiameterColumn); } set { this[tableSchedulePageView.DiameterColumn] = value; } }
            public string DimBottomXtraTurns { get { return GetValue<string>(tableSchedulePageView.DimBottomXtraTurnsColumn); } set { this[tableSchedulePageView.DimBottomXtraTurnsColumn] = value; } }
            public string DimNoOfTurns { get { return GetValue<string>(tableSchedulePageView.DimNoOfTurnsColumn); } set { this[tableSchedulePageView.DimNoOfTurnsColumn] = value; } }
            public string DimTopXtraTurns { get { return GetValue<string>(tableSchedulePageView.DimTopXtraTurnsColumn); } set { this[tableSchedulePageView.DimTopXtraTurnsColumn] = value; } }
            public double DispTotalWeight { get { return GetValue<double>(tableSchedulePageView.DispTotalWeightColumn); } set { this[tableSchedulePageView.DispTotalWeightColumn] = value; } }
            public string DisplaySpacing { get { return GetValue<string>(tableSchedulePageView.DisplaySpacingColumn); } set { this[tableSchedulePageView.DisplaySpacingColumn] = value; } }
            public int DrawingFileId { get { return GetValue<int>(tableSchedulePageView.DrawingFileIdColumn); } set { this[tableSchedulePageView.DrawingFileIdColumn] = value; } }
            public string DrawingSheetNo { get { return GetValue<string>(tableSchedulePageView.DrawingSheetNoColumn); } set { this[tableSchedulePageView.DrawingSheetNoColumn] = value; } }
            public byte ExtdRowNo { get { return GetValue<byte>(tableSchedulePageView.ExtdRowNoColumn); } set { this[tableSchedulePageView.ExtdRowNoColumn] = value; } }
            public byte ExtdRowsCount { get { return GetValue<byte>(tableSchedulePageView.ExtdRowsCountColumn); } set { this[tableSchedulePageView.ExtdRowsCountColumn] = value; } }
            public string ExtraLabelNotes1 { get { return GetValue<string>(tableSchedulePageView.ExtraLabelNotes1Column); } set { this[tableSchedulePageView.ExtraLabelNotes1Column] = value; } }
            public string ExtraLabelNotes2 { get { return GetValue<string>(tableSchedulePageView.ExtraLabelNotes2Column); } set { this[tableSchedulePageView.ExtraLabelNotes2Column] = value; } }
            public string ExtraLabelNotes3 { get { return GetValue<string>(tableSchedulePageView.ExtraLabelNotes3Column); } set { this[tableSchedulePageView.ExtraLabelNotes3Column] = value; } }
            public string ExtraLabelNotes4 { get { return GetValue<string>(tableSchedulePageView.ExtraLabelNotes4Column); } set { this[tableSchedulePageView.ExtraLabelNotes4Column] = value; } }
            public string FreeLegDimension { get { return GetValue<string>(tableSchedulePageView.FreeLegDimensionColumn); } set { this[tableSchedulePageView.FreeLegDimensionColumn] = value; } }
            public double GrossLength { get { return GetValue<double>(tableSchedulePageView.GrossLengthColumn); } set { this[tableSchedulePageView.GrossLengthColumn] = value; } }
            public bool IsDiagramLine { get { return GetValue<bool>(tableSchedulePageView.IsDiagramLineColumn); } set { this[tableSchedulePageView.IsDiagramLineColumn] = value; } }
            public bool IsLockedLine { get { return GetValue<bool>(tableSchedulePageView.IsLockedLineColumn); } set { this[tableSchedulePageView.IsLockedLineColumn] = value; } }
            public short IsStriked { get { return GetValue<short>(tableSchedulePageView.IsStrikedColumn); } set { this[tableSchedulePageView.IsStrikedColumn] = value; } }
            public double Length { get { return GetValue<double>(tableSchedulePageView.LengthColumn); } set { this[tableSchedulePageView.LengthColumn] = value; } }
            public int LineType { get { return GetValue<int>(tableSchedulePageView.LineTypeColumn); } set { this[tableSchedulePageView.LineTypeColumn] = value; } }
            public string MemberDescription { get { return GetValue<string>(tableSchedulePageView.MemberDescriptionColumn); } set { this[tableSchedulePageView.MemberDescriptionColumn] = value; } }
            public int MemberId { get { return GetValue<int>(tableSchedulePageView.MemberIdColumn); } set { this[tableSchedulePageView.MemberIdColumn] = value; } }
            public int MemberSortId { get { return GetValue<int>(tableSchedulePageView.MemberSortIdColumn); } set { this[tableSchedulePageView.MemberSortIdColumn] = value; } }
            public string MemberTitle { get { return GetValue<string>(tableSchedulePageView.MemberTitleColumn); } set { this[tableSchedulePageView.MemberTitleColumn] = value; } }
            public string Multi { get { return GetValue<string>(tableSchedulePageView.MultiColumn); } set { this[tableSchedulePageView.MultiColumn] = value; } }
            public short Multiplier { get { return GetValue<short>(tableSchedulePageView.MultiplierColumn); } set { this[tableSchedulePageView.MultiplierColumn] = value; } }
            public double NetLength { get { return GetValue<double>(tableSchedulePageView.NetLengthColumn); } set { this[tableSchedulePageView.NetLengthColumn] = value; } }
            public double NoOfTurns { get { return GetValue<double>(tableSchedulePageView.NoOfTurnsColumn); } set { this[tableSchedulePageView.NoOfTurnsColumn] = value; } }
            public string Notes { get { return GetValue<string>(tableSchedulePageView.NotesColumn); } set { this[tableSchedulePageView.NotesColumn] = value; } }
            public int OrderedLineNo { get { return GetValue<int>(tableSchedulePageView.OrderedLineNoColumn); } set { this[tableSchedulePageView.OrderedLineNoColumn] = value; } }
            public int PageNo { get { return GetValue<int>(tableSchedulePageView.PageNoColumn); } set { this[tableSchedulePageView.PageNoColumn] = value; } }
            public int PinnedLineNo { get { return GetValue<int>(tableSchedulePageView.PinnedLineNoColumn); } set { this[tableSchedulePageView.PinnedLineNoColumn] = value; } }
            public string Prefix { get { return GetValue<string>(tableSchedulePageView.PrefixColumn); } set { this[tableSchedulePageView.PrefixColumn] = value; } }
            public int Qty { get { return GetValue<int>(tableSchedulePageView.QtyColumn); } set { this[tableSchedulePageView.QtyColumn] = value; } }
            public string QuantityDisplay { get { return GetValue<string>(tableSchedulePageView.QuantityDisplayColumn); } set { this[tableSchedulePageView.QuantityDisplayColumn] = value; } }
            public string ReleaseDescription { get { return GetValue<string>(tableSchedulePageView.ReleaseDescriptionColumn); } set { this[tableSchedulePageView.ReleaseDescriptionColumn] = value; } }
            public int ReleaseId { get { return GetValue<int>(tableSchedulePageView.ReleaseIdColumn); } set { this[tableSchedulePageView.ReleaseIdColumn] = value; } }
            public string ReleaseNumber { get { return GetValue<string>(tableSchedulePageView.ReleaseNumberColumn); } set { this[tableSchedulePageView.ReleaseNumberColumn] = value; } }
            public int ReleaseSortId { get { return GetValue<int>(tableSchedulePageView.ReleaseSortIdColumn); } set { this[tableSchedulePageView.ReleaseSortIdColumn] = value; } }
            public int RevisionLevel { get { return GetValue<int>(tableSchedulePageView.RevisionLevelColumn); } set { this[tableSchedulePageView.RevisionLevelColumn] = value; } }
            public string RevisionMark { get { return GetValue<string>(tableSchedulePageView.RevisionMarkColumn); } set { this[tableSchedulePageView.RevisionMarkColumn] = value; } }
            public string ShapeCategory { get { return GetValue<string>(tableSchedulePageView.ShapeCategoryColumn); } set { this[tableSchedulePageView.ShapeCategoryColumn] = value; } }
            public string ShapeCode { get { return GetValue<string>(tableSchedulePageView.ShapeCodeColumn); } set { this[tableSchedulePageView.ShapeCodeColumn] = value; } }
            public string ShapeCodeDisplay { get { return GetValue<string>(tableSchedulePageView.ShapeCodeDisplayColumn); } set { this[tableSchedulePageView.ShapeCodeDisplayColumn] = value; } }
            public string ShapeCodeSort { get { return GetValue<string>(tableSchedulePageView.ShapeCodeSortColumn); } set { this[tableSchedulePageView.ShapeCodeSortColumn] = value; } }
            public string SubRelease { get { return GetValue<string>(tableSchedulePageView.SubReleaseColumn); } set { this[tableSchedulePageView.SubReleaseColumn] = value; } }
            public string Suffix { get { return GetValue<string>(tableSchedulePageView.SuffixColumn); } set { this[tableSchedulePageView.SuffixColumn] = value; } }
            public int TaperedId { get { return GetValue<int>(tableSchedulePageView.TaperedIdColumn); } set { this[tableSchedulePageView.TaperedIdColumn] = value; } }
            public double TopXtraTurns { get { return GetValue<double>(tableSchedulePageView.TopXtraTurnsColumn); } set { this[tableSchedulePageView.TopXtraTurnsColumn] = value; } }
            public double TotQtyPerMember { get { return GetValue<double>(tableSchedulePageView.TotQtyPerMemberColumn); } set { this[tableSchedulePageView.TotQtyPerMemberColumn] = value; } }
            public double TotalLength { get { return GetValue<double>(tableSchedulePageView.TotalLengthColumn); } set { this[tableSchedulePageView.TotalLengthColumn] = value; } }
            public double TotalQuantity { get { return GetValue<double>(tableSchedulePageView.TotalQuantityColumn); } set { this[tableSchedulePageView.TotalQuantityColumn] = value; } }
            public double TotalWeight { get { return GetValue<double>(tableSchedulePageView.TotalWeightColumn); } set { this[tableSchedulePageView.TotalWeightColumn] = value; } }
            public string Type { get { return GetValue<string>(tableSchedulePageView.TypeColumn); } set { this[tableSchedulePageView.TypeColumn] = value; } }
            public string TypeOfRange { get { return GetValue<string>(tableSchedulePageView.TypeOfRangeColumn); } set { this[tableSchedulePageView.TypeOfRangeColumn] = value; } }
            public double UnitWeight { get { return GetValue<double>(tableSchedulePageView.UnitWeightColumn); } set { this[tableSchedulePageView.UnitWeightColumn] = value; } }
            public double WeightPerBar { get { return GetValue<double>(tableSchedulePageView.WeightPerBarColumn); } set { this[tableSchedulePageView.WeightPerBarColumn] = value; } }

            public bool IsDrawingSheetIdNull() { return IsNull(tableSchedulePageView.DrawingSheetIdColumn); }

            public void SetDrawingSheetIdNull() { this[tableSchedulePageView.DrawingSheetIdColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableSchedulePageView.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableSchedulePageView.JobNumberColumn] = Convert.DBNull; }

            public bool IsLineNoNull() { return IsNull(tableSchedulePageView.LineNoColumn); }

            public void SetLineNoNull() { this[tableSchedulePageView.LineNoColumn] = Convert.DBNull; }

            public bool IsBarsetIdNull() { return IsNull(tableSchedulePageView.BarsetIdColumn); }

            public void SetBarsetIdNull() { this[tableSchedulePageView.BarsetIdColumn] = Convert.DBNull; }

            public bool IsANull() { return IsNull(tableSchedulePageView.AColumn); }

            public void SetANull() { this[tableSchedulePageView.AColumn] = Convert.DBNull; }

            public bool IsBNull() { return IsNull(tableSchedulePageView.BColumn); }

            public void SetBNull() { this[tableSchedulePageView.BColumn] = Convert.DBNull; }

            public bool IsCNull() { return IsNull(tableSchedulePageView.CColumn); }

            public void SetCNull() { this[tableSchedulePageView.CColumn] = Convert.DBNull; }

            public bool IsDNull() { return IsNull(tableSchedulePageView.DColumn); }

            public void SetDNull() { this[tableSchedulePageView.DColumn] = Convert.DBNull; }

            public bool IsENull() { return IsNull(tableSchedulePageView.EColumn); }

            public void SetENull() { this[tableSchedulePageView.EColumn] = Convert.DBNull; }

            public bool IsFNull() { return IsNull(tableSchedulePageView.FColumn); }

            public void SetFNull() { this[tableSchedulePageView.FColumn] = Convert.DBNull; }

            public bool IsGNull() { return IsNull(tableSchedulePageView.GColumn); }

            public void SetGNull() { this[tableSchedulePageView.GColumn] = Convert.DBNull; }

            public bool IsHNull() { return IsNull(tableSchedulePageView.HColumn); }

            public void SetHNull() { this[tableSchedulePageView.HColumn] = Convert.DBNull; }

            public bool IsINull() { return IsNull(tableSchedulePageView.IColumn); }

            public void SetINull() { this[tableSchedulePageView.IColumn] = Convert.DBNull; }

            public bool IsJNull() { return IsNull(tableSchedulePageView.JColumn); }

            public void SetJNull() { this[tableSchedulePageView.JColumn] = Convert.DBNull; }

            public bool IsKNull() { return IsNull(tableSchedulePageView.KColumn); }

            public void SetKNull() { this[tableSchedulePageView.KColumn] = Convert.DBNull; }

            public bool IsONull() { return IsNull(tableSchedulePageView.OColumn); }

            public void SetONull() { this[tableSchedulePageView.OColumn] = Convert.DBNull; }

            public bool IsRNull() { return IsNull(tableSchedulePageView.RColumn); }

            public void SetRNull() { this[tableSchedulePageView.RColumn] = Convert.DBNull; }

            public bool IsAlternateSizeNull() { return IsNull(tableSchedulePageView.AlternateSizeColumn); }

            public void SetAlternateSizeNull() { this[tableSchedulePageView.AlternateSizeColumn] = Convert.DBNull; }

            public bool IsBarLabelNotesNull() { return IsNull(tableSchedulePageView.BarLabelNotesColumn); }

            public void SetBarLabelNotesNull() { this[tableSchedulePageView.BarLabelNotesColumn] = Convert.DBNull; }

            public bool IsBarMarkDiagramNull() { return IsNull(tableSchedulePageView.BarMarkDiagramColumn); }

            public void SetBarMarkDiagramNull() { this[tableSchedulePageView.BarMarkDiagramColumn] = Convert.DBNull; }

            public bool IsBarSizeNull() { return IsNull(tableSchedulePageView.BarSizeColumn); }

            public void SetBarSizeNull() { this[tableSchedulePageView.BarSizeColumn] = Convert.DBNull; }

            public bool IsBarmarkNull() { return IsNull(tableSchedulePageView.BarmarkColumn); }

            public void SetBarmarkNull() { this[tableSchedulePageView.BarmarkColumn] = Convert.DBNull; }

            public bool IsBarmarkSortNull() { return IsNull(tableSchedulePageView.BarmarkSortColumn); }

            public void SetBarmarkSortNull() { this[tableSchedulePageView.BarmarkSortColumn] = Convert.DBNull; }

            public bool IsBarsetNumberNull() { return IsNull(tableSchedulePageView.BarsetNumberColumn); }

            public void SetBarsetNumberNull() { this[tableSchedulePageView.BarsetNumberColumn] = Convert.DBNull; }

            public bool IsBidItemNull() { return IsNull(tableSchedulePageView.BidItemColumn); }

            public void SetBidItemNull() { this[tableSchedulePageView.BidItemColumn] = Convert.DBNull; }

            public bool IsBidItemIdNull() { return IsNull(tableSchedulePageView.BidItemIdColumn); }

            public void SetBidItemIdNull() { this[tableSchedulePageView.BidItemIdColumn] = Convert.DBNull; }

            public bool IsBidStructureNull() { return IsNull(tableSchedulePageView.BidStructureColumn); }

            public void SetBidStructureNull() { this[tableSchedulePageView.BidStructureColumn] = Convert.DBNull; }

            public bool IsBidStructureIdNull() { return IsNull(tableSchedulePageView.BidStructureIdColumn); }

            public void SetBidStructureIdNull() { this[tableSchedulePageView.BidStructureIdColumn] = Convert.DBNull; }

            public bool IsBillingCodeNull() { return IsNull(tableSchedulePageView.BillingCodeColumn); }

            public void SetBillingCodeNull() { this[tableSchedulePageView.BillingCodeColumn] = Convert.DBNull; }

            public bool IsBillingCodeIdNull() { return IsNull(tableSchedulePageView.BillingCodeIdColumn); }

            public void SetBillingCodeIdNull() { this[tableSchedulePageView.BillingCodeIdColumn] = Convert.DBNull; }

            public bool IsBottomXtraTurnsNull() { return IsNull(tableSchedulePageView.BottomXtraTurnsColumn); }

            public void SetBottomXtraTurnsNull() { this[tableSchedulePageView.BottomXtraTurnsColumn] = Convert.DBNull; }

            public bool IsCouplerPart1IdNull() { return IsNull(tableSchedulePageView.CouplerPart1IdColumn); }

            public void SetCouplerPart1IdNull() { this[tableSchedulePageView.CouplerPart1IdColumn] = Convert.DBNull; }

            public bool IsCouplerPart2IdNull() { return IsNull(tableSchedulePageView.CouplerPart2IdColumn); }

            public void SetCouplerPart2IdNull() { this[tableSchedulePageView.CouplerPart2IdColumn] = Convert.DBNull; }

            public bool IsDiameterNull() { return IsNull(tableSchedulePageView.DiameterColumn); }

            public void SetDiameterNull() { this[tableSchedulePageView.DiameterColumn] = Convert.DBNull; }

            public bool IsDimBottomXtraTurnsNull() { return IsNull(tableSchedulePageView.DimBottomXtraTurnsColumn); }

            public void SetDimBottomXtraTurnsNull() { this[tableSchedulePageView.DimBottomXtraTurnsColumn] = Convert.DBNull; }

            public bool IsDimNoOfTurnsNull() { return IsNull(tableSchedulePageView.DimNoOfTurnsColumn); }

            public void SetDimNoOfTurnsNull() { this[tableSchedulePageView.DimNoOfTurnsColumn] = Convert.DBNull; }

            public bool IsDimTopXtraTurnsNull() { return IsNull(tableSchedulePageView.DimTopXtraTurnsColumn); }

            public void SetDimTopXtraTurnsNull() { this[tableSchedulePageView.DimTopXtraTurnsColumn] = Convert.DBNull; }

            public bool IsDispTotalWeightNull() { return IsNull(tableSchedulePageView.DispTotalWeightColumn); }

            public void SetDispTotalWeightNull() { this[tableSchedulePageView.DispTotalWeightColumn] = Convert.DBNull; }

            public bool IsDisplaySpacingNull() { return IsNull(tableSchedulePageView.DisplaySpacingColumn); }

            public void SetDisplaySpacingNull() { this[tableSchedulePageView.DisplaySpacingColumn] = Convert.DBNull; }

            public bool IsDrawingFileIdNull() { return IsNull(tableSchedulePageView.DrawingFileIdColumn); }

            public void SetDrawingFileIdNull() { this[tableSchedulePageView.DrawingFileIdColumn] = Convert.DBNull; }

            public bool IsDrawingSheetNoNull() { return IsNull(tableSchedulePageView.DrawingSheetNoColumn); }

            public void SetDrawingSheetNoNull() { this[tableSchedulePageView.DrawingSheetNoColumn] = Convert.DBNull; }

            public bool IsExtdRowNoNull() { return IsNull(tableSchedulePageView.ExtdRowNoColumn); }

            public void SetExtdRowNoNull() { this[tableSchedulePageView.ExtdRowNoColumn] = Convert.DBNull; }

            public bool IsExtdRowsCountNull() { return IsNull(tableSchedulePageView.ExtdRowsCountColumn); }

            public void SetExtdRowsCountNull() { this[tableSchedulePageView.ExtdRowsCountColumn] = Convert.DBNull; }

            public bool IsExtraLabelNotes1Null() { return IsNull(tableSchedulePageView.ExtraLabelNotes1Column); }

            public void SetExtraLabelNotes1Null() { this[tableSchedulePageView.ExtraLabelNotes1Column] = Convert.DBNull; }

            public bool IsExtraLabelNotes2Null() { return IsNull(tableSchedulePageView.ExtraLabelNotes2Column); }

            public void SetExtraLabelNotes2Null() { this[tableSchedulePageView.ExtraLabelNotes2Column] = Convert.DBNull; }

            public bool IsExtraLabelNotes3Null() { return IsNull(tableSchedulePageView.ExtraLabelNotes3Column); }

            public void SetExtraLabelNotes3Null() { this[tableSchedulePageView.ExtraLabelNotes3Column] = Convert.DBNull; }

            public bool IsExtraLabelNotes4Null() { return IsNull(tableSchedulePageView.ExtraLabelNotes4Column); }

            public void SetExtraLabelNotes4Null() { this[tableSchedulePageView.ExtraLabelNotes4Column] = Convert.DBNull; }

            public bool IsFreeLegDimensionNull() { return IsNull(tableSchedulePageView.FreeLegDimensionColumn); }

            public void SetFreeLegDimensionNull() { this[tableSchedulePageView.FreeLegDimensionColumn] = Convert.DBNull; }

            public bool IsGrossLengthNull() { return IsNull(tableSchedulePageView.GrossLengthColumn); }

            public void SetGrossLengthNull() { this[tableSchedulePageView.GrossLengthColumn] = Convert.DBNull; }

            public bool IsIsDiagramLineNull() { return IsNull(tableSchedulePageView.IsDiagramLineColumn); }

            public void SetIsDiagramLineNull() { this[tableSchedulePageView.IsDiagramLineColumn] = Convert.DBNull; }

            public bool IsIsLockedLineNull() { return IsNull(tableSchedulePageView.IsLockedLineColumn); }

            public void SetIsLockedLineNull() { this[tableSchedulePageView.IsLockedLineColumn] = Convert.DBNull; }

            public bool IsIsStrikedNull() { return IsNull(tableSchedulePageView.IsStrikedColumn); }

            public void SetIsStrikedNull() { this[tableSchedulePageView.IsStrikedColumn] = Convert.DBNull; }

            public bool IsLengthNull() { return IsNull(tableSchedulePageView.LengthColumn); }

            public void SetLengthNull() { this[tableSchedulePageView.LengthColumn] = Convert.DBNull; }

            public bool IsLineTypeNull() { return IsNull(tableSchedulePageView.LineTypeColumn); }

            public void SetLineTypeNull() { this[tableSchedulePageView.LineTypeColumn] = Convert.DBNull; }

            public bool IsMemberDescriptionNull() { return IsNull(tableSchedulePageView.MemberDescriptionColumn); }

            public void SetMemberDescriptionNull() { this[tableSchedulePageView.MemberDescriptionColumn] = Convert.DBNull; }

            public bool IsMemberIdNull() { return IsNull(tableSchedulePageView.MemberIdColumn); }

            public void SetMemberIdNull() { this[tableSchedulePageView.MemberIdColumn] = Convert.DBNull; }

            public bool IsMemberSortIdNull() { return IsNull(tableSchedulePageView.MemberSortIdColumn); }

            public void SetMemberSortIdNull() { this[tableSchedulePageView.MemberSortIdColumn] = Convert.DBNull; }

            public bool IsMemberTitleNull() { return IsNull(tableSchedulePageView.MemberTitleColumn); }

            public void SetMemberTitleNull() { this[tableSchedulePageView.MemberTitleColumn] = Convert.DBNull; }

            public bool IsMultiNull() { return IsNull(tableSchedulePageView.MultiColumn); }

            public void SetMultiNull() { this[tableSchedulePageView.MultiColumn] = Convert.DBNull; }

            public bool IsMultiplierNull() { return IsNull(tableSchedulePageView.MultiplierColumn); }

            public void SetMultiplierNull() { this[tableSchedulePageView.MultiplierColumn] = Convert.DBNull; }

            public bool IsNetLengthNull() { return IsNull(tableSchedulePageView.NetLengthColumn); }

            public void SetNetLengthNull() { this[tableSchedulePageView.NetLengthColumn] = Convert.DBNull; }

            public bool IsNoOfTurnsNull() { return IsNull(tableSchedulePageView.NoOfTurnsColumn); }

            public void SetNoOfTurnsNull() { this[tableSchedulePageView.NoOfTurnsColumn] = Convert.DBNull; }

            public bool IsNotesNull() { return IsNull(tableSchedulePageView.NotesColumn); }

            public void SetNotesNull() { this[tableSchedulePageView.NotesColumn] = Convert.DBNull; }

            public bool IsOrderedLineNoNull() { return IsNull(tableSchedulePageView.OrderedLineNoColumn); }

            public void SetOrderedLineNoNull() { this[tableSchedulePageView.OrderedLineNoColumn] = Convert.DBNull; }

            public bool IsPageNoNull() { return IsNull(tableSchedulePageView.PageNoColumn); }

            public void SetPageNoNull() { this[tableSchedulePageView.PageNoColumn] = Convert.DBNull; }

            public bool IsPinnedLineNoNull() { return IsNull(tableSchedulePageView.PinnedLineNoColumn); }

            public void SetPinnedLineNoNull() { this[tableSchedulePageView.PinnedLineNoColumn] = Convert.DBNull; }

            public bool IsPrefixNull() { return IsNull(tableSchedulePageView.PrefixColumn); }

            public void SetPrefixNull() { this[tableSchedulePageView.PrefixColumn] = Convert.DBNull; }

            public bool IsQtyNull() { return IsNull(tableSchedulePageView.QtyColumn); }

            public void SetQtyNull() { this[tableSchedulePageView.QtyColumn] = Convert.DBNull; }

            public bool IsQuantityDisplayNull() { return IsNull(tableSchedulePageView.QuantityDisplayColumn); }

            public void SetQuantityDisplayNull() { this[tableSchedulePageView.QuantityDisplayColumn] = Convert.DBNull; }

            public bool IsReleaseDescriptionNull() { return IsNull(tableSchedulePageView.ReleaseDescriptionColumn); }

            public void SetReleaseDescriptionNull() { this[tableSchedulePageView.ReleaseDescriptionColumn] = Convert.DBNull; }

            public bool IsReleaseIdNull() { return IsNull(tableSchedulePageView.ReleaseIdColumn); }

            public void SetReleaseIdNull() { this[tableSchedulePageView.ReleaseIdColumn] = Convert.DBNull; }

            public bool IsReleaseNumberNull() { return IsNull(tableSchedulePageView.ReleaseNumberColumn); }

            public void SetReleaseNumberNull() { this[tableSchedulePageView.ReleaseNumberColumn] = Convert.DBNull; }

            public bool IsReleaseSortIdNull() { return IsNull(tableSchedulePageView.ReleaseSortIdColumn); }

            public void SetReleaseSortIdNull() { this[tableSchedulePageView.ReleaseSortIdColumn] = Convert.DBNull; }

            public bool IsRevisionLevelNull() { return IsNull(tableSchedulePageView.RevisionLevelColumn); }

            public void SetRevisionLevelNull() { this[tableSchedulePageView.RevisionLevelColumn] = Convert.DBNull; }

            public bool IsRevisionMarkNull() { return IsNull(tableSchedulePageView.RevisionMarkColumn); }

            public void SetRevisionMarkNull() { this[tableSchedulePageView.RevisionMarkColumn] = Convert.DBNull; }

            public bool IsShapeCategoryNull() { return IsNull(tableSchedulePageView.ShapeCategoryColumn); }

            public void SetShapeCategoryNull() { this[tableSchedulePageView.ShapeCategoryColumn] = Convert.DBNull; }

            public bool IsShapeCodeNull() { return IsNull(tableSchedulePageView.ShapeCodeColumn); }

            public void SetShapeCodeNull() { this[tableSchedulePageView.ShapeCodeColumn] = Convert.DBNull; }

            public bool IsShapeCodeDisplayNull() { return IsNull(tableSchedulePageView.ShapeCodeDisplayColumn); }

            public void SetShapeCodeDisplayNull() { this[tableSchedulePageView.ShapeCodeDisplayColumn] = Convert.DBNull; }

            public bool IsShapeCodeSortNull() { return IsNull(tableSchedulePageView.ShapeCodeSortColumn); }

            public void SetShapeCodeSortNull() { this[tableSchedulePageView.ShapeCodeSortColumn] = Convert.DBNull; }

            public bool IsSubReleaseNull() { return IsNull(tableSchedulePageView.SubReleaseColumn); }

            public void SetSubReleaseNull() { this[tableSchedulePageView.SubReleaseColumn] = Convert.DBNull; }

            public bool IsSuffixNull() { return IsNull(tableSchedulePageView.SuffixColumn); }

            public void SetSuffixNull() { this[tableSchedulePageView.SuffixColumn] = Convert.DBNull; }

            public bool IsTaperedIdNull() { return IsNull(tableSchedulePageView.TaperedIdColumn); }

            public void SetTaperedIdNull() { this[tableSchedulePageView.TaperedIdColumn] = Convert.DBNull; }

            public bool IsTopXtraTurnsNull() { return IsNull(tableSchedulePageView.TopXtraTurnsColumn); }

            public void SetTopXtraTurnsNull() { this[tableSchedulePageView.TopXtraTurnsColumn] = Convert.DBNull; }

            public bool IsTotQtyPerMemberNull() { return IsNull(tableSchedulePageView.TotQtyPerMemberColumn); }

            public void SetTotQtyPerMemberNull() { this[tableSchedulePageView.TotQtyPerMemberColumn] = Convert.DBNull; }

            public bool IsTotalLengthNull() { return IsNull(tableSchedulePageView.TotalLengthColumn); }

            public void SetTotalLengthNull() { this[tableSchedulePageView.TotalLengthColumn] = Convert.DBNull; }

            public bool IsTotalQuantityNull() { return IsNull(tableSchedulePageView.TotalQuantityColumn); }

            public void SetTotalQuantityNull() { this[tableSchedulePageView.TotalQuantityColumn] = Convert.DBNull; }

            public bool IsTotalWeightNull() { return IsNull(tableSchedulePageView.TotalWeightColumn); }

            public void SetTotalWeightNull() { this[tableSchedulePageView.TotalWeightColumn] = Convert.DBNull; }

            public bool IsTypeNull() { return IsNull(tableSchedulePageView.TypeColumn); }

            public void SetTypeNull() { this[tableSchedulePageView.TypeColumn] = Convert.DBNull; }

            public bool IsTypeOfRangeNull() { return IsNull(tableSchedulePageView.TypeOfRangeColumn); }

            public void SetTypeOfRangeNull() { this[tableSchedulePageView.TypeOfRangeColumn] = Convert.DBNull; }

            public bool IsUnitWeightNull() { return IsNull(tableSchedulePageView.UnitWeightColumn); }

            public void SetUnitWeightNull() { this[tableSchedulePageView.UnitWeightColumn] = Convert.DBNull; }

            public bool IsWeightPerBarNull() { return IsNull(tableSchedulePageView.WeightPerBarColumn); }

            public void SetWeightPerBarNull() { this[tableSchedulePageView.WeightPerBarColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class ScheduleRevisionDataTable : TypedTableBase<ScheduleRevisionRow>
        {
            private DataColumn columnDescription;
            private DataColumn columnDrawingSheetId;
            private DataColumn columnIssuedBy;
            private DataColumn columnIssuedDate;
            private DataColumn columnIssueType;
            private DataColumn columnJobNumber;
            private DataColumn columnRevisionEvent;
            private DataColumn columnRevisionLevel;
            private DataColumn columnRevisionStage;
            private DataColumn columnRevisionMark;
            private DataColumn columnSheetNo;
            private DataColumn columnScheduleRevisionId;

            public ScheduleRevisionDataTable()
            {
                TableName = "ScheduleRevision";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ScheduleRevisionDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn DescriptionColumn { get { return columnDescription; } }
            public DataColumn DrawingSheetIdColumn { get { return columnDrawingSheetId; } }
            public DataColumn IssuedByColumn { get { return columnIssuedBy; } }
            public DataColumn IssuedDateColumn { get { return columnIssuedDate; } }
            public DataColumn IssueTypeColumn { get { return columnIssueType; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn RevisionEventColumn { get { return columnRevisionEvent; } }
            public DataColumn RevisionLevelColumn { get { return columnRevisionLevel; } }
            public DataColumn RevisionStageColumn { get { return columnRevisionStage; } }
            public DataColumn RevisionMarkColumn { get { return columnRevisionMark; } }
            public DataColumn SheetNoColumn { get { return columnSheetNo; } }
            public DataColumn ScheduleRevisionIdColumn { get { return columnScheduleRevisionId; } }

            public int Count { get { return Rows.Count; } }

            public ScheduleRevisionRow this[int index] { get { return (ScheduleRevisionRow)Rows[index]; } }

            public void AddScheduleRevisionRow(ScheduleRevisionRow row)
            {
                Rows.Add(row);
            }

            public ScheduleRevisionRow AddScheduleRevisionRow(string Description, int DrawingSheetId, string IssuedBy, global::System.DateTime IssuedDate, string IssueType, string JobNumber, string RevisionEvent, short RevisionLevel, short RevisionStage, string RevisionMark, string SheetNo, int ScheduleRevisionId)
            {
                ScheduleRevisionRow rowScheduleRevisionRow = (ScheduleRevisionRow)NewRow();
                rowScheduleRevisionRow.ItemArray = new object[] { Description, DrawingSheetId, IssuedBy, IssuedDate, IssueType, JobNumber, RevisionEvent, RevisionLevel, RevisionStage, RevisionMark, SheetNo, ScheduleRevisionId };
                Rows.Add(rowScheduleRevisionRow);
                return rowScheduleRevisionRow;
            }

            public ScheduleRevisionRow FindByDrawingSheetIdJobNumberRevisionLevelSheetNo(int DrawingSheetId, string JobNumber, short RevisionLevel, string SheetNo)
            {
                return (ScheduleRevisionRow)Rows.Find(new object[] { DrawingSheetId, JobNumber, RevisionLevel, SheetNo });
            }

            public override DataTable Clone()
            {
                ScheduleRevisionDataTable cln = (ScheduleRevisionDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ScheduleRevisionDataTable();
            }

            internal void InitVars()
            {
                columnDescription = Columns["Description"];
                columnDrawingSheetId = Columns["DrawingSheetId"];
                columnIssuedBy = Columns["IssuedBy"];
                columnIssuedDate = Columns["IssuedDate"];
                columnIssueType = Columns["IssueType"];
                columnJobNumber = Columns["JobNumber"];
                columnRevisionEvent = Columns["RevisionEvent"];
                columnRevisionLevel = Columns["RevisionLevel"];
                columnRevisionStage = Columns["RevisionStage"];
                columnRevisionMark = Columns["RevisionMark"];
                columnSheetNo = Columns["SheetNo"];
                columnScheduleRevisionId = Columns["ScheduleRevisionId"];
            }

            private void InitClass()
            {
                columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                Columns.Add(columnDescription);
                columnDrawingSheetId = new DataColumn("DrawingSheetId", typeof(int), null, MappingType.Element);
                Columns.Add(columnDrawingSheetId);
                columnIssuedBy = new DataColumn("IssuedBy", typeof(string), null, MappingType.Element);
                Columns.Add(columnIssuedBy);
                columnIssuedDate = new DataColumn("IssuedDate", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnIssuedDate);
                columnIssueType = new DataColumn("IssueType", typeof(string), null, MappingType.Element);
                Columns.Add(columnIssueType);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnRevisionEvent = new DataColumn("RevisionEvent", typeof(string), null, MappingType.Element);
                Columns.Add(columnRevisionEvent);
                columnRevisionLevel = new DataColumn("RevisionLevel", typeof(short), null, MappingType.Element);
                Columns.Add(columnRevisionLevel);
                columnRevisionStage = new DataColumn("RevisionStage", typeof(short), null, MappingType.Element);
                Columns.Add(columnRevisionStage);
                columnRevisionMark = new DataColumn("RevisionMark", typeof(string), null, MappingType.Element);
                Columns.Add(columnRevisionMark);
                columnSheetNo = new DataColumn("SheetNo", typeof(string), null, MappingType.Element);
                Columns.Add(columnSheetNo);
                columnScheduleRevisionId = new DataColumn("ScheduleRevisionId", typeof(int), null, MappingType.Element);
                Columns.Add(columnScheduleRevisionId);
                Constraints.Add(new UniqueConstraint("ScheduleRevisionKey", new DataColumn[] { columnDrawingSheetId, columnJobNumber, columnRevisionLevel, columnSheetNo }, true));
                columnDrawingSheetId.AllowDBNull = false;
                columnJobNumber.AllowDBNull = false;
                columnRevisionLevel.AllowDBNull = false;
                columnSheetNo.AllowDBNull = false;
            }

            public ScheduleRevisionRow NewScheduleRevisionRow()
            {
                return (ScheduleRevisionRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ScheduleRevisionRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ScheduleRevisionRow);
            }

            public void RemoveScheduleRevisionRow(ScheduleRevisionRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class ScheduleRevisionRow : MaterialDataSetRow
        {
            private ScheduleRevisionDataTable tableScheduleRevision;

            internal ScheduleRevisionRow(DataRowBuilder rb) : base(rb)
            {
                tableScheduleRevision = (ScheduleRevisionDataTable)Table;
            }

            public string Description { get { return GetValue<string>(tableScheduleRevision.DescriptionColumn); } set { this[tableScheduleRevision.DescriptionColumn] = value; } }
            public int DrawingSheetId { get { return GetValue<int>(tableScheduleRevision.DrawingSheetIdColumn); } set { this[tableScheduleRevision.DrawingSheetIdColumn] = value; } }
            public string IssuedBy { get { return GetValue<string>(tableScheduleRevision.IssuedByColumn); } set { this[tableScheduleRevision.IssuedByColumn] = value; } }
            public global::System.DateTime IssuedDate { get { return GetValue<global::System.DateTime>(tableScheduleRevision.IssuedDateColumn); } set { this[tableScheduleRevision.IssuedDateColumn] = value; } }
            public string IssueType { get { return GetValue<string>(tableScheduleRevision.IssueTypeColumn); } set { this[tableScheduleRevision.IssueTypeColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableScheduleRevision.JobNumberColumn); } set { this[tableScheduleRevision.JobNumberColumn] = value; } }
            public string RevisionEvent { get { return GetValue<string>(tableScheduleRevision.RevisionEventColumn); } set { this[tableScheduleRevision.RevisionEventColumn] = value; } }
            public short RevisionLevel { get { return GetValue<short>(tableScheduleRevision.RevisionLevelColumn); } set { this[tableScheduleRevision.RevisionLevelColumn] = value; } }
            public short RevisionStage { get { return GetValue<short>(tableScheduleRevision.RevisionStageColumn); } set { this[tableScheduleRevision.RevisionStageColumn] = value; } }
            public string RevisionMark { get { return GetValue<string>(tableScheduleRevision.RevisionMarkColumn); } set { this[tableScheduleRevision.RevisionMarkColumn] = value; } }
            public string SheetNo { get { return GetValue<string>(tableScheduleRevision.SheetNoColumn); } set { this[tableScheduleRevision.SheetNoColumn] = value; } }
            public int ScheduleRevisionId { get { return GetValue<int>(tableScheduleRevision.ScheduleRevisionIdColumn); } set { this[tableScheduleRevision.ScheduleRevisionIdColumn] = value; } }

            public bool IsDescriptionNull() { return IsNull(tableScheduleRevision.DescriptionColumn); }

            public void SetDescriptionNull() { this[tableScheduleRevision.DescriptionColumn] = Convert.DBNull; }

            public bool IsDrawingSheetIdNull() { return IsNull(tableScheduleRevision.DrawingSheetIdColumn); }

            public void SetDrawingSheetIdNull() { this[tableScheduleRevision.DrawingSheetIdColumn] = Convert.DBNull; }

            public bool IsIssuedByNull() { return IsNull(tableScheduleRevision.IssuedByColumn); }

            public void SetIssuedByNull() { this[tableScheduleRevision.IssuedByColumn] = Convert.DBNull; }

            public bool IsIssuedDateNull() { return IsNull(tableScheduleRevision.IssuedDateColumn); }

            public void SetIssuedDateNull() { this[tableScheduleRevision.IssuedDateColumn] = Convert.DBNull; }

            public bool IsIssueTypeNull() { return IsNull(tableScheduleRevision.IssueTypeColumn); }

            public void SetIssueTypeNull() { this[tableScheduleRevision.IssueTypeColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableScheduleRevision.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableScheduleRevision.JobNumberColumn] = Convert.DBNull; }

            public bool IsRevisionEventNull() { return IsNull(tableScheduleRevision.RevisionEventColumn); }

            public void SetRevisionEventNull() { this[tableScheduleRevision.RevisionEventColumn] = Convert.DBNull; }

            public bool IsRevisionLevelNull() { return IsNull(tableScheduleRevision.RevisionLevelColumn); }

            public void SetRevisionLevelNull() { this[tableScheduleRevision.RevisionLevelColumn] = Convert.DBNull; }

            public bool IsRevisionStageNull() { return IsNull(tableScheduleRevision.RevisionStageColumn); }

            public void SetRevisionStageNull() { this[tableScheduleRevision.RevisionStageColumn] = Convert.DBNull; }

            public bool IsRevisionMarkNull() { return IsNull(tableScheduleRevision.RevisionMarkColumn); }

            public void SetRevisionMarkNull() { this[tableScheduleRevision.RevisionMarkColumn] = Convert.DBNull; }

            public bool IsSheetNoNull() { return IsNull(tableScheduleRevision.SheetNoColumn); }

            public void SetSheetNoNull() { this[tableScheduleRevision.SheetNoColumn] = Convert.DBNull; }

            public bool IsScheduleRevisionIdNull() { return IsNull(tableScheduleRevision.ScheduleRevisionIdColumn); }

            public void SetScheduleRevisionIdNull() { this[tableScheduleRevision.ScheduleRevisionIdColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class ScheduleSheetDataTable : TypedTableBase<ScheduleSheetRow>
        {
            private DataColumn columnCheckedBy;
            private DataColumn columnCheckedDate;
            private DataColumn columnDrawingSheetId;
            private DataColumn columnFootNote1;
            private DataColumn columnFootNote2;
            private DataColumn columnIsLocked;
            private DataColumn columnIssueStatus;
            private DataColumn columnIssueType;
            private DataColumn columnJobNumber;
            private DataColumn columnLockedReason;
            private DataColumn columnPreparedBy;
            private DataColumn columnPreparedDate;
            private DataColumn columnRevisionLevel;
            private DataColumn columnSheetNo;
            private DataColumn columnUserField1;
            private DataColumn columnUserField2;
            private DataColumn columnUserField3;
            private DataColumn columnUserField4;
            private DataColumn columnUserField5;
            private DataColumn columnUserField6;
            private DataColumn columnUserField7;
            private DataColumn columnUserField8;
            private DataColumn columnUserField9;
            private DataColumn columnUserField10;
            private DataColumn columnUserField11;
            private DataColumn columnUserField12;
            private DataColumn columnUserField13;
            private DataColumn columnUserField14;
            private DataColumn columnUserField15;
            private DataColumn columnUserField16;
            private DataColumn columnUserField17;
            private DataColumn columnUserField18;
            private DataColumn columnUserField19;
            private DataColumn columnUserField20;

            public ScheduleSheetDataTable()
            {
                TableName = "ScheduleSheet";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ScheduleSheetDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn CheckedByColumn { get { return columnCheckedBy; } }
            public DataColumn CheckedDateColumn { get { return columnCheckedDate; } }
            public DataColumn DrawingSheetIdColumn { get { return columnDrawingSheetId; } }
            public DataColumn FootNote1Column { get { return columnFootNote1; } }
            public DataColumn FootNote2Column { get { return columnFootNote2; } }
            public DataColumn IsLockedColumn { get { return columnIsLocked; } }
            public DataColumn IssueStatusColumn { get { return columnIssueStatus; } }
            public DataColumn IssueTypeColumn { get { return columnIssueType; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn LockedReasonColumn { get { return columnLockedReason; } }
            public DataColumn PreparedByColumn { get { return columnPreparedBy; } }
            public DataColumn PreparedDateColumn { get { return columnPreparedDate; } }
            public DataColumn RevisionLevelColumn { get { return columnRevisionLevel; } }
            public DataColumn SheetNoColumn { get { return columnSheetNo; } }
            public DataColumn UserField1Column { get { return columnUserField1; } }
            public DataColumn UserField2Column { get { return columnUserField2; } }
            public DataColumn UserField3Column { get { return columnUserField3; } }
            public DataColumn UserField4Column { get { return columnUserField4; } }
            public DataColumn UserField5Column { get { return columnUserField5; } }
            public DataColumn UserField6Column { get { return columnUserField6; } }
            public DataColumn UserField7Column { get { return columnUserField7; } }
            public DataColumn UserField8Column { get { return columnUserField8; } }
            public DataColumn UserField9Column { get { return columnUserField9; } }
            public DataColumn UserField10Column { get { return columnUserField10; } }
            public DataColumn UserField11Column { get { return columnUserField11; } }
            public DataColumn UserField12Column { get { return columnUserField12; } }
            public DataColumn UserField13Column { get { return columnUserField13; } }
            public DataColumn UserField14Column { get { return columnUserField14; } }
            public DataColumn UserField15Column { get { return columnUserField15; } }
            public DataColumn UserField16Column { get { return columnUserField16; } }
            public DataColumn UserField17Column { get { return columnUserField17; } }
            public DataColumn UserField18Column { get { return columnUserField18; } }
            public DataColumn UserField19Column { get { return columnUserField19; } }
            public DataColumn UserField20Column { get { return columnUserField20; } }

            public int Count { get { return Rows.Count; } }

            public ScheduleSheetRow this[int index] { get { return (ScheduleSheetRow)Rows[index]; } }

            public void AddScheduleSheetRow(ScheduleSheetRow row)
            {
                Rows.Add(row);
            }

            public ScheduleSheetRow AddScheduleSheetRow(string CheckedBy, global::System.DateTime CheckedDate, int DrawingSheetId, string FootNote1, string FootNote2, bool IsLocked, int IssueStatus, string IssueType, string JobNumber, string LockedReason, string PreparedBy, global::System.DateTime PreparedDate, int RevisionLevel, string SheetNo, string UserField1, string UserField2, string UserField3, string UserField4, string UserField5, string UserField6, string UserField7, string UserField8, string UserField9, string UserField10, string UserField11, string UserField12, string UserField13, string UserField14, string UserField15, string UserField16, string UserField17, string UserField18, string UserField19, string UserField20)
            {
                ScheduleSheetRow rowScheduleSheetRow = (ScheduleSheetRow)NewRow();
                rowScheduleSheetRow.ItemArray = new object[] { CheckedBy, CheckedDate, DrawingSheetId, FootNote1, FootNote2, IsLocked, IssueStatus, IssueType, JobNumber, LockedReason, PreparedBy, PreparedDate, RevisionLevel, SheetNo, UserField1, UserField2, UserField3, UserField4, UserField5, UserField6, UserField7, UserField8, UserField9, UserField10, UserField11, UserField12, UserField13, UserField14, UserField15, UserField16, UserField17, UserField18, UserField19, UserField20 };
                Rows.Add(rowScheduleSheetRow);
                return rowScheduleSheetRow;
            }

            public ScheduleSheetRow FindByDrawingSheetIdJobNumberSheetNo(int DrawingSheetId, string JobNumber, string SheetNo)
            {
                return (ScheduleSheetRow)Rows.Find(new object[] { DrawingSheetId, JobNumber, SheetNo });
            }

            public override DataTable Clone()
            {
                ScheduleSheetDataTable cln = (ScheduleSheetDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ScheduleSheetDataTable();
            }

            internal void InitVars()
            {
                columnCheckedBy = Columns["CheckedBy"];
                columnCheckedDate = Columns["CheckedDate"];
                columnDrawingSheetId = Columns["DrawingSheetId"];
                columnFootNote1 = Columns["FootNote1"];
                columnFootNote2 = Columns["FootNote2"];
                columnIsLocked = Columns["IsLocked"];
                columnIssueStatus = Columns["IssueStatus"];
                columnIssueType = Columns["IssueType"];
                columnJobNumber = Columns["JobNumber"];
                columnLockedReason = Columns["LockedReason"];
                columnPreparedBy = Columns["PreparedBy"];
                columnPreparedDate = Columns["PreparedDate"];
                columnRevisionLevel = Columns["RevisionLevel"];
                columnSheetNo = Columns["SheetNo"];
                columnUserField1 = Columns["UserField1"];
                columnUserField2 = Columns["UserField2"];
                columnUserField3 = Columns["UserField3"];
                columnUserField4 = Columns["UserField4"];
                columnUserField5 = Columns["UserField5"];
                columnUserField6 = Columns["UserField6"];
                columnUserField7 = Columns["UserField7"];
                columnUserField8 = Columns["UserField8"];
                columnUserField9 = Columns["UserField9"];
                columnUserField10 = Columns["UserField10"];
                columnUserField11 = Columns["UserField11"];
                columnUserField12 = Columns["UserField12"];
                columnUserField13 = Columns["UserField13"];
                columnUserField14 = Columns["UserField14"];
                columnUserField15 = Columns["UserField15"];
                columnUserField16 = Columns["UserField16"];
                columnUserField17 = Columns["UserField17"];
                columnUserField18 = Columns["UserField18"];
                columnUserField19 = Columns["UserField19"];
                columnUserField20 = Columns["UserField20"];
            }

            private void InitClass()
            {
                columnCheckedBy = new DataColumn("CheckedBy", typeof(string), null, MappingType.Element);
                Columns.Add(columnCheckedBy);
                columnCheckedDate = new DataColumn("CheckedDate", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnCheckedDate);
                columnDrawingSheetId = new DataColumn("DrawingSheetId", typeof(int), null, MappingType.Element);
                Columns.Add(columnDrawingSheetId);
                columnFootNote1 = new DataColumn("FootNote1", typeof(string), null, MappingType.Element);
                Columns.Add(columnFootNote1);
                columnFootNote2 = new DataColumn("FootNote2", typeof(string), null, MappingType.Element);
                Columns.Add(columnFootNote2);
                columnIsLocked = new DataColumn("IsLocked", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsLocked);
                columnIssueStatus = new DataColumn("IssueStatus", typeof(int), null, MappingType.Element);
                Columns.Add(columnIssueStatus);
                columnIssueType = new DataColumn("IssueType", typeof(string), null, MappingType.Element);
                Columns.Add(columnIssueType);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnLockedReason = new DataColumn("LockedReason", typeof(string), null, MappingType.Element);
                Columns.Add(columnLockedReason);
                columnPreparedBy = new DataColumn("PreparedBy", typeof(string), null, MappingType.Element);
                Columns.Add(columnPreparedBy);
                columnPreparedDate = new DataColumn("PreparedDate", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnPreparedDate);
                columnRevisionLevel = new DataColumn("RevisionLevel", typeof(int), null, MappingType.Element);
                Columns.Add(columnRevisionLevel);
                columnSheetNo = new DataColumn("SheetNo", typeof(string), null, MappingType.Element);
                Columns.Add(columnSheetNo);
                columnUserField1 = new DataColumn("UserField1", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField1);
                columnUserField2 = new DataColumn("UserField2", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField2);
                columnUserField3 = new DataColumn("UserField3", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField3);
                columnUserField4 = new DataColumn("UserField4", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField4);
                columnUserField5 = new DataColumn("UserField5", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField5);
                columnUserField6 = new DataColumn("UserField6", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField6);
                columnUserField7 = new DataColumn("UserField7", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField7);
                columnUserField8 = new DataColumn("UserField8", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField8);
                columnUserField9 = new DataColumn("UserField9", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField9);
                columnUserField10 = new DataColumn("UserField10", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField10);
                columnUserField11 = new DataColumn("UserField11", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField11);
                columnUserField12 = new DataColumn("UserField12", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField12);
                columnUserField13 = new DataColumn("UserField13", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField13);
                columnUserField14 = new DataColumn("UserField14", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField14);
                columnUserField15 = new DataColumn("UserField15", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField15);
                columnUserField16 = new DataColumn("UserField16", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField16);
                columnUserField17 = new DataColumn("UserField17", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField17);
                columnUserField18 = new DataColumn("UserField18", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField18);
                columnUserField19 = new DataColumn("UserField19", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField19);
                columnUserField20 = new DataColumn("UserField20", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserField20);
                Constraints.Add(new UniqueConstraint("ScheduleSheetKey", new DataColumn[] { columnDrawingSheetId, columnJobNumber, columnSheetNo }, true));
                columnDrawingSheetId.AllowDBNull = false;
                columnJobNumber.AllowDBNull = false;
                columnSheetNo.AllowDBNull = false;
            }

            public ScheduleSheetRow NewScheduleSheetRow()
            {
                return (ScheduleSheetRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ScheduleSheetRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ScheduleSheetRow);
            }

            public void RemoveScheduleSheetRow(ScheduleSheetRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class ScheduleSheetRow : MaterialDataSetRow
        {
            private ScheduleSheetDataTable tableScheduleSheet;

            internal ScheduleSheetRow(DataRowBuilder rb) : base(rb)
            {
                tableScheduleSheet = (ScheduleSheetDataTable)Table;
            }

            public string CheckedBy { get { return GetValue<string>(tableScheduleSheet.CheckedByColumn); } set { this[tableScheduleSheet.CheckedByColumn] = value; } }
            public global::System.DateTime CheckedDate { get { return GetValue<global::System.DateTime>(tableScheduleSheet.CheckedDateColumn); } set { this[tableScheduleSheet.CheckedDateColumn] = value; } }
            public int DrawingSheetId { get { return GetValue<int>(tableScheduleSheet.DrawingSheetIdColumn); } set { this[tableScheduleSheet.DrawingSheetIdColumn] = value; } }
            public string FootNote1 { get { return GetValue<string>(tableScheduleSheet.FootNote1Column); } set { this[tableScheduleSheet.FootNote1Column] = value; } }
            public string FootNote2 { get { return GetValue<string>(tableScheduleSheet.FootNote2Column); } set { this[tableScheduleSheet.FootNote2Column] = value; } }
            public bool IsLocked { get { return GetValue<bool>(tableScheduleSheet.IsLockedColumn); } set { this[tableScheduleSheet.IsLockedColumn] = value; } }
            public int IssueStatus { get { return GetValue<int>(tableScheduleSheet.IssueStatusColumn); } set { this[tableScheduleSheet.IssueStatusColumn] = value; } }
            public string IssueType { get { return GetValue<string>(tableScheduleSheet.IssueTypeColumn); } set { this[tableScheduleSheet.IssueTypeColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableScheduleSheet.JobNumberColumn); } set { this[tableScheduleSheet.JobNumberColumn] = value; } }
            public string LockedReason { get { return GetValue<string>(tableScheduleSheet.LockedReasonColumn); } set { this[tableScheduleSheet.LockedReasonColumn] = value; } }
            public string PreparedBy { get { return GetValue<string>(tableScheduleSheet.PreparedByColumn); } set { this[tableScheduleSheet.PreparedByColumn] = value; } }
            public global::System.DateTime PreparedDate { get { return GetValue<global::System.DateTime>(tableScheduleSheet.PreparedDateColumn); } set { this[tableScheduleSheet.PreparedDateColumn] = value; } }
            public int RevisionLevel { get { return GetValue<int>(tableScheduleSheet.RevisionLevelColumn); } set { this[tableScheduleSheet.RevisionLevelColumn] = value; } }
            public string SheetNo { get { return GetValue<string>(tableScheduleSheet.SheetNoColumn); } set { this[tableScheduleSheet.SheetNoColumn] = value; } }
            public string UserField1 { get { return GetValue<string>(tableScheduleSheet.UserField1Column); } set { this[tableScheduleSheet.UserField1Column] = value; } }
            public string UserField2 { get { return GetValue<string>(tableScheduleSheet.UserField2Column); } set { this[tableScheduleSheet.UserField2Column] = value; } }
            public string UserField3 { get { return GetValue<string>(tableScheduleSheet.UserField3Column); } set { this[tableScheduleSheet.UserField3Column] = value; } }
            public string UserField4 { get { return GetValue<string>(tableScheduleSheet.UserField4Column); } set { this[tableScheduleSheet.UserField4Column] = value; } }
            public string UserField5 { get { return GetValue<string>(tableScheduleSheet.UserField5Column); } set { this[tableScheduleSheet.UserField5Column] = value; } }
            public string UserField6 { get { return GetValue<string>(tableScheduleSheet.UserField6Column); } set { this[tableScheduleSheet.UserField6Column] = value; } }
            public string UserField7 { get { return GetValue<string>(tableScheduleSheet.UserField7Column); } set { this[tableScheduleSheet.UserField7Column] = value; } }
            public string UserField8 { get { return GetValue<string>(tableScheduleSheet.UserField8Column); } set { this[tableScheduleSheet.UserField8Column] = value; } }
            public string UserField9 { get { return GetValue<string>(tableScheduleSheet.UserField9Column); } set { this[tableScheduleSheet.UserField9Column] = value; } }
            public string UserField10 { get { return GetValue<string>(tableScheduleSheet.UserField10Column); } set { this[tableScheduleSheet.UserField10Column] = value; } }
            public string UserField11 { get { return GetValue<string>(tableScheduleSheet.UserField11Column); } set { this[tableScheduleSheet.UserField11Column] = value; } }
            public string UserField12 { get { return GetValue<string>(tableScheduleSheet.UserField12Column); } set { this[tableScheduleSheet.UserField12Column] = value; } }
            public string UserField13 { get { return GetValue<string>(tableScheduleSheet.UserField13Column); } set { this[tableScheduleSheet.UserField13Column] = value; } }
            public string UserField14 { get { return GetValue<string>(tableScheduleSheet.UserField14Column); } set { this[tableScheduleSheet.UserField14Column] = value; } }
            public string UserField15 { get { return GetValue<string>(tableScheduleSheet.UserField15Column); } set { this[tableScheduleSheet.UserField15Column] = value; } }
            public string UserField16 { get { return GetValue<string>(tableScheduleSheet.UserField16Column); } set { this[tableScheduleSheet.UserField16Column] = value; } }
            public string UserField17 { get { return GetValue<string>(tableScheduleSheet.UserField17Column); } set { this[tableScheduleSheet.UserField17Column] = value; } }
            public string UserField18 { get { return GetValue<string>(tableScheduleSheet.UserField18Column); } set { this[tableScheduleSheet.UserField18Column] = value; } }
            public string UserField19 { get { return GetValue<string>(tableScheduleSheet.UserField19Column); } set { this[tableScheduleSheet.UserField19Column] = value; } }
            public string UserField20 { get { return GetValue<string>(tableScheduleSheet.UserField20Column); } set { this[tableScheduleSheet.UserField20Column] = value; } }

            public bool IsCheckedByNull() { return IsNull(tableScheduleSheet.CheckedByColumn); }

            public void SetCheckedByNull() { this[tableScheduleSheet.CheckedByColumn] = Convert.DBNull; }

            public bool IsCheckedDateNull() { return IsNull(tableScheduleSheet.CheckedDateColumn); }

            public void SetCheckedDateNull() { this[tableScheduleSheet.CheckedDateColumn] = Convert.DBNull; }

            public bool IsDrawingSheetIdNull() { return IsNull(tableScheduleSheet.DrawingSheetIdColumn); }

            public void SetDrawingSheetIdNull() { this[tableScheduleSheet.DrawingSheetIdColumn] = Convert.DBNull; }

            public bool IsFootNote1Null() { return IsNull(tableScheduleSheet.FootNote1Column); }

            public void SetFootNote1Null() { this[tableScheduleSheet.FootNote1Column] = Convert.DBNull; }

            public bool IsFootNote2Null() { return IsNull(tableScheduleSheet.FootNote2Column); }

            public void SetFootNote2Null() { this[tableScheduleSheet.FootNote2Column] = Convert.DBNull; }

            public bool IsIsLockedNull() { return IsNull(tableScheduleSheet.IsLockedColumn); }

            public void SetIsLockedNull() { this[tableScheduleSheet.IsLockedColumn] = Convert.DBNull; }

            public bool IsIssueStatusNull() { return IsNull(tableScheduleSheet.IssueStatusColumn); }

            public void SetIssueStatusNull() { this[tableScheduleSheet.IssueStatusColumn] = Convert.DBNull; }

            public bool IsIssueTypeNull() { return IsNull(tableScheduleSheet.IssueTypeColumn); }

            public void SetIssueTypeNull() { this[tableScheduleSheet.IssueTypeColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableScheduleSheet.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableScheduleSheet.JobNumberColumn] = Convert.DBNull; }

            public bool IsLockedReasonNull() { return IsNull(tableScheduleSheet.LockedReasonColumn); }

            public void SetLockedReasonNull() { this[tableScheduleSheet.LockedReasonColumn] = Convert.DBNull; }

            public bool IsPreparedByNull() { return IsNull(tableScheduleSheet.PreparedByColumn); }

            public void SetPreparedByNull() { this[tableScheduleSheet.PreparedByColumn] = Convert.DBNull; }

            public bool IsPreparedDateNull() { return IsNull(tableScheduleSheet.PreparedDateColumn); }

            public void SetPreparedDateNull() { this[tableScheduleSheet.PreparedDateColumn] = Convert.DBNull; }

            public bool IsRevisionLevelNull() { return IsNull(tableScheduleSheet.RevisionLevelColumn); }

            public void SetRevisionLevelNull() { this[tableScheduleSheet.RevisionLevelColumn] = Convert.DBNull; }

            public bool IsSheetNoNull() { return IsNull(tableScheduleSheet.SheetNoColumn); }

            public void SetSheetNoNull() { this[tableScheduleSheet.SheetNoColumn] = Convert.DBNull; }

            public bool IsUserField1Null() { return IsNull(tableScheduleSheet.UserField1Column); }

            public void SetUserField1Null() { this[tableScheduleSheet.UserField1Column] = Convert.DBNull; }

            public bool IsUserField2Null() { return IsNull(tableScheduleSheet.UserField2Column); }

            public void SetUserField2Null() { this[tableScheduleSheet.UserField2Column] = Convert.DBNull; }

            public bool IsUserField3Null() { return IsNull(tableScheduleSheet.UserField3Column); }

            public void SetUserField3Null() { this[tableScheduleSheet.UserField3Column] = Convert.DBNull; }

            public bool IsUserField4Null() { return IsNull(tableScheduleSheet.UserField4Column); }

            public void SetUserField4Null() { this[tableScheduleSheet.UserField4Column] = Convert.DBNull; }

            public bool IsUserField5Null() { return IsNull(tableScheduleSheet.UserField5Column); }

            public void SetUserField5Null() { this[tableScheduleSheet.UserField5Column] = Convert.DBNull; }

            public bool IsUserField6Null() { return IsNull(tableScheduleSheet.UserField6Column); }

            public void SetUserField6Null() { this[tableScheduleSheet.UserField6Column] = Convert.DBNull; }

            public bool IsUserField7Null() { return IsNull(tableScheduleSheet.UserField7Column); }

            public void SetUserField7Null() { this[tableScheduleSheet.UserField7Column] = Convert.DBNull; }

            public bool IsUserField8Null() { return IsNull(tableScheduleSheet.UserField8Column); }

            public void SetUserField8Null() { this[tableScheduleSheet.UserField8Column] = Convert.DBNull; }

            public bool IsUserField9Null() { return IsNull(tableScheduleSheet.UserField9Column); }

            public void SetUserField9Null() { this[tableScheduleSheet.UserField9Column] = Convert.DBNull; }

            public bool IsUserField10Null() { return IsNull(tableScheduleSheet.UserField10Column); }

            public void SetUserField10Null() { this[tableScheduleSheet.UserField10Column] = Convert.DBNull; }

            public bool IsUserField11Null() { return IsNull(tableScheduleSheet.UserField11Column); }

            public void SetUserField11Null() { this[tableScheduleSheet.UserField11Column] = Convert.DBNull; }

            public bool IsUserField12Null() { return IsNull(tableScheduleSheet.UserField12Column); }

            public void SetUserField12Null() { this[tableScheduleSheet.UserField12Column] = Convert.DBNull; }

            public bool IsUserField13Null() { return IsNull(tableScheduleSheet.UserField13Column); }

            public void SetUserField13Null() { this[tableScheduleSheet.UserField13Column] = Convert.DBNull; }

            public bool IsUserField14Null() { return IsNull(tableScheduleSheet.UserField14Column); }

            public void SetUserField14Null() { this[tableScheduleSheet.UserField14Column] = Convert.DBNull; }

            public bool IsUserField15Null() { return IsNull(tableScheduleSheet.UserField15Column); }

            public void SetUserField15Null() { this[tableScheduleSheet.UserField15Column] = Convert.DBNull; }

            public bool IsUserField16Null() { return IsNull(tableScheduleSheet.UserField16Column); }

            public void SetUserField16Null() { this[tableScheduleSheet.UserField16Column] = Convert.DBNull; }

            public bool IsUserField17Null() { return IsNull(tableScheduleSheet.UserField17Column); }

            public void SetUserField17Null() { this[tableScheduleSheet.UserField17Column] = Convert.DBNull; }

            public bool IsUserField18Null() { return IsNull(tableScheduleSheet.UserField18Column); }

            public void SetUserField18Null() { this[tableScheduleSheet.UserField18Column] = Convert.DBNull; }

            public bool IsUserField19Null() { return IsNull(tableScheduleSheet.UserField19Column); }

            public void SetUserField19Null() { this[tableScheduleSheet.UserField19Column] = Convert.DBNull; }

            public bool IsUserField20Null() { return IsNull(tableScheduleSheet.UserField20Column); }

            public void SetUserField20Null() { this[tableScheduleSheet.UserField20Column] = Convert.DBNull; }

        }

        [Serializable]
        public partial class ShapeCodeDataTable : TypedTableBase<ShapeCodeRow>
        {
            private DataColumn columnTransformMatrix;
            private DataColumn columnFreeLegDimension;
            private DataColumn columnJobNumber;
            private DataColumn columnShapeCategory;
            private DataColumn columnShapeCode;
            private DataColumn columnLengthFormula;

            public ShapeCodeDataTable()
            {
                TableName = "ShapeCode";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ShapeCodeDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn TransformMatrixColumn { get { return columnTransformMatrix; } }
            public DataColumn FreeLegDimensionColumn { get { return columnFreeLegDimension; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn ShapeCategoryColumn { get { return columnShapeCategory; } }
            public DataColumn ShapeCodeColumn { get { return columnShapeCode; } }
            public DataColumn LengthFormulaColumn { get { return columnLengthFormula; } }

            public int Count { get { return Rows.Count; } }

            public ShapeCodeRow this[int index] { get { return (ShapeCodeRow)Rows[index]; } }

            public void AddShapeCodeRow(ShapeCodeRow row)
            {
                Rows.Add(row);
            }

            public ShapeCodeRow AddShapeCodeRow(byte[] TransformMatrix, string FreeLegDimension, string JobNumber, string ShapeCategory, string ShapeCode, string LengthFormula)
            {
                ShapeCodeRow rowShapeCodeRow = (ShapeCodeRow)NewRow();
                rowShapeCodeRow.ItemArray = new object[] { TransformMatrix, FreeLegDimension, JobNumber, ShapeCategory, ShapeCode, LengthFormula };
                Rows.Add(rowShapeCodeRow);
                return rowShapeCodeRow;
            }

            public ShapeCodeRow FindByJobNumberShapeCode(string JobNumber, string ShapeCode)
            {
                return (ShapeCodeRow)Rows.Find(new object[] { JobNumber, ShapeCode });
            }

            public override DataTable Clone()
            {
                ShapeCodeDataTable cln = (ShapeCodeDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ShapeCodeDataTable();
            }

            internal void InitVars()
            {
                columnTransformMatrix = Columns["TransformMatrix"];
                columnFreeLegDimension = Columns["FreeLegDimension"];
                columnJobNumber = Columns["JobNumber"];
                columnShapeCategory = Columns["ShapeCategory"];
                columnShapeCode = Columns["ShapeCode"];
                columnLengthFormula = Columns["LengthFormula"];
            }

            private void InitClass()
            {
                columnTransformMatrix = new DataColumn("TransformMatrix", typeof(byte[]), null, MappingType.Element);
                Columns.Add(columnTransformMatrix);
                columnFreeLegDimension = new DataColumn("FreeLegDimension", typeof(string), null, MappingType.Element);
                Columns.Add(columnFreeLegDimension);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnShapeCategory = new DataColumn("ShapeCategory", typeof(string), null, MappingType.Element);
                Columns.Add(columnShapeCategory);
                columnShapeCode = new DataColumn("ShapeCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnShapeCode);
                columnLengthFormula = new DataColumn("LengthFormula", typeof(string), null, MappingType.Element);
                Columns.Add(columnLengthFormula);
                Constraints.Add(new UniqueConstraint("ShapeCodeKey", new DataColumn[] { columnJobNumber, columnShapeCode }, true));
                columnJobNumber.AllowDBNull = false;
                columnShapeCode.AllowDBNull = false;
            }

            public ShapeCodeRow NewShapeCodeRow()
            {
                return (ShapeCodeRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ShapeCodeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ShapeCodeRow);
            }

            public void RemoveShapeCodeRow(ShapeCodeRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class ShapeCodeRow : MaterialDataSetRow
        {
            private ShapeCodeDataTable tableShapeCode;

            internal ShapeCodeRow(DataRowBuilder rb) : base(rb)
            {
                tableShapeCode = (ShapeCodeDataTable)Table;
            }

            public byte[] TransformMatrix { get { return GetValueOrNull<byte[]>(tableShapeCode.TransformMatrixColumn); } set { this[tableShapeCode.TransformMatrixColumn] = value; } }
            public string FreeLegDimension { get { return GetValue<string>(tableShapeCode.FreeLegDimensionColumn); } set { this[tableShapeCode.FreeLegDimensionColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableShapeCode.JobNumberColumn); } set { this[tableShapeCode.JobNumberColumn] = value; } }
            public string ShapeCategory { get { return GetValue<string>(tableShapeCode.ShapeCategoryColumn); } set { this[tableShapeCode.ShapeCategoryColumn] = value; } }
            public string ShapeCode { get { return GetValue<string>(tableShapeCode.ShapeCodeColumn); } set { this[tableShapeCode.ShapeCodeColumn] = value; } }
            public string LengthFormula { get { return GetValue<string>(tableShapeCode.LengthFormulaColumn); } set { this[tableShapeCode.LengthFormulaColumn] = value; } }

            public bool IsTransformMatrixNull() { return IsNull(tableShapeCode.TransformMatrixColumn); }

            public void SetTransformMatrixNull() { this[tableShapeCode.TransformMatrixColumn] = Convert.DBNull; }

            public bool IsFreeLegDimensionNull() { return IsNull(tableShapeCode.FreeLegDimensionColumn); }

            public void SetFreeLegDimensionNull() { this[tableShapeCode.FreeLegDimensionColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableShapeCode.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableShapeCode.JobNumberColumn] = Convert.DBNull; }

            public bool IsShapeCategoryNull() { return IsNull(tableShapeCode.ShapeCategoryColumn); }

            public void SetShapeCategoryNull() { this[tableShapeCode.ShapeCategoryColumn] = Convert.DBNull; }

            public bool IsShapeCodeNull() { return IsNull(tableShapeCode.ShapeCodeColumn); }

            public void SetShapeCodeNull() { this[tableShapeCode.ShapeCodeColumn] = Convert.DBNull; }

            public bool IsLengthFormulaNull() { return IsNull(tableShapeCode.LengthFormulaColumn); }

            public void SetLengthFormulaNull() { this[tableShapeCode.LengthFormulaColumn] = Convert.DBNull; }

        }

        [Serializable]
        public partial class TaperedBarsetDataTable : TypedTableBase<TaperedBarsetRow>
        {
            private DataColumn columnBarmark;
            private DataColumn columnBarsetId;
            private DataColumn columnBarsetLineNo;
            private DataColumn columnDrawingSheetId;
            private DataColumn columnIsStriked;
            private DataColumn columnJobNumber;
            private DataColumn columnLineNo;
            private DataColumn columnQuantity;
            private DataColumn columnReleaseId;
            private DataColumn columnRevisionMark;
            private DataColumn columnTaperedId;
            private DataColumn columnTypeOfRange;
            private DataColumn columnBidItemId;
            private DataColumn columnBidStructureId;
            private DataColumn columnBillingCodeId;
            private DataColumn columnCoupler1BidItemId;
            private DataColumn columnCoupler2BidItemId;
            private DataColumn columnCoupler1BillingCodeId;
            private DataColumn columnCoupler2BillingCodeId;
            private DataColumn columnHiddenMultiplier;
            private DataColumn columnBarLabelNotes;
            private DataColumn columnExtraLabelNotes1;
            private DataColumn columnExtraLabelNotes2;
            private DataColumn columnExtraLabelNotes3;
            private DataColumn columnExtraLabelNotes4;
            private DataColumn columnDisplaySpacing;
            private DataColumn columnBarsetNumber;
            private DataColumn columnDrawingSheetNumber;
            private DataColumn columnIsDefault;
            private DataColumn columnStartingAt;

            public TaperedBarsetDataTable()
            {
                TableName = "TaperedBarset";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected TaperedBarsetDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn BarmarkColumn { get { return columnBarmark; } }
            public DataColumn BarsetIdColumn { get { return columnBarsetId; } }
            public DataColumn BarsetLineNoColumn { get { return columnBarsetLineNo; } }
            public DataColumn DrawingSheetIdColumn { get { return columnDrawingSheetId; } }
            public DataColumn IsStrikedColumn { get { return columnIsStriked; } }
            public DataColumn JobNumberColumn { get { return columnJobNumber; } }
            public DataColumn LineNoColumn { get { return columnLineNo; } }
            public DataColumn QuantityColumn { get { return columnQuantity; } }
            public DataColumn ReleaseIdColumn { get { return columnReleaseId; } }
            public DataColumn RevisionMarkColumn { get { return columnRevisionMark; } }
            public DataColumn TaperedIdColumn { get { return columnTaperedId; } }
            public DataColumn TypeOfRangeColumn { get { return columnTypeOfRange; } }
            public DataColumn BidItemIdColumn { get { return columnBidItemId; } }
            public DataColumn BidStructureIdColumn { get { return columnBidStructureId; } }
            public DataColumn BillingCodeIdColumn { get { return columnBillingCodeId; } }
            public DataColumn Coupler1BidItemIdColumn { get { return columnCoupler1BidItemId; } }
            public DataColumn Coupler2BidItemIdColumn { get { return columnCoupler2BidItemId; } }
            public DataColumn Coupler1BillingCodeIdColumn { get { return columnCoupler1BillingCodeId; } }
            public DataColumn Coupler2BillingCodeIdColumn { get { return columnCoupler2BillingCodeId; } }
            public DataColumn HiddenMultiplierColumn { get { return columnHiddenMultiplier; } }
            public DataColumn BarLabelNotesColumn { get { return columnBarLabelNotes; } }
            public DataColumn ExtraLabelNotes1Column { get { return columnExtraLabelNotes1; } }
            public DataColumn ExtraLabelNotes2Column { get { return columnExtraLabelNotes2; } }
            public DataColumn ExtraLabelNotes3Column { get { return columnExtraLabelNotes3; } }
            public DataColumn ExtraLabelNotes4Column { get { return columnExtraLabelNotes4; } }
            public DataColumn DisplaySpacingColumn { get { return columnDisplaySpacing; } }
            public DataColumn BarsetNumberColumn { get { return columnBarsetNumber; } }
            public DataColumn DrawingSheetNumberColumn { get { return columnDrawingSheetNumber; } }
            public DataColumn IsDefaultColumn { get { return columnIsDefault; } }
            public DataColumn StartingAtColumn { get { return columnStartingAt; } }

            public int Count { get { return Rows.Count; } }

            public TaperedBarsetRow this[int index] { get { return (TaperedBarsetRow)Rows[index]; } }

            public void AddTaperedBarsetRow(TaperedBarsetRow row)
            {
                Rows.Add(row);
            }

            public TaperedBarsetRow AddTaperedBarsetRow(string Barmark, string BarsetId, int BarsetLineNo, int DrawingSheetId, bool IsStriked, string JobNumber, int LineNo, int Quantity, int ReleaseId, string RevisionMark, int TaperedId, string TypeOfRange, int BidItemId, int BidStructureId, int BillingCodeId, int Coupler1BidItemId, int Coupler2BidItemId, int Coupler1BillingCodeId, int Coupler2BillingCodeId, int HiddenMultiplier, string BarLabelNotes, string ExtraLabelNotes1, string ExtraLabelNotes2, string ExtraLabelNotes3, string ExtraLabelNotes4, string DisplaySpacing, string BarsetNumber)
            {
                TaperedBarsetRow rowTaperedBarsetRow = (TaperedBarsetRow)NewRow();
                rowTaperedBarsetRow.ItemArray = new object[] { Barmark, BarsetId, BarsetLineNo, DrawingSheetId, IsStriked, JobNumber, LineNo, Quantity, ReleaseId, RevisionMark, TaperedId, TypeOfRange, BidItemId, BidStructureId, BillingCodeId, Coupler1BidItemId, Coupler2BidItemId, Coupler1BillingCodeId, Coupler2BillingCodeId, HiddenMultiplier, BarLabelNotes, ExtraLabelNotes1, ExtraLabelNotes2, ExtraLabelNotes3, ExtraLabelNotes4, DisplaySpacing, BarsetNumber, null, null, null };
                Rows.Add(rowTaperedBarsetRow);
                return rowTaperedBarsetRow;
            }

            public override DataTable Clone()
            {
                TaperedBarsetDataTable cln = (TaperedBarsetDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new TaperedBarsetDataTable();
            }

            internal void InitVars()
            {
                columnBarmark = Columns["Barmark"];
                columnBarsetId = Columns["BarsetId"];
                columnBarsetLineNo = Columns["BarsetLineNo"];
                columnDrawingSheetId = Columns["DrawingSheetId"];
                columnIsStriked = Columns["IsStriked"];
                columnJobNumber = Columns["JobNumber"];
                columnLineNo = Columns["LineNo"];
                columnQuantity = Columns["Quantity"];
                columnReleaseId = Columns["ReleaseId"];
                columnRevisionMark = Columns["RevisionMark"];
                columnTaperedId = Columns["TaperedId"];
                columnTypeOfRange = Columns["TypeOfRange"];
                columnBidItemId = Columns["BidItemId"];
                columnBidStructureId = Columns["BidStructureId"];
                columnBillingCodeId = Columns["BillingCodeId"];
                columnCoupler1BidItemId = Columns["Coupler1BidItemId"];
                columnCoupler2BidItemId = Columns["Coupler2BidItemId"];
                columnCoupler1BillingCodeId = Columns["Coupler1BillingCodeId"];
                columnCoupler2BillingCodeId = Columns["Coupler2BillingCodeId"];
                columnHiddenMultiplier = Columns["HiddenMultiplier"];
                columnBarLabelNotes = Columns["BarLabelNotes"];
                columnExtraLabelNotes1 = Columns["ExtraLabelNotes1"];
                columnExtraLabelNotes2 = Columns["ExtraLabelNotes2"];
                columnExtraLabelNotes3 = Columns["ExtraLabelNotes3"];
                columnExtraLabelNotes4 = Columns["ExtraLabelNotes4"];
                columnDisplaySpacing = Columns["DisplaySpacing"];
                columnBarsetNumber = Columns["BarsetNumber"];
                columnDrawingSheetNumber = Columns["DrawingSheetNumber"];
                columnIsDefault = Columns["IsDefault"];
                columnStartingAt = Columns["StartingAt"];
            }

            private void InitClass()
            {
                columnBarmark = new DataColumn("Barmark", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarmark);
                columnBarsetId = new DataColumn("BarsetId", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarsetId);
                columnBarsetLineNo = new DataColumn("BarsetLineNo", typeof(int), null, MappingType.Element);
                Columns.Add(columnBarsetLineNo);
                columnDrawingSheetId = new DataColumn("DrawingSheetId", typeof(int), null, MappingType.Element);
                Columns.Add(columnDrawingSheetId);
                columnIsStriked = new DataColumn("IsStriked", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsStriked);
                columnJobNumber = new DataColumn("JobNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnJobNumber);
                columnLineNo = new DataColumn("LineNo", typeof(int), null, MappingType.Element);
                Columns.Add(columnLineNo);
                columnQuantity = new DataColumn("Quantity", typeof(int), null, MappingType.Element);
                Columns.Add(columnQuantity);
                columnReleaseId = new DataColumn("ReleaseId", typeof(int), null, MappingType.Element);
                Columns.Add(columnReleaseId);
                columnRevisionMark = new DataColumn("RevisionMark", typeof(string), null, MappingType.Element);
                Columns.Add(columnRevisionMark);
                columnTaperedId = new DataColumn("TaperedId", typeof(int), null, MappingType.Element);
                Columns.Add(columnTaperedId);
                columnTypeOfRange = new DataColumn("TypeOfRange", typeof(string), null, MappingType.Element);
                Columns.Add(columnTypeOfRange);
                columnBidItemId = new DataColumn("BidItemId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBidItemId);
                columnBidStructureId = new DataColumn("BidStructureId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBidStructureId);
                columnBillingCodeId = new DataColumn("BillingCodeId", typeof(int), null, MappingType.Element);
                Columns.Add(columnBillingCodeId);
                columnCoupler1BidItemId = new DataColumn("Coupler1BidItemId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCoupler1BidItemId);
                columnCoupler2BidItemId = new DataColumn("Coupler2BidItemId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCoupler2BidItemId);
                columnCoupler1BillingCodeId = new DataColumn("Coupler1BillingCodeId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCoupler1BillingCodeId);
                columnCoupler2BillingCodeId = new DataColumn("Coupler2BillingCodeId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCoupler2BillingCodeId);
                columnHiddenMultiplier = new DataColumn("HiddenMultiplier", typeof(int), null, MappingType.Element);
                Columns.Add(columnHiddenMultiplier);
                columnBarLabelNotes = new DataColumn("BarLabelNotes", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarLabelNotes);
                columnExtraLabelNotes1 = new DataColumn("ExtraLabelNotes1", typeof(string), null, MappingType.Element);
                Columns.Add(columnExtraLabelNotes1);
                columnExtraLabelNotes2 = new DataColumn("ExtraLabelNotes2", typeof(string), null, MappingType.Element);
                Columns.Add(columnExtraLabelNotes2);
                columnExtraLabelNotes3 = new DataColumn("ExtraLabelNotes3", typeof(string), null, MappingType.Element);
                Columns.Add(columnExtraLabelNotes3);
                columnExtraLabelNotes4 = new DataColumn("ExtraLabelNotes4", typeof(string), null, MappingType.Element);
                Columns.Add(columnExtraLabelNotes4);
                columnDisplaySpacing = new DataColumn("DisplaySpacing", typeof(string), null, MappingType.Element);
                Columns.Add(columnDisplaySpacing);
                columnBarsetNumber = new DataColumn("BarsetNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnBarsetNumber);
                columnDrawingSheetNumber = new DataColumn("DrawingSheetNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnDrawingSheetNumber);
                columnDrawingSheetNumber.DefaultValue = "";
                columnIsDefault = new DataColumn("IsDefault", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsDefault);
                columnIsDefault.DefaultValue = false;
                columnStartingAt = new DataColumn("StartingAt", typeof(string), null, MappingType.Element);
                Columns.Add(columnStartingAt);
                columnStartingAt.DefaultValue = "";
            }

            public TaperedBarsetRow NewTaperedBarsetRow()
            {
                return (TaperedBarsetRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TaperedBarsetRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TaperedBarsetRow);
            }

            public void RemoveTaperedBarsetRow(TaperedBarsetRow row)
            {
                Rows.Remove(row);
            }
        }

        public partial class TaperedBarsetRow : MaterialDataSetRow
        {
            private TaperedBarsetDataTable tableTaperedBarset;

            internal TaperedBarsetRow(DataRowBuilder rb) : base(rb)
            {
                tableTaperedBarset = (TaperedBarsetDataTable)Table;
            }

            public string Barmark { get { return GetValue<string>(tableTaperedBarset.BarmarkColumn); } set { this[tableTaperedBarset.BarmarkColumn] = value; } }
            public string BarsetId { get { return GetValue<string>(tableTaperedBarset.BarsetIdColumn); } set { this[tableTaperedBarset.BarsetIdColumn] = value; } }
            public int BarsetLineNo { get { return GetValue<int>(tableTaperedBarset.BarsetLineNoColumn); } set { this[tableTaperedBarset.BarsetLineNoColumn] = value; } }
            public int DrawingSheetId { get { return GetValue<int>(tableTaperedBarset.DrawingSheetIdColumn); } set { this[tableTaperedBarset.DrawingSheetIdColumn] = value; } }
            public bool IsStriked { get { return GetValue<bool>(tableTaperedBarset.IsStrikedColumn); } set { this[tableTaperedBarset.IsStrikedColumn] = value; } }
            public string JobNumber { get { return GetValue<string>(tableTaperedBarset.JobNumberColumn); } set { this[tableTaperedBarset.JobNumberColumn] = value; } }
            public int LineNo { get { return GetValue<int>(tableTaperedBarset.LineNoColumn); } set { this[tableTaperedBarset.LineNoColumn] = value; } }
            public int Quantity { get { return GetValue<int>(tableTaperedBarset.QuantityColumn); } set { this[tableTaperedBarset.QuantityColumn] = value; } }
            public int ReleaseId { get { return GetValue<int>(tableTaperedBarset.ReleaseIdColumn); } set { this[tableTaperedBarset.ReleaseIdColumn] = value; } }
            public string RevisionMark { get { return GetValue<string>(tableTaperedBarset.RevisionMarkColumn); } set { this[tableTaperedBarset.RevisionMarkColumn] = value; } }
            public int TaperedId { get { return GetValue<int>(tableTaperedBarset.TaperedIdColumn); } set { this[tableTaperedBarset.TaperedIdColumn] = value; } }
            public string TypeOfRange { get { return GetValue<string>(tableTaperedBarset.TypeOfRangeColumn); } set { this[tableTaperedBarset.TypeOfRangeColumn] = value; } }
            public int BidItemId { get { return GetValue<int>(tableTaperedBarset.BidItemIdColumn); } set { this[tableTaperedBarset.BidItemIdColumn] = value; } }
            public int BidStructureId { get { return GetValue<int>(tableTaperedBarset.BidStructureIdColumn); } set { this[tableTaperedBarset.BidStructureIdColumn] = value; } }
            public int BillingCodeId { get { return GetValue<int>(tableTaperedBarset.BillingCodeIdColumn); } set { this[tableTaperedBarset.BillingCodeIdColumn] = value; } }
            public int Coupler1BidItemId { get { return GetValue<int>(tableTaperedBarset.Coupler1BidItemIdColumn); } set { this[tableTaperedBarset.Coupler1BidItemIdColumn] = value; } }
            public int Coupler2BidItemId { get { return GetValue<int>(tableTaperedBarset.Coupler2BidItemIdColumn); } set { this[tableTaperedBarset.Coupler2BidItemIdColumn] = value; } }
            public int Coupler1BillingCodeId { get { return GetValue<int>(tableTaperedBarset.Coupler1BillingCodeIdColumn); } set { this[tableTaperedBarset.Coupler1BillingCodeIdColumn] = value; } }
            public int Coupler2BillingCodeId { get { return GetValue<int>(tableTaperedBarset.Coupler2BillingCodeIdColumn); } set { this[tableTaperedBarset.Coupler2BillingCodeIdColumn] = value; } }
            public int HiddenMultiplier { get { return GetValue<int>(tableTaperedBarset.HiddenMultiplierColumn); } set { this[tableTaperedBarset.HiddenMultiplierColumn] = value; } }
            public string BarLabelNotes { get { return GetValue<string>(tableTaperedBarset.BarLabelNotesColumn); } set { this[tableTaperedBarset.BarLabelNotesColumn] = value; } }
            public string ExtraLabelNotes1 { get { return GetValue<string>(tableTaperedBarset.ExtraLabelNotes1Column); } set { this[tableTaperedBarset.ExtraLabelNotes1Column] = value; } }
            public string ExtraLabelNotes2 { get { return GetValue<string>(tableTaperedBarset.ExtraLabelNotes2Column); } set { this[tableTaperedBarset.ExtraLabelNotes2Column] = value; } }
            public string ExtraLabelNotes3 { get { return GetValue<string>(tableTaperedBarset.ExtraLabelNotes3Column); } set { this[tableTaperedBarset.ExtraLabelNotes3Column] = value; } }
            public string ExtraLabelNotes4 { get { return GetValue<string>(tableTaperedBarset.ExtraLabelNotes4Column); } set { this[tableTaperedBarset.ExtraLabelNotes4Column] = value; } }
            public string DisplaySpacing { get { return GetValue<string>(tableTaperedBarset.DisplaySpacingColumn); } set { this[tableTaperedBarset.DisplaySpacingColumn] = value; } }
            public string BarsetNumber { get { return GetValue<string>(tableTaperedBarset.BarsetNumberColumn); } set { this[tableTaperedBarset.BarsetNumberColumn] = value; } }
            public string DrawingSheetNumber { get { return GetValue<string>(tableTaperedBarset.DrawingSheetNumberColumn); } set { this[tableTaperedBarset.DrawingSheetNumberColumn] = value; } }
            public bool IsDefault { get { return GetValue<bool>(tableTaperedBarset.IsDefaultColumn); } set { this[tableTaperedBarset.IsDefaultColumn] = value; } }
            public string StartingAt { get { return GetValue<string>(tableTaperedBarset.StartingAtColumn); } set { this[tableTaperedBarset.StartingAtColumn] = value; } }

            public bool IsBarmarkNull() { return IsNull(tableTaperedBarset.BarmarkColumn); }

            public void SetBarmarkNull() { this[tableTaperedBarset.BarmarkColumn] = Convert.DBNull; }

            public bool IsBarsetIdNull() { return IsNull(tableTaperedBarset.BarsetIdColumn); }

            public void SetBarsetIdNull() { this[tableTaperedBarset.BarsetIdColumn] = Convert.DBNull; }

            public bool IsBarsetLineNoNull() { return IsNull(tableTaperedBarset.BarsetLineNoColumn); }

            public void SetBarsetLineNoNull() { this[tableTaperedBarset.BarsetLineNoColumn] = Convert.DBNull; }

            public bool IsDrawingSheetIdNull() { return IsNull(tableTaperedBarset.DrawingSheetIdColumn); }

            public void SetDrawingSheetIdNull() { this[tableTaperedBarset.DrawingSheetIdColumn] = Convert.DBNull; }

            public bool IsIsStrikedNull() { return IsNull(tableTaperedBarset.IsStrikedColumn); }

            public void SetIsStrikedNull() { this[tableTaperedBarset.IsStrikedColumn] = Convert.DBNull; }

            public bool IsJobNumberNull() { return IsNull(tableTaperedBarset.JobNumberColumn); }

            public void SetJobNumberNull() { this[tableTaperedBarset.JobNumberColumn] = Convert.DBNull; }

            public bool IsLineNoNull() { return IsNull(tableTaperedBarset.LineNoColumn); }

            public void SetLineNoNull() { this[tableTaperedBarset.LineNoColumn] = Convert.DBNull; }

            public bool IsQuantityNull() { return IsNull(tableTaperedBarset.QuantityColumn); }

            public void SetQuantityNull() { this[tableTaperedBarset.QuantityColumn] = Convert.DBNull; }

            public bool IsReleaseIdNull() { return IsNull(tableTaperedBarset.ReleaseIdColumn); }

            public void SetReleaseIdNull() { this[tableTaperedBarset.ReleaseIdColumn] = Convert.DBNull; }

            public bool IsRevisionMarkNull() { return IsNull(tableTaperedBarset.RevisionMarkColumn); }

            public void SetRevisionMarkNull() { this[tableTaperedBarset.RevisionMarkColumn] = Convert.DBNull; }

            public bool IsTaperedIdNull() { return IsNull(tableTaperedBarset.TaperedIdColumn); }

            public void SetTaperedIdNull() { this[tableTaperedBarset.TaperedIdColumn] = Convert.DBNull; }

            public bool IsTypeOfRangeNull() { return IsNull(tableTaperedBarset.TypeOfRangeColumn); }

            public void SetTypeOfRangeNull() { this[tableTaperedBarset.TypeOfRangeColumn] = Convert.DBNull; }

            public bool IsBidItemIdNull() { return IsNull(tableTaperedBarset.BidItemIdColumn); }

            public void SetBidItemIdNull() { this[tableTaperedBarset.BidItemIdColumn] = Convert.DBNull; }

            public bool IsBidStructureIdNull() { return IsNull(tableTaperedBarset.BidStructureIdColumn); }

            public void SetBidStructureIdNull() { this[tableTaperedBarset.BidStructureIdColumn] = Convert.DBNull; }

            public bool IsBillingCodeIdNull() { return IsNull(tableTaperedBarset.BillingCodeIdColumn); }

            public void SetBillingCodeIdNull() { this[tableTaperedBarset.BillingCodeIdColumn] = Convert.DBNull; }

            public bool IsCoupler1BidItemIdNull() { return IsNull(tableTaperedBarset.Coupler1BidItemIdColumn); }

            public void SetCoupler1BidItemIdNull() { this[tableTaperedBarset.Coupler1BidItemIdColumn] = Convert.DBNull; }

            public bool IsCoupler2BidItemIdNull() { return IsNull(tableTaperedBarset.Coupler2BidItemIdColumn); }

            public void SetCoupler2BidItemIdNull() { this[tableTaperedBarset.Coupler2BidItemIdColumn] = Convert.DBNull; }

            public bool IsCoupler1BillingCodeIdNull() { return IsNull(tableTaperedBarset.Coupler1BillingCodeIdColumn); }

            public void SetCoupler1BillingCodeIdNull() { this[tableTaperedBarset.Coupler1BillingCodeIdColumn] = Convert.DBNull; }

            public bool IsCoupler2BillingCodeIdNull() { return IsNull(tableTaperedBarset.Coupler2BillingCodeIdColumn); }

            public void SetCoupler2BillingCodeIdNull() { this[tableTaperedBarset.Coupler2BillingCodeIdColumn] = Convert.DBNull; }

            public bool IsHiddenMultiplierNull() { return IsNull(tableTaperedBarset.HiddenMultiplierColumn); }

            public void SetHiddenMultiplierNull() { this[tableTaperedBarset.HiddenMultiplierColumn] = Convert.DBNull; }

            public bool IsBarLabelNotesNull() { return IsNull(tableTaperedBarset.BarLabelNotesColumn); }

            public void SetBarLabelNotesNull() { this[tableTaperedBarset.BarLabelNotesColumn] = Convert.DBNull; }

            public bool IsExtraLabelNotes1Null() { return IsNull(tableTaperedBarset.ExtraLabelNotes1Column); }

            public void SetExtraLabelNotes1Null() { this[tableTaperedBarset.ExtraLabelNotes1Column] = Convert.DBNull; }

            public bool IsExtraLabelNotes2Null() { return IsNull(tableTaperedBarset.ExtraLabelNotes2Column); }

            public void SetExtraLabelNotes2Null() { this[tableTaperedBarset.ExtraLabelNotes2Column] = Convert.DBNull; }

            public bool IsExtraLabelNotes3Null() { return IsNull(tableTaperedBarset.ExtraLabelNotes3Column); }

            public void SetExtraLabelNotes3Null() { this[tableTaperedBarset.ExtraLabelNotes3Column] = Convert.DBNull; }

            public bool IsExtraLabelNotes4Null() { return IsNull(tableTaperedBarset.ExtraLabelNotes4Column); }

            public void SetExtraLabelNotes4Null() { this[tableTaperedBarset.ExtraLabelNotes4Column] = Convert.DBNull; }

            public bool IsDisplaySpacingNull() { return IsNull(tableTaperedBarset.DisplaySpacingColumn); }

            public void SetDisplaySpacingNull() { this[tableTaperedBarset.DisplaySpacingColumn] = Convert.DBNull; }

            public bool IsBarsetNumberNull() { return IsNull(tableTaperedBarset.BarsetNumberColumn); }

            public void SetBarsetNumberNull() { this[tableTaperedBarset.BarsetNumberColumn] = Convert.DBNull; }

            public bool IsDrawingSheetNumberNull() { return IsNull(tableTaperedBarset.DrawingSheetNumberColumn); }

            public void SetDrawingSheetNumberNull() { this[tableTaperedBarset.DrawingSheetNumberColumn] = Convert.DBNull; }

            public bool IsIsDefaultNull() { return IsNull(tableTaperedBarset.IsDefaultColumn); }

            public void SetIsDefaultNull() { this[tableTaperedBarset.IsDefaultColumn] = Convert.DBNull; }

            public bool IsStartingAtNull() { return IsNull(tableTaperedBarset.StartingAtColumn); }

            public void SetStartingAtNull() { this[tableTaperedBarset.StartingAtColumn] = Convert.DBNull; }

        }

    }

    /// <summary>
    /// Base of the typed rows: reads a column's value as its type, and names the column when it
    /// holds no value.
    /// </summary>
    public abstract class MaterialDataSetRow : DataRow
    {
        protected MaterialDataSetRow(DataRowBuilder rb) : base(rb)
        {
        }

        protected T GetValue<T>(DataColumn column)
        {
            object value = this[column];
            if (value == DBNull.Value)
            {
                throw new StrongTypingException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "The value for column '{0}' in table '{1}' is DBNull.", column.ColumnName, Table.TableName), null);
            }
            return (T)value;
        }

        /// <summary>
        /// Reads a column whose missing value stands for "none" (the binary diagram and matrix
        /// columns): null when the column holds no value.
        /// </summary>
        protected T GetValueOrNull<T>(DataColumn column) where T : class
        {
            object value = this[column];
            return value == DBNull.Value ? null : (T)value;
        }
    }
}
