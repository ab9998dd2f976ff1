namespace MaterialManager.DataManager
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Enum types denoting the types of output systems supported by Material Manager.
    /// This is only used by the Framework.
    /// </summary>
    [ComVisible(false)]
    public enum OutputSystemTypeEnum
    {
        /// <summary>No output system type.</summary>
        None = 0,

        /// <summary>Production output system type.</summary>
        ProductionOutput = 1,

        /// <summary>Electronic output system type.</summary>
        ElectronicOutput = 2,

        /// <summary>Production systems the main window names; they are production outputs.</summary>
        Canada_Wide_System = ProductionOutput,
        Harris_System = ProductionOutput
    }

    /// <summary>
    /// Indicates the versions of XSD that can be used by the Material Manager
    /// rule base.
    /// </summary>
    [Guid("3D3009C8-824A-4037-A539-110DB0138A84")]
    [ComVisible(true)]
    public enum MaterialDatasetSchemaVersion
    {
        /// <summary>
        /// Version 9.07 XML export of Material Management SQL data.
        /// </summary>
        V9_07,

        /// <summary>
        /// Version 9.08 XML export of Material Management SQL data.
        /// </summary>
        V9_08,

        /// <summary>
        /// Version 9.09 XML export of Material Management SQL data.
        /// </summary>
        V9_09,

        /// <summary>
        /// Version 9.12 XML export of Material Management SQL data.
        /// </summary>
        V9_12
    }

    /// <summary>
    /// Indicates the revision history configuration options that can be used to
    /// sort the revision history of a drawing package.
    /// </summary>
    [Guid("7C729159-D55D-4EF6-A372-949FD710A182")]
    [ComVisible(true)]
    public enum RevisionHistoryConfig
    {
        /// <summary>
        /// Show all the revision history rows of the current issue marked in the
        /// <c>RevisionMarkPagesConfig</c> configuration.
        /// </summary>
        ShowCurrent,

        /// <summary>
        /// Show revision history for both obsoleted and valid/approved records
        /// revision rows.
        /// </summary>
        ShowAll,

        /// <summary>Do not show revision history.</summary>
        None
    }

    /// <summary>
    /// Indicates the revision mark functionality configuration to be used by drawing
    /// package.
    /// </summary>
    [Guid("745CD99F-0CDF-45C4-A11B-BE29AB71C5AD")]
    [ComVisible(true)]
    public enum RevisionMarkPagesConfig
    {
        /// <summary>Mark all pages.</summary>
        ShowAll,

        /// <summary>
        /// Used manually by a drawing programme to decide which drawing pages
        /// to mark when generating the drawings.
        /// </summary>
        ShowIssued,

        /// <summary>Do not apply revision marks.</summary>
        None
    }

    /// <summary>
    /// Indicates the list of user fields that can be used by the programmer for any
    /// specific purpose. The use of these fields is entirely up to the programmer.
    /// There are 20 user fields available (User Field 1 to User Field 20).
    /// </summary>
    [Guid("AB515B75-0B84-4FB0-B119-1D2E8D578DC8")]
    [ComVisible(true)]
    public enum UserFields
    {
        /// <summary>User Field 1</summary>
        UserField1,

        /// <summary>User Field 2</summary>
        UserField2,

        /// <summary>User Field 3</summary>
        UserField3,

        /// <summary>User Field 4</summary>
        UserField4,

        /// <summary>User Field 5</summary>
        UserField5,

        /// <summary>User Field 6</summary>
        UserField6,

        /// <summary>User Field 7</summary>
        UserField7,

        /// <summary>User Field 8</summary>
        UserField8,

        /// <summary>User Field 9</summary>
        UserField9,

        /// <summary>User Field 10</summary>
        UserField10,

        /// <summary>User Field 11</summary>
        UserField11,

        /// <summary>User Field 12</summary>
        UserField12,

        /// <summary>User Field 13</summary>
        UserField13,

        /// <summary>User Field 14</summary>
        UserField14,

        /// <summary>User Field 15</summary>
        UserField15,

        /// <summary>User Field 16</summary>
        UserField16,

        /// <summary>User Field 17</summary>
        UserField17,

        /// <summary>User Field 18</summary>
        UserField18,

        /// <summary>User Field 19</summary>
        UserField19,

        /// <summary>User Field 20</summary>
        UserField20
    }

    /// <summary>
    /// Features that can be licensed, exposed to COM clients. No member has an explicit value, so
    /// each takes its position from zero, and COM clients see only that number. Add new members at
    /// the end only; inserting or reordering would shift every later value and change what saved or
    /// scripted values mean.
    /// </summary>
    [Guid("50AE6665-D8FC-4CA4-A661-7841EBDECD35")]
    [ComVisible(true)]
    public enum MmFeatures
    {
        /// <summary>
        /// Value 0, the first member. Its name is kept exactly as declared because COM clients and
        /// code that converts names to values match it letter for letter.
        /// </summary>
        BS86662020Configuration,

        /// <summary>
        /// Value 1.
        /// </summary>
        ExtendedDimension,

        /// <summary>
        /// Value 2.
        /// </summary>
        ExcelExport,

        /// <summary>
        /// Value 3.
        /// </summary>
        AsaRdxOutput,

        /// <summary>
        /// Value 4.
        /// </summary>
        SouleXmlOutput,

        /// <summary>
        /// Value 5. This is separate from OutputSystemTypeEnum.ProductionOutput, which has the
        /// value 1, so the two enums cannot be cast one to the other.
        /// </summary>
        ProductionOutputs,

        /// <summary>
        /// Value 6. This is likewise separate from OutputSystemTypeEnum.ElectronicOutput, which has
        /// the value 2.
        /// </summary>
        ElectronicOutputs,

        /// <summary>
        /// Value 7, the last member. The trailing comma is allowed by the language and does not add
        /// a member.
        /// </summary>
        DrawingManagement,

        /// <summary>
        /// Value 8: stands for every feature at once in IsFeatureLicensed.
        /// </summary>
        FeatureNameAll,

        /// <summary>Names the dialogs use for SouleXmlOutput (value 4).</summary>
        SouleXML = SouleXmlOutput,
        A = SouleXmlOutput,
        MmFeatureSaSEnabled = SouleXmlOutput,

        /// <summary>Names the dialogs use for AsaRdxOutput (value 3).</summary>
        aSaRDX = AsaRdxOutput,
        KC = AsaRdxOutput,
        MmFeaturesASARDXEnabled = AsaRdxOutput,

        /// <summary>Name the dialogs use for ExcelExport (value 2).</summary>
        ExcelOutput = ExcelExport,

        /// <summary>Name the main window uses for ExtendedDimension (value 1).</summary>
        Extended_Bar_Dimensions = ExtendedDimension,
    }
}
