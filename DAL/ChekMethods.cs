/*
 * Reads and writes cheque rows through the inherited Method helpers. Insert and Update call the
 * stored procedures InsertChek and UpdateChek, while Delete, SelectAll and Select run
 * parameterized text queries. Each method builds its own parameter array, and the helper clears
 * the shared command's earlier parameters first, so calls on one instance do not mix. Readers from
 * SelectAll and Select keep the instance's connection open until they are closed. Close them
 * before calling another method on the same object, because each call opens that same connection.
 */
using System;
using System.Data.SqlClient;

namespace DAL
{
	/// <summary>
	/// Cheques in table Chek, keyed by serial as NChar.
	/// </summary>
	public sealed class ChekMethods:Method
	{
		//Insert
		public bool Insert(string serial,string bank,string shobe,string date,string mablagh,int d,int p)
		{
			// mablagh is text sent as Decimal, so it must hold a number. d and p are ints sent as
			// TinyInt, so they must fit 0 to 255 when the command runs.
			SqlParameter [] mypar=new SqlParameter[7];
			mypar[0]=new SqlParameter();
			mypar[0].ParameterName="@serial";
			mypar[0].SqlDbType=System.Data.SqlDbType.NChar;
			mypar[0].Value=serial;
			mypar[1]=new SqlParameter();
			mypar[1].ParameterName="@bank";
			mypar[1].SqlDbType=System.Data.SqlDbType.NChar;
			mypar[1].Value=bank;
			mypar[2]=new SqlParameter();
			mypar[2].ParameterName="@shobe";
			mypar[2].SqlDbType=System.Data.SqlDbType.NChar;
			mypar[2].Value=shobe;
			mypar[3]=new SqlParameter();
			mypar[3].ParameterName="@date";
			mypar[3].SqlDbType=System.Data.SqlDbType.NChar;
			// The cheque date is NChar text with no date checking.
			mypar[3].Value=date;
			mypar[4]=new SqlParameter();
			mypar[4].ParameterName="@mablagh";
			mypar[4].SqlDbType=System.Data.SqlDbType.Decimal;
			mypar[4].Value=mablagh;
			mypar[5]=new SqlParameter();
			mypar[5].ParameterName="@d";
			mypar[5].SqlDbType=System.Data.SqlDbType.TinyInt;
			mypar[5].Value=d;
			mypar[6]=new SqlParameter();
			mypar[6].ParameterName="@p";
			mypar[6].SqlDbType=System.Data.SqlDbType.TinyInt;
			mypar[6].Value=p;
			return this.ExecuteNonQuery("InsertChek",mypar,true);
		}


		//Update
		public bool Update(string serial,string bank,string shobe,string date,string mablagh,int d,int p)
		{
			// Uses the same seven parameters, types and order as Insert; only the procedure name
			// differs, so both must change together.
			SqlParameter [] mypar=new SqlParameter[7];
			mypar[0]=new SqlParameter();
			mypar[0].ParameterName="@serial";
			mypar[0].SqlDbType=System.Data.SqlDbType.NChar;
			mypar[0].Value=serial;
			mypar[1]=new SqlParameter();
			mypar[1].ParameterName="@bank";
			mypar[1].SqlDbType=System.Data.SqlDbType.NChar;
			mypar[1].Value=bank;
			mypar[2]=new SqlParameter();
			mypar[2].ParameterName="@shobe";
			mypar[2].SqlDbType=System.Data.SqlDbType.NChar;
			mypar[2].Value=shobe;
			mypar[3]=new SqlParameter();
			mypar[3].ParameterName="@date";
			mypar[3].SqlDbType=System.Data.SqlDbType.NChar;
			mypar[3].Value=date;
			mypar[4]=new SqlParameter();
			mypar[4].ParameterName="@mablagh";
			mypar[4].SqlDbType=System.Data.SqlDbType.Decimal;
			mypar[4].Value=mablagh;
			mypar[5]=new SqlParameter();
			mypar[5].ParameterName="@d";
			mypar[5].SqlDbType=System.Data.SqlDbType.TinyInt;
			mypar[5].Value=d;
			mypar[6]=new SqlParameter();
			mypar[6].ParameterName="@p";
			mypar[6].SqlDbType=System.Data.SqlDbType.TinyInt;
			mypar[6].Value=p;
			return this.ExecuteNonQuery("UpdateChek",mypar,true);
		}

		//Delete
		public bool Delete(string serial)
		{
			SqlParameter [] mypar=new SqlParameter[1];
			mypar[0]=new SqlParameter();
			mypar[0].ParameterName="@serial";
			mypar[0].SqlDbType=System.Data.SqlDbType.NChar;
			mypar[0].Value=serial;
			// Returns false when no cheque has this serial, since ExecuteNonQuery reports true
			// only for a positive affected-row count.
			return this.ExecuteNonQuery("DELETE FROM Chek WHERE serial=@serial",mypar,false);
		}

		public object SelectAll()
		{
			// Closing this reader also closes the connection, through the CloseConnection
			// behaviour set in ExecuteReader.
			return this.ExecuteReader("SELECT * FROM Chek",null,false);
		}

		/// <summary>
		/// The serial is matched as NChar; the returned reader is open and the caller must close
		/// it.
		/// </summary>
		public object Select(string serial)
		{
			SqlParameter [] mypar=new SqlParameter[1];
			mypar[0]=new SqlParameter();
			mypar[0].ParameterName="@serial";
			mypar[0].SqlDbType=System.Data.SqlDbType.NChar;
			mypar[0].Value=serial;
			return this.ExecuteReader("SELECT * FROM Chek WHERE serial=@serial",mypar,false);
		}
	}
}
