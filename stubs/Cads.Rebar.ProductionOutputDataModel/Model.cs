// Stand-in for Cads.Rebar.ProductionOutputDataModel: the model types that the data provider fills.
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Cads.Rebar.ProductionOutputDataModel
{
    public enum EPOUnitType { Millimeter, Meter, Centimeter, FeetInch, DecimalFeet, Kilogram, Pound, Ton, Tonne }

    public enum EPOUnitMode { Metric, Imperial, SoftMetric }

    public enum EPOBarSizeUnitType { Metric, Imperial }

    public enum EPOCountry { US, UK, India, UK_BS4466, Australia }

    public enum CouplerPartIDType { Coupler1, Coupler2 }

    public enum CouplerAttached
    {
        [Display(Name = "Provided and attached")]
        ProvidedAttached,

        [Display(Name = "Not provided")]
        NotProvided
    }

    public enum CouplerEndPrep { Threaded, Plain }

    /// <summary>A coupler catalogue entry.</summary>
    public class Coupler
    {
        public string Manufacturer { get; set; }
        public long PartNoId { get; set; }
        public string PartNo { get; set; }
        public string CatalogNo { get; set; }
        public string CouplerSize { get; set; }
        public string CouplerType { get; set; }
        public string Description { get; set; }
        public string Diameter1 { get; set; }
        public string Diameter2 { get; set; }
        public string LabelData { get; set; }
        public string SymbolType { get; set; }
        public string NominalDiameter { get; set; }
        public string Grade { get; set; }
        public string EndPrepCode { get; set; }
        public string ProductCode { get; set; }
        public string ProductDescription { get; set; }
    }

    /// <summary>The coupler on one end of a bar mark.</summary>
    public class CouplerProperties
    {
        public string BarmarkId { get; set; }
        public string JobNumber { get; set; }
        public Coupler Coupler { get; set; } = new Coupler();
        public string EndTreatment { get; set; }
        public double LengthAdjustment { get; set; }
        public int SymbolType { get; set; }
        public string ToSize { get; set; }
        public string LabelData { get; set; }
        public string CouplerPartId { get; set; }
        public string Attached { get; set; }
        public string DimId { get; set; }
        public string MeasuredTo { get; set; }
        public string EndPrep { get; set; }
    }

    /// <summary>A bar mark: shape, size and dimensions.</summary>
    public class BarMark
    {
        public string JobNumber { get; set; }
        public string Mark { get; set; }
        public Dictionary<string, double> DimList { get; } = new Dictionary<string, double>();
        public double Diameter { get; set; }
        public string CriticalDimension { get; set; }
        public double BCD { get; set; }
        public bool IsSpecial { get; set; }
        public string ShapeCategory { get; set; }
        public double Length { get; set; }
        public double GrossLength { get; set; }
        public double NetLength { get; set; }
        public string ShapeCode { get; set; }
        public string ShapeCodeDisplay { get; set; }
        public string Size { get; set; }
        public string Type { get; set; }
        public double UnitWeight { get; set; }
        public double BC { get; set; }
        public double BottomXtraTurns { get; set; }
        public double TopXtraTurns { get; set; }
        public string DimNoOfTurns { get; set; }
        public string DimBottomXtraTurns { get; set; }
        public string DimTopXtraTurns { get; set; }
        public string BarmarkSort { get; set; }
        public string AlternateSize { get; set; }
        public string Suffix { get; set; }
        public string Prefix { get; set; }
        public CouplerProperties Coupler1 { get; set; }
        public CouplerProperties Coupler2 { get; set; }
        public string FreeLegDimension { get; set; }
        public string EndTreatment1 { get; set; }
        public string EndTreatment2 { get; set; }
        public double EndAdjustmentValue1 { get; set; }
        public double EndAdjustmentValue2 { get; set; }
        public string LengthFormula { get; set; }
        public string Coating { get; set; }
        public string DrawnDia { get; set; }
    }

    /// <summary>A bar set: a quantity of one bar mark on a sheet, member and release.</summary>
    public class BarSet
    {
        public BarSet()
        {
        }

        public BarSet(BarMark barMark)
        {
            BarMark = barMark;
        }

        public BarMark BarMark { get; set; }
        public string BarLabelNotes { get; set; }
        public string BarSupportSymbol { get; set; }
        public string BarsetId { get; set; }
        public string BarsetNumber { get; set; }
        public long BidItemId { get; set; }
        public long BidStructureId { get; set; }
        public long BillingCodeId { get; set; }
        public long Coupler1BidItemId { get; set; }
        public long Coupler1BillingCodeId { get; set; }
        public long Coupler2BidItemId { get; set; }
        public long Coupler2BillingCodeId { get; set; }
        public string Description { get; set; }
        public string DisplaySpacing { get; set; }
        public long DrawingSheetId { get; set; }
        public string ExtraLabelNotes1 { get; set; }
        public string ExtraLabelNotes2 { get; set; }
        public string ExtraLabelNotes3 { get; set; }
        public string ExtraLabelNotes4 { get; set; }
        public long GroupId { get; set; }
        public double HiddenMultiplier { get; set; }
        public bool IsLocked { get; set; }
        public bool IsStriked { get; set; }
        public string IssueType { get; set; }
        public string JobNumber { get; set; }
        public int LineNo { get; set; }
        public string LockedReason { get; set; }
        public long MemberId { get; set; }
        public string ModelName { get; set; }
        public double Multiplier { get; set; }
        public long NoOfSupports { get; set; }
        public double Quantity { get; set; }
        public long ReleaseId { get; set; }
        public long RevisionLevel { get; set; }
        public string RevisionMark { get; set; }
        public long SheetNo { get; set; }
        public long StageNo { get; set; }
        public long TaperedId { get; set; }
        public string TypeOfRange { get; set; }
        public string UniqueId { get; set; }
    }

    public class MaterialRelease
    {
        public string JobNumber { get; set; }
        public long ReleaseId { get; set; }
        public string ReleaseNumber { get; set; }
        public string CompanyId { get; set; }
        public string Name { get; set; }
        public string UON { get; set; }
        public string SAC { get; set; }
        public string BidItem { get; set; }
        public int ColorCode { get; set; }
        public bool IsOrdered { get; set; }
        public string OrderedDate { get; set; }
        public string Description1 { get; set; }
        public string Description2 { get; set; }
        public string DisplayJobNumber { get; set; }
        public string SubRelease { get; set; }
    }

    public class DrawingSheet
    {
        public string JobNumber { get; set; }
        public long DrawingSheetId { get; set; }
        public string DrawingSheetNo { get; set; }
        public string Description { get; set; }
        public string CheckedBy { get; set; }
        public string CheckedDate { get; set; }
        public string DrawnBy { get; set; }
        public string DrawnDate { get; set; }
        public long IssueStatus { get; set; }
        public string IssueType { get; set; }
        public bool IsLocked { get; set; }
        public string Location { get; set; }
        public string LockedReason { get; set; }
        public string MaterialFor { get; set; }
        public string ModelName { get; set; }
        public long RevisionLevel { get; set; }
        public string SortOrder { get; set; }
        public double TotalWeight { get; set; }
    }

    public class Member
    {
        public string ConcreteGrade { get; set; }
        public string Description { get; set; }
        public string GroupName { get; set; }
        public string JobNumber { get; set; }
        public long MemberId { get; set; }
        public double MemberLevel { get; set; }
        public string MemberTitle { get; set; }
        public string ModelName { get; set; }
        public double Multiplier { get; set; }
        public string StructureType { get; set; }
        public long UiIndex { get; set; }
        public string UniqueId { get; set; }
    }

    public class Project
    {
        public string Address { get; set; }
        public string City { get; set; }
        public string CompanyId { get; set; }
        public string Country { get; set; }
        public string CustomerId { get; set; }
        public string DisplayJobNumber { get; set; }
        public string Email { get; set; }
        public string Fax { get; set; }
        public string JobName { get; set; }
        public string JobNumber { get; set; }
        public string Phone { get; set; }
        public string PostalCode { get; set; }
        public string SiteReference1 { get; set; }
        public string SiteReference2 { get; set; }
        public string State { get; set; }
        public string Web { get; set; }
    }

    public class Customer
    {
        public string Name { get; set; }
    }

    public class ScheduleSheet
    {
        public string CheckedBy { get; set; }
        public string CheckedDate { get; set; }
        public long DrawingSheetId { get; set; }
        public string FootNote1 { get; set; }
        public string FootNote2 { get; set; }
        public bool IsLocked { get; set; }
        public string IssueType { get; set; }
        public string LockedReason { get; set; }
        public string PreparedBy { get; set; }
        public string PreparedDate { get; set; }
        public long RevisionLevel { get; set; }
        public string SheetNo { get; set; }
    }

    public class Header
    {
        public string Address { get; set; }
        public string CheckedBy { get; set; }
        public string CheckedDate { get; set; }
        public string CompanyName { get; set; }
        public string CustomerName { get; set; }
        public string DisplayJobNumber { get; set; }
        public long DrawingSheetId { get; set; }
        public string DrawingSheetNo { get; set; }
        public string DrawnBy { get; set; }
        public string DrawnDate { get; set; }
        public int IssueStatus { get; set; }
        public string IssuedDate { get; set; }
        public string JobName { get; set; }
        public string JobNumber { get; set; }
        public string Location { get; set; }
        public string MaterialFor { get; set; }
        public string RevisionMark { get; set; }
        public string SheetNo { get; set; }
        public string SiteReference1 { get; set; }
        public string SiteReference2 { get; set; }
        public string UserField1 { get; set; }
        public string UserField2 { get; set; }
        public string UserField3 { get; set; }
        public string UserField4 { get; set; }
        public string UserField5 { get; set; }
        public string UserField6 { get; set; }
        public string UserField7 { get; set; }
        public string UserField8 { get; set; }
        public string UserField9 { get; set; }
        public string UserField10 { get; set; }
        public string UserField11 { get; set; }
        public string UserField12 { get; set; }
        public string UserField13 { get; set; }
        public string UserField14 { get; set; }
        public string UserField15 { get; set; }
        public string UserField16 { get; set; }
        public string UserField17 { get; set; }
        public string UserField18 { get; set; }
        public string UserField19 { get; set; }
        public string UserField20 { get; set; }
    }

    public class Footer
    {
        public string FootNote1 { get; set; }
        public string FootNote2 { get; set; }
        public string SheetNo { get; set; }
    }

    public class ScheduleLine
    {
        public long DrawingSheetId { get; set; }
        public string JobNumber { get; set; }
        public long LineNo { get; set; }
        public long LineType { get; set; }
        public string Notes { get; set; }
        public long OrderedLineNo { get; set; }
        public long PageNo { get; set; }
        public long PinnedLineNo { get; set; }
        public bool isDiagramLine { get; set; }
        public bool isLockedLine { get; set; }
    }

    public class DrawingFile
    {
        public long DrawingFileId { get; set; }
        public string DrawingFileLocation { get; set; }
        public string DrawingFileName { get; set; }
        public string JobNumber { get; set; }
    }

    public class Accessory
    {
        public string Description { get; set; }
        public string CatalogNo { get; set; }
        public int Quantity { get; set; }
        public string AccessoryType { get; set; }
        public string PartNo { get; set; }
        public string ReleaseId { get; set; }
    }
}
