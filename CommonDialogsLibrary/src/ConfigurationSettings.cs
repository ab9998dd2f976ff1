/*
 * Groups program configuration into four settings objects, for localization, schedules, estimates
 * and issue/revision marks, held by ConfigurationSettings. The constructor creates every group, so
 * none is null at first. DeepClone copies the container and then each group, so a caller can edit
 * the copy's groups without changing the original. EstimateSettings keeps one offcut file name per
 * unit mode and chooses between them by an EUnitMode value.
 */
using MaterialManager.DataManager;
using System;

namespace CommonDialogsLibrary
{
    public class LocalizationSettings
    {
        public EUnitMode DimensionDisplayUnitMode { get; set; }

        public Boolean UseFractionSymbols { get; set; }

        public Boolean UseDashForInches { get; set; }

        public String LengthUnit { get; set; }

        public String LengthPrecision { get; set; }

        /// <summary>
        /// Maps the stored or displayed dimension unit ("Metric", "Imperial") to its unit mode;
        /// anything other than "Imperial" is metric.
        /// </summary>
        public static EUnitMode GetDimensionDisplayUnitMode(String dimensionUnit)
        {
            // The match ignores case, so "imperial" gives Imperial; null, "Metric" or any other
            // text gives Metric.
            if (String.Equals(dimensionUnit, "Imperial", StringComparison.OrdinalIgnoreCase))
                return EUnitMode.Imperial;

            return EUnitMode.Metric;
        }

        /// <summary>
        /// Every property here is a value type or an immutable string, so the memberwise copy can
        /// be changed without touching the source.
        /// </summary>
        internal LocalizationSettings ShallowCopy()
        {
            return (LocalizationSettings)this.MemberwiseClone();
        }
    }


    public class ScheduleSettings
    {
        public Boolean ShowDimensionedBarShapeSketch { get; set; }

        internal ScheduleSettings ShallowCopy()
        {
            return (ScheduleSettings)this.MemberwiseClone();
        }
    }


    public class EstimateSettings
    {
        public String MetricOffcutFileName { get; set; }
        public String ImperialOffcutFileName { get; set; }

        /// <summary>
        /// Any mode other than Imperial gets the metric name, which may be null if it was never
        /// set.
        /// </summary>
        internal String GetOffcutFileName(EUnitMode dimensionDisplayUnitMode)
        {
            if (dimensionDisplayUnitMode == EUnitMode.Imperial)
                return this.ImperialOffcutFileName;

            return this.MetricOffcutFileName;
        }

        /// <summary>
        /// Only the name for the given mode is replaced; the other mode's name is kept.
        /// </summary>
        internal void SetOffcutFilename(EUnitMode dimensionDisplayUnitMode, String offcutFilename)
        {
            if (dimensionDisplayUnitMode == EUnitMode.Imperial)
                this.ImperialOffcutFileName = offcutFilename;
            else
                this.MetricOffcutFileName = offcutFilename;
        }

        internal EstimateSettings ShallowCopy()
        {
            return (EstimateSettings)this.MemberwiseClone();
        }
    }


    public class IssueAndRevisionSettings
    {
        public Boolean ShowFirstIssuedRevisionMark { get; set; }

        internal IssueAndRevisionSettings ShallowCopy()
        {
            return (IssueAndRevisionSettings)this.MemberwiseClone();
        }
    }


    public class ConfigurationSettings
    {
        public ConfigurationSettings()
        {
            this.Localization = new LocalizationSettings();
            this.Schedule = new ScheduleSettings();
            this.Estimate = new EstimateSettings();
            this.IssueAndRevision = new IssueAndRevisionSettings();
        }

        public LocalizationSettings Localization { get; set; }

        public ScheduleSettings Schedule { get; set; }

        public EstimateSettings Estimate { get; set; }

        public IssueAndRevisionSettings IssueAndRevision { get; set; }

        /// <summary>
        /// This is private so callers can only get the full copy from DeepClone, never one that
        /// shares its groups.
        /// </summary>
        private ConfigurationSettings ShallowCopy()
        {
            return (ConfigurationSettings)this.MemberwiseClone();
        }

        /// <summary>
        /// Each group must be non-null here, because the public setters accept null and ShallowCopy
        /// would then throw. Without the per-group copies, edits to the copy would leak into the
        /// original.
        /// </summary>
        public ConfigurationSettings DeepClone()
        {
            ConfigurationSettings configurationSettingsCopy = this.ShallowCopy();
            configurationSettingsCopy.Localization = this.Localization.ShallowCopy();
            configurationSettingsCopy.Schedule = this.Schedule.ShallowCopy();
            configurationSettingsCopy.Estimate = this.Estimate.ShallowCopy();
            configurationSettingsCopy.IssueAndRevision = this.IssueAndRevision.ShallowCopy();

            return configurationSettingsCopy;
        }
    }
}
