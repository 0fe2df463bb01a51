/*
 * Abstract base for the database-specific providers: subclasses supply the connection, command,
 * parameter binding and query execution, while this class builds schema and seed SQL as plain text
 * from EDBDef definitions and runs it on connections taken from CConnectionsPool. createTable
 * assembles a Create Table statement from one fragment per field, where the type parts come from
 * overridable hooks, executes it and then calls addValuesInTable to insert the initial records.
 * checkWorkingConnection and tableExists take a connection name as an argument. checkVersion,
 * createTable and addValuesInTable use the ConnectionName property instead, so it must be set
 * before they are called.
 */
using System;
using System.Windows.Forms;

using System.Data;

using TallaVia.EmeralDBDef.Definitions;
using TallaVia.SimpleTools;
using System.Data.Odbc;
using System.Data.OleDb;

namespace TallaVia.DBTools
{
#region Classa abstracta - proxy pentru mai multe SGBD-uri
	public abstract class CDBObjectsProvider
	{
		// Tipul providerului
		public const int TYPE_UNKNOWN=-1;
		/// <summary>
		/// Values for the type field. The base class only initialises it to TYPE_UNKNOWN, so Type
		/// reports that unless a subclass assigns another value.
		/// </summary>
		public const int TYPE_MYSQL=1;
		public const int TYPE_MYSQLOVERHTTP=2;
		public const int TYPE_POSTGRESQL=3;
		public const int TYPE_OLEDB=4;
		
		protected int type=TYPE_UNKNOWN;
		/// <summary>
		/// Exposed read-only through ParamGroupName. Subclasses can replace the default "DB"
		/// because the field is protected.
		/// </summary>
		protected string dbParamGroupName="DB";
		/// <summary>
		/// Passed as the first argument to every CDBException this class constructs.
		/// </summary>
		private int language=CDBEngine.LANGUAGE_ENGLISH;
		/// <summary>
		/// Starts empty. It is the pool key used by checkVersion, createTable and addValuesInTable.
		/// </summary>
		private string connectionName="";

		protected CDBObjectsProvider()
		{
		}
		
		public abstract IDbConnection getDBConnection(string connectionString);
		public abstract IDbCommand getDBCommand(string query, IDbConnection connection);
		public abstract void addParameterValue(IDbCommand command,string paramName,DbType type,object value);
		
		public abstract int executeUpdateSQL(IDbConnection connection,string query,CDBSQLParams prms,IDbTransaction transaction);
		public abstract CDBGenericTable executeQuerySQL(IDbConnection connection,string query,CDBSQLParams prms,IDbTransaction transaction);

		/// <summary>
		/// returneaza actualul tip de SGBD cu care ruleaza acest provider
		/// </summary>
		public int Type {
			get {
				return type;
			}
		}

	
		/// <summary>
		/// dezvoltatorul poate seta unul sau altul din limbile suportate
		/// </summary>
		public int Language {
			get{
				return language;
			}
			set {
				language=value;
			}
		}
		public string ConnectionName {
			set {
				connectionName=value;
			}
			get {
				return connectionName;
			}
		}
		public string ParamGroupName {
			get {
				return dbParamGroupName;
			}
		}

		/// <summary>
		/// Success means only that no exception occurred. The reader is opened and closed, and the
		/// query result is never read.
		/// </summary>
		public void checkWorkingConnection(string connectionName) 
		{
			try {				
				IDbConnection connection=CConnectionsPool.getConnection(connectionName);
				IDbCommand command=getDBCommand("Select 1",connection);				
				IDataReader reader=command.ExecuteReader();			
				reader.Close();								
			}catch(Exception ex) {		
				// Every failure, whether from the pool, the command or the reader, is wrapped as
				// ERROR_INVALID_CONNECTION with the inner exception kept.
				throw new CDBException(Language,CDBException.ERROR_INVALID_CONNECTION,ex.Message,ex);				
			}			
		}		

		/// <summary>
		/// The "Where 1=2" condition returns no rows, so the query only tests whether the name is
		/// accepted. Any exception yields false, including a failure to obtain the connection, so
		/// false does not tell a missing table apart from a broken connection.
		/// </summary>
		public bool tableExists(string connectionName, string tableName) 
		{
			try {
				IDbConnection connection=CConnectionsPool.getConnection(connectionName);
				IDbCommand command=getDBCommand("Select * From "+tableName + " Where 1=2",connection);
				IDataReader reader=command.ExecuteReader();
				reader.Close();
				return true;
			}catch(Exception) {
				return false;
			}
		}

		/// <summary>
		/// Returns the version column of the first row, or "" when the status table has no rows.
		/// The reader is disposed by the using block once the CDBGenericTable has been built from
		/// it.
		/// </summary>
		public string checkVersion(string statusTable) 
		{
			try {
				IDbConnection connection=CConnectionsPool.getConnection(connectionName);
				IDbCommand command=getDBCommand("Select version From "+statusTable,connection);
				CDBGenericTable table;
				using(IDataReader reader=command.ExecuteReader()) {
					table=new CDBGenericTable(reader);
				}

				if(table.getRowsCount()<1) return "";
				return table.getString(0,"version","");
											
			}catch(Exception ex) {
				throw new CDBException(Language,CDBException.ERROR_UNKNOWN_ERROR,ex.Message,ex);		
			}
		}
		
		/// <summary>
		/// Creeaa o noua baza de date - fie interactiv, fie direct.
		/// </summary>
		public virtual void createDatabase(bool askForNew)
		{
			// The base implementation always throws, so only providers that override this can
			// create a database.
			throw new CDBException(Language,CDBException.ERROR_CANNOT_CREATE_DATABASE_NO_METHOD,"");
		}
		/// <summary>
		/// Shorthand for a table with no prefix and no initial values.
		/// </summary>
		public virtual void createTable(EDBDefTable tableDef)
		{
			createTable("",tableDef);
		}
		public virtual void createTable(string prefix,EDBDefTable tableDef)
		{
			createTable(prefix,tableDef,null);
		}
		public virtual void createTable(string prefix,EDBDefTable tableDef,EDBDefInitialTable initialValues)
		{
			try {
				// Prepare the create statement
				string sqlStatement="Create Table " + prefix + (prefix.Length<1?"":"_") + tableDef.Name + " (";
				// For example, prefix "app" and table "users" start the statement as "Create Table
				// app_users (". Each field adds its definition plus a comma, and the last comma is
				// cut off before the closing parenthesis is appended.
				foreach(EDBDefField field in tableDef.Fields) {
					sqlStatement+=getFildDefinition(field)+",";
				}
				// Scot last virgula
				sqlStatement=sqlStatement.Substring(0,sqlStatement.Length-1);
				
				sqlStatement+=")";

				IDbConnection connection=CConnectionsPool.getConnection(this.connectionName);
				// Echoes the generated DDL to the console before it is executed.
				Console.WriteLine(sqlStatement);
				IDbCommand command=getDBCommand(sqlStatement,connection);
				command.ExecuteNonQuery();
			
				// Now, insert initial values if any
				addValuesInTable(prefix,tableDef,initialValues);

			}catch(Exception ex) {
				// Failures from the DDL and from the seed inserts both surface here as
				// ERROR_CANNOT_CREATE_TABLE.
				throw new CDBException(Language,CDBException.ERROR_CANNOT_CREATE_TABLE,ex.Message,ex);
			}
		}
		
		/// <summary>
		/// Metoda de inserare valori apelata numai cand se doreste un "string match" de nume de tabele -
		/// old-style way :)
		/// </summary>
		public virtual void addValuesInTable(EDBDefDefinition definition, EDBDefInitialTable initialTable)
		{
			// Matches by exact, case-sensitive name and keeps scanning, so every table with that
			// name receives the values; no match raises ERROR_CANNOT_FIND_TABLE.
			bool findTable=false;
			foreach(EDBDefTable table in definition.Tables) {
				if(table.Name==initialTable.Name) {
					findTable=true;
					addValuesInTable(definition.Prefix,table,initialTable);
				}

			}
			if(!findTable) throw new CDBException(Language,CDBException.ERROR_CANNOT_FIND_TABLE,initialTable.Name);
			
		}
		/// <summary>
		/// A null initialValues inserts nothing and returns without error. Each record becomes its
		/// own Insert statement on a connection taken from the pool.
		/// </summary>
		public virtual void addValuesInTable(string prefix,EDBDefTable tableDef,EDBDefInitialTable initialValues)
		{
			try {
				// prima data vedem valorile predefinite - daca exista
				if(initialValues!=null) {
					foreach(EDBDefInitialRecord record in initialValues.Records) {						
						// Acum facem fiecare in parte
						string sqlStatement="Insert Into "+prefix+(string.IsNullOrEmpty(prefix)?"":"_")+tableDef.Name+"(";
						foreach(EDBDefInitialField field in record.Fields) {
							sqlStatement+=field.Name+",";
						}
						sqlStatement=sqlStatement.Substring(0,sqlStatement.Length-1);
						sqlStatement+=") Values (";

						foreach(EDBDefInitialField field in record.Fields) {							
							if(!field.NULL) {								
								// The column type is looked up in tableDef by the initial field's
								// name, so every seeded field name must exist in the table
								// definition.
								switch(tableDef.getFieldDefinition(field.Name).Type) {
									case EDBDefFieldType.Int:
									case EDBDefFieldType.ChildTable:
									case EDBDefFieldType.ID:
									case EDBDefFieldType.Double:
									case EDBDefFieldType.Boolean:
										// Numeric, lookup, id and boolean values are written
										// unquoted, and an empty or missing value becomes 0.
										if(string.IsNullOrEmpty(field.Value)) field.Value="0";										
										sqlStatement+=field.Value+",";
										break;
									default:
										// Any other type is quoted, with single quotes doubled and
										// null written as ''. For example, O'Neil becomes
										// 'O''Neil'.
										sqlStatement+="'"+(field.Value==null?"":field.Value.Replace("'","''"))+"',";
										break;
								}
								
							}else sqlStatement+="NULL,";									
						}
						
						sqlStatement=sqlStatement.Substring(0,sqlStatement.Length-1);
						sqlStatement+=")";

						// Do the create
						IDbConnection connection=CConnectionsPool.getConnection(this.connectionName);
						IDbCommand command=getDBCommand(sqlStatement,connection);						
						int result=command.ExecuteNonQuery();
						// Each insert must affect exactly one row; otherwise
						// ERROR_CANNOT_INSERT_ROW_WITH_VALUES is raised, which the catch below wraps again,
						// carrying only the message.
						if(result!=1) {
							throw new CDBException(Language,CDBException.ERROR_CANNOT_INSERT_ROW_WITH_VALUES,tableDef.Name);
						}
					}
				}

			}catch(Exception ex) {				
				// The rewrapped exception carries only the message, because the inner exception is
				// not passed on.
				throw new CDBException(Language,CDBException.ERROR_CANNOT_INSERT_ROW_WITH_VALUES,ex.Message);								
			}
		}

		/// <summary>
		/// Builds "name type NOT NULL default '...'" for a single column. For example, a Double
		/// with Size 10 and Decimals 2 gives "price double (10, 2) ", while Decimals -1 gives
		/// "double(10)" and Size 0 gives plain "double". A type not handled by the switch only logs
		/// to the console, leaving just the name.
		/// </summary>
		protected virtual string getFildDefinition(EDBDefField field)
		{
			string sqlStatement=field.Name+" ";

			switch(field.Type) {
				case EDBDefFieldType.ID:					
					sqlStatement+=getIDFieldDefinition(field);
					break;
				// A lookup (child table reference) holds the integer id of the referenced row.
				case EDBDefFieldType.ChildTable:
				case EDBDefFieldType.Int:
					sqlStatement+="Integer";break;
				case EDBDefFieldType.Double:
					sqlStatement+="double";
					if(field.Size>0) {
						if(field.Decimals>-1) {
							sqlStatement=sqlStatement+" ("+field.Size+", "+field.Decimals+")";
						} else {
							sqlStatement=sqlStatement+"("+field.Size+")";
						}
					}
					break;
				case EDBDefFieldType.Boolean:
					sqlStatement+=getBooleanFieldDefinition(field);
					break;
				case EDBDefFieldType.VarChar:				
					sqlStatement+=getTextFieldDefinition(field);
					break;
				default:					
					Console.WriteLine("Nu am gasit tipul de camp: "+field.Type);break;
			}
			sqlStatement+=" ";

			if(field.NotNULL) sqlStatement+="NOT NULL ";
			// Boolean defaults are skipped here because getBooleanFieldDefinition has already
			// appended them inside the type fragment.
			if(field.DefaultValue!=null) {
				switch(field.Type) {
					case EDBDefFieldType.Int:
					case EDBDefFieldType.ChildTable:
					case EDBDefFieldType.Double:						
						sqlStatement=sqlStatement+"default '"+ field.DefaultValue + "'";break;						
					case EDBDefFieldType.Boolean:
						break;
					default:
						sqlStatement=sqlStatement+"default '"+ field.DefaultValue + "'";break;						
				}
			}
			return sqlStatement;
		}
		/// <summary>
		/// The returned fragment carries its own not null. Providers override this hook to use
		/// their own auto-increment syntax.
		/// </summary>
		protected virtual string getIDFieldDefinition(EDBDefField field) {
			return "integer autoincrement not null";
		}
		protected virtual string getBooleanFieldDefinition(EDBDefField field) {
			string sqlStatement="boolean";
			if(field.DefaultValue!=null) {
				sqlStatement=sqlStatement+" default '"+field.DefaultValue+"'";
			}
			return sqlStatement;
		}
		/// <summary>
		/// Size 50 gives "character varying(50)". A size of 0 or less leaves the length
		/// unspecified.
		/// </summary>
		protected virtual string getTextFieldDefinition(EDBDefField field)
		{
			string sqlStatement="character varying";
			if(field.Size>0) {
				sqlStatement=sqlStatement+"("+field.Size+")";	
			}
			return sqlStatement;
		}
		
		protected void setError(int errorCode)
		{
			setError(errorCode,"");
		}

		protected void setError(int errorCode,string supplimentaryMessage)
		{		
		}
		
	}
#endregion
}
