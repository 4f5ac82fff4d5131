namespace Ixvera.IFace.Renderobjects {
	// Bitmap-related enumerations

	/// <summary>
	///   Represents the colorType options of Color Bitmaps
	/// </summary>
	public enum BitmapColorType {
		/// <summary>
		///   no bit is set implies a White Bitmap
		/// </summary>
		White = 0,
		/// <summary>
		///   Only the Black bit is set
		/// </summary>
		Grayscale = 1,
		/// <summary>
		///   CMYK is set, black is optional
		/// </summary>
		Cmyk = 2
	};

	// Layout-related enumerations

	/// <summary>
	///   Where to render page number on the fed output.
	/// </summary>
	public enum PageNumberLocation {
		/// <summary>
		/// Wire values 0 to 5 as sent by PageNumberLocationMarshaller; do not renumber.
		/// </summary>
		TopLeft = 0,
		TopCenter = 1,
		TopRight = 2,
		BottomLeft = 3,
		BottomCenter = 4,
		BottomRight = 5
	};

	/// <summary>
	///   The vertical alignment of a text rendered in a given text box.
	/// </summary>
	public enum VerticalAlignment {
		/// <summary>
		/// Wire values are sent as int; keep these numbers stable.
		/// </summary>
		Top = 0,
		Middle = 1,
		Bottom = 2
	};

	/// <summary>
	///   The horizontal alignment of a text rendered in a given text box.
	/// </summary>
	public enum HorizontalAlignment {
		/// <summary>
		/// Wire values are sent as int; keep these numbers stable.
		/// </summary>
		Left = 0,
		Center = 1,
		Right = 2
	};
}
