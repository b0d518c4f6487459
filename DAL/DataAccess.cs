using System.Data.SqlClient;

namespace DAL
{
	/// <summary>
	/// Base for every DAL class; each instance owns one connection and one command that all of its
	/// calls share.
	/// </summary>
	public class DataAccess
	{
		private SqlConnection _con;
		private SqlCommand _cmd;

		public DataAccess()
		{
			// The connection string is the one kept in Setting.xml and edited on the settings screen.
			string connectionString = CommonLayer.Settings.ConnectionString;
			_con = new SqlConnection(connectionString);
			_cmd = new SqlCommand("",_con);
		}

		protected SqlConnection con
		{
			get
			{
				return _con;
			}
		}

		protected SqlCommand cmd
		{
			get
			{
				return _cmd;
			}
		}

	}
}
