using System.ComponentModel;

namespace TallaVia.EmeralRep.ReportDesign
{
	/// <summary>
	/// An <tt>ERepRectangle</tt> represents a simple rectangle shape, which can be rotated.
	/// It is inherited from <see cref="ERepElement"/>.
	/// </summary>
	public class ERepRectangle : ERepElement{

		//########## PRIVATE MEMBERS ##########
		/// <summary>the pen width in the specified report unit.</summary>
		private  float penWidth=1;		// default pen width is 1.

		//########## CONSTRUCTORS ##########
		/// <summary>
		/// Initializes a new instance of the <tt>ERepRectangle</tt> class.
		/// </summary>
		public ERepRectangle(){
		}

		/// <summary>
		/// Initializes a new instance of the <tt>ERepRectangle</tt> class to a specified name.
		/// </summary>
		/// <param name="name">the rectangle name.</param>
		public ERepRectangle(string name): base(name){
		}

		/// <summary>
		/// Initializes a new instance of the <tt>ERepRectangle</tt> class to specified coordinates and dimensions.
		/// </summary>
		/// <param name="left">left x coordinates</param>
		/// <param name="top">top y coordinates</param>
		/// <param name="width">width</param>
		/// <param name="height">height</param>
		public ERepRectangle(float left, float top, float width , float height){
			// Stored as given; negative sizes are not normalised here.
			this.dimensions.Left=left;
			this.dimensions.Top=top;
			this.dimensions.Width=width;
			this.dimensions.Height=height;
		}

		#region Properties
		#region LineWidth
		/// <value>
		/// Provide access to the rectangle  pen width in the specified report unit. The default value is 1.
		/// </value>
		[DefaultValue(1f)]
		public	float	PenWidth
		{
			// The value is in the report unit, not in pixels; 1 is the default, and [DefaultValue]
			// keeps it out of the XML.
			get{ return this.penWidth; }
			set{ this.penWidth=value; }
		}
		#endregion
		#endregion
	}
}
