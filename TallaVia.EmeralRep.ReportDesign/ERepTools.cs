namespace TallaVia.EmeralRep.ReportDesign
{
	/// <summary>
	/// An instance of this class contains some useful conversion functions.
	/// </summary>
	public class ERepTools{

		/// <summary>
		/// convert the supplied value from the source unit to the display unit.
		/// </summary>
		/// <param name="sourceValue">the value will convert</param>
		/// <param name="sourceUnit">the unit used to measure the source value.</param>
		/// <returns>the value in display units, truncated to an integer.</returns>
		public static int ConvertToDisplay(float sourceValue, ERepUnit sourceUnit ){

			// The cast truncates toward zero rather than rounding. For example, 1 cm is 39.37
			// display units and becomes 39, and -0.5 becomes 0.
			return (int) ERepTools.ConvertUnit(sourceValue, sourceUnit, ERepUnit.Display);
		}

		/// <summary>
		/// convert the supplied value from the source unit to destination unit.
		/// </summary>
		/// <param name="sourceValue">the value to convert</param>
		/// <param name="sourceUnit">the unit used to measure the sourceValue.</param>
		/// <param name="destinationUnit">the unit used to measure the returned (destination) value.</param>
		/// <returns>the value measured in the destination unit.</returns>
		public static float ConvertUnit(float sourceValue, ERepUnit sourceUnit, ERepUnit destinationUnit){

			// Returning early skips the trip through centimetres and the float rounding it would
			// add.
			if (sourceUnit == destinationUnit) {
				return sourceValue;
			}
			
			// Units with no case, such as Pixel and World, fall through with the value unchanged
			// and are treated as centimetres.
			float intermediateValue = sourceValue;
			//convert from the source unit to cm
			switch( sourceUnit ) {
				case ERepUnit.Display:
					//display unit is based on 1/100 of an inch
					intermediateValue = sourceValue * 0.0254F;
					break;
				case ERepUnit.Cm:
					intermediateValue = sourceValue;
					break;
				case ERepUnit.Mm:
					intermediateValue = sourceValue * 0.1F;
					break;
				case ERepUnit.TenthsOfAMillimeter:
					intermediateValue = sourceValue * 0.01F;
					break;
				case ERepUnit.HundredthsOfAMillimeter:
					intermediateValue = sourceValue * 0.001F;
					break;
				case ERepUnit.Inch:
					intermediateValue = sourceValue * 2.54F;
					break;
				case ERepUnit.TenthsOfAnInch:
					intermediateValue = sourceValue * 0.254F;
					break;
				case ERepUnit.HundredthsOfAnInch:
					intermediateValue = sourceValue * 0.0254F;
					break;
				case ERepUnit.ThousandthsOfAnInch:
					intermediateValue = sourceValue * 0.00254F;
					break;
				case ERepUnit.Document:
					//document is measured in 1/300 of an inch
					intermediateValue = sourceValue * 2.54f / 300f;
					break;
				case ERepUnit.Point:
					//point is measured in 1/72 of an inch
					intermediateValue = sourceValue * 2.54f / 72f;
					break;

			}	//	end switch( sourceUnit )

			//now convert from cm to the destination unit
			switch (destinationUnit) {
				// For example, 2.54 cm divided by 0.0254 gives 100 display units.
				case ERepUnit.Display:
					//display unit is based on 1/100 of an inch
					return intermediateValue / 0.0254F;
				case ERepUnit.Cm:
					return intermediateValue ;
				case ERepUnit.Mm:
					return intermediateValue * 10F;
				case ERepUnit.TenthsOfAMillimeter:
					return intermediateValue * 100F;
				case ERepUnit.HundredthsOfAMillimeter:
					return intermediateValue * 1000F;
				case ERepUnit.Inch:
					return intermediateValue / 2.54F;
				case ERepUnit.TenthsOfAnInch:
					return intermediateValue / 0.254F;
				case ERepUnit.HundredthsOfAnInch:
					return intermediateValue / 0.0254F;
				case ERepUnit.ThousandthsOfAnInch:
					return intermediateValue / 0.00254F;
				case ERepUnit.Document:
					//document uits are in 1/300 of an inch
					return intermediateValue / 2.54F * 300F;
				case ERepUnit.Point:
					//point units are in 1/72 of an inch
					return intermediateValue / 2.54F * 72F;
				// Pixel and World come here and get back the centimetre value, not a converted
				// one.
				default:
					//return the original value
					return intermediateValue;
			}
		}
	}
}
