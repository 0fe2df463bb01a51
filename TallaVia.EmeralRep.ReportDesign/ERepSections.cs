using System;

namespace TallaVia.EmeralRep.ReportDesign
{
	/// <summary>
	/// Represents a collection of <see cref="ERepSection"/>.
	/// </summary>
	public class ERepSections : System.Collections.CollectionBase
	{
		#region Declaration for HostSection Property
		///	<value> 
		///	Gets or sets an <see cref="ERepSection"/> at the specified index.
		/// <para> The item position in the list.  </para>
		/// </value>
		public ERepSection this[int index]
		{
			// The cast cannot fail for stored items, because OnValidate checks the exact type.
			get  { return (ERepSection)List[index]; }
			set  { List[index] = value; }
		}
		#endregion

		#region Declaration for Add Method
		///<summary>Adds an item to EmeralRep Sections</summary>
		///<param name="value">The <see cref="ERepSection"/> to add</param>
		///<returns> The position into which the new element was inserted.</returns>
		///<remarks>This method does two things; increase the Count property of the Collection
		///by 1 and copy Section into the internal list.</remarks>
		public  int   Add(ERepSection value)
		{
			// OnValidate runs first; a value whose type is not exactly ERepSection throws.
			return ( List.Add(value) );
		}
		#endregion
		
		#region Declaration for IndexOf Method
		///<summary>Returns the index of the specified Section in the EmeralRep elements.</summary>
		///<param name="value">The <see cref="ERepSection"/> whose index you are asking</param>
		///<returns>  The index of the <see cref="ERepSection"/> in the list or -1 if the <see cref="ERepSection"/> is not in the <see cref="ERepSections"/></returns>
		public  int   IndexOf(ERepSection value)
		{
			// The match is by reference.
			return ( List.IndexOf(value) );
		}
		#endregion

		#region Declaration for Insert Method
		///<summary>Inserts an <see cref="ERepSection"/> into the EmeralRep Sections at a specific index.</summary>
		///<param name="index">The zero-based index to insert the <see cref="ERepSection"/></param>
		///<param name="value">The <see cref="ERepSection"/> to insert</param>
		public  void  Insert(int index, ERepSection value)
		{
			List.Insert(index, value);
		}
		#endregion

		#region Declaration for Remove Method
		///<summary>Removes the the given <see cref="ERepSection"/> from the <see cref="ERepSections"/>.</summary>
		///<param name="value">The <see cref="ERepSection"/> to remove from the list</param>
		///<exception cref="System.ArgumentException">The specified <see cref="ERepSection"/> was not found in <see cref="ERepSections"/> </exception>
		public  void  Remove(ERepSection value)
		{
			// Matches by reference; a section with the same name is a different item.
			List.Remove(value);
		}
		#endregion

		#region Declaration for Contains Method
		///<summary>Determines whether the specified EmeralRep Section is in the <see cref="ERepSections"/>.</summary>
		///<param name="value">The <see cref="ERepSection"/>to check against</param>
		///<returns><b>true</b> if the given <see cref="ERepSection"/> is in the collection</returns>
		public  bool  Contains(ERepSection value)
		{
			return ( List.Contains(value) );
		}
		#endregion

		//////////	Final BaseType implementing
		#region Declaration for OnValidate
		///<summary>Forces <see cref="ERepSections"/> to only accept ERepSection types</summary>
		///<param name="value">The value you want to validate</param>
		protected	override	void   OnValidate(Object value)
		{
			// The exact type is compared, so subclasses of ERepSection are rejected, unlike in the
			// other collections. A null value throws a NullReferenceException before the
			// ArgumentException is reached.
			if(value.GetType()!=typeof(ERepSection)) 
				throw  new ArgumentException("value must be of type TallaVia.EmeralRep.ReportDesign.ERepSection.", "value");
		}
		#endregion
	}
}
