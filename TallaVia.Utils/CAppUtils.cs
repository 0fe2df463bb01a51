/*
 * Builds title strings and registry keys from the application's product name and version. It also
 * keeps grouped parameters in an XML file under the user's local application data folder. Every
 * parameter access first reloads the shared static set from that file, and every save or remove
 * then rewrites the whole file. Debug message boxes appear only in builds that define DEBUG.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Diagnostics;

namespace TallaVia.Utils
{
	public class CAppUtils {
		public const int DEBUG_MESSAGE_TYPE_INFO = 1;
		public const int DEBUG_MESSAGE_TYPE_ERROR = 2;

		/// <summary>
		/// Shared by all parameter methods. It is replaced on each successful read and is created
		/// empty when no file has been read.
		/// </summary>
		static AppParams.CAppParamsSet appParams = null;

		#region Programmatic Access to AssemblyInfo Settings
		public static string getApplicationTitle() {
			return Application.ProductName + " " + getVerMajor() + "." + getVerMinor() + " Rev. " + getVerBuild(); 
		}

		/// <summary>
		/// CreateSubKey opens the key, or creates it when absent, under Software\TallaVia\ plus
		/// product name, major and minor. The build part is left out, so every build of one minor
		/// version shares a key.
		/// </summary>
		public static RegistryKey getRegistryApplicationUserPath() {
			return Registry.CurrentUser.CreateSubKey(
				@"Software\TallaVia\" + Application.ProductName + " " + 
				getVerMajor() + "." + getVerMinor());
		}

		public static RegistryKey getRegistryApplicationMachinePath() {
			return Registry.LocalMachine.CreateSubKey(
				@"Software\TallaVia\" + Application.ProductName + " " + 
				getVerMajor() + "." + getVerMinor());
		}

		public static string getVerMajor() {
			string verStr = Application.ProductVersion;
			int offset = verStr.IndexOf(".");
			if (offset == -1)
				return "";
			else
				return verStr.Substring(0, offset);
		}
		public static string getVerMinor() {
			string verStr = Application.ProductVersion.Substring(getVerMajor().Length + 1);
			int offset = verStr.IndexOf(".");
			if (offset == -1)
				return "";
			else
				return verStr.Substring(0, offset);
		}
		public static string getVerBuild() {
			string verStr = Application.ProductVersion.Substring(getVerMajor().Length + getVerMinor().Length + 2);
			int offset = verStr.IndexOf(".");
			if (offset == -1)
				return "";
			else
				return verStr.Substring(0, offset);
		}
		public static string getVerRevision() {
			return Application.ProductVersion.Substring(getVerMajor().Length + getVerMinor().Length + getVerBuild().Length + 3);
		}
		#endregion

		#region Application Parameters Access
		public static void saveAppParam(string groupName, string paramName, string paramValue) {
			readAppParams();
			appParams.saveAppParam(groupName, paramName, paramValue);
			writeAppParams();
		}
		public static string getAppParam(string groupName, string paramName, string defaultValue) {
			readAppParams();
			return appParams.getAppParam(groupName, paramName, defaultValue);
		}
		public static AppParams.CAppParameters getAppGroupParams(string groupName) {
			readAppParams();
			return appParams.getAppGroupParams(groupName);
		}
		public static void removeAppParam(string groupName, string paramName) {
			readAppParams();
			appParams.removeAppParam(groupName, paramName);
			writeAppParams();
		}

		private static void readAppParams() {
			try {
				XmlSerializer deserializer = new XmlSerializer(typeof(AppParams.CAppParamsSet));
				// FileMode.Open throws when ps.xml is missing, and the catch below swallows that.
				using (System.IO.FileStream fs = new System.IO.FileStream(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\" + Application.ProductName + "\\ps.xml", System.IO.FileMode.Open)) {
					appParams  = (AppParams.CAppParamsSet) deserializer.Deserialize(fs);
					fs.Close();
				}
			} catch (Exception) {
				// no params file or serialization error 
			}
			// If the read failed, the set from an earlier successful read is kept. Only when there
			// is none is an empty set made, so the callers above always get an object.
			if (appParams == null) {
				appParams = new AppParams.CAppParamsSet();
			}
		}
		private static void writeAppParams() {
			// The folder is created first because StreamWriter does not create missing
			// directories. Any existing file is overwritten, and errors here are not caught.
			if (!System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\" + Application.ProductName))
			{
				System.IO.Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\" + Application.ProductName);
			}
			XmlSerializer serializer = new XmlSerializer(typeof(AppParams.CAppParamsSet));
			using (System.IO.TextWriter writer = new System.IO.StreamWriter(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\" + Application.ProductName + "\\ps.xml")) {
				serializer.Serialize(writer, appParams);
				writer.Close();
			}
		}

		#endregion

		/// <summary>
		/// Conditional removes calls to this method from callers compiled without DEBUG, so no box
		/// appears in those builds.
		/// </summary>
		[Conditional("DEBUG")]
		#region showDegubMessage
		public static void showDegubMessage(string msg, int msgType) {
			// Any msgType other than DEBUG_MESSAGE_TYPE_ERROR shows the information icon.
			System.Windows.Forms.MessageBox.Show(msg, "Debug Mesage", MessageBoxButtons.OK, msgType==DEBUG_MESSAGE_TYPE_ERROR ? MessageBoxIcon.Error : MessageBoxIcon.Information);
		}
		#endregion

		#region showDegubMessage
		[Conditional("DEBUG")]
		public static void showDegubMessage(string msg) {
			showDegubMessage(msg, DEBUG_MESSAGE_TYPE_INFO);
		}
		#endregion
	}
}
