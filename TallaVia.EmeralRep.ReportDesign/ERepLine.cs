using System.ComponentModel;

namespace TallaVia.EmeralRep.ReportDesign
{
	/// <summary>
	/// An <tt>ERepLine</tt> represents a line. It is inherited from <see cref="ERepElement"/>.
	/// </summary>
	public class ERepLine : ERepElement{

		//########## PRIVATE MEMBERS ##########
		/// <summary>direction of the line. True represent left to right direction.</summary>
		private bool direction=true;
		/// <summary>width of the line in the specified report unit.</summary>
		private float penWidth=1;

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <tt>ERepLine</tt> class.
		/// </summary>
		public ERepLine(){
		}

		/// <summary>
		/// Initializes a new instance of the <tt>ERepLine</tt> class to a specified name.
		/// </summary>
		/// <param name="name">a new line name.</param>
		public ERepLine(string name): base(name){
		}

		/// <summary>
		/// Initializes a new instance of the <tt>ERepLine</tt> class to a specified coordinates and name.
		/// </summary>
		/// <param name="name">the element name</param>
		/// <param name="x1">starting x coordinates on line</param>
		/// <param name="y1">starting y coordinates on line</param>
		/// <param name="x2">ending x coordinates on line</param>
		/// <param name="y2">ending y coordinates on line</param>
		public ERepLine(string name, float x1, float y1, float x2, float y2):base(name){
			// Direction is false when exactly one of the axes runs backwards. For example, (0,10)
			// to (10,0) gives false, while (10,10) to (0,0) gives true.
			if (((x1 > x2) && (y1 <= y2)) || ((x1 <= x2) && (y1 > y2))) {
				this.direction = false;
			}
			// The points are swapped so that Width and Height are never negative; which corner the
			// line runs from is now held only in Direction.
			if (x1 > x2) {
				float temp = x1;
				x1 = x2;
				x2 = temp;
			}
			if (y1 > y2) {
				float temp = y1;
				y1 = y2;
				y2 = temp;
			}
			// erepelement left is the x1.
			dimensions.Left=x1;
			// top represents y1.
			dimensions.Top=y1;
			// For example, x1=10 and x2=4 swap to give Left=4 and Width=6.
			dimensions.Width=(x2-x1);
			dimensions.Height=(y2-y1);
		}
		#endregion

		#region Properties
		#region Direction
		/// <value>provide access to the direction of the line.
		/// the default is true (left to right direction).
		/// a false direction means from right to left.</value>
		public bool Direction
		{
			get{ return this.direction; }
			set{ this.direction=value; }
		}
		#endregion

		#region LineWidth
		/// <value>provides access to the line width in the specified report unit.</value>
		[DefaultValue(1f)]
		public	float	PenWidth
		{
			get{ return this.penWidth; }
			set{ this.penWidth=value; }
		}
		#endregion
		#endregion
	}
}
