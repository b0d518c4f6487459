/*
 * Reads and changes stock rows of the Anbar table through the helpers inherited from Method. Reads
 * go through stored procedures or a data reader, and writes return true only when the server
 * reports at least one affected row. Each method builds its own typed SqlParameter array, and the
 * string arguments are converted to the declared SQL types when the command runs.
 */
using System;
using System.Data.SqlClient;

namespace DAL
{
	public sealed class AnbarMethods:Method
	{
		public object SelectAll()
		{
			// The returned reader keeps the connection open until the caller closes it. Before
			// then, any other call on this instance fails when it tries to open the same
			// connection.
			return this.ExecuteReader("GetAllMojodiKala",null,true);
		}

		public void DeleteZeroMojodi()
		{
			// The boolean result is not passed on, so a caller cannot tell whether any row was
			// removed.
			this.ExecuteNonQuery("Delete From Anbar WHERE mojodi=0",null,false);
		}
		

		//Insert
		public bool Insert(string kalaid,string kharid,string number)
		{
			SqlParameter [] p=new SqlParameter[3];
			p[0]=new SqlParameter();
			p[0].ParameterName="@kalaid";
			p[0].SqlDbType=System.Data.SqlDbType.NChar;
			p[0].Value=kalaid;
			p[1]=new SqlParameter();
			p[1].ParameterName="@kharid";
			p[1].SqlDbType=System.Data.SqlDbType.Decimal;
			p[1].Value=kharid;
			p[2]=new SqlParameter();
			p[2].ParameterName="@number";
			p[2].SqlDbType=System.Data.SqlDbType.Int;
			p[2].Value=number;
			return ExecuteNonQuery("InsertUpdateAnbar",p,true);
		}


		//Update
		public bool Update(string acode,string kalaid,string kharid,string mojodi)
		{
			SqlParameter [] p=new SqlParameter[4];
			p[0]=new SqlParameter();
			p[0].ParameterName="@acode";
			p[0].SqlDbType=System.Data.SqlDbType.Decimal;
			p[0].Value=acode;
			p[1]=new SqlParameter();
			p[1].ParameterName="@kalaid";
			p[1].SqlDbType=System.Data.SqlDbType.NChar;
			p[1].Value=kalaid;
			p[2]=new SqlParameter();
			p[2].ParameterName="@kharid";
			p[2].SqlDbType=System.Data.SqlDbType.Decimal;
			p[2].Value=kharid;
			p[3]=new SqlParameter();
			p[3].ParameterName="@mojodi";
			p[3].SqlDbType=System.Data.SqlDbType.Int;
			p[3].Value=mojodi;
			// The row is chosen by acode, and kalaid, kharid and mojodi are all overwritten. The
			// method returns false when no row has this acode.
			return ExecuteNonQuery("UPDATE Anbar SET mojodi=@mojodi,kharid=@kharid,kalaid=@kalaid WHERE acode=@acode",p,false);
		}

		//Delete
		public bool Delete(string acode)
		{
			SqlParameter [] p=new SqlParameter[1];
			p[0]=new SqlParameter();
			p[0].ParameterName="@acode";
			p[0].SqlDbType=System.Data.SqlDbType.Decimal;
			p[0].Value=acode;
			return ExecuteNonQuery("DELETE FROM Anbar WHERE acode=@acode",p,false);
		}

		public object GetMojodiKala(string kalaid)
		{
			SqlParameter [] p=new SqlParameter[1];
			p[0]=new SqlParameter();
			p[0].ParameterName="@kalaid";
			p[0].SqlDbType=System.Data.SqlDbType.NChar;
			p[0].Value=kalaid;
			return this.ExecuteScalar("GetMojodiKala",p,true);
		}
	}
}
