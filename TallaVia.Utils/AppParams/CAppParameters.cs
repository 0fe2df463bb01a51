using System;

namespace TallaVia.Utils.AppParams
{
	/// <summary>
	/// Collection of CAppParameter entries looked up by position or by name, where name matching
	/// ignores case.
	/// </summary>
	public class CAppParameters : System.Collections.CollectionBase
	{
		/// <summary>
		/// Indexer
		/// </summary>
		public CAppParameter this[int index]
		{
			get { return( (CAppParameter) List[index] ); }
			set { List[index] = value; }
		}
		/// <summary>
		/// Getting an unknown name returns null; setting an unknown name appends the value instead
		/// of inserting it at a position.
		/// </summary>
		public CAppParameter this[string paramName]
		{
			get 
			{ 
				int index = IndexOf(paramName);
				if (index > -1)
					return( (CAppParameter) List[index] );
				else
					return null;
			}
			set
			{
				int index = IndexOf(paramName);
				if (index > -1)
					List[index] = value;
				else
					List.Add(value);
			}

		}
		/// <summary>
		/// Add an item to the Collection
		/// </summary>
		public int Add(CAppParameter value)
		{
			return(List.Add(value));
		}
		/// <summary>
		/// Get the index of an item in the collection
		/// </summary>
		public int IndexOf(CAppParameter value)
		{
			return(List.IndexOf(value));
		}
		/// <summary>
		/// Returns the position of the first parameter whose name matches ignoring case, or -1 when
		/// none matches.
		/// </summary>
		public int IndexOf(string paramName)
		{
			paramName = paramName.ToLower();
			foreach (CAppParameter param in List)
			{
				if (param.Name.ToLower().Equals(paramName))
					return IndexOf(param);
			}
			return -1;
		}
		/// <summary>
		/// Insert an item into the collection
		/// </summary>
		public void Insert(int index, CAppParameter value)
		{
			List.Insert(index, value);
		}
		/// <summary>
		/// Remove an item from the collection
		/// </summary>
		public void Remove(CAppParameter value)
		{
			List.Remove(value);
		}
		/// <summary>
		/// Removes only the first case-insensitive match and stops, so the loop never continues
		/// over a list it has just changed.
		/// </summary>
		public void Remove(string paramName)
		{
			paramName = paramName.ToLower();
			foreach (CAppParameter param in List)
			{
				if (param.Name.ToLower().Equals(paramName)) {
					Remove(param);
					break;
				}
			}
		}
		/// <summary>
		/// See if an item is within the collection
		/// </summary>
		public bool Contains(CAppParameter value)
		{
			return List.Contains(value);
		}
		public bool Contains(string paramName)
		{
			paramName = paramName.ToLower();
			foreach (CAppParameter param in List)
			{
				if (param.Name.ToLower().Equals(paramName))
					return true;
			}
			return false;
		}
		/// <summary>
		/// Requires the exact type, so subclasses of CAppParameter are rejected as well as other
		/// types.
		/// </summary>
		protected override void OnValidate(Object value) 
		{
			if (value.GetType() != typeof(CAppParameter))
				throw new ArgumentException("value must be of type TallaVia.Utils.AppParams.CAppParameter.", "value");
		}
	}
}
