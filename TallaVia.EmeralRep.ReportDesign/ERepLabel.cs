using System;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TallaVia.EmeralRep.ReportDesign
{
	/// <summary>
	/// An <tt>ERepLabel</tt> represents a text label where the text can be rotated.
	/// Inherited from <see cref="ERepElement"/>.
	/// </summary>
	public class ERepLabel : ERepElement{

		//########## PRIVATE MEMBERS ##########
		/// <summary>label text string</summary>
		private		string			text= "Please complete the Text!";
		/// <summary>font used to draw the text</summary>
		private		ERepFont		font=new ERepFont();
		/// <summary>vertical alingment option</summary>
		private		StringAlignment verticalAlignment;
		/// <summary>horizontal alingment option</summary>
		private		StringAlignment horizontalAlignment;
		/// <summary>no clip format option</summary>
		private		bool			noClip;
		/// <summary>no wrap format option</summary>
		private		bool			noWrap;
		/// <summary>direction vertical format option</summary>
		private		bool			directionVertical;

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <tt>ERepLabel</tt> class with default parameters.
		/// defualt true to name, the text, font family (Arial), the font size (10pt), font style (regular), text alignment and position.
		/// </summary>
		public ERepLabel(){
		}

		/// <summary>
		/// Initializes a new instance of the <tt>ERepLabel</tt> class with default parameters except the specified name.
		/// defualt true to name, the text, font family (Arial), the font size (10pt), font style (regular), text alignment and position.
		/// </summary>
		/// <param name="name">name of the label element</param>
		public ERepLabel (string name): base(name){
		}

		/// <summary>
		/// Initializes a new instance of the <tt>ERepLabel</tt> class to the specified text and  char format paremters, which cannot be rotated. 
		/// </summary>
		/// <param name="left">left coordinate</param>
		/// <param name="top">top coordinate</param>
		/// <param name="width">width</param>
		/// <param name="height">height</param>
		/// <param name="text">text string</param>
		/// <param name="font">the <see cref="Font"/> text displayed in</param>
		public ERepLabel (float left, float top, float width , float height, string text, Font font){
			// Writes to the internal rectangle directly; the Dimensions setter would need a whole
			// rectangle and a copy.
			this.dimensions.Left=left;
			this.dimensions.Top=top;
			this.dimensions.Width=width;
			this.dimensions.Height=height;
			this.Text=text;
			// The Font is converted right away, so the label keeps only name, size and style and
			// no GDI+ handle.
			this.Font=new ERepFont(font);
		}

		/// <summary>
		/// Initializes a new instance of the <tt>ERepLabel</tt> class to the specified text and  format paremters, which cannot be rotated. 
		/// </summary>
		/// <param name="left">left cooridinate</param>
		/// <param name="top">top cooridinate</param>
		/// <param name="width">width</param>
		/// <param name="height">height</param>
		/// <param name="text">a <see cref="String"/> displayed.</param>
		/// <param name="font">the <see cref="Font"/> where the text is displayed in.</param>
		/// <param name="sf">The <see cref="StringFormat"/> describes text layout attributes. (Also, format flags and alignment settings)</param>
		public ERepLabel (float left, float top, float width , float height, string text, Font font, StringFormat sf): this(left, top, width, height, text, font){
			// LineAlignment is the vertical alignment and Alignment the horizontal one in
			// StringFormat, which is why they map across like this.
			this.VerticalAlignment=sf.LineAlignment;
			this.HorizontalAlignment=sf.Alignment;
			// Only NoClip, NoWrap and DirectionVertical are kept; any other StringFormat flags,
			// trimming and tab stops are dropped.
			this.NoClip=(sf.FormatFlags & StringFormatFlags.NoClip)==StringFormatFlags.NoClip;
			this.NoWrap=(sf.FormatFlags & StringFormatFlags.NoWrap)==StringFormatFlags.NoWrap;
			this.DirectionVertical=(sf.FormatFlags & StringFormatFlags.DirectionVertical)==StringFormatFlags.DirectionVertical;
		}

		/// <summary>
		/// Initializes a new instance of the <tt>ERepLabel</tt> class to the specified text and font, and alingment format,
		/// and angle of rotation.
		/// </summary>
		/// <param name="left">left cooridinate</param>
		/// <param name="top">top cooridinate</param>
		/// <param name="width">width</param>
		/// <param name="height">height</param>
		/// <param name="text">a <see cref="String"/> displayed.</param>
		/// <param name="font">the <see cref="Font"/> where the text is displayed in.</param>
		/// <param name="sf">The <see cref="StringFormat"/> 
		///		describes text layout attributes. (Also, format flags and alignment settings)</param>
		/// <param name="rotationAngle">specify the degree of angle of rotation.</param>
		public ERepLabel(float left, float top, float width , float height, string text, Font font, StringFormat sf , float rotationAngle)
			: this(left, top, width, height, text, font, sf)
		{
			// Set after the chained constructors have run, so the other constructors leave Angle
			// at its default of 0.
			this.Angle=rotationAngle;
		}

		#endregion

		#region Properties
		#region  Text
		/// <value>provide access to text displayed.</value>
		public  string Text
		{
			get  { return this.text; }
			set  { this.text = value; }
		}
		#endregion

		#region  Font
		/// <value>provide access to the font the text is displayed in.</value>
		public  ERepFont Font
		{
			get  { return this.font; }
			// The reference is stored as given, so two labels given the same ERepFont share it and
			// changes to one show in both.
			set  { this.font = value; }
		}
		#endregion

		#region StringFormat
		/// <value>provide access to vertical alignment option.</value>
		public StringAlignment VerticalAlignment
		{
			get{ return this.verticalAlignment; }
			set{ this.verticalAlignment=value; }
		}

		/// <value>provide access to horizontal alignment option.</value>
		public StringAlignment HorizontalAlignment
		{
			get{ return this.horizontalAlignment; }
			set{ this.horizontalAlignment=value; }
		}

		/// <value>provide access to no clip option.</value>
		[DefaultValue(false)]
		public bool NoClip
		{
			get{ return this.noClip; }
			set{ this.noClip=value; }
		}

		/// <value>provide access to no wrap option.</value>
		[DefaultValue(false)]
		public bool NoWrap
		{
			get{ return this.noWrap; }
			set{ this.noWrap=value; }
		}

		/// <value>provide access to direction vertical option.</value>
		[DefaultValue(false)]
		public bool DirectionVertical
		{
			get{ return this.directionVertical; }
			set{ this.directionVertical=value; }
		}
		#endregion
		#endregion
	}
}
