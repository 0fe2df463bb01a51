using System;

namespace TallaVia.EmeralDBDef.Definitions
{
	using System.Collections;

	///<summary>A strongly-typed collection of TallaVia.EmeralDBDef.Definitions.EDBDefInitialTable instances.</summary>
	public class EDBDefInitialValues : CollectionBase
	{
		/// <summary>Initializes a new instance of the EDBDefInitialValues class. class.</summary>
		public EDBDefInitialValues()
		{
		}

		/// <summary>Gets or sets the the TallaVia.EmeralDBDef.Definitions.EDBDefInitialTable at the specified index.</summary>
		public EDBDefInitialTable this[int index]
		{
			// Cast cannot fail because OnValidate admits only exact EDBDefInitialTable instances.
			get
			{return (EDBDefInitialTable)List[index];}
			set
			{List[index] = value;}
		}

		/// <summary>Adds a TallaVia.EmeralDBDef.Definitions.EDBDefInitialTable to the end of the collection.</summary>
		public int Add(EDBDefInitialTable value)
		{return List.Add(value);}

		/// <summary>Returns the index of a TallaVia.EmeralDBDef.Definitions.EDBDefInitialTable in the collection.If the value is not found in the collection, the return value is -1.</summary>
		public int IndexOf(EDBDefInitialTable value)
		{return List.IndexOf(value);}

		/// <summary>Inserts a TallaVia.EmeralDBDef.Definitions.EDBDefInitialTable into the collection at the specified index.</summary>
		public void Insert(int index, EDBDefInitialTable value)
		{List.Insert(index, value);}

		/// <summary>Removes a specific TallaVia.EmeralDBDef.Definitions.EDBDefInitialTable from the collection.</summary>
		public void Remove(EDBDefInitialTable value)
		{List.Remove(value);}

		/// <summary>Determines whether a specified TallaVia.EmeralDBDef.Definitions.EDBDefInitialTable is in the collection.</summary>
		public bool Contains(EDBDefInitialTable value)
		{return List.Contains(value);}

		/// <summary>Performs additional custom processes when validating a value.</summary>
		protected override void OnValidate(object value)
		{
			// Exact type match rejects subclasses; a null value throws NullReferenceException from
			// GetType rather than ArgumentException.
			if (value.GetType() != typeof(EDBDefInitialTable))
				throw new ArgumentException("value must be of type TallaVia.EmeralDBDef.Definitions.EDBDefInitialTable.", "value");
		}
	}
}
