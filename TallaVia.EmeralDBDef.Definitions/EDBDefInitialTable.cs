using System.Xml.Serialization;

namespace TallaVia.EmeralDBDef.Definitions
{
	/// <summary>
	/// The starting records for one named table, each written as a record child element.
	/// </summary>
	public class EDBDefInitialTable
	{
		// Private variables
		private string				name = "New Table With Values";

		//<summary>Creates new InitialTable definition with default values</summary>
		public EDBDefInitialTable()
		{
		}

		//<summary>Creates new InitialTable definition with specified values</summary>
		//<param name="tableName">Table Name</param>
		public EDBDefInitialTable(string tableName)
		{
			Name = tableName;
		}

		//<summary>Table Name (Attribute)</summary>
		[XmlAttribute("name")]
		public string Name
		{
			get
			{return name;}
			set
			{name = value;}
		}

		//<summary>Record Element (child element)</summary>
		[XmlElement(ElementName="record")]
		public EDBDefInitialRecords Records = new EDBDefInitialRecords();
	}
}
