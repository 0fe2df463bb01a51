using System;

namespace TallaVia.EmeralDBDef.Definitions
{
	using System.Collections;

	///<summary>A strongly-typed collection of TallaVia.EmeralDBDef.Definitions.EDBDefIndex instances.</summary>
	public class EDBDefIndexes : CollectionBase
	{
		/// <summary>Initializes a new instance of the EDBDefIndexes class. class.</summary>
		public EDBDefIndexes()
		{
		}

		/// <summary>Gets or sets the the TallaVia.EmeralDBDef.Definitions.EDBDefIndex at the specified index.</summary>
		public EDBDefIndex this[int index]
		{
			// Cast cannot fail because OnValidate admits only exact EDBDefIndex instances.
			get
			{return (EDBDefIndex)List[index];}
			set
			{List[index] = value;}
		}

		/// <summary>Adds a TallaVia.EmeralDBDef.Definitions.EDBDefIndex to the end of the collection.</summary>
		public int Add(EDBDefIndex value)
		{return List.Add(value);}

		/// <summary>Returns the index of a TallaVia.EmeralDBDef.Definitions.EDBDefIndex in the collection.If the value is not found in the collection, the return value is -1.</summary>
		public int IndexOf(EDBDefIndex value)
		{return List.IndexOf(value);}

		/// <summary>Inserts a TallaVia.EmeralDBDef.Definitions.EDBDefIndex into the collection at the specified index.</summary>
		public void Insert(int index, EDBDefIndex value)
		{List.Insert(index, value);}

		/// <summary>Removes a specific TallaVia.EmeralDBDef.Definitions.EDBDefIndex from the collection.</summary>
		public void Remove(EDBDefIndex value)
		{List.Remove(value);}

		/// <summary>Determines whether a specified TallaVia.EmeralDBDef.Definitions.EDBDefIndex is in the collection.</summary>
		public bool Contains(EDBDefIndex value)
		{return List.Contains(value);}

		/// <summary>Performs additional custom processes when validating a value.</summary>
		protected override void OnValidate(object value)
		{
			// Exact type match, so subclasses are rejected too; a null value throws
			// NullReferenceException from GetType rather than ArgumentException.
			if (value.GetType() != typeof(EDBDefIndex))
				throw new ArgumentException("value must be of type TallaVia.EmeralDBDef.Definitions.EDBDefIndex.", "value");
		}
	}
}
