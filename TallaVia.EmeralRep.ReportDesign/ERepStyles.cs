using System;

namespace TallaVia.EmeralRep.ReportDesign
{
	/// <summary>
	/// Represents a collection of <see cref="ERepStyle"/>.
	/// </summary>
	public class ERepStyles : System.Collections.CollectionBase
	{
		#region Declaration for HostElement Property
		///	<value> 
		///		 Gets or sets a <see cref="ERepStyle"/> at the specified index.
		/// <para> The item position in the list.  </para>
		/// </value>
		public ERepStyle this[int index]
		{
			// The cast fails at run time only if OnValidate has been bypassed, because every write
			// is checked there.
			get  { return (ERepStyle)List[index]; }
			set  { List[index] = value; }
		}
		#endregion

		#region Declaration for Add Method
		///<summary>Adds an item to EmeralRep Styles</summary>
		///<param name="value">The <see cref="ERepStyle"/> to add</param>
		///<returns> The position into which the new element was inserted.</returns>
		///<remarks>This method does two things; increase the Count property of the Collection
		///by 1 and copy element into the internal list.</remarks>
		public  int   Add(ERepStyle value)
		{
			// List.Add runs OnValidate first, so adding a value that is not an ERepStyle throws an
			// ArgumentException and the collection is unchanged.
			return ( List.Add(value) );
		}
		#endregion
		
		#region Declaration for IndexOf Method
		///<summary>Returns the index of the specified style in the EmeralRep styles.</summary>
		///<param name="value">The <see cref="ERepStyle"/> whose index you are asking</param>
		///<returns>  The index of the <see cref="ERepStyle"/> in the list or -1 if the <see cref="ERepStyle"/> is not in the <see cref="ERepStyles"/></returns>
		public  int   IndexOf(ERepStyle value)
		{
			// The lookup uses Equals, which ERepStyle does not override, so it matches by
			// reference and not by name.
			return ( List.IndexOf(value) );
		}
		#endregion

		#region Declaration for Insert Method
		///<summary>Inserts an <see cref="ERepStyle"/> into the EmeralRep Styles at a specific index.</summary>
		///<param name="index">The zero-based index to insert the <see cref="ERepStyle"/></param>
		///<param name="value">The <see cref="ERepStyle"/> to insert</param>
		public  void  Insert(int index, ERepStyle value)
		{
			List.Insert(index, value);
		}
		#endregion

		#region Declaration for Remove Method
		///<summary>Removes the the given <see cref="ERepStyle"/> from the <see cref="ERepStyles"/>.</summary>
		///<param name="value">The <see cref="ERepStyle"/> to remove from the list</param>
		///<exception cref="System.ArgumentException">The specified <see cref="ERepStyle"/> was not found in <see cref="ERepStyles"/> </exception>
		public  void  Remove(ERepStyle value)
		{
			// Matches by reference in the same way; two styles with the same name count as
			// different items.
			List.Remove(value);
		}
		#endregion

		#region Declaration for Contains Method
		///<summary>Determines whether the specified EmeralRep style is in the <see cref="ERepStyles"/>.</summary>
		///<param name="value">The <see cref="ERepStyle"/>to check against</param>
		///<returns><b>true</b> if the given <see cref="ERepStyle"/> is in the collection</returns>
		public  bool  Contains(ERepStyle value)
		{
			return ( List.Contains(value) );
		}
		#endregion

		//////////	Final BaseType implementing
		#region Declaration for OnValidate
		///<summary>Forces <see cref="ERepStyles"/> to only accept ERepStyle types</summary>
		///<param name="value">The value you want to validate</param>
		protected	override	void   OnValidate(Object value)
		{
			// IsInstanceOfType also accepts subclasses of ERepStyle; a null value fails this check
			// and is rejected.
			if(!typeof(ERepStyle).IsInstanceOfType(value)) 
				throw  new ArgumentException("value must be of type TallaVia.EmeralRep.ReportDesign.ERepStyle.", "value");
		}
		#endregion
	}
}
