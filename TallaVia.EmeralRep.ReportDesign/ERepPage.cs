using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TallaVia.EmeralRep.ReportDesign
{
	/// <summary>
	/// An instance of <tt>ERepPage</tt> class represents the report page dimensions, which depend on the
	/// <see cref="ERepUnit"/> of the report. So, we need to know the <see cref="ERepUnit"/> to calculate
	/// Page margins,Width and Height.
	/// </summary>
	public class ERepPage{
		//########## PRIVATE MEMBERS ##########
		/// <summary>
		/// page size enmertaion
		/// </summary>
		private		ERepPageSize size;
		/// <summary>
		/// landscap page setting.
		/// </summary>
		private		bool landscape;
		/// <summary>
		/// an instance of the <see cref="ERepElementRect "/> 
		/// class represents the page margins.
		/// </summary>
		internal	ERepElementRect	margins=new ERepElementRect(100, 100, 100 ,100 );
		/// <summary>
		/// Initializes a new instance of the <tt>ERepPage</tt> class.
		/// </summary>
		public ERepPage(){
		}

		#region  Size
		/// <value> provide access to <see cref="ERepPageSize"/></value>
		[XmlAttribute("size")]
		public  ERepPageSize Size
		{
			get{ return this.size; }
			set{ this.size=value; }
		}
		#endregion
		#region Landscape
		/// <value>provide access to the page direction. True represents landscape direction </value>
		[ DefaultValue(false)]
		[XmlAttribute("lanscape")]
		public  bool Landscape
		{
			get{ return this.landscape; }
			set{ this.landscape=value; }
		}
		#endregion
		//########## PUBLIC METHODS ##########
		/// <summary>
		/// Sets left, right, top and bottom margins
		/// </summary>
		/// <param name="left">left page margin.</param>
		/// <param name="right">right page margin.</param>
		/// <param name="top">top page margin.</param>
		/// <param name="bottom">bottom page margin</param>
		public void  setMargins(float left , float right, float top, float bottom){
			// The order of the parameters is left, right, top, bottom, which is not the order in
			// the ERepElementRect constructor.
			this.LeftMargin=left;
			this.RightMargin=right;
			this.TopMargin=top;
			this.BottomMargin=bottom;
		}
		#region  LeftMargin
		/// <value>provide access to the report page left margin.</value>
		[XmlAttribute("left_margin")]
		public	float	LeftMargin
		{
			// The margins rectangle is reused, so Left and Top hold the left and top margins,
			// Width holds the right margin and Height holds the bottom margin. They are not a real
			// width or height.
			get{ return this.margins.Left;}
			set{ this.margins.Left=value; }
		}
		#endregion
		#region RightMargin
		/// <value>provide access to the report pagge right margin.</value>
		[XmlAttribute("right_margin")]
		public	float	RightMargin
		{
			get{ return this.margins.Width; }
			// The right margin is stored in the Width slot.
			set{ this.margins.Width=value; }
		}
		#endregion
		#region TopMargin
		/// <value>provide access to the report page top margin.</value>
		[XmlAttribute("top_margin")]
		public	float	TopMargin
		{
			get{ return this.margins.Top; }
			set{ this.margins.Top=value; }
		}
		#endregion
		#region BottomMargin
		/// <value>provide access to the report page bottom margin.</value>
		[XmlAttribute("bottom_margin")]
		public	float	BottomMargin
		{
			// The bottom margin is stored in the Height slot.
			get{ return this.margins.Height; }
			set{ this.margins.Height=value; }
		}
		#endregion
	}
}
