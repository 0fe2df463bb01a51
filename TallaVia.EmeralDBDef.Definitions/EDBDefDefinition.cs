using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace TallaVia.EmeralDBDef.Definitions
{
	// a design definition
	public class EDBDefDefinition
	{
		// private variables
		private int		versionMajor=0;
		/// <summary>
		/// Together with versionMajor gives the default Version "0.1".
		/// </summary>
		private int		versionMinor=1;
		private string	prefix="";

		//<summary>Creates new EDBDefinition definition with default values</summary>
		public EDBDefDefinition()
		{
		}

		//<summary>Creates new EDBDefinition definition with the given version</summary>
		//<param name="version">Definition version</param>
		public EDBDefDefinition(string version)
			:this()
		{
			// Goes through the Version setter, so a malformed string throws here at construction.
			Version = version;
		}

		//<summary>Creates new EDBDefinition definition with the given version and prefix</summary>
		//<param name="version">Definition version</param>
		//<param name="prefix">Instance prefix</param>
		public EDBDefDefinition(string version, string prefix)
			:this(version)
		{
			Prefix = prefix;
		}

		//<summary>Definition version (Attribute)</summary>
		[XmlAttribute("version")]
		public string Version
		{
			// Rebuilt from two integers, so leading zeros are not kept: "1.05" reads back as
			// "1.5".
			get
			{
				return versionMajor + "." + versionMinor;
			}
			set
			{
				// Whitespace is trimmed before parsing, so " 2.3 " is valid; a null value throws
				// NullReferenceException.
				value = value.Trim();
				// A value with no dot gives p = -1 and Substring throws
				// ArgumentOutOfRangeException, so "2" alone is rejected.
				int p = value.IndexOf(".");
				versionMajor = int.Parse(value.Substring(0,p));
				// Everything after the first dot must parse as an int, so "1.2.3" throws
				// FormatException.
				versionMinor = int.Parse(value.Substring(p+1));
			}
		}

		//<summary>Definition table prefix (Attribute - default:"")</summary>
		[XmlAttribute("prefix")]
		[DefaultValue("")]
		public string Prefix
		{
			get
			{return prefix;}
			set
			{prefix = value;}
		}

		//<summary>table defintions collection (child element)</summary>
		[XmlElement(ElementName="table")]
		public EDBDefTables Tables		= new EDBDefTables();

		//<summary>Initial values collection (child element)</summary>
		[XmlArrayItem(ElementName="table")]
		[XmlArray(ElementName="initialValues")]
		public EDBDefInitialValues InitialValues= new EDBDefInitialValues();
	}
}
