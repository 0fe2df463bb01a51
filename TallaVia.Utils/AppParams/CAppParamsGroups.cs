using System;

namespace TallaVia.Utils.AppParams
{
	/// <summary>
	/// Collection of CAppParamsGroup entries looked up by position or by name, where name matching
	/// ignores case.
	/// </summary>
	public class CAppParamsGroups : System.Collections.CollectionBase
	{
		/// <summary>
		/// Indexer
		/// </summary>
		public CAppParamsGroup this[int index]
		{
			get { return( (CAppParamsGroup) List[index] ); }
			set { List[index] = value; }
		}
		/// <summary>
		/// Getting an unknown group name returns null; setting one appends the value to the end.
		/// </summary>
		public CAppParamsGroup this[string groupName]
		{
			get 
			{ 
				int index = IndexOf(groupName);
				if (index > -1)
					return( (CAppParamsGroup) List[index] );
				else
					return null;
			}
			set
			{
				int index = IndexOf(groupName);
				if (index > -1)
					List[index] = value;
				else
					List.Add(value);
			}

		}
		/// <summary>
		/// Add an item to the Collection
		/// </summary>
		public int Add(CAppParamsGroup value)
		{
			return(List.Add(value));
		}
		/// <summary>
		/// Get the index of an item in the collection
		/// </summary>
		public int IndexOf(CAppParamsGroup value)
		{
			return(List.IndexOf(value));
		}
		/// <summary>
		/// Returns the position of the first group whose name matches ignoring case, or -1 when
		/// none matches.
		/// </summary>
		public int IndexOf(string groupName)
		{
			groupName = groupName.ToLower();
			foreach (CAppParamsGroup group in List)
			{
				if (group.Name.ToLower().Equals(groupName))
					return IndexOf(group);
			}
			return -1;
		}
		/// <summary>
		/// Insert an item into the collection
		/// </summary>
		public void Insert(int index, CAppParamsGroup value)
		{
			List.Insert(index, value);
		}
		/// <summary>
		/// Remove an item from the collection
		/// </summary>
		public void Remove(CAppParamsGroup value)
		{
			List.Remove(value);
		}
		/// <summary>
		/// See if an item is within the collection
		/// </summary>
		public bool Contains(CAppParamsGroup value)
		{
			return List.Contains(value);
		}
		public bool Contains(string groupName)
		{
			groupName = groupName.ToLower();
			foreach (CAppParamsGroup group in List)
			{
				if (group.Name.ToLower().Equals(groupName))
					return true;
			}
			return false;
		}
		/// <summary>
		/// Requires the exact type, so subclasses of CAppParamsGroup are rejected as well as other
		/// types.
		/// </summary>
		protected override void OnValidate(Object value) 
		{
			if (value.GetType() != typeof(CAppParamsGroup))
				throw new ArgumentException("value must be of type TallaVia.Utils.AppParams.CAppParamsGroup.", "value");
		}
	}
}
