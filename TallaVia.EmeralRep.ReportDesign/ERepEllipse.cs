namespace TallaVia.EmeralRep.ReportDesign
{
	/// <summary>
	/// An <tt>ERepEllipse</tt> represents an ellipse. It is inherited from<see cref="ERepElement"/>.
	/// </summary>
	public class ERepEllipse : ERepElement{

		//########## CONSTRUCTORS ##########
		#region Constructors declaration
		/// <summary>
		/// Initializes a new instance of the <tt>ERepEllipse</tt> class.
		/// </summary>
		public ERepEllipse(){
		}

		/// <summary>
		/// Initializes a new instance of the <tt>ERepEllipse</tt> class to a specified element name.
		/// </summary>
		/// <param name="name">the element name</param>
		public ERepEllipse(string name) : base(name){
		}

		/// <summary>
		/// Initializes a new instance of the <tt>ERepEllipse</tt> class to specified coordinates and dimensions.
		/// </summary>
		/// <param name="left">left coordinate.</param>
		/// <param name="top">top coordinate.</param>
		/// <param name="width">width</param>
		/// <param name="height">height</param>
		public ERepEllipse(float left, float top, float width , float height){
			// Values are stored as given; a negative width or height is not normalised, unlike the
			// line constructor.
			this.dimensions.Left=left;
			this.dimensions.Top=top;
			this.dimensions.Width=width;
			this.dimensions.Height=height;
		}
		#endregion
	}
}
