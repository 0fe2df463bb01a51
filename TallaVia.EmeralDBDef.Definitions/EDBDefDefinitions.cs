using System;

namespace TallaVia.EmeralDBDef.Definitions
{
	using System.Collections;

	///<summary>A strongly-typed collection of TallaVia.EmeralDBDef.Definitions.EDBDefDefinition instances.</summary>
	public class EDBDefDefinitions : CollectionBase
	{
		/// <summary>Initializes a new instance of the EDBDefDefinitions class. class.</summary>
		public EDBDefDefinitions()
		{
		}

		/// <summary>Gets or sets the the TallaVia.EmeralDBDef.Definitions.EDBDefDefinition at the specified index.</summary>
		public EDBDefDefinition this[int index]
		{
			// Cast cannot fail because OnValidate admits only exact EDBDefDefinition instances.
			get
			{return (EDBDefDefinition)List[index];}
			set
			{List[index] = value;}
		}

		/// <summary>Adds a TallaVia.EmeralDBDef.Definitions.EDBDefDefinition to the end of the collection.</summary>
		public int Add(EDBDefDefinition value)
		{return List.Add(value);}

		/// <summary>Returns the index of a TallaVia.EmeralDBDef.Definitions.EDBDefDefinition in the collection.If the value is not found in the collection, the return value is -1.</summary>
		public int IndexOf(EDBDefDefinition value)
		{return List.IndexOf(value);}

		/// <summary>Inserts a TallaVia.EmeralDBDef.Definitions.EDBDefDefinition into the collection at the specified index.</summary>
		public void Insert(int index, EDBDefDefinition value)
		{List.Insert(index, value);}

		/// <summary>Removes a specific TallaVia.EmeralDBDef.Definitions.EDBDefDefinition from the collection.</summary>
		public void Remove(EDBDefDefinition value)
		{List.Remove(value);}

		/// <summary>Determines whether a specified TallaVia.EmeralDBDef.Definitions.EDBDefDefinition is in the collection.</summary>
		public bool Contains(EDBDefDefinition value)
		{return List.Contains(value);}

		/// <summary>Performs additional custom processes when validating a value.</summary>
		protected override void OnValidate(object value)
		{
			// Exact type match, so subclasses are rejected too; a null value throws
			// NullReferenceException from GetType rather than ArgumentException.
			if (value.GetType() != typeof(EDBDefDefinition))
				throw new ArgumentException("value must be of type TallaVia.EmeralDBDef.Definitions.EDBDefDefinition.", "value");
		}
	}
}
