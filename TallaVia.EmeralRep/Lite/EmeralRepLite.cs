namespace TallaVia.EmeralRep.Lite
{
	/// <summary>
	/// EmeralRep Lite Edition - Software Printing Module for .NET
	/// </summary>
	public sealed class EmeralRepLite: EmeralRepBase
	{
		/// <summary>
		/// The report type set here is passed to every engine this instance creates.
		/// </summary>
		public EmeralRepLite()
		{
			reportType = ReportType.Lite;
		}
	}
}
