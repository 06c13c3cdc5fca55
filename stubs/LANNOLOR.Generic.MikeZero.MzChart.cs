/*
 * STAND-IN for the maker's palette (LANNOLOR.Generic.MikeZero.MzChart.MzPalette), which is not
 * available here. A palette is a list of entries, each a value and its colour. A .pal file of this
 * stand-in is text: one entry a line, "value red green blue", the value in invariant culture and
 * each colour part 0..255 (see README.md).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;

namespace LANNOLOR.Generic.MikeZero.MzChart
{
    public class MzPalette
    {
        private readonly List<KeyValuePair<float, Color>> _entries = new List<KeyValuePair<float, Color>>();

        public int ColorCount
        {
            get { return _entries.Count; }
        }

        /// <summary>
        /// The colour of each entry.
        /// </summary>
        public Color[] GetRgbData()
        {
            return _entries.Select(x => x.Value).ToArray();
        }

        /// <summary>
        /// The value of each entry.
        /// </summary>
        public float[] GetValues()
        {
            return _entries.Select(x => x.Key).ToArray();
        }

        internal void Add(float value, Color color)
        {
            _entries.Add(new KeyValuePair<float, Color>(value, color));
        }

        /// <summary>
        /// Replaces the entries with those of a .pal file.
        /// </summary>
        public void Load(string fileName)
        {
            var entries = new List<KeyValuePair<float, Color>>();
            foreach (string line in File.ReadAllLines(fileName).Where(x => x.Trim().Length > 0))
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length != 4)
                    throw new InvalidDataException("Palette line \"" + line + "\" is not \"value red green blue\".");
                entries.Add(new KeyValuePair<float, Color>(float.Parse(parts[0], CultureInfo.InvariantCulture),
                    Color.FromArgb(int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3]))));
            }
            _entries.Clear();
            _entries.AddRange(entries);
        }

        /// <summary>
        /// Writes the entries to a .pal file.
        /// </summary>
        public void Save(string fileName)
        {
            File.WriteAllLines(fileName, _entries.Select(x => string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}",
                x.Key, x.Value.R, x.Value.G, x.Value.B)));
        }
    }
}
