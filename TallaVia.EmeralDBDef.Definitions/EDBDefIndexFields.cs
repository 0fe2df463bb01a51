using System;

namespace TallaVia.EmeralDBDef.Definitions
{
	using System.Collections;

	///<summary>A strongly-typed collection of TallaVia.EmeralDBDef.Definitions.EDBDefIndexField instances.</summary>
	public class EDBDefIndexFields : CollectionBase
	{
		/// <summary>Initializes a new instance of the EDBDefIndexFields class. class.</summary>
		public EDBDefIndexFields()
		{
		}

		/// <summary>Gets or sets the the TallaVia.EmeralDBDef.Definitions.EDBDefIndexField at the specified index.</summary>
		public EDBDefIndexField this[int index]
		{
			// Cast cannot fail because OnValidate admits only exact EDBDefIndexField instances.
			get
			{return (EDBDefIndexField)List[index];}
			set
			{List[index] = value;}
		}

		/// <summary>Adds a TallaVia.EmeralDBDef.Definitions.EDBDefIndexField to the end of the collection.</summary>
		public int Add(EDBDefIndexField value)
		{return List.Add(value);}

		/// <summary>Returns the index of a TallaVia.EmeralDBDef.Definitions.EDBDefIndexField in the collection.If the value is not found in the collection, the return value is -1.</summary>
		public int IndexOf(EDBDefIndexField value)
		{return List.IndexOf(value);}

		/// <summary>Inserts a TallaVia.EmeralDBDef.Definitions.EDBDefIndexField into the collection at the specified index.</summary>
		public void Insert(int index, EDBDefIndexField value)
		{List.Insert(index, value);}

		/// <summary>Removes a specific TallaVia.EmeralDBDef.Definitions.EDBDefIndexField from the collection.</summary>
		public void Remove(EDBDefIndexField value)
		{List.Remove(value);}

		/// <summary>Determines whether a specified TallaVia.EmeralDBDef.Definitions.EDBDefIndexField is in the collection.</summary>
		public bool Contains(EDBDefIndexField value)
		{return List.Contains(value);}

		/// <summary>Performs additional custom processes when validating a value.</summary>
		protected override void OnValidate(object value)
		{
			// Exact type match, so subclasses are rejected as well as foreign types; a null value
			// throws NullReferenceException here rather than ArgumentException.
			if (value.GetType() != typeof(EDBDefIndexField))
				throw new ArgumentException("value must be of type TallaVia.EmeralDBDef.Definitions.EDBDefIndexField.", "value");
		}
	}
}
