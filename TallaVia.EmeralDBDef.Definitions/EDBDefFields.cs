using System;

namespace TallaVia.EmeralDBDef.Definitions
{
	using System.Collections;

	///<summary>A strongly-typed collection of TallaVia.EmeralDBDef.Definitions.EDBDefField instances.</summary>
	public class EDBDefFields : CollectionBase
	{
		/// <summary>Initializes a new instance of the EDBDefFields class. class.</summary>
		public EDBDefFields()
		{
		}

		/// <summary>Gets or sets the the TallaVia.EmeralDBDef.Definitions.EDBDefField at the specified index.</summary>
		public EDBDefField this[int index]
		{
			// Cast cannot fail because OnValidate admits only exact EDBDefField instances.
			get
			{return (EDBDefField)List[index];}
			set
			{List[index] = value;}
		}
		
		/// <summary>Gets the TallaVia.EmeralDBDef.Definitions.EDBDefField with the specified Name.</summary>
		/// <param name="indexName">the Name of teh EDBDefField desired.</param>
		public EDBDefField this[string indexName]
		{
			// Linear search by exact, case-sensitive name; on duplicates the first match wins, and
			// null comes back when nothing matches.
			get 
			{
				for (int i=0; i<this.Count;i++)
				{
					// A field whose Name is null throws NullReferenceException here before later
					// fields are checked.
					if (((EDBDefField)List[i]).Name.Equals(indexName)) return (EDBDefField)List[i];
				}
				return null;
			}
		}
		

		/// <summary>Adds a TallaVia.EmeralDBDef.Definitions.EDBDefField to the end of the collection.</summary>
		public int Add(EDBDefField value)
		{return List.Add(value);}

		/// <summary>Returns the index of a TallaVia.EmeralDBDef.Definitions.EDBDefField in the collection.If the value is not found in the collection, the return value is -1.</summary>
		public int IndexOf(EDBDefField value)
		{return List.IndexOf(value);}

		/// <summary>Inserts a TallaVia.EmeralDBDef.Definitions.EDBDefField into the collection at the specified index.</summary>
		public void Insert(int index, EDBDefField value)
		{List.Insert(index, value);}

		/// <summary>Removes a specific TallaVia.EmeralDBDef.Definitions.EDBDefField from the collection.</summary>
		public void Remove(EDBDefField value)
		{List.Remove(value);}

		/// <summary>Determines whether a specified TallaVia.EmeralDBDef.Definitions.EDBDefField is in the collection.</summary>
		public bool Contains(EDBDefField value)
		{return List.Contains(value);}

		/// <summary>Performs additional custom processes when validating a value.</summary>
		protected override void OnValidate(object value)
		{
			// Exact type match rejects subclasses; a null value throws NullReferenceException from
			// GetType rather than ArgumentException.
			if (value.GetType() != typeof(EDBDefField))
				throw new ArgumentException("value must be of type TallaVia.EmeralDBDef.Definitions.EDBDefField.", "value");
		}
	}
}
