using System.Xml.Serialization;

namespace TallaVia.EmeralDBDef.Definitions
{
	/// <summary>
	/// One starting row: its field values, each a repeated field child element.
	/// </summary>
	public class EDBDefInitialRecord
	{
		//<summary>Creates new InitialRecord definition with default values</summary>
		public EDBDefInitialRecord()
		{
		}

		//<summary>Field Element (child element)</summary>
		[XmlElement(ElementName="field")]
		public EDBDefInitialFields Fields = new EDBDefInitialFields();
	}
}
