/*
 * What the host tells the classification editor about a field: its type, and its values with the
 * text shown for each.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface
{
    public class FieldValueType
    {
        /// <summary>
        /// The .NET type of the field's values.
        /// </summary>
        public Type FieldType { get; set; }

        /// <summary>
        /// The field takes one of a fixed set of values, chosen from a list.
        /// </summary>
        public bool IsEnumEnable { get; set; }

        /// <summary>
        /// Each value of the field to its description.
        /// </summary>
        public Dictionary<string, string> FieldValuesDescriptions { get; set; }

        /// <summary>
        /// The values as Key/Value pairs, for a combo box.
        /// </summary>
        public List<KeyValuePair<string, string>> ToList()
        {
            return FieldValuesDescriptions.ToList();
        }
    }
}
