using System.ComponentModel;		// to describe elements  behavior in design time
using System.Collections;			// to use ArrayList class

namespace TallaVia.EmeralRep.ReportDesign
{
	/// <summary>
	/// The <tt>ERepDesign</tt> group all the main are required to produce the final report, which may be displayed by the
	/// EmeralRep viewer, or even print the final report.
	/// </summary>
	public class ERepDesign{
		//########## PRIVATE FIELDS ##########
		/// <summary>
		/// name of the <tt>ERepDesign</tt>
		/// </summary>
		private		string	name="New Emeral Report";
		/// <summary>
		/// the printer name, which will be used to print the final report.
		/// </summary>
		private		string	printerName="";
		/// <summary>
		/// the report unit.
		/// </summary>
		private		ERepUnit unit;
		/// <summary>
		/// number of copies will be printed.
		/// </summary>
		private		ushort copies=1;

		// public fields 

		/// <value>
		/// an instance of the <see cref="ERepPage "/> class represents the report page dimensions.
		/// </value>
		public		ERepPage Page= new ERepPage();

		/// <value>
		/// an instance of the <see cref="ERepSections"/> class represents all the report sections.
		/// </value>
		public		ERepSections Sections=new ERepSections();

		/// <value>
		/// an instance of the <see cref="ERepStyles"/> class represents all the report styles.
		/// </value>
		public		ERepStyles Styles=new ERepStyles();

		//########## PUBLIC METOHOD ##########
		/// <summary>
		/// Initializes a new instance of the <tt>ERepDesign</tt> class with default values.
		/// </summary>
		public ERepDesign(){
			// Sets the same value that the field initializer already holds, so the default name is
			// stated twice.
			this.Name="New Emeral Report";
		} 

		/// <summary>
		/// Initializes a new instance of the <tt>ERepDesign</tt> class to a specified name.
		/// </summary>
		/// <param name="name">the name of the new report.</param>
		public	ERepDesign(string name){
			// Any string is accepted, null included; it becomes the name XML attribute when the
			// design is saved.
			this.Name=name;
		}

		#region Properties
		#region Name
		/// <value>provide access to <tt>ERepDesign</tt> name.</value>
		[System.Xml.Serialization.XmlAttribute("name")]
		public	string Name
		{
			get{ return this.name; }
			set{ this.name=value; }
		}
		#endregion

		#region PrinterName
		/// <value>provide access to printer name which will be used to print final report.</value>
		public	string PrinterName
		{
			get{ return this.printerName; }
			set{ this.printerName=value; }
		}
		#endregion

		#region Unit
		/// <value> provide access to report unit. <see cref="ERepUnit"/></value>
		public	ERepUnit Unit
		{
			// Page margins, element positions and pen widths are all read in this unit; changing
			// it does not convert the values already stored.
			get{ return this.unit; }
			set{ this.unit=value; }
		}
		#endregion

		#region Copies
		/// <value>provide access to number of copies will be printed.</value>
		public	ushort Copies
		{
			// ushort, so copies range from 0 to 65535; 0 is not rejected here.
			get{ return this.copies; }
			set{ this.copies=value; }
		}
		#endregion

		#endregion
	}
}
