using System;
using System.Collections;


namespace TallaVia.DBTools
{
    /// <summary>
    /// Represents a collection of CDBGenericField items. This is an ArrayList so you can use on it any method of an ArrayList.
    /// </summary>
    public class CDBGenericFieldsList : ArrayList
    {
        public new CDBGenericField this[int index] { get { return (CDBGenericField)base[index]; } }
        public CDBGenericField this[string index] { get { return (CDBGenericField)base[IndexOfField(index)]; } }

        public int IndexOfField(string fieldName)
        {
            //search for the field with the specified name, return its index
            for (int i = 0; i < this.Count; i++)
            {
                // Names are compared case-insensitively. When names repeat, the first match wins.
                if (((CDBGenericField)base[i]).Name.ToLower().Equals(fieldName.ToLower()))
                {
                    return i;
                }
            }

            // A missing name is an error, so no by-name getter in CDBGenericTable reads another column.
            throw new ArgumentException("Unknown column: " + fieldName);
        }
    }
}
