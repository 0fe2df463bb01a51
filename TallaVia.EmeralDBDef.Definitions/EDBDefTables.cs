using System;

namespace TallaVia.EmeralDBDef.Definitions
{
	using System.Collections;

	///<summary>A strongly-typed collection of TallaVia.EmeralDBDef.Definitions.EDBDefTable instances.</summary>
	public class EDBDefTables : CollectionBase
	{
		/// <summary>Initializes a new instance of the EDBDefTables class. class.</summary>
		public EDBDefTables()
		{
		}

		/// <summary>Gets or sets the the TallaVia.EmeralDBDef.Definitions.EDBDefTable at the specified index.</summary>
		public EDBDefTable this[int index]
		{
			// Cast cannot fail because OnValidate admits only exact EDBDefTable instances.
			get
			{return (EDBDefTable)List[index];}
			set
			{List[index] = value;}
		}

		/// <summary>Adds a TallaVia.EmeralDBDef.Definitions.EDBDefTable to the end of the collection.</summary>
		public int Add(EDBDefTable value)
		{return List.Add(value);}

		/// <summary>Returns the index of a TallaVia.EmeralDBDef.Definitions.EDBDefTable in the collection.If the value is not found in the collection, the return value is -1.</summary>
		public int IndexOf(EDBDefTable value)
		{return List.IndexOf(value);}

		/// <summary>Inserts a TallaVia.EmeralDBDef.Definitions.EDBDefTable into the collection at the specified index.</summary>
		public void Insert(int index, EDBDefTable value)
		{List.Insert(index, value);}

		/// <summary>Removes a specific TallaVia.EmeralDBDef.Definitions.EDBDefTable from the collection.</summary>
		public void Remove(EDBDefTable value)
		{List.Remove(value);}

		/// <summary>Determines whether a specified TallaVia.EmeralDBDef.Definitions.EDBDefTable is in the collection.</summary>
		public bool Contains(EDBDefTable value)
		{return List.Contains(value);}

		/// <summary>Performs additional custom processes when validating a value.</summary>
		protected override void OnValidate(object value)
		{
			// Exact type match rejects subclasses; a null value throws NullReferenceException from
			// GetType rather than ArgumentException.
			if (value.GetType() != typeof(EDBDefTable))
				throw new ArgumentException("value must be of type TallaVia.EmeralDBDef.Definitions.EDBDefTable.", "value");
		}
	}
}
