using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace TallaVia.EmeralDBDef.Definitions
{
	/// <summary>
	/// One column reference inside an index. Only Desc is written to the XML; Asc is its inverse.
	/// </summary>
	public class EDBDefIndexField
	{
		private string	name = "New Index Field Defintion";
		/// <summary>
		/// Ascending is the default, matching a desc attribute that is absent or false.
		/// </summary>
		private bool	asc = true;

		//<summary>Creates new Index Field defintion with default values</summary>
		public EDBDefIndexField()
		{
		}

		//<summary>Creates new Index Field defintion with specified values</summary>
		//<param name="fieldName">Field Name</param>
		public EDBDefIndexField(string fieldName)
		{
			Name = fieldName;
		}

		//<summary>Creates new Index Field defintion with specified values</summary>
		//<param name="fieldName">Field Name</param>
		//<param name="ascOrder">Ascending Order. False for descending orders</param>
		public EDBDefIndexField(string fieldName,bool ascOrder)
		{
			Name = fieldName;
			Asc = ascOrder;
		}

		//<summary>Index Field Name (Attribute)</summary>
		[XmlAttribute("name")]
		public string Name
		{
			get
			{return name;}
			set
			{name = value;}
		}

		//<summary>Ascending Order ? (Ignored For XML Serialization)</summary>
		[XmlIgnore]
		public bool Asc
		{
			get 
			{return asc;}
			set 
			{asc = value;}
		}

		//<summary>Descending Order ? (Attribute)(Default:FALSE)</summary>
		[XmlAttribute("desc")]
		[DefaultValue(false)]
		public bool Desc
		{
			// Asc and Desc share one flag, so setting either one changes the other.
			get {return !asc;}
			set {asc = !value;}
		}
	}
}
