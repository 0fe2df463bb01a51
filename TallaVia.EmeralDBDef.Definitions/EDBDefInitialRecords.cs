using System;

namespace TallaVia.EmeralDBDef.Definitions
{
	using System.Collections;

	///<summary>A strongly-typed collection of TallaVia.EmeralDBDef.Definitions.EDBDefInitialRecord instances.</summary>
	public class EDBDefInitialRecords : CollectionBase
	{
		/// <summary>Initializes a new instance of the EDBDefInitialRecords class. class.</summary>
		public EDBDefInitialRecords()
		{
		}

		/// <summary>Gets or sets the the TallaVia.EmeralDBDef.Definitions.EDBDefInitialRecord at the specified index.</summary>
		public EDBDefInitialRecord this[int index]
		{
			// Cast cannot fail because OnValidate admits only exact EDBDefInitialRecord instances.
			get
			{return (EDBDefInitialRecord)List[index];}
			set
			{List[index] = value;}
		}

		/// <summary>Adds a TallaVia.EmeralDBDef.Definitions.EDBDefInitialRecord to the end of the collection.</summary>
		public int Add(EDBDefInitialRecord value)
		{return List.Add(value);}

		/// <summary>Returns the index of a TallaVia.EmeralDBDef.Definitions.EDBDefInitialRecord in the collection.If the value is not found in the collection, the return value is -1.</summary>
		public int IndexOf(EDBDefInitialRecord value)
		{return List.IndexOf(value);}

		/// <summary>Inserts a TallaVia.EmeralDBDef.Definitions.EDBDefInitialRecord into the collection at the specified index.</summary>
		public void Insert(int index, EDBDefInitialRecord value)
		{List.Insert(index, value);}

		/// <summary>Removes a specific TallaVia.EmeralDBDef.Definitions.EDBDefInitialRecord from the collection.</summary>
		public void Remove(EDBDefInitialRecord value)
		{List.Remove(value);}

		/// <summary>Determines whether a specified TallaVia.EmeralDBDef.Definitions.EDBDefInitialRecord is in the collection.</summary>
		public bool Contains(EDBDefInitialRecord value)
		{return List.Contains(value);}

		/// <summary>Performs additional custom processes when validating a value.</summary>
		protected override void OnValidate(object value)
		{
			// Exact type match rejects subclasses; a null value throws NullReferenceException from
			// GetType rather than ArgumentException.
			if (value.GetType() != typeof(EDBDefInitialRecord))
				throw new ArgumentException("value must be of type TallaVia.EmeralDBDef.Definitions.EDBDefInitialRecord.", "value");
		}
	}
}
