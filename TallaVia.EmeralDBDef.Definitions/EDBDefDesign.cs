using System;
using System.Xml.Serialization;

namespace TallaVia.EmeralDBDef.Definitions
{
	// Main Emerald Design definition object
	[XmlRoot("EmeralDBDefDesign")]
	public class EDBDefDesign
	{
		//private variables
		private string	name = "New Database Defintion";

		//<summary>Creates new database design with default values</summary>
		public EDBDefDesign()
		{
		}

		//<summary>Creates new database design with specified values</summary>
		//<param name="designName">Design Name</param>
		public EDBDefDesign(string designName)
		{
			// Root object of a saved design: serialized as the EmeralDBDefDesign element, with
			// each definition as a repeated definition child.
			Name = designName;
		}

		//<summary>Design Name (Attribute)</summary>
		[XmlAttribute("name")]
		public string Name
		{
			get
			{return name;}
			set
			{name = value;}
		}

		//<summary>Definition (Child Element)</summary>
		[XmlElement(ElementName="definition")]
		public EDBDefDefinitions Definitions = new EDBDefDefinitions();
	}
}
