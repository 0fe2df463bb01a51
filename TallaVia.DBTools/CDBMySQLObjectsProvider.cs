using System;
using System.Data;

using TallaVia.EmeralDBDef.Definitions;
using MySqlConnector;

namespace TallaVia.DBTools
{
	/// <summary>
	/// Providerul pentru MySQL / MariaDB, prin MySqlConnector (parametri de forma ?nume).
	/// </summary>
	public class CDBMySQLObjectsProvider : CDBObjectsProvider
	{
		public CDBMySQLObjectsProvider()
		{
			type=TYPE_MYSQL;
		}

		/// <summary>
		/// TINYINT(1) ramane numar (SByte), asa cum il citeste CDBGenericTable.getBoolean.
		/// </summary>
		public override IDbConnection getDBConnection(string connectionString)
		{
			MySqlConnectionStringBuilder builder=new MySqlConnectionStringBuilder(connectionString);
			builder.TreatTinyAsBoolean=false;
			return new MySqlConnection(builder.ConnectionString);
		}

		public override IDbCommand getDBCommand(string query, IDbConnection connection)
		{
			return new MySqlCommand(query,(MySqlConnection)connection);
		}

		public override void addParameterValue(IDbCommand command,string paramName,DbType type,object value)
		{
			MySqlParameter parameter=new MySqlParameter(paramName,value);
			parameter.DbType=type;
			command.Parameters.Add(parameter);
		}

		public override int executeUpdateSQL(IDbConnection connection,string query,CDBSQLParams prms,IDbTransaction transaction)
		{
			return getCommand(connection,query,prms,transaction).ExecuteNonQuery();
		}

		public override CDBGenericTable executeQuerySQL(IDbConnection connection,string query,CDBSQLParams prms,IDbTransaction transaction)
		{
			using(IDataReader reader=getCommand(connection,query,prms,transaction).ExecuteReader()) {
				return new CDBGenericTable(reader);
			}
		}

		private IDbCommand getCommand(IDbConnection connection,string query,CDBSQLParams prms,IDbTransaction transaction)
		{
			IDbCommand command=getDBCommand(query,connection);
			command.Transaction=transaction;
			if(prms!=null) {
				foreach(CDBSQLParam param in prms) {
					addParameterValue(command,param.Name,param.Type,param.Value);
				}
			}
			return command;
		}

		/// <summary>
		/// O coloana auto_increment trebuie sa fie cheie in MariaDB.
		/// </summary>
		protected override string getIDFieldDefinition(EDBDefField field) {
			return "integer auto_increment not null primary key";
		}

		/// <summary>
		/// varchar cere o lungime in MariaDB; un camp fara marime primeste 255.
		/// </summary>
		protected override string getTextFieldDefinition(EDBDefField field)
		{
			if(field.Size>0) return base.getTextFieldDefinition(field);
			return "character varying(255)";
		}
	}
}
