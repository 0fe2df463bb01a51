/*
 * Public entry points take a report design as a file path, an open stream or an already built
 * ERepDesign, each in a print and a preview form, and all lead to the private Print, which passes
 * the design, the preview flag and reportType to a new EmeralRepEngine. A path is opened as a read
 * stream. A stream is deserialized into ERepDesign and closed before printing starts. Unknown XML
 * content stops the run with an exception.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using TallaVia.EmeralRep.ReportDesign;

namespace TallaVia.EmeralRep
{
	/// <summary>
	/// Base printing class. Not directly instantiatable.
	/// </summary>
	public abstract class EmeralRepBase
	{
		/// <summary>
		/// Defaults to Lite, the enum's zero value, unless a derived constructor assigns it; Print
		/// hands it to every engine it creates.
		/// </summary>
		internal ReportType reportType;

		public void PrintXML(String XMLReportDesignFilePath)
		{
			PrintXML(XMLReportDesignFilePath, false);
		}

		public void PreviewXML(String XMLReportDesignFilePath)
		{
			PrintXML(XMLReportDesignFilePath, true);
		}

		public void PrintXML(FileStream XMLReportDesign)
		{
			PrintXML(XMLReportDesign, false);
		}

		public void PreviewXML(FileStream XMLReportDesign)
		{
			PrintXML(XMLReportDesign, true);
		}

		public void Print(ERepDesign reportDesign)
		{
			Print(reportDesign, false);
		}

		public void Preview(ERepDesign reportDesign)
		{
			Print(reportDesign, true);
		}

		private void PrintXML(String XMLReportDesignFilePath, Boolean preview)
		{
			try
			{
				// FileMode.Open throws if the file does not exist; the file is opened for reading
				// only, and the stream is closed by the overload below, also when deserializing fails.
				FileStream file = new FileStream(XMLReportDesignFilePath, FileMode.Open, FileAccess.Read);
				PrintXML(file, preview);
			}
			catch
			{
				throw;
			}
		}

		private void PrintXML(FileStream XMLReportDesign, Boolean preview)
		{
			ERepDesign reportDesign;
			XmlSerializer serializer = new XmlSerializer(typeof(ERepDesign));
			// Both handlers throw, so any element or attribute that ERepDesign does not map stops
			// deserialization with an exception instead of being skipped.
			serializer.UnknownNode += new XmlNodeEventHandler(serializer_UnknownNode);
			serializer.UnknownAttribute += new XmlAttributeEventHandler(serializer_UnknownAttribute);
			XmlReaderSettings settings = new XmlReaderSettings();
			// A DTD in the input makes the reader throw, and with no resolver no external resource
			// is fetched while reading.
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			try
			{
				reportDesign = (ERepDesign) serializer.Deserialize(XmlReader.Create(XMLReportDesign, settings));
			}
			finally
			{
				// The stream is closed whether or not deserialization succeeds, so a stream passed
				// to the public overloads cannot be reused after the call.
				XMLReportDesign.Close();
			}

			Print(reportDesign, preview);
		}


		private void serializer_UnknownNode(object sender, XmlNodeEventArgs e)
		{
			// The node's name and text are tab-separated in the message, so the failing node can
			// be found in the file.
			throw new Exception("XML error: Unknown Node:" + e.Name + "\t" + e.Text);
		}

		private void serializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
		{
			System.Xml.XmlAttribute attr = e.Attr;
			throw new Exception("XML error: Unknown attribute " + attr.Name + "='" + attr.Value + "'");
		}

		private void Print(ERepDesign reportDesign, Boolean preview)
		{
			// The engine is used once, and Doit shows its dialogs and prints before returning.
			EmeralRepEngine engine = new EmeralRepEngine(reportDesign, preview, reportType);
			engine.Doit();
		}
	}
}
