using System;
using System.Collections;
using System.Data;

namespace TallaVia.DBTools
{
    /// <summary>
    /// Represents a collection of parameters for sql queries distrubuted with DBTools. It's an ArrayList of CDBSQLParam items.
    /// </summary>
    public class CDBSQLParams : ArrayList
    {
        /// <summary>
        /// This hides the ArrayList indexer, so reading by index returns a CDBSQLParam. Writing
        /// still goes through the base type.
        /// </summary>
        public new CDBSQLParam this[int index] { get { return (CDBSQLParam)base[index]; } }
        public CDBSQLParam this[string index] { get { return (CDBSQLParam)base[IndexOfField(index)]; } }

        public int IndexOfField(string fieldName)
        {
            //search for the parameter with the specified name, return its index
            for (int i = 0; i < this.Count; i++)
            {
                // Names are compared case-insensitively through ToLower, so "?ID" and "?id" match.
                if (((CDBSQLParam)base[i]).Name.ToLower().Equals(fieldName.ToLower()))
                {
                    return i;
                }
            }

            // An unknown name returns -1, so the string indexer throws instead of returning another
            // parameter.
            return -1;
        }

        public void addParam(String paramName, DbType paramType, Object paramValue)
        {
            Add(new CDBSQLParam(paramName, paramType, paramValue));
        }
    }
}
