using MySqlConnector;

using System;
using System.Configuration;
using System.Data;

namespace MySqlClient
{
	/// <summary>
	/// Runs SQL against one MariaDB database with the parameters set through SetAndAdd. The
	/// connection is the "xlab" connection string of App.config with its database replaced, opened
	/// for each call. Errors are thrown to the caller.
	/// </summary>
	public class MySqlClientProxy : IDisposable
	{
		private readonly MySqlConnection m_Connection;
		private readonly MySqlCommand m_Command;

		public MySqlClientProxy()
			: this( null )
		{
		}

		public MySqlClientProxy( string dbName_ )
		{
			MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder( ConfigurationManager.ConnectionStrings[ "xlab" ].ConnectionString );

			if( !string.IsNullOrEmpty( dbName_ ) )
				csb.Database = dbName_;

			this.m_Connection = new MySqlConnection( csb.ConnectionString );
			this.m_Command = new MySqlCommand() { Connection = this.m_Connection };
		}

		public DataTable DtQuery( string sql_ )
		{
			DataTable dt = new DataTable();
			this.Run( sql_, cmd => new MySqlDataAdapter( cmd ).Fill( dt ) );
			return dt;
		}

		public int NonQuery( string sql_ )
		{
			return this.Run( sql_, cmd => cmd.ExecuteNonQuery() );
		}

		/// <summary>
		/// Returns the id that the insert gave the new row.
		/// </summary>
		public int Insert( string sql_ )
		{
			return this.Run( sql_, cmd =>
			{
				cmd.ExecuteNonQuery();
				return (int)cmd.LastInsertedId;
			} );
		}

		public int Update( string sql_ )
		{
			return this.NonQuery( sql_ );
		}

		public void ClearParameters()
		{
			this.m_Command.Parameters.Clear();
		}

		/// <summary>
		/// Sets the parameter's value, adding it first when it is not there yet; null goes as NULL.
		/// </summary>
		public void SetAndAdd( string name_, object value_ )
		{
			if( !this.m_Command.Parameters.Contains( name_ ) )
				this.m_Command.Parameters.Add( new MySqlParameter() { ParameterName = name_ } );

			this.m_Command.Parameters[ name_ ].Value = value_ ?? DBNull.Value;
		}

		private T Run<T>( string sql_, Func<MySqlCommand, T> run_ )
		{
			this.m_Command.CommandText = sql_;
			this.m_Connection.Open();

			try
			{
				return run_( this.m_Command );
			}
			finally
			{
				this.m_Connection.Close();
			}
		}

		public void Dispose()
		{
			this.m_Command.Dispose();
			this.m_Connection.Dispose();
		}
	}
}
