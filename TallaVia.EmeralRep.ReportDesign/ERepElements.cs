using System;

namespace TallaVia.EmeralRep.ReportDesign
{
	/// <summary>
	/// Represents a collection of <see cref="ERepElement"/>.
	/// </summary>
	public class ERepElements : System.Collections.CollectionBase
	{
		#region Declaration for HostElement Property
		///	<value> 
		///	Gets or sets an <see cref="ERepElement"/> at the specified index.
		/// <para> The item position in the list.  </para>
		/// </value>
		public ERepElement this[int index]
		{
			// The cast returns the stored subtype, such as ERepLabel; the caller tests for it.
			get  { return (ERepElement)List[index]; }
			set  { List[index] = value; }
		}
		#endregion

		#region Declaration for Add Method
		///<summary>Adds an item to EmeralRep Elements</summary>
		///<param name="value">The <see cref="ERepElement"/> to add</param>
		///<returns> The position into which the new element was inserted.</returns>
		///<remarks>This method does two things; increase the Count property of the Collection
		///by 1 and copy element into the internal list.</remarks>
		public  int   Add(ERepElement value)
		{
			// OnValidate runs first; subclasses of ERepElement are accepted.
			return ( List.Add(value) );
		}
		#endregion
		
		#region Declaration for IndexOf Method
		///<summary>Returns the index of the specified element in the EmeralRep elements.</summary>
		///<param name="value">The <see cref="ERepElement"/> whose index you are asking</param>
		///<returns> The index of the <see cref="ERepElement"/> in the list or -1 if the <see cref="ERepElement"/> is not in the <see cref="ERepElements"/></returns>
		public  int   IndexOf(ERepElement value)
		{
			// The match is by reference because ERepElement does not override Equals.
			return ( List.IndexOf(value) );
		}
		#endregion

		#region Declaration for Insert Method
		///<summary>Inserts an <see cref="ERepElement"/> into the EmeralRep Elements at a specific index.</summary>
		///<param name="index">The zero-based index to insert the <see cref="ERepElement"/></param>
		///<param name="value">The <see cref="ERepElement"/> to insert</param>
		public  void  Insert(int index, ERepElement value)
		{
			List.Insert(index, value);
		}
		#endregion

		#region Declaration for Remove Method
		///<summary>Removes the the given <see cref="ERepElement"/> from the <see cref="ERepElements"/>.</summary>
		///<param name="value">The <see cref="ERepElement"/> to remove from the list</param>
		///<exception cref="System.ArgumentException">The specified <see cref="ERepElement"/> was not found in <see cref="ERepElements"/> </exception>
		public  void  Remove(ERepElement value)
		{
			// Matches by reference, so an equal-looking copy of an element is not removed.
			List.Remove(value);
		}
		#endregion

		#region Declaration for Contains Method
		///<summary>Determines whether the specified EmeralRep element is in the <see cref="ERepElements"/>.</summary>
		///<param name="value">The <see cref="ERepElement"/>to check against</param>
		///<returns><b>true</b> if the given <see cref="ERepElement"/> is in the collection</returns>
		public  bool  Contains(ERepElement value)
		{
			return ( List.Contains(value) );
		}
		#endregion

		//////////	Final BaseType implementing
		#region Declaration for OnValidate
		///<summary>Forces <see cref="ERepElements"/> to only accept ERepElement types</summary>
		///<param name="value">The value you want to validate</param>
		protected	override	void   OnValidate(Object value)
		{
			// IsInstanceOfType lets every ERepElement subclass through and rejects null.
			if(!typeof(ERepElement).IsInstanceOfType(value)) 
				throw  new ArgumentException("value must be of type TallaVia.EmeralRep.ReportDesign.ERepElement.", "value");
		}
		#endregion
	}
}
