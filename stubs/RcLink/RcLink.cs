// Stand-in for the host's OSL dialog bridge: no dialog is shown; each value the user has entered (DialogEntries,
// by parameter name) is handed back through its ref argument, and every other argument keeps the value passed in.
using System;
using System.Collections.Generic;

namespace ManagedMacros.Common
{
    public static class RcLink
    {
        /// <summary>The entries made in the host's OSL dialog, by parameter name of DisplayOslDialog.</summary>
        public static Dictionary<string, object> DialogEntries { get; } = new Dictionary<string, object>();

        public static void DisplayOslDialog(ref int lapPosition, ref int staggerLap, ref double staggerOffset,
                                            ref double stockLength, ref double lapLength, ref int labelOption,
                                            ref int labelPlacing, ref double labelBarDist, ref string firstBarNotes,
                                            ref string intermediateBarNotes, ref string lastBarNotes, ref int rangeForAllBars,
                                            ref int displayLeader, ref int lastBarOption, ref double overLength,
                                            ref double barOffset, ref int enableLapLengthPerBarSize, bool fromMacro,
                                            ref bool changeLeaderArrowDirection, ref double labelArrowOffset,
                                            ref bool offsetLabelPointFromArrowPoint, ref double labelRotation,
                                            ref int labelHanding)
        {
            Enter(nameof(lapPosition), ref lapPosition);
            Enter(nameof(staggerLap), ref staggerLap);
            Enter(nameof(staggerOffset), ref staggerOffset);
            Enter(nameof(stockLength), ref stockLength);
            Enter(nameof(lapLength), ref lapLength);
            Enter(nameof(labelOption), ref labelOption);
            Enter(nameof(labelPlacing), ref labelPlacing);
            Enter(nameof(labelBarDist), ref labelBarDist);
            Enter(nameof(firstBarNotes), ref firstBarNotes);
            Enter(nameof(intermediateBarNotes), ref intermediateBarNotes);
            Enter(nameof(lastBarNotes), ref lastBarNotes);
            Enter(nameof(rangeForAllBars), ref rangeForAllBars);
            Enter(nameof(displayLeader), ref displayLeader);
            Enter(nameof(lastBarOption), ref lastBarOption);
            Enter(nameof(overLength), ref overLength);
            Enter(nameof(barOffset), ref barOffset);
            Enter(nameof(enableLapLengthPerBarSize), ref enableLapLengthPerBarSize);
            Enter(nameof(changeLeaderArrowDirection), ref changeLeaderArrowDirection);
            Enter(nameof(labelArrowOffset), ref labelArrowOffset);
            Enter(nameof(offsetLabelPointFromArrowPoint), ref offsetLabelPointFromArrowPoint);
            Enter(nameof(labelRotation), ref labelRotation);
            Enter(nameof(labelHanding), ref labelHanding);
        }

        private static void Enter<T>(string name, ref T value)
        {
            if (DialogEntries.TryGetValue(name, out object entry))
                value = (T)Convert.ChangeType(entry, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
