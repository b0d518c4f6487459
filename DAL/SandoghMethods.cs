/*
 * Keeps cash box rows, each found by its name, through the inherited Method helpers. Insert and
 * Update use stored procedures, and the other methods run text queries on Sandogh. mojodi arrives
 * as text and is sent as Decimal, so it must hold a number such as "2500.75".
 */
using System;
using System.Data.SqlClient;

namespace DAL
{
	/// <summary>
	/// Cash boxes in table Sandogh, keyed by name sname, with balance mojodi.
	/// </summary>
	public sealed class SandoghMethods:Method
	{
		//Insert
		public bool Insert(string sname,string mojodi)
		{
			SqlParameter [] mypar=new SqlParameter[2];
			mypar[0]=new SqlParameter();
			mypar[0].ParameterName="@sname";
			mypar[0].SqlDbType=System.Data.SqlDbType.NChar;
			mypar[0].Value=sname;
			mypar[1]=new SqlParameter();
			mypar[1].ParameterName="@mojodi";
			mypar[1].SqlDbType=System.Data.SqlDbType.Decimal;
			mypar[1].Value=mojodi;
			return this.ExecuteNonQuery("InsertSandogh",mypar,true);
		}


		//Update
		public bool Update(string sname,string mojodi)
		{
			SqlParameter [] mypar=new SqlParameter[2];
			mypar[0]=new SqlParameter();
			mypar[0].ParameterName="@sname";
			mypar[0].SqlDbType=System.Data.SqlDbType.NChar;
			mypar[0].Value=sname;
			mypar[1]=new SqlParameter();
			mypar[1].ParameterName="@mojodi";
			mypar[1].SqlDbType=System.Data.SqlDbType.Decimal;
			mypar[1].Value=mojodi;
			// Both parameters are sent to the procedure. The result is false when the procedure
			// affects no row.
			return this.ExecuteNonQuery("UpdateSandogh",mypar,true);
		}

		//Delete
		public bool Delete(string sname)
		{
			SqlParameter [] mypar=new SqlParameter[1];
			mypar[0]=new SqlParameter();
			mypar[0].ParameterName="@sname";
			mypar[0].SqlDbType=System.Data.SqlDbType.NChar;
			mypar[0].Value=sname;
			// Returns false when no box has this name.
			return this.ExecuteNonQuery("DELETE FROM Sandogh WHERE sname=@sname",mypar,false);
		}

		public object SelectAll()
		{
			// The reader keeps the connection open. Close it before any other call on this
			// instance, which would open the same connection again.
			return this.ExecuteReader("SELECT * FROM Sandogh",null,false);
		}

		/// <summary>
		/// The reader is empty when no box matches; the caller closes it.
		/// </summary>
		public object Select(string sname)
		{
			SqlParameter [] mypar=new SqlParameter[1];
			mypar[0]=new SqlParameter();
			mypar[0].ParameterName="@sname";
			mypar[0].SqlDbType=System.Data.SqlDbType.NChar;
			mypar[0].Value=sname;
			return this.ExecuteReader("SELECT * FROM Sandogh WHERE sname=@sname",mypar,false);
		}
	}
}
