using System;
using System.Data;

namespace TallaVia.DBTools
{
    /// <summary>
    /// Represents a parameter used in a SQL query
    /// </summary>
    public class CDBSQLParam
    {
        // Parameter name
        private String name;

        // Parameter type
        private DbType type;

        // Parameter value
        private Object value;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="paramName">Parameter name</param>
        /// <param name="paramType">Parameter type</param>
        /// <param name="paramValue">Parameter value</param>
        public CDBSQLParam(String paramName, DbType paramType, Object paramValue)
        {
            // The parameter is stored as given; nothing is checked, and a null value is kept as
            // null.
            name = paramName;
            type = paramType;
            value = paramValue;
        }

        #region Properties

        /// <summary>
        /// Parameter name
        /// </summary>
        public String Name
        {
            // Every property can be changed after construction, so the same instance can be reused
            // with a new value between queries.
            set { name = value; }
            get { return name; }
        }

        /// <summary>
        /// Parameter type
        /// </summary>
        public DbType Type
        {
            // The type is kept alongside the value so the provider can pass it on when it binds
            // the parameter.
            set { type = value; }
            get { return type; }
        }

        /// <summary>
        /// Parameter value
        /// </summary>
        public Object Value
        {
            set { this.value = value; }
            get { return value; }
        }

        #endregion
    }

}
