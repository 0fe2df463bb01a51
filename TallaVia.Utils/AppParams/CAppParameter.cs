using System;

namespace TallaVia.Utils.AppParams {
	/// <summary>
	/// One named parameter of a group, serialized as a Parameter element with a name attribute and
	/// its value as a child.
	/// </summary>
	public class CAppParameter {
		private string name = "";
		private string value = "";

		public CAppParameter() {
		}

		public CAppParameter(string name) {
			Name = name;
		}

		[System.Xml.Serialization.XmlAttribute("name")]
		public string Name {
			get {return name;}
			set {name = value;}
		}

		public string Value {
			get {return value;}
			set {this.value = value;}
		}
	}
}
