/*
 * Top-level parameter store, serialized as a CSAppParams root with one ParamsGroup element per
 * group. Each call finds its group by name, ignoring case, and hands the work to that group.
 */
using System;

namespace TallaVia.Utils.AppParams
{
	[System.Xml.Serialization.XmlRoot("CSAppParams")]
	public class CAppParamsSet 
	{
		[System.Xml.Serialization.XmlElement(ElementName="ParamsGroup")]
		public CAppParamsGroups groups = new CAppParamsGroups();

		/// <summary>
		/// Creates the group on first use, so saving to an unknown group still works.
		/// </summary>
		public void saveAppParam(string groupName, string paramName, string paramValue) {
			if (!groups.Contains(groupName)) {
				groups[groupName] = new CAppParamsGroup(groupName);
			}
			groups[groupName].saveAppParam(paramName, paramValue);
		}
		public string getAppParam(string groupName, string paramName, string defaultValue) {
			if (!groups.Contains(groupName)) {
				return defaultValue;
			} else
				return groups[groupName].getAppParam(paramName, defaultValue);
		}
		public AppParams.CAppParameters getAppGroupParams(string groupName) {
			if (groups.Contains(groupName))
				return groups[groupName].parameters;
			else
				return null;
		}
		/// <summary>
		/// Does nothing when the group is absent; a group emptied here stays in the set.
		/// </summary>
		public void removeAppParam(string groupName, string paramName) {
			if (groups.Contains(groupName))
				groups[groupName].removeAppParam(paramName);
		}

	}
}
