using System.ComponentModel;
using System.Xml.Serialization;

namespace TallaVia.EmeralRep.ReportDesign
{
	/// <summary>
	/// ERepElement base class.
	/// </summary>
	[XmlInclude(typeof(ERepLabel))]
	[XmlInclude(typeof(ERepLine))]
	[XmlInclude(typeof(ERepEllipse))]
	[XmlInclude(typeof(ERepPoint))]
	[XmlInclude(typeof(ERepRectangle))]
	public class ERepElement{
		/// <summary>
		/// element rotation angle
		/// </summary>
		private		float		angleRotation;

		/// <summary>
		/// the name of the element
		/// </summary>
		private		string		name = "no name";

		// drawing style
		private		string		style = "";

		// element dimensions 
		internal	ERepElementRect	dimensions = new ERepElementRect(0 ,0 ,0, 0 );

		/// <summary>
		/// Initializes a new instance of the <tt>ERepElement</tt> class.
		/// </summary>
		public ERepElement(){
		}

		/// <summary>
		/// Initializes a new instance of the <tt>ERepElement</tt> class to a specified element name
		/// </summary>
		/// <param name="elementName">the element name</param>
		public ERepElement(string elementName){
			// Goes through the Name property, so anything added to its setter also applies to
			// named elements.
			this.Name=elementName;
		}

		#region Properties Declaration

		#region  Name property
		/// <value>Provides access to element name</value>
		[XmlAttribute("name")]
		public  string   Name
		{
			get  { return this.name; }
			set  { this.name = value; }
		}
		#endregion

		#region Style property
		/// <value>Provides access to element style</value>
		[XmlAttribute("style")]
		public  string   Style
		{
			get  { return this.style; }
			set  { this.style = value; }
		}
		#endregion

		#region Angle property
		/// <value>Provides access to element rotation angle in degrees.
		/// Rotation will be affected by the following element properties: ellipse, rectangle, label and so on.</value>
		[XmlAttribute("angle"), DefaultValue(0.0f)]
		public  float   Angle
		{
			get  { return this.angleRotation; }
			set  { this.angleRotation = value; }
		}
		#endregion

		#region Dimensions property
		/// <value>Provides access to element dimensions which contains the element position and size.
		/// <para>element position is relative to parent section and the based on the report unit.</para>
		/// <para>the getter returns a copy and the setter copies the supplied values, so the internal
		/// dimensions are never shared with the caller.</para></value>
		public  ERepElementRect   Dimensions
		{
			// Returns a copy, so writing to the returned rectangle does not move or resize the
			// element.
			get  { return this.dimensions.Clone(); }
			set  { 
				/****
				 important everytime we want to set new values for the element dimension we must copy the values,
				 because the dimension variable is internal and we don't want from the user to change it.
				 ***/
				dimensions.CopyDataFrom(value); 
			}
		}
		#endregion
		#endregion
	}
}
