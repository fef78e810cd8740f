namespace Rentarel.RgDigital.Mobile.Extensions
{
    /// <summary>
    /// Preview Alinhamento
    /// </summary>
    public enum PreviewAlign
    {
        Left,
        Rigth,
        Center
    }

    /// <summary>
    /// Preview Color
    /// </summary>
    public enum PreviewColor
    {
        Black,
        RoyalBlue,
        DarkGreen,
        Red
    }

    /// <summary>
    /// Preview Position
    /// </summary>
    public enum PreviewPosition
    {
        /// <summary>
        /// The numeric values are rotation degrees, 0 for horizontal and 270 for vertical, so they
        /// may be used directly as angles.
        /// </summary>
        Horizontal = 0,
        Vertical = 270
    }

    /// <summary>
    /// Preview Size Mode (método de edição das medidas)
    /// </summary>
    public enum PreviewSizeMode
    {
        /// <summary>
        /// Selects whether X, Y, Width and Height are read as absolute values or as proportions.
        /// </summary>
        Proportional,
        Absolute
    }

    /// <summary>
    /// Preview Type
    /// </summary>
    public enum PreviewType
    {
        Text,
        Image,
        Retangle,
        None,
        SpecialNeeds
    }
}
