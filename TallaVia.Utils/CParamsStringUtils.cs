using System;

namespace TallaVia.Utils
{
	public class CParamsStringUtils
	{
		#region getParamValue Method
		/// <summary>
		/// Returns one value by the parameter name
		/// </summary>
		/// <param name="paramstr">The parameters string with the format 'paramname=paramvalue; ...'</param>
		/// <param name="paramName">The name of the parameter</param>
		/// <returns>The value of the parameter. If not found returns empty string ("") </returns>
		public static string getParamValue(string paramstr, string paramName) {
			string[] paramsArrayStr;
			paramsArrayStr = paramstr.Split(';');
			foreach (string paramStr in paramsArrayStr) {
				// Matches the whole name, ignoring case, so asking for "port" does not match
				// "portNumber=5". The value runs to the end of the entry, '=' signs included. An
				// entry with no '=' throws on the [1] index.
				if (paramStr.Split('=')[0].Trim().ToLower().Equals(paramName.ToLower())) {
					string[] paramArrayStr = paramStr.Trim().Split(new char[] {'='}, 2);
					return paramArrayStr[1].Trim();
				}
			}
			return "";
		}
		#endregion
		
		#region setParamValue Method
		/// <summary>
		/// Replaces every entry named paramName, ignoring case, or appends "paramName=paramValue"
		/// when none is. Example: ("a=1;b=2", "b", "3") gives "a=1;b=3".
		/// </summary>
		public static string setParamValue(string paramstr, string paramName, string paramValue) {
			string res = ""; 
			string[] paramsArrayStr;
			paramsArrayStr = paramstr.Split(';');
			bool found = false;
			foreach (string paramStr in paramsArrayStr) {
				if (paramStr.Split('=')[0].Trim().ToLower().Equals(paramName.ToLower())) {
					found = true;
					string[] paramArrayStr = paramStr.Trim().Split('=');
					// Writes the caller's paramName spelling and drops the entry's original text,
					// including its surrounding spaces.
					res = res + (res.Length>0 ? ";" : "") + paramName + "=" + paramValue;
				} else
					res = res + (res.Length>0 ? ";" : "") + paramStr;
			}
			if (!found) {
				res = res + (res.Length>0 ? ";" : "") + paramName + "=" + paramValue;
			}
			return res;
		}
		#endregion
		#region getCleanParamsString Method
		/// <summary>
		/// Drops every entry whose trimmed text starts with cleanstr, ignoring case, and joins the
		/// remaining ones with ';'.
		/// </summary>
		public static string getCleanParamsString(string paramstr, string cleanstr) {
			string res = ""; 
			string[] paramsArrayStr;
			paramsArrayStr = paramstr.Split(';');
			foreach (string paramStr in paramsArrayStr) {
				if (!paramStr.Trim().ToLower().StartsWith(cleanstr.ToLower())) {
					res = res + (res.Length>0 ? ";" : "") + paramStr;
				}
			}
			return res;
		}
		#endregion
	}
}
