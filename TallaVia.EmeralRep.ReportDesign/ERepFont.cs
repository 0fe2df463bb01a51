using System.Drawing;
using System.Xml.Serialization;

namespace TallaVia.EmeralRep.ReportDesign
{
	/// <summary>
	/// An ERepFont contains all the information needed to completely describe a typeface.
	/// </summary>
	public class ERepFont
	{
		//########## PRIVATE MEMBERS ##########
		/// <summary>Font name</summary>
		private		string name = "Arial";						// default to Arial
		/// <summary>Font size</summary>
		private		float size = 10.0F;							// default font size 10pt
		/// <summary>Font style</summary>
		private		FontStyle fontStyle;						// see FontStyle enumeration

		//########## CONSTRUCTORS ##########
		/// <summary>
		/// Initializes a new instance of the <tt>ERepFont</tt> class.
		/// </summary>
		public ERepFont()
        {
		}

		/// <summary>
		/// Initializes a new instance of the <tt>ERepFont</tt> class to the specified <tt>fontFamily</tt> and <tt>size</tt>.
		/// </summary>
		public ERepFont(string fontFamily, float size) : this(fontFamily, size, FontStyle.Regular)
        {
		}


		/// <summary>
		/// Initializes a new instance of the <tt>ERepFont</tt> class to the specified <tt>fontFamily</tt>, <tt>size</tt> and <tt>fontStyle</tt>.
		/// </summary>
		public ERepFont(string fontFamily, float size, FontStyle fontStyle) 
		{
			// store parameters
			this.name = fontFamily;
			// Size is stored as given, in points as System.Drawing reads it when getFont builds
			// the Font; no range check is made here.
			this.size = size;
			this.fontStyle = fontStyle;
		}
		/// <summary>
		/// Initializes a new instance of the <tt>ERepFont</tt> class to the specified <see cref="Font"/>.
		/// </summary>
		/// <param name="font"> The <see cref="Font"/> this <tt>ERepFont</tt> class is initialized to</param>
		public ERepFont(Font font)
		{
			// Only name, size and style are copied, so the ERepFont does not hold on to the Font
			// and it may be disposed afterwards.
			this.name = font.Name;
			this.size = font.Size;
			this.fontStyle = font.Style;
		}
		#region Properties Declaration

		#region Declaration for Name
		/// <value>Gets the font name</value>
		[XmlAttribute("name")]
		public string Name
		{
			get  { return this.name; }
			set  { this.name = value; }
		}
		#endregion

		#region Declaration for Size
		/// <value>Gets  the font size</value>
		[XmlAttribute("size")]
		public float Size
		{
			get  { return this.size; }
			set  { this.size = value; }
		}
		#endregion

		#region Declaration for FontStyle
		/// <value>Gets  text style as (bold, italic, underliner , strikeout) style</value>
		[XmlAttribute("style")]
		public FontStyle FontStyle
		{
			get  { return this.fontStyle; }
			set  { this.fontStyle = value; }
		}
		#endregion
		#endregion

		//########## PUBLIC MEMBER FUNCTIONS ##########
		/// <summary>
		/// Gets the <see cref="Font"/> this <tt>ERepFont</tt> represent.
		/// </summary>
		/// <returns> the <see cref="Font"/> this <tt>ERepFont</tt> represent.</returns>
		public Font getFont()
        {
			// Each call makes a new GDI+ Font, and the caller owns it and must dispose it.
			return new System.Drawing.Font(this.Name, this.Size, this.FontStyle);
		}
	}
}
