/*
 * A symbology control that takes all its behaviour from SymbologyUIControlBase and adds nothing of
 * its own.
 */
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    public class BackgroundMap : SymbologyUIControlBase
    {
        public BackgroundMap()
        {
        }
    }
}
