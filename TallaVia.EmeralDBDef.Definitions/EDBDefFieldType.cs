namespace TallaVia.EmeralDBDef.Definitions
{
	// field types
	public enum EDBDefFieldType
	{
		/// <summary>
		/// Numbers are explicit, and the XML stores the member names, so renaming a member breaks
		/// files already written.
		/// </summary>
		Int=0,			// 32 bit signed number
		BigInt=1,		// 64 bit signed number
		Boolean=2,		// boolean (1 byte)
		Object=3,		// generic poco object
		Binary=4,		// binary data
		Date=5,			// dd/mm/yyyy
		Double=6,		// 64 bit floating point
		Decimal=7,		// floating point decimal
		Currency=8,		// 64 bit floating point currency (2 decimals)
		Float=9,		// 32 bit floating point
		SmallInt=10,	// 16 bit signed number
		Text=11,		// text without size limit
		Time=12,		// hh:mm:ss
		DateTime=13,	// dd/mm/yyyy-hh:mm:ss
		VarChar=14,		// text has a limited size

		// Special types
		ID=256,				// system auto key types..
		/// <summary>
		/// Special key types start at 256, apart from the plain types numbered 0 to 14.
		/// </summary>
		IDMultisource=257,
		IDRandom=258,
		ChildTable=1000		// child table reference
	}
}
