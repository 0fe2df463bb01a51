namespace TallaVia.EmeralRep.ReportDesign
{
	/// <summary>
	/// An <tt>ERepPoint</tt> represents a point in the space. It is inherited from <see cref="ERepElement"/>.
	/// </summary>
	public class ERepPoint : ERepElement{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <tt>ERepPoint</tt> class.
		/// </summary>
		public ERepPoint(){
		}

		/// <summary>
		/// Initializes a new instance of the <tt>ERepPoint</tt> class to a specfied <tt>ERepPoint</tt> name
		/// </summary>
		/// <param name="name">the name of the new <tt>ERepPoint</tt></param>
		public ERepPoint(string name): base(name){
		}

		/// <summary>
		/// Initializes a new instance of the <tt>ERepPoint</tt> class to a specfied coordinates.
		/// </summary>
		/// <param name="x">x coordinates</param>
		/// <param name="y">y coordinates</param>
		public ERepPoint(float x, float y){
			// A point is a zero-size rectangle whose Left and Top hold x and y.
			this.dimensions.Left=x;
			this.dimensions.Top=y;
			this.dimensions.Height=0;
			this.dimensions.Width=0;
		}
		#endregion
	}
}
