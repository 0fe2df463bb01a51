using System;

namespace TallaVia.EmeralRep.ReportDesign
{
	/// <summary>
	/// Represents the supported report page sizes. Inherited from <see cref="System.Enum"/>
	/// </summary>
	public enum ERepPageSize  {
		/// <summary>Size A4</summary>
		A4,
		/// <summary>Size A5</summary>
		A5,
		/// <summary>Size Letter</summary>
		Letter = 100,
	}

	/// <summary>
	/// ERepUnit used to mesurement the report through amother classes such as <see cref="ERepPage"/> and <see cref="ERepElement"/>
	/// Inherited from <see cref="System.Enum"/>.
	/// </summary>
	/// <remarks>Each member name describes the unit itself, for example <tt>Mm</tt> means millimeter.
	///	 </remarks>
	public enum	ERepUnit{
		/// <summary>Specifies the display unit, which is 1/100 inch.</summary>
		Display = 0,
		/// <summary>Specifies the centimeter unit. </summary>
		Cm = 10,
		/// <summary>Specifies the millimeter unit. </summary>
		Mm = 11,
		/// <summary>Specifies the tenth-millimeter unit.</summary>
		TenthsOfAMillimeter = 12,
		/// <summary>Specifies the hundredth-millimeter unit.</summary>
		HundredthsOfAMillimeter = 13,
		/// <summary>Specifies the inch unit.</summary>
		Inch = 20,
		/// <summary>Specifies the tenth-inch unit.</summary>
		TenthsOfAnInch = 21,
		/// <summary>Specifies the hundredth-inch unit.</summary>
		HundredthsOfAnInch = 22,
		/// <summary>Specifies the thousandth-inch unit.</summary>
		ThousandthsOfAnInch = 23,
		/// <summary>Specifies the document unit, which is 1/300 inch.</summary>
		Document = 30,
		/// <summary>Specifies the pixel unit.</summary>
		Pixel = 40,
		/// <summary>Specifies the printer's point unit, which is 1/72 inch.</summary>
		Point = 50,
		/// <summary>Specifies the world unit.</summary>
		World = 60,
	}
}
