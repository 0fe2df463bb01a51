using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace TallaVia.EmeralDBDef.Definitions
{
	// a special definition to support initial records
	public class EDBDefInitialField
	{
		// private variables
		private string				name = "New Initial Field";
		/// <summary>
		/// A NULL flag, not the value, marks a null, because the value attribute is always a
		/// string.
		/// </summary>
		private string				value = "";
		private bool				nullValue = false;

		//<summary>Creates new InitialField definition with default values</summary>
		public EDBDefInitialField()
		{
		}

		//<summary>Creates new InitialField definition with specified values</summary>
		//<param name="name">InitialField Name</param>
		public EDBDefInitialField(string name)
		{
			Name = name;
			Value = "";
			// A field built from a name alone is an explicit null with an empty value.
			NULL = true;
		}

		//<summary>Creates new InitialField definition with specified values</summary>
		//<param name="name">InitialField Name</param>
		//<param name="value">InitialField Value</param>
		public EDBDefInitialField(string name, string value)
		{
			Name = name;
			Value = value;
			// Supplying a value marks the field as non-null, even when the value is empty.
			NULL = false;
		}

		//<summary>InitialField Name (Attribute)</summary>
		[XmlAttribute("name")]
		public string Name
		{
			get
			{return name;}
			set
			{name = value;}
		}

		//<summary>Field Value (Attribute)</summary>
		[XmlAttribute("value")]
		public string Value
		{
			get
			{return value;}
			set
			{this.value = value;}
		}

		//<summary>Null Value ? (Attribute - default: false)</summary>
		[XmlAttribute("null")]
		[DefaultValue(false)]
		public bool NULL
		{
			get
			{return nullValue;}
			set
			{nullValue = value;}
		}
	}
}
