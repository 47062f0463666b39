namespace ComEngine
{
	/// <summary>
	/// Identifier for the selectable RGB colors
	/// </summary>
    public enum RGBColors
    {
        /// <summary>
        /// The values run from 0 to 7 in the listed order, so reordering changes any stored number.
        /// </summary>
        Red,
	    Green,
	    Blue,
	    Purple,
	    Cyan,
	    Yellow,
	    White,
		Black
    }
}
