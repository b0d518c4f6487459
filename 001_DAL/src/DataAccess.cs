using System.Data.SqlClient;
using System.Configuration;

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
			string connectionString = (string)ConfigurationSettings.AppSettings["CoolStorage"];
			string Ccon = @"Data Source=.\SQlEXPRESS;Initial Catalog=Grocery;Integrated Security=True";

			// The connection is built from the fixed string above; the configuration value read
			// just before it is not passed in.
			_con = new SqlConnection(Ccon);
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
