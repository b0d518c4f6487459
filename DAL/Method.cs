using System.Collections.Generic;
using System.Data.SqlClient;

namespace DAL
{
	public class Method:DataAccess
	{
		/// <summary>
		/// Opens the shared connection and leaves it open, because the returned reader still needs
		/// it; the caller owns the reader, and closing it closes the connection too.
		/// </summary>
		protected object ExecuteReader(string sql,SqlParameter[] p,bool sp)
		{
			con.Open();
			cmd.CommandText = sql;
			if(sp==true)
				cmd.CommandType=System.Data.CommandType.StoredProcedure;
			else
				cmd.CommandType=System.Data.CommandType.Text;
			// Null or empty arrays add nothing; the parameters of an earlier call on this instance
			// are removed first.
			cmd.Parameters.Clear();
			if(p!=null&&p.Length>0)
				cmd.Parameters.AddRange(p);
			try
			{
				return cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
			}
			catch
			{
				con.Close();
				throw;
			}
		}

		/// <summary>
		/// Returns true only when at least one row was affected. An update or delete that matches
		/// no row gives false without an error.
		/// </summary>
		protected bool ExecuteNonQuery(string sql, SqlParameter[] p,bool sp)
		{
			int i;
			con.Open();
			cmd.CommandText = sql;
			if(sp==true)
				cmd.CommandType=System.Data.CommandType.StoredProcedure;
			else
				cmd.CommandType=System.Data.CommandType.Text;
			cmd.Parameters.Clear();
			if(p!=null&&p.Length>0)
				cmd.Parameters.AddRange(p);
			try
			{
				i = cmd.ExecuteNonQuery();
			}
			finally
			{
				con.Close();
			}
			if(i>0)
				return true;
			return false;
		}

		/// <summary>
		/// The connection is closed once the scalar is read. A query that returns no row gives
		/// null.
		/// </summary>
		protected object ExecuteScalar(string sql, SqlParameter[] p,bool sp)
		{
			con.Open();
			cmd.CommandText = sql;
			if(sp==true)
				cmd.CommandType=System.Data.CommandType.StoredProcedure;
			else
				cmd.CommandType=System.Data.CommandType.Text;
			cmd.Parameters.Clear();
			if(p!=null&&p.Length>0)
				cmd.Parameters.AddRange(p);
			try
			{
				return cmd.ExecuteScalar();
			}
			finally
			{
				con.Close();
			}
		}
	}
}
