/*
 * STAND-IN for the maker's unit library (LANNOLOR.Generic.MikeZero), which is not available here:
 * a small unit table of its own, with the units of the item the raster panel asks for.
 */
using System;
using System.Collections.Generic;

namespace LANNOLOR.Generic.MikeZero
{
    /// <summary>
    /// Units of measurement.
    /// </summary>
    public enum eumUnit
    {
        Meter = 1,
        Centimeter = 2,
        Millimeter = 3,
        Foot = 4,
    }

    /// <summary>
    /// Looks up the units an item can be measured in.
    /// </summary>
    public static class EUMWrapper
    {
        /// <summary>
        /// Item number to its units, each with the text shown for it.
        /// </summary>
        private static readonly Dictionary<int, KeyValuePair<eumUnit, string>[]> _itemUnits = new Dictionary<int, KeyValuePair<eumUnit, string>[]>
        {
            // Depth, the Z value of a raster.
            {
                100180, new[]
                {
                    new KeyValuePair<eumUnit, string>(eumUnit.Meter, "m"),
                    new KeyValuePair<eumUnit, string>(eumUnit.Centimeter, "cm"),
                    new KeyValuePair<eumUnit, string>(eumUnit.Millimeter, "mm"),
                    new KeyValuePair<eumUnit, string>(eumUnit.Foot, "ft"),
                }
            },
        };

        /// <summary>
        /// How many units the item has; 0 for an unknown item.
        /// </summary>
        public static int eumGetItemUnitCount(int item)
        {
            KeyValuePair<eumUnit, string>[] units;
            return _itemUnits.TryGetValue(item, out units) ? units.Length : 0;
        }

        /// <summary>
        /// The unit at a 1-based position of the item's units, with its text.
        /// </summary>
        public static void eumGetItemUnitSeq(int item, int seq, out int unit, out string unitDescription)
        {
            KeyValuePair<eumUnit, string> pair = _itemUnits[item][seq - 1];
            unit = (int)pair.Key;
            unitDescription = pair.Value;
        }
    }
}
