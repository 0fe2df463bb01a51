using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace TallaVia.EmeralDBDef.Definitions
{
	/// <summary>
	/// One column of a table. Attributes left at their DefaultValue are not written to the XML.
	/// </summary>
	public class EDBDefField
	{
		// private variables
		private string				name = "New Field Defintion";
		private EDBDefFieldType		type = EDBDefFieldType.Int;
		private bool				notNull = false;
		private int					size = 0;
		/// <summary>
		/// Starts at -1, its DefaultValue, so only a set value is written as decimals="..." and an
		/// absent attribute loads as -1 again.
		/// </summary>
		private int					decimals = -1;
		private string				defaultValue = null;

		//<summary>Creates new Field defintion with default values</summary>
		public EDBDefField()
		{
		}

		//<summary>Creates new Field defintion with the specified name and type</summary>
		//<param name="fieldName">Field name</param>
		//<param name="fieldType">Field Type</param>
		public EDBDefField(string fieldName, EDBDefFieldType fieldType)
		{
			// This overload and the others leave the unset properties at the field defaults shown
			// above.
			Name = fieldName;
			Type = fieldType;
		}

		//<summary>Creates new Field defintion with the specified values</summary>
		//<param name="fieldSize">Field Size</param>
		//<param name="fieldSize">Field Size</param>
		public EDBDefField(string fieldName, EDBDefFieldType fieldType, int fieldSize)
		{
			Name = fieldName;
			Type = fieldType;
			Size = fieldSize;
		}

		//<summary>Creates new Field defintion with the specified values</summary>
		//<param name="fieldSize">Field Size</param>
		//<param name="fieldSize">Field Size</param>
		public EDBDefField(string fieldName, EDBDefFieldType fieldType, int fieldSize, int decimals)
		{
			Name = fieldName;
			Type = fieldType;
			Size = fieldSize;
			Decimals = decimals;
		}

		//<summary>Creates new Field defintion with the specified values</summary>
		//<param name="fieldSize">Field Size</param>
		//<param name="fieldSize">Field Size</param>
		public EDBDefField(string fieldName, EDBDefFieldType fieldType, string defaultValue)
		{
			Name = fieldName;
			Type = fieldType;
			DefaultValue = defaultValue;
		}

		//<summary>Creates new Field defintion with the specified values</summary>
		//<param name="fieldSize">Field Size</param>
		//<param name="fieldSize">Field Size</param>
		public EDBDefField(string fieldName, EDBDefFieldType fieldType, int fieldSize, string defaultValue)
		{
			Name = fieldName;
			Type = fieldType;
			Size = fieldSize;
			DefaultValue = defaultValue;
		}

		//<summary>Creates new Field defintion with the specified values</summary>
		//<param name="fieldSize">Field Size</param>
		//<param name="fieldSize">Field Size</param>
		public EDBDefField(string fieldName, EDBDefFieldType fieldType, int fieldSize, int decimals, string defaultValue)
		{
			Name = fieldName;
			Type = fieldType;
			Size = fieldSize;
			Decimals = decimals;
			DefaultValue = defaultValue;
		}

		//<summary>Field Name (Attribute)</summary>
		[XmlAttribute("name")]
		public string Name
		{
			get
			{return name;}
			set
			{name = value;}
		}
		
		//<summary>Field Type (Attribute)</summary>
		[XmlAttribute("type")]
		public EDBDefFieldType Type
		{
			get
			{return type;}
			set
			{type = value;}
		}

		//<summary>Field Not Null ? (Default:FALSE)</summary>
		[XmlAttribute("notnull")]
		[DefaultValue(false)]
		public bool NotNULL
		{
			get
			{return notNull;}
			set
			{notNull = value;}
		}

		//<summary>Field Size (Only for String/VarChar/Binary Types)</summary>
		[XmlAttribute("size")]
		[DefaultValue(0)]
		public int Size
		{
			get
			{return size;}
			set
			{size = value;}
		}

		//<summary>Field Decimal Precision (Only for Date/Float/Decimal/Currency Types)</summary>
		[XmlAttribute("decimals")]
		[DefaultValue(-1)]
		public int Decimals
		{
			get
			{return decimals;}
			set
			{decimals = value;}
		}
		
		//<summary>Field Default value</summary>
		[XmlAttribute("default")]
		[DefaultValue(null)]
		public string DefaultValue
		{
			get
			{return defaultValue;}
			set
			{defaultValue = value;}
		}
	}
}
