using System;

namespace TallaVia.DBTools
{
    /// <summary>
    /// Represents a field in a CDBGenericTable
    /// </summary>
    public class CDBGenericField
    {
        /// <summary>
        /// Codes are assigned by CDBGenericTable from the schema's DataType name; System.UInt32
        /// also maps to TYPE_SYSTEM_INT32, and System.Byte and System.Guid are never assigned, so
        /// they stay TYPE_UNKNOWN.
        /// </summary>
        public const int TYPE_SYSTEM_STRING = 1;
        public const int TYPE_SYSTEM_INT32 = 2;
        public const int TYPE_SYSTEM_DATETIME = 3;
        public const int TYPE_SYSTEM_SBYTE = 4;
        public const int TYPE_SYSTEM_INT64 = 5;
        public const int TYPE_SYSTEM_DECIMAL = 6;
        public const int TYPE_SYSTEM_BYTE = 7;
        public const int TYPE_SYSTEM_INT16 = 8;
        public const int TYPE_SYSTEM_DOUBLE = 9;
        public const int TYPE_SYSTEM_SINGLE = 10;
        public const int TYPE_SYSTEM_BYTE_ARRAY = 11;
        public const int TYPE_SYSTEM_BOOLEAN = 12;
        /// <summary>
        /// TYPE_UNKNOWN is the default for a new field and makes every typed getter in
        /// CDBGenericTable fall through to its default value.
        /// </summary>
        public const int TYPE_UNKNOWN = -1;

        private string sName = "";
        private int iType = CDBGenericField.TYPE_UNKNOWN;

        /// <summary>
        /// Default constructor
        /// </summary>
        public CDBGenericField()
        {
        }

        /// <summary>
        /// Complex constructor
        /// </summary>
        /// <param name="name">Name of the field</param>
        /// <param name="type">Type of the field. Please check class constants for field types (TYPE_* constants)</param>
        public CDBGenericField(string name, int type)
        {
            sName = name;
            iType = type;
        }

        #region Properties

        /// <summary>
        /// Name of the field
        /// </summary>
        public string Name
        {
            get { return sName; }
            set { sName = value; }
        }

        /// <summary>
        /// Type of the field. Please check class constants for field types (TYPE_* constants)
        /// </summary>
        public int Type
        {
            get { return iType; }
            set { iType = value; }
        }

        #endregion
    }
}
