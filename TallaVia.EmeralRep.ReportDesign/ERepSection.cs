using System;
using System.Xml.Serialization;

namespace TallaVia.EmeralRep.ReportDesign{
	/// <summary>
	/// An <tt>ERepSection</tt> class has a name and a collection of elements which can be
	/// inserted to <tt>ERepSection</tt> such as a label, ellipse, rectangle, line and point.
	/// </summary>
	public class ERepSection{

		//########## PRIVATE FIELDS ##########
		private string name;

		/// <summary>An instance of <see cref="ERepElements"/> class has all <tt>ERepSection</tt> instance element(s)</summary>
		[XmlArrayItem(Type=typeof(ERepPoint)), 
		 XmlArrayItem(Type=typeof(ERepElement)), 
		 XmlArrayItem(Type=typeof(ERepLabel)),
		 XmlArrayItem(Type=typeof(ERepLine)),
		 XmlArrayItem(Type=typeof(ERepRectangle)),
		 XmlArrayItem(Type=typeof(ERepEllipse))]
		public  ERepElements	Elements = new ERepElements();		

		/// <summary>
		/// Initializes a new instance of the <tt>ERepSection</tt> class.
		/// </summary>
		public ERepSection(){
			// Sections created for XML loading get this name until the name attribute is read.
			this.Name="no name";
		}

		/// <summary>
		/// Initializes a new instance of the <tt>ERepSection</tt> class to a spicified name
		/// </summary>
		/// <param name="sectionName">the new section name</param>
		public ERepSection(string sectionName){
			this.Name=sectionName;
		}

		#region Properties
		#region Name
		/// <value>Provides access to the section name.</value>
		[XmlAttribute("name")]
		public  string Name{
			get  { return this.name; }
			set  { this.name = value; }
		}
		#endregion
		#endregion
	}
}
