/*
 * Defines the exception the DBTools code throws, which pairs a numeric error code with a message
 * built once, when the exception is created, from that code, a language and an optional
 * supplement. CDBEngine and CConnectionsPool throw it with codes such as
 * ERROR_NO_WORKING_CONNECTION. CDBEngine.CheckDB rethrows a CDBException from table creation
 * keeping its ErrorCode and passing the old message as the supplement. getErrorMessage picks an
 * English or Romanian text by the CDBEngine.LANGUAGE_* value (1 or 2) and otherwise falls back to
 * a generic text.
 */
using System;

namespace TallaVia.DBTools
{
	/// <summary>
    /// Thrown when a database error occurs in any of the DBTools methods
	/// </summary>
    public class CDBException : Exception
	{
        /// <summary>
        /// Codes 1 to 3 are the ones CDBEngine.CheckDB and CConnectionsPool.getConnection raise
        /// themselves; each code from 1001 up has its own text in getErrorMessage.
        /// </summary>
        public const int ERROR_NO_ERROR = -1;
        public const int ERROR_NO_WORKING_CONNECTION = 1;
        public const int ERROR_NO_DEFINITION_FOUND = 2;
        public const int ERROR_UNKNOWN_DATABASE_VERSION = 3;
        
        public const int ERROR_INVALID_CONNECTION = 1001;
        public const int ERROR_CANNOT_CREATE_DATABASE_NO_METHOD = 1002;
        public const int ERROR_CANNOT_CREATE_DATABASE = 1003;
        public const int ERROR_CANNOT_CREATE_TABLE = 1004;
        public const int ERROR_CANNOT_INSERT_ROW_WITH_VALUES = 1005;
        public const int ERROR_CANNOT_FIND_TABLE = 1006;


        /// <summary>
        /// ERROR_UNKNOWN_ERROR has no case of its own in getErrorMessage, so it always gets the
        /// generic fallback text; CheckDB uses it for failures while creating tables that are not
        /// CDBExceptions, with their message as supplement.
        /// </summary>
        public const int ERROR_UNKNOWN_ERROR = 10000;

        /// <summary>
        /// Starts as ERROR_NO_ERROR, but both constructors overwrite it, so ErrorCode returns the
        /// same code that chose the message.
        /// </summary>
        int errorCode = CDBException.ERROR_NO_ERROR;

        /// <summary>
        /// Constructor 
        /// </summary>
        public CDBException(int Language, int errorCode, string supplimentaryMessage)
            : base(getErrorMessage(Language, errorCode, supplimentaryMessage))
		{
            // The message is computed by the static getErrorMessage inside the base constructor
            // call, so it is fixed at this point and stays the same if the engine's Language
            // changes later.
            this.errorCode = errorCode;
		}

        /// <summary>
        /// Constructor
        /// </summary>
        public CDBException(int Language, int errorCode, string supplimentaryMessage, Exception innerException)
            : base(getErrorMessage(Language, errorCode, supplimentaryMessage), innerException)
		{
            this.errorCode = errorCode;
		}

        /// <summary>
        /// Error code
        /// </summary>
        public int ErrorCode
        {
            get
            {
                return errorCode;
            }
        }

        /// <summary>
        /// Works in two steps: the outer switch matches the code, and the inner one matches the
        /// language. A code with no case, or a language other than 1 or 2, breaks out to the final
        /// switch. For example, ERROR_CANNOT_FIND_TABLE in English with "orders" gives "Cannot find
        /// table! (orders)".
        /// </summary>
        private static string getErrorMessage(int Language, int errorCode, string supplimentaryMessage)
        {
            // The supplement's Length is read, so callers pass "" rather than null when they have
            // nothing to add. An empty supplement adds nothing, so ERROR_NO_WORKING_CONNECTION
            // with "" gives the bare sentence.
            if (supplimentaryMessage.Length > 0) supplimentaryMessage = " (" + supplimentaryMessage + ")";

            switch (errorCode)
            {
                case CDBException.ERROR_NO_WORKING_CONNECTION:
                    switch (Language)
                    {
                        case CDBEngine.LANGUAGE_ENGLISH:
                            return "Cannot find any working database connection."+supplimentaryMessage;
                        case CDBEngine.LANGUAGE_ROMANIAN:
                            return "Nu pot găsi nici o conexiune funcțională la baza de date."+supplimentaryMessage;
                        default: break;
                    }
                    break;
                case CDBException.ERROR_NO_DEFINITION_FOUND:
                    switch (Language)
                    {
                        case CDBEngine.LANGUAGE_ENGLISH:
                            // This code's text leaves out the supplement in both languages,
                            // whatever the supplement holds.
                            return "No definition found into xml file!";
                        case CDBEngine.LANGUAGE_ROMANIAN:
                            return "Nu am găsit nici o definție în fișierul xml!";
                        default: break;
                    }
                    break;
                case CDBException.ERROR_UNKNOWN_DATABASE_VERSION:
                    switch (Language)
                    {
                        case CDBEngine.LANGUAGE_ENGLISH:
                            return "Unknown database version!"+supplimentaryMessage;
                        case CDBEngine.LANGUAGE_ROMANIAN:
                            return "Versiune necunoscuta a bazei de date!"+supplimentaryMessage;
                        default: break;
                    }
                    break;

                case CDBException.ERROR_INVALID_CONNECTION:
                    switch (Language)
                    {
                        case CDBEngine.LANGUAGE_ENGLISH:
                            return "The database connection is not working!"+supplimentaryMessage;
                        case CDBEngine.LANGUAGE_ROMANIAN:
                            return "Conexiunea la baza de date nu funcționează!"+supplimentaryMessage;
                        default: break;
                    }
                    break;

                case CDBException.ERROR_CANNOT_CREATE_DATABASE_NO_METHOD:
                    switch (Language)
                    {
                        case CDBEngine.LANGUAGE_ENGLISH:
                            return "Cannot create database: No create method found!";
                        case CDBEngine.LANGUAGE_ROMANIAN:
                            return "Nu pot crea baza de date!"+supplimentaryMessage;
                        default: break;
                    }
                    break;
                case CDBException.ERROR_CANNOT_CREATE_DATABASE:
                    switch (Language)
                    {
                        case CDBEngine.LANGUAGE_ENGLISH:
                            return "Cannot create database!" + supplimentaryMessage;
                        case CDBEngine.LANGUAGE_ROMANIAN:
                            return "Nu pot crea baza de date!" + supplimentaryMessage;
                        default: break;
                    }
                    break;
                case CDBException.ERROR_CANNOT_CREATE_TABLE:
                    switch (Language)
                    {
                        case CDBEngine.LANGUAGE_ENGLISH:
                            return "Cannot create table!"+supplimentaryMessage;
                        case CDBEngine.LANGUAGE_ROMANIAN:
                            return "Nu pot crea tabelul!"+supplimentaryMessage;
                        default: break;
                    }
                    break;
                case CDBException.ERROR_CANNOT_INSERT_ROW_WITH_VALUES:
                    switch (Language)
                    {
                        case CDBEngine.LANGUAGE_ENGLISH:
                            return "Cannot insert row with implicit values in table!"+supplimentaryMessage;
                        case CDBEngine.LANGUAGE_ROMANIAN:
                            return "Nu pot insera un rând cu valori implicite în tabelul!"+supplimentaryMessage;
                        default: break;
                    }
                    break;

                case CDBException.ERROR_CANNOT_FIND_TABLE:
                    switch (Language)
                    {
                        case CDBEngine.LANGUAGE_ENGLISH:
                            return "Cannot find table!" + supplimentaryMessage;
                        case CDBEngine.LANGUAGE_ROMANIAN:
                            return "Nu pot găsi un tabel!" + supplimentaryMessage;
                        default: break;
                    }
                    break;
            }
            // This is the fallback for any unmatched code or language. For example, code 10000 in
            // Romanian with "x" gives "Eroare necunoscută! (x)".
            switch (Language)
            {
                case CDBEngine.LANGUAGE_ENGLISH:
                    return "Unknown error!" + supplimentaryMessage;
                case CDBEngine.LANGUAGE_ROMANIAN:
                    return "Eroare necunoscută!" + supplimentaryMessage;
                default:
                    // Any other language gets only the wrapped supplement: language 3 with
                    // "timeout" gives " (timeout)", and with "" the message is empty.
                    return supplimentaryMessage;
            }
        }
    }
}
