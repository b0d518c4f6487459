/*
 * Records a purchase return through InsertBazgashtKharid, gets a new document id, deletes a
 * document's header row from SarfaslBazgashtKharid and reads stock for an item at a given purchase
 * price. Writes go through Method.ExecuteNonQuery, which closes the connection afterwards and
 * returns true only for a positive affected-row count.
 */
using System;
using System.Data.SqlClient;

namespace DAL
{
	public sealed class BazgashtKharidMethods:Method
	{
		//Insert
		public bool Insert(string sanadid,string fakid,string kalaid,string number,string kharid,string date)
		{
			SqlParameter [] p=new SqlParameter[6];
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
            p[5] = new SqlParameter();
            p[5].ParameterName = "@date";
			p[5].SqlDbType=System.Data.SqlDbType.NChar;
			p[5].Value=date;
			// Unlike the sales-return insert, no customer id is sent. The six parameters are
			// matched to the procedure by name.
			return ExecuteNonQuery("InsertBazgashtKharid",p,true);
		}

		public object GetNewBazgashtKharidSanadId()
		{
			return this.ExecuteScalar("GetNewBazgashtKharidSanadId",null,true);
		}

		//Delete
		public bool Delete(string sanadid)
		{
			SqlParameter [] p=new SqlParameter[1];
			p[0]=new SqlParameter();
			p[0].ParameterName="@sanadid";
			p[0].SqlDbType=System.Data.SqlDbType.Decimal;
            p[0].Value = sanadid;
			return ExecuteNonQuery("DELETE FROM SarfaslBazgashtKharid WHERE sanadid=@sanadid",p,false);
		}

		public object GetMojodiKala(string kalaid,string kharid)
		{
			SqlParameter [] p=new SqlParameter[2];
			p[0]=new SqlParameter();
			p[0].ParameterName="@kalaid";
			p[0].SqlDbType=System.Data.SqlDbType.NChar;
			p[0].Value=kalaid;
			p[1]=new SqlParameter();
			p[1].ParameterName="@kharid";
			p[1].SqlDbType=System.Data.SqlDbType.Decimal;
			p[1].Value=kharid;
		    // Both kalaid and kharid are sent to GetMojodiKala2, unlike the single-argument stock
		    // lookups. ExecuteScalar returns null when the procedure yields no row.
		    return this.ExecuteScalar("GetMojodiKala2",p,true);
		}
	}
}
