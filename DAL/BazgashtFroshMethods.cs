/*
 * Records a sales return through the InsertBazgashtFrosh procedure, gets a new document id for it,
 * deletes a document's header row and reads the current stock of an item. Every call goes through
 * Method, so each one opens and closes the shared connection itself. The writes report success
 * only when at least one row was affected.
 */
using System;
using System.Data.SqlClient;

namespace DAL
{
	public sealed class BazgashtFroshMethods:Method
	{
		//Insert
		public bool Insert(string sanadid,string fakid,string kalaid,string number,string kharid,string date,string cid)
		{
			SqlParameter [] p=new SqlParameter[7];
			p[0]=new SqlParameter();
			p[0].ParameterName="@sanadid";
			p[0].SqlDbType=System.Data.SqlDbType.Decimal;
			p[0].Value=sanadid;
			p[1]=new SqlParameter();
			p[1].ParameterName="@fakid";
			p[1].SqlDbType=System.Data.SqlDbType.Decimal;
			p[1].Value=fakid;
			p[2]=new SqlParameter();
			p[2].ParameterName="@kalaid";
			p[2].SqlDbType=System.Data.SqlDbType.NChar;
			p[2].Value=kalaid;
			p[3]=new SqlParameter();
			p[3].ParameterName="@number";
			p[3].SqlDbType=System.Data.SqlDbType.Int;
			p[3].Value=number;
			p[4]=new SqlParameter();
			p[4].ParameterName="@kharid";
			p[4].SqlDbType=System.Data.SqlDbType.Decimal;
			p[4].Value=kharid;
			p[5]=new SqlParameter();
			p[5].ParameterName="@date";
			p[5].SqlDbType=System.Data.SqlDbType.NChar;
			p[5].Value=date;
			p[6]=new SqlParameter();
			p[6].ParameterName="@cid";
			p[6].SqlDbType=System.Data.SqlDbType.BigInt;
			p[6].Value=cid;
			// All seven values arrive as strings and must parse as the declared types when the
			// command runs: sanadid and fakid as decimals, number as int and cid as bigint.
			return ExecuteNonQuery("InsertBazgashtFrosh",p,true);
		}

		public object GetNewBazgashtFroshSanadId()
		{
			// Null when the procedure yields no row.
			return this.ExecuteScalar("GetNewBazgashtFroshSanadId",null,true);
		}

		//Delete
		public bool Delete(string sanadid)
		{
			SqlParameter [] p=new SqlParameter[1];
			p[0]=new SqlParameter();
			p[0].ParameterName="@sanadid";
			p[0].SqlDbType=System.Data.SqlDbType.Decimal;
			p[0].Value=sanadid;
			return ExecuteNonQuery("DELETE FROM SarfaslBazgashtFrosh WHERE sanadid=@sanadid",p,false);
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
