namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    /// <summary>
    /// How the terrain control lists its palette, in the order of its display combo.
    /// </summary>
    public enum DEMColorPaletteOption
    {
        /// <summary>
        /// Every entry.
        /// </summary>
        ShowAllPaletteColor = 0,
        /// <summary>
        /// Every second entry.
        /// </summary>
        ShowSecondPaletteColor = 1,
    }
}
