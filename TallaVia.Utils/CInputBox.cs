/*
 * Data types for an input box: a result with an OK flag and text, and validating event arguments
 * carrying text, message and cancel.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TallaVia.Utils
{
	#region CSInputBoxResult Class
	public class CSInputBoxResult {
		public bool OK;
		public string Text;
	}
	#endregion
	#region Event's Declarations

	public delegate void CSInputBoxValidatingHandler(object sender, CSInputBoxValidatingArgs e);
	public class CSInputBoxValidatingArgs:EventArgs
	{
		public string Text;
		public string Message;
		public bool Cancel;
	}
	#endregion
}
