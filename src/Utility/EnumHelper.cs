using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace LANNOLOR.MapSuite.UserControls.Symbology.Utility
{
    /// <summary>
    /// Turns enum values into the value/text pairs that the combo boxes bind to.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// Each value of the enum, in Enum.GetValues order, as a pair of the value (Key) and its
        /// description (Value).
        /// </summary>
        public static List<KeyValuePair<Enum, string>> ToList(Type enumType)
        {
            return Enum.GetValues(enumType).Cast<Enum>()
                .Select(x => new KeyValuePair<Enum, string>(x, x.GetDescription())).ToList();
        }

        /// <summary>
        /// The [Description] text of the value, else its name.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                if (attribute != null && value.Equals(field.GetValue(null)))
                {
                    return attribute.Description;
                }
            }
            return value.ToString();
        }
    }
}
