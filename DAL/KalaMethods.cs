/*
 * Reads and writes goods rows and lists goods groups through the inherited Method helpers. Insert
 * and Update call stored procedures, while Delete, SelectAll, Select and SelectAllKalaGroups run
 * text queries against Kala and Kalagroup. Every reader returned holds the instance's connection
 * open until the caller closes it, and no other call on the same object can open the connection
 * before then.
 */
using System;
using System.Data.SqlClient;

namespace DAL
{
	/// <summary>
	/// Goods in table Kala and goods groups in table Kalagroup.
	/// </summary>
	public sealed class KalaMethods:Method
	{
		//Insert
		public bool Insert(string kalaid,string kalaname,string price,string groupname,string vahed)
		{
			// Insert sends kalaid as NChar text, while Update and Delete send it as BigInt. The id
			// passed to those two must therefore be all digits, such as "1024".
			SqlParameter [] p=new SqlParameter[5];
			p[0]=new SqlParameter();
			p[0].ParameterName="@kalaid";
			p[0].SqlDbType=System.Data.SqlDbType.NChar;
			p[0].Value=kalaid;
			p[1]=new SqlParameter();
			p[1].ParameterName="@kalaname";
			p[1].SqlDbType=System.Data.SqlDbType.NChar;
			p[1].Value=kalaname;
			p[2]=new SqlParameter();
			p[2].ParameterName="@price";
			p[2].SqlDbType=System.Data.SqlDbType.Decimal;
			p[2].Value=price;
			p[3]=new SqlParameter();
			p[3].ParameterName="@groupname";
			p[3].SqlDbType=System.Data.SqlDbType.NChar;
			p[3].Value=groupname;
			p[4]=new SqlParameter();
			p[4].ParameterName="@vahed";
			p[4].SqlDbType=System.Data.SqlDbType.NChar;
			p[4].Value=vahed;
			return ExecuteNonQuery("InsertKala",p,true);
		}


		//Update
		public bool Update(string kalaid,string kalaname,string price,string groupname,string vahed)
		{
			// kalaid goes as BigInt and price as Decimal here. A string such as "12a" cannot be
			// converted, and the call throws when the command runs.
			SqlParameter [] p=new SqlParameter[5];
			p[0]=new SqlParameter();
			p[0].ParameterName="@kalaid";
			p[0].SqlDbType=System.Data.SqlDbType.BigInt;
			p[0].Value=kalaid;
			p[1]=new SqlParameter();
			p[1].ParameterName="@kalaname";
			p[1].SqlDbType=System.Data.SqlDbType.NChar;
			p[1].Value=kalaname;
			p[2]=new SqlParameter();
			p[2].ParameterName="@price";
			p[2].SqlDbType=System.Data.SqlDbType.Decimal;
			p[2].Value=price;
			p[3]=new SqlParameter();
			p[3].ParameterName="@groupname";
			p[3].SqlDbType=System.Data.SqlDbType.NChar;
			p[3].Value=groupname;
			p[4]=new SqlParameter();
			p[4].ParameterName="@vahed";
			p[4].SqlDbType=System.Data.SqlDbType.NChar;
			p[4].Value=vahed;
			return ExecuteNonQuery("UpdateKala",p,true);
		}

		//Delete
		public bool Delete(string kalaid)
		{
			SqlParameter [] p=new SqlParameter[1];
			p[0]=new SqlParameter();
			p[0].ParameterName="@kalaid";
			p[0].SqlDbType=System.Data.SqlDbType.BigInt;
			p[0].Value=kalaid;
			// Returns false when no goods row has this id.
			return ExecuteNonQuery("DELETE FROM Kala WHERE kalaid=@kalaid",p,false);
		}

		public object SelectAll()
		{
			return this.ExecuteReader("SELECT * FROM Kala",null,false);
		}

		/// <summary>
		/// Takes a long id. The reader is empty when nothing matches.
		/// </summary>
		public object Select(long kalaid)
		{
			SqlParameter [] p=new SqlParameter[1];
			p[0]=new SqlParameter();
			p[0].ParameterName="@kalaid";
			p[0].SqlDbType=System.Data.SqlDbType.BigInt;
			p[0].Value=kalaid;
			// Unlike Update and Delete, the id arrives already as a long, so no text conversion
			// can fail here.
			return this.ExecuteReader("SELECT * FROM Kala WHERE kalaid=@kalaid",p,false);
		}

		/// <summary>
		/// Returns every goods group as an open reader, and the caller closes it.
		/// </summary>
		public object SelectAllKalaGroups()
		{
			return this.ExecuteReader("SELECT * FROM Kalagroup",null,false);
		}

	}
}
