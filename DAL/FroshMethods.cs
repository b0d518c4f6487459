/*
 * Records sales through InsertFrosh, gets new sale document ids, deletes a document's header row
 * and reads item stock. It also stores or reads a name in UnkhownFaktor for a sale keyed by
 * document id and invoice number. Each call runs on the single connection and command inherited
 * from DataAccess, which Method opens and closes per call.
 */
using System;
using System.Data.SqlClient;

namespace DAL
{
	public sealed class FroshMethods:Method
	{
		//Insert
		public bool Insert(string sanadid,string fakid,string kalaid,string number,string price,string date,string cid)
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
			p[4].ParameterName="@price";
			p[4].SqlDbType=System.Data.SqlDbType.Decimal;
			p[4].Value=price;
			p[5]=new SqlParameter();
			p[5].ParameterName="@date";
			p[5].SqlDbType=System.Data.SqlDbType.NChar;
			p[5].Value=date;
			p[6]=new SqlParameter();
			p[6].ParameterName="@cid";
			p[6].SqlDbType=System.Data.SqlDbType.NChar;
			// Here cid is sent as NChar, so the procedure receives the customer id as text rather
			// than as a number.
			p[6].Value=cid;
			return ExecuteNonQuery("InsertFrosh",p,true);
		}

		public object GetNewFroshSanadId()
		{
			// Null when the procedure yields no row.
			return this.ExecuteScalar("GetNewFroshSanadId",null,true);
		}

		//Delete
		public bool Delete(string sanadid)
		{
			SqlParameter [] p=new SqlParameter[1];
			p[0]=new SqlParameter();
			p[0].ParameterName="@sanadid";
			p[0].SqlDbType=System.Data.SqlDbType.Decimal;
            p[0].Value = sanadid;
			return ExecuteNonQuery("DELETE FROM SarfaslFrosh WHERE sanadid=@sanadid",p,false);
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

		public bool InsertUnkhownName(string sanadid,int faktor,string name)
		{
			SqlParameter [] p=new SqlParameter[3];
			p[0]=new SqlParameter();
			p[0].ParameterName="@sanadid";
			p[0].SqlDbType=System.Data.SqlDbType.Decimal;
			p[0].Value=sanadid;
			p[1]=new SqlParameter();
			p[1].ParameterName="@faktor";
			p[1].SqlDbType=System.Data.SqlDbType.Int;
			p[1].Value=faktor;
			p[2]=new SqlParameter();
			p[2].ParameterName="@name";
			p[2].SqlDbType=System.Data.SqlDbType.NChar;
			p[2].Value=name;
			// Without a column list, the three values fill UnkhownFaktor's columns by position, so
			// the table must take them in the order sanadid, faktor, name.
			return this.ExecuteNonQuery("INSERT UnkhownFaktor VALUES(@sanadid,@faktor,@name)",p,false);
		}

		public object GetUnkhownName(string sanadid,int faktor)
		{
			SqlParameter [] p=new SqlParameter[2];
			p[0]=new SqlParameter();
			p[0].ParameterName="@sanadid";
			p[0].SqlDbType=System.Data.SqlDbType.Decimal;
			p[0].Value=sanadid;
			p[1]=new SqlParameter();
			p[1].ParameterName="@faktor";
			p[1].SqlDbType=System.Data.SqlDbType.Int;
			p[1].Value=faktor;
            // Returns null when no row matches both sanadid and faktor, and DBNull.Value when the
            // matching row's name is NULL, so callers must check before casting to string.
            return this.ExecuteScalar("SELECT name FROM UnkhownFaktor WHERE sanadid=@sanadid AND faktor=@faktor", p, false);
		}

	}
}
