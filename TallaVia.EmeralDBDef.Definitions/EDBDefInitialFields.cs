using System;

namespace TallaVia.EmeralDBDef.Definitions
{
	using System.Collections;

	///<summary>A strongly-typed collection of TallaVia.EmeralDBDef.Definitions.EDBDefInitialField instances.</summary>
	public class EDBDefInitialFields : CollectionBase
	{
		/// <summary>Initializes a new instance of the EDBDefInitialFields class. class.</summary>
		public EDBDefInitialFields()
		{
		}

		/// <summary>Gets or sets the the TallaVia.EmeralDBDef.Definitions.EDBDefInitialField at the specified index.</summary>
		public EDBDefInitialField this[int index]
		{
			// Cast cannot fail because OnValidate admits only exact EDBDefInitialField instances.
			get
			{return (EDBDefInitialField)List[index];}
			set
			{List[index] = value;}
		}

		/// <summary>Adds a TallaVia.EmeralDBDef.Definitions.EDBDefInitialField to the end of the collection.</summary>
		public int Add(EDBDefInitialField value)
		{return List.Add(value);}

		/// <summary>Returns the index of a TallaVia.EmeralDBDef.Definitions.EDBDefInitialField in the collection.If the value is not found in the collection, the return value is -1.</summary>
		public int IndexOf(EDBDefInitialField value)
		{return List.IndexOf(value);}

		/// <summary>Inserts a TallaVia.EmeralDBDef.Definitions.EDBDefInitialField into the collection at the specified index.</summary>
		public void Insert(int index, EDBDefInitialField value)
		{List.Insert(index, value);}

		/// <summary>Removes a specific TallaVia.EmeralDBDef.Definitions.EDBDefInitialField from the collection.</summary>
		public void Remove(EDBDefInitialField value)
		{List.Remove(value);}

		/// <summary>Determines whether a specified TallaVia.EmeralDBDef.Definitions.EDBDefInitialField is in the collection.</summary>
		public bool Contains(EDBDefInitialField value)
		{return List.Contains(value);}

		/// <summary>Performs additional custom processes when validating a value.</summary>
		protected override void OnValidate(object value)
		{
			// Exact type match rejects subclasses; the message names EDBDefInitialRecord though
			// the check is for EDBDefInitialField. Null throws NullReferenceException.
			if (value.GetType() != typeof(EDBDefInitialField))
				throw new ArgumentException("value must be of type TallaVia.EmeralDBDef.Definitions.EDBDefInitialRecord.", "value");
		}
	}
}
