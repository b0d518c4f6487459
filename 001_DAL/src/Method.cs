using System.Collections.Generic;
using System.Data.SqlClient;

namespace DAL
{
	public class Method:DataAccess
	{
		/// <summary>
		/// Opens the shared connection and leaves it open, because the returned reader still needs
		/// it; the caller owns the reader and must close it before this instance opens the
		/// connection again.
		/// </summary>
		protected object ExecuteReader(string sql,SqlParameter[] p,bool sp)
		{
			con.Open();
			cmd.CommandText = sql;
			// With sp false the command type is not reset, so it keeps whatever an earlier call on
			// this instance set.
			if(sp==true)
				cmd.CommandType=System.Data.CommandType.StoredProcedure;
			// Null or empty arrays add nothing; parameters are appended to the shared command, not
			// replaced.
			if(p!=null&&p.Length>0)
				cmd.Parameters.AddRange(p);
			return cmd.ExecuteReader();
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
			if(p!=null&&p.Length>0)
				cmd.Parameters.AddRange(p);
			i = cmd.ExecuteNonQuery();
            con.Close();
			if(i>0)
				return true;
			return false;
		}

		/// <summary>
		/// As with ExecuteReader, the connection stays open after the scalar is read. A query that
		/// returns no row gives null.
		/// </summary>
		protected object ExecuteScalar(string sql, SqlParameter[] p,bool sp)
		{
			con.Open();
			cmd.CommandText = sql;
			if(sp==true)
				cmd.CommandType=System.Data.CommandType.StoredProcedure;
			if(p!=null&&p.Length>0)
				cmd.Parameters.AddRange(p);
			return cmd.ExecuteScalar();
		}
	}
}
