
/*
 * Extension methods read the nullable ExtdRowsCount and ExtdRowNo byte columns from
 * ScheduleLineRow and SchedulePageViewRow rows, and use them to class a row as a parent, child or
 * extended line. Each method has one overload per row type, with the same logic in both. A null
 * row or an unset column reads as 0, and the classifiers use only those readers, so neither case
 * throws.
 */
namespace MaterialManager.DataManager
{
    public static class ExtendedBarmarkUtility
    {
        // ScheduleLineRow 扩展方法
        public static byte ExtdRowsCountValue(this MaterialDataSet.ScheduleLineRow schedLineRow) 
            => schedLineRow is null ? (byte)0 : (schedLineRow.IsExtdRowsCountNull() ? (byte)0 : schedLineRow.ExtdRowsCount);
        public static byte ExtdRowsCountValue(this MaterialDataSet.SchedulePageViewRow schedulePageViewRow) 
            => schedulePageViewRow is null ? (byte)0 : (schedulePageViewRow.IsExtdRowsCountNull() ? (byte)0 : schedulePageViewRow.ExtdRowsCount);
        
        public static byte ExtdRowNoValue(this MaterialDataSet.ScheduleLineRow schedLineRow) 
            => schedLineRow is null ? (byte)0 : (schedLineRow.IsExtdRowNoNull() ? (byte)0 : schedLineRow.ExtdRowNo);
        public static byte ExtdRowNoValue(this MaterialDataSet.SchedulePageViewRow schedulePageViewRow) 
            => schedulePageViewRow is null ? (byte)0 : (schedulePageViewRow.IsExtdRowNoNull() ? (byte)0 : schedulePageViewRow.ExtdRowNo);

        /// <summary>
        /// A parent needs a positive count and row number 0. Count 3 with row number 0 gives true,
        /// count 3 with row number 2 gives false, and count 0 gives false whatever the row number.
        /// </summary>
        public static bool IsExtendedBarmarkParentLine(this MaterialDataSet.ScheduleLineRow schedLineRow) 
            => schedLineRow is null ? false : ((schedLineRow.ExtdRowsCountValue() > 0) && (schedLineRow.ExtdRowNoValue() == 0));
        public static bool IsExtendedBarmarkParentLine(this MaterialDataSet.SchedulePageViewRow schedulePageViewRow) 
            => schedulePageViewRow is null ? false : ((schedulePageViewRow.ExtdRowsCountValue() > 0) && (schedulePageViewRow.ExtdRowNoValue() == 0));

        /// <summary>
        /// Only the count is checked, so this is true for a parent row and for any row with a count
        /// above 0, whatever its row number.
        /// </summary>
        public static bool IsExtendedBarmarkLine(this MaterialDataSet.ScheduleLineRow schedLineRow) 
            => schedLineRow is null ? false : (schedLineRow.ExtdRowsCountValue() > 0);
        public static bool IsExtendedBarmarkLine(this MaterialDataSet.SchedulePageViewRow schedulePageViewRow) 
            => schedulePageViewRow is null ? false : (schedulePageViewRow.ExtdRowsCountValue() > 0);

        /// <summary>
        /// Only the row number is checked, so row number 2 counts as a child even with a count of 0
        /// or unset. IsExtendedBarmarkLine is then false for that same row.
        /// </summary>
        public static bool IsExtendedBarmarkChildLine(this MaterialDataSet.ScheduleLineRow schedLineRow) 
            => schedLineRow is null ? false : (schedLineRow.ExtdRowNoValue() > 0);
        public static bool IsExtendedBarmarkChildLine(this MaterialDataSet.SchedulePageViewRow schedulePageViewRow) 
            => schedulePageViewRow is null ? false : (schedulePageViewRow.ExtdRowNoValue() > 0);


    }
}
