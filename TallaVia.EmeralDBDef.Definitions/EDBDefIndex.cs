using System.Xml.Serialization;
using System.ComponentModel;

namespace TallaVia.EmeralDBDef.Definitions
{
	/// <summary>
	/// One index of a table: a name, a uniqueness flag and the ordered fields it covers, all
	/// written as attributes and child elements of the index element.
	/// </summary>
	public class EDBDefIndex
	{
		// Private variables
		private string	name = "New Index Defintion";
		/// <summary>
		/// DefaultValue(false) on Unique keeps the unique attribute out of the XML unless it is
		/// true.
		/// </summary>
		private bool	unique = false;

		//<summary>Creates new Index with default values</summary>
		public EDBDefIndex()
		{
		}

		//<summary>Creates new Index with specified values</summary>
		//<param name="indexName">Index Name</param>
		public EDBDefIndex(string indexName)
		{
			Name = indexName;
		}

		//<summary>Creates new Index with specified values</summary>
		//<param name="indexName">Index Name</param>
		//<param name="unique">Unique</param>
		public EDBDefIndex(string indexName,bool unique)
		{
			Name = indexName;
			Unique = unique;
		}

		//<summary>Index Name (Attribute)</summary>
		[XmlAttribute("name")]
		public string Name
		{
			get
			{return name;}
			set
			{name = value;}
		}

		//<summary>Unique ? (Attribute)(Default:FALSE)</summary>
		[XmlAttribute("unique")]
		[DefaultValue(false)]
		public bool	Unique
		{
			get 
			{return unique;}
			set 
			{unique = value;}
		}

		//<summary>Index Fields (Child Element)</summary>
		[XmlElement(ElementName="field")]
		public EDBDefIndexFields Fields = new EDBDefIndexFields();
	}
}
