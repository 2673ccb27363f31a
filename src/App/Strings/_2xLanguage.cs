namespace App.Strings
{
	/// <summary>
	/// 板取表の見出しの記号
	/// </summary>
	internal static class _2xLanguage
	{
		/// <summary>
		/// Put before a diameter (and thickness) in a heading.
		/// </summary>
		public const string DiameterThickness = "φ";
	}

	internal static class _2xSystem
	{
		/// <summary>
		/// Between the sizes in the aggregate list.
		/// </summary>
		public const string LumberModeKeySymbol = "×";
	}

	internal static class CommonLanguage
	{
		/// <summary>
		/// Put before a screw's length.
		/// </summary>
		public const string TitleSymbolScrewLength = " L";

		public const string Millimeters = "mm";
	}
}
