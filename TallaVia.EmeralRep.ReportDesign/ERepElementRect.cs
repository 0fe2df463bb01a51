using System.Xml.Serialization;

namespace TallaVia.EmeralRep.ReportDesign{
	/// <summary>
	/// An instance of <tt>ERepElementRect</tt> class represents all dimensions of an element for example the left cooridinate,
	/// top cooridinate, width and height. All dimensions are relative to their parents coordinates.
	/// each element has an instance of this class, but that declared internally. 
	/// </summary>
	public class ERepElementRect {

		//********** PRIVATE MEMBERS BACKING THE DIMENSION PROPERTIES ******//
		private float x;
		private float y;
		private float w;
		private float h;

		/// <summary>
		/// Initializes a new instance of the <tt>ERepElementRect</tt> class.
		/// </summary>
		public ERepElementRect(){
		}

		/// <summary>
		/// Initializes a new instance of the <tt>ERepElementRect</tt> class to a specific parameters.
		/// </summary>
		/// <param name="left"> define left position of the element relative to its container</param>
		/// <param name="top"> define top position of the element relative to its container </param>
		/// <param name="width"> define width of the element </param>
		/// <param name="height"> define height of the element </param>
		public ERepElementRect(float left , float top, float width, float height){
			// Goes through the properties, so any check added to a setter also applies here.
			this.Left=left;
			this.Top=top;
			this.Width=width;
			this.Height=height;
		}
		/// <summary>
		/// Initializes a new instance of the <tt>ERepElementRect</tt> class to a specific 
		/// <tt>ERepElementRect</tt>.
		/// </summary>
		/// <param name="rectangleToCopyFrom">the orignal <tt>ERepElementRect</tt> we want to copy from</param>
		public ERepElementRect (ERepElementRect rectangleToCopyFrom) {
			// A null source throws a NullReferenceException inside CopyDataFrom.
			this.CopyDataFrom(rectangleToCopyFrom);
		}

		/// <summary>
		/// Creates a copy of the current element.
		/// </summary>
		/// <returns>A copy of the current element.</returns>
		public ERepElementRect Clone () {
			// A deep copy, since all four fields are floats.
			return new ERepElementRect(this);
		}

		/// <summary>
		/// Copies all elements data from another instance of the <tt>ERepElementRect</tt> class.
		/// </summary>
		/// <param name="rectangleToCopyFrom">the orignal <tt>ERepElementRect</tt> we want to copy from</param>
		public void CopyDataFrom(ERepElementRect rectangleToCopyFrom) {
			// The object is overwritten in place, so every holder of this reference sees the new
			// values.
			this.Left=rectangleToCopyFrom.Left;
			this.Top=rectangleToCopyFrom.Top;
			this.Width=rectangleToCopyFrom.Width;
			this.Height=rectangleToCopyFrom.Height;
		}

		#region  Left 
		/// <value>provide access to the element left position</value>
		[XmlAttribute("left")]
		public	float	Left
		{
			get  { return this.x; }
			set  { this.x=value; }
		}
		#endregion
		#region  Top 
		/// <value>provide access to the element top position</value>
		[XmlAttribute("top")]
		public	float	Top
		{
			get  { return this.y; }
			set  { this.y=value; }
		}
		#endregion
		#region  Width 
		/// <value>provide access to the element width</value>
		[XmlAttribute("width")]
		public	float	Width
		{
			get  { return this.w; }
			set  { this.w=value; }
		}
		#endregion
		#region  Height 
		/// <value>provide access to the element height</value>
		[XmlAttribute("height")]
		public	float	Height
		{ 
			get  { return this.h; }
			set  { this.h=value; }
		}
		#endregion
	}
}
