/*
 * Maintains the Customers table. Insert and update go through stored procedures, while delete,
 * debt increase and the reads use inline SQL with named parameters. Every write returns true only
 * when the server reports an affected row. Both read methods return an open data reader that the
 * caller must close to release the shared connection.
 */
using System;
using System.Data.SqlClient;

namespace DAL
{
	public sealed class CustomerMethods:Method
	{
		//Insert
		public bool Insert(string cid,string fname,string lname,string tel,string address,string bedehkar,string talabkar)
		{
			SqlParameter [] p=new SqlParameter[7];
			p[0]=new SqlParameter();
			p[0].ParameterName="@cid";
			p[0].SqlDbType=System.Data.SqlDbType.BigInt;
			p[0].Value=cid;
			p[1]=new SqlParameter();
			p[1].ParameterName="@fname";
			p[1].SqlDbType=System.Data.SqlDbType.NChar;
			p[1].Value=fname;
			p[2]=new SqlParameter();
			p[2].ParameterName="@lname";
			p[2].SqlDbType=System.Data.SqlDbType.NChar;
			p[2].Value=lname;
			p[3]=new SqlParameter();
			p[3].ParameterName="@tel";
			p[3].SqlDbType=System.Data.SqlDbType.NChar;
			p[3].Value=tel;
			p[4]=new SqlParameter();
			p[4].ParameterName="@address";
			p[4].SqlDbType=System.Data.SqlDbType.NChar;
			p[4].Value=address;
            p[5] = new SqlParameter();
			p[5].ParameterName="@bedehkar";
			p[5].SqlDbType=System.Data.SqlDbType.Decimal;
			p[5].Value=bedehkar;
			p[6]=new SqlParameter();
			p[6].ParameterName="@talabkar";
			p[6].SqlDbType=System.Data.SqlDbType.Decimal;
			p[6].Value=talabkar;
			// cid is sent as BigInt, so the string must hold a whole number in the bigint range.
			// bedehkar and talabkar must parse as decimals.
			return ExecuteNonQuery("InsertCustomer",p,true);
		}


		//Update
		public bool Update(string cid,string fname,string lname,string tel,string address,string bedehkar,string talabkar)
		{
			SqlParameter [] p=new SqlParameter[7];
			p[0]=new SqlParameter();
			p[0].ParameterName="@cid";
			p[0].SqlDbType=System.Data.SqlDbType.BigInt;
			p[0].Value=cid;
            p[1] = new SqlParameter();
			p[1].ParameterName="@fname";
			p[1].SqlDbType=System.Data.SqlDbType.NChar;
			p[1].Value=fname;
			p[2]=new SqlParameter();
			p[2].ParameterName="@lname";
			p[2].SqlDbType=System.Data.SqlDbType.NChar;
			p[2].Value=lname;
			p[3]=new SqlParameter();
			p[3].ParameterName="@tel";
			p[3].SqlDbType=System.Data.SqlDbType.NChar;
			p[3].Value=tel;
			p[4]=new SqlParameter();
			p[4].ParameterName="@address";
			p[4].SqlDbType=System.Data.SqlDbType.NChar;
			p[4].Value=address;
            p[5] = new SqlParameter();
			p[5].ParameterName="@bedehkar";
			p[5].SqlDbType=System.Data.SqlDbType.Decimal;
			p[5].Value=bedehkar;
			p[6]=new SqlParameter();
			p[6].ParameterName="@talabkar";
			p[6].SqlDbType=System.Data.SqlDbType.Decimal;
			p[6].Value=talabkar;
			// UpdateCustomer decides whether any row changes. A false result means the server
			// reported no affected row.
			return ExecuteNonQuery("UpdateCustomer",p,true);
		}

		//Delete
		public bool Delete(string cid)
		{
			SqlParameter [] p=new SqlParameter[1];
			p[0]=new SqlParameter();
            p[0].ParameterName = "@cid";
			p[0].SqlDbType=System.Data.SqlDbType.BigInt;
			p[0].Value=cid;
			// Returns false when no customer has this cid.
			return ExecuteNonQuery("DELETE FROM Customers WHERE cid=@cid",p,false);
		}

		public bool AddToBedehkari(string cid,string mablagh)
		{
			SqlParameter [] p=new SqlParameter[2];
			p[0]=new SqlParameter();
			p[0].ParameterName="@cid";
			p[0].SqlDbType=System.Data.SqlDbType.BigInt;
			p[0].Value=cid;
			p[1]=new SqlParameter();
			p[1].ParameterName="@mablagh";
			p[1].SqlDbType=System.Data.SqlDbType.Decimal;
			p[1].Value=mablagh;
			
			// The amount is added on the server, so no read is needed first. For example, bedehkar
			// 500 with mablagh 200 becomes 700, and a negative mablagh lowers it. If the column
			// holds NULL, the sum stays NULL.
			return ExecuteNonQuery("UPDATE Customers SET bedehkar=bedehkar+@mablagh WHERE cid=@cid",p,false);
		}

		public object SelectAll()
		{
			return this.ExecuteReader("SELECT * FROM Customers",null,false);
		}

		public object Select(long cid)
		{
			SqlParameter [] p=new SqlParameter[1];
			p[0]=new SqlParameter();
			p[0].ParameterName="@cid";
			p[0].SqlDbType=System.Data.SqlDbType.BigInt;
			p[0].Value=cid;
			// Takes cid as a long instead of a string. The reader has no row when the cid is
			// unknown, and until it is closed, other calls on this instance fail when they try to
			// open the connection.
			return this.ExecuteReader("SELECT * FROM Customers WHERE cid=@cid",p,false);
		}
	}
}
