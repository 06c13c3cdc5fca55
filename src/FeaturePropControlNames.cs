/*
 * Holds string names for the four feature property editors: point, polyline, polygon and bitmap.
 * Each value is spelled the same as its constant name.
 */
namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    public class FeaturePropControlNames
    {
        ///<summary>
        /// The featurePropControlName string of point control.
        /// </summary>
        public const string PointControl = "PointControl";

        ///<summary>
        /// The featurePropControlName string of polyline control.
        /// </summary>
        public const string PolylineControl = "PolylineControl";

        /// <summary>
        /// The featurePropControlName string of polygon control.
        /// </summary>
        public const string PolygonControl = "PolygonControl";

        /// <summary>
        /// The featurePropControlName string of Bitmap control
        /// </summary>
        public const string BitmapControl = "BitmapControl";
    }
}
