using System.Xml.Serialization;

namespace TallaVia.EmeralDBDef.Definitions
{
	/// <summary>
	/// One table definition: its name plus field and index lists, each serialized as repeated child
	/// elements directly under the table element.
	/// </summary>
	public class EDBDefTable
	{
		private string name = "New Table Defintion";

		//<summary>Creates new Table defintion with default values</summary>
		public EDBDefTable()
		{
		}

		//<summary>Creates new Table defintion with specified values</summary>
		//<param name="tableName">Table Name</param>
		public EDBDefTable(string tableName)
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

		//<summary>Field Element (child element)</summary>
		[XmlElement(ElementName="field")]
		public EDBDefFields Fields = new EDBDefFields();

		//<summary>Index Element (child element)</summary>
		[XmlElement(ElementName="index")]
		public EDBDefIndexes Indexes = new EDBDefIndexes();

		//<summary>get the definition of the specified Field (by name)</summary>
		//<param name="fieldName">the name of the desired field's definition</param>
		//<returns>The field defintion with the given name. Null if none.</returns>
		public EDBDefField getFieldDefinition(string fieldName)
		{
			// Uses the first field whose name matches exactly and case-sensitively; returns null
			// when no field has that name.
			return this.Fields[fieldName];
		}
	}
}
