/*
 * Holds a named group of parameters, which XML serialization writes as a name attribute followed
 * by repeated Parameter elements. Values are saved, read with a fallback and removed by name, with
 * names matched ignoring case.
 */
using System;

namespace TallaVia.Utils.AppParams {
	public class CAppParamsGroup {
		private string name = "Default Group";

		/// <summary>
		/// XmlSerializer needs this parameterless constructor; when loading, the name attribute
		/// then replaces "new group".
		/// </summary>
		public CAppParamsGroup() {
			Name = "new group"; 
		}

		public CAppParamsGroup(string name) {
			Name = name; 
		}

		[System.Xml.Serialization.XmlAttribute("name")]
		public string Name {
			get {return name;}
			set {name = value;}
		}

		[System.Xml.Serialization.XmlElement(ElementName="Parameter")]
		public CAppParameters parameters = new CAppParameters();

		public void saveAppParam(string paramName, string paramValue) {
			if (!parameters.Contains(paramName)) {
				parameters[paramName] = new CAppParameter(paramName);
			}
			parameters[paramName].Value = paramValue;
		}
		public string getAppParam(string paramName, string defaultValue) {
			if (!parameters.Contains(paramName)) {
				return defaultValue;
			} else
				return parameters[paramName].Value;
		}
		public void removeAppParam(string paramName) {
			if (parameters.Contains(paramName)) {
				parameters.Remove(paramName);
			}
		}
	}
}
