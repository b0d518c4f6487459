/*
 * Purchase records are written, numbered, deleted and checked for stock through the inherited
 * ExecuteNonQuery and ExecuteScalar. Each method builds typed SqlParameter arrays from string
 * inputs. Stored procedure names are passed with true, while Delete passes an inline SQL statement
 * with false.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public sealed class KharidMethods : Method
    {
        public bool Insert(string sanadid, string fakid, string kalaid,
                           string number, string kharid, string date)
        {
            // Values stay strings here, and the declared SqlDbType (Decimal, NChar, Int) governs
            // conversion when the command runs, so a non-numeric number or kharid fails then
            // rather than at this point.
            var p = new SqlParameter[6];
            p[0] = new SqlParameter();
            p[0].ParameterName = "@sanadid";
            p[0].SqlDbType = SqlDbType.Decimal;
            p[0].Value = sanadid;
            p[1] = new SqlParameter();
            p[1].ParameterName = "@fakid";
            p[1].SqlDbType = SqlDbType.Decimal;
            p[1].Value = fakid;
            p[2] = new SqlParameter();
            p[2].ParameterName = "@kalaid";
            p[2].SqlDbType = SqlDbType.NChar;
            p[2].Value = kalaid;
            p[3] = new SqlParameter();
            p[3].ParameterName = "@number";
            p[3].SqlDbType = SqlDbType.Int;
            p[3].Value = number;
            p[4] = new SqlParameter();
            p[4].ParameterName = "@kharid";
            p[4].SqlDbType = SqlDbType.Decimal;
            p[4].Value = kharid;
            p[5] = new SqlParameter();
            p[5].ParameterName = "@date";
            p[5].SqlDbType = SqlDbType.NChar;
            p[5].Value = date;
            return ExecuteNonQuery("InsertKharid", p, true);
        }

        public object GetNewKharidSanadId()
        {
            // The call passes null parameters, and the result comes back as a raw object for the
            // caller to convert.
            return ExecuteScalar("GetNewKharidSanadId", null, true);
        }

        public bool Delete(string sanadid)
        {
            var p = new SqlParameter[1];
            p[0] = new SqlParameter();
            p[0].ParameterName = "@sanadid";
            p[0].SqlDbType = SqlDbType.Decimal;
            p[0].Value = sanadid;
            // Every SarfaslKharid row sharing this sanadid is removed, not just one.
            return ExecuteNonQuery("DELETE FROM SarfaslKharid WHERE sanadid=@sanadid", p, false);
        }

        public object GetMojodiKala(string kalaid)
        {
            var p = new SqlParameter[1];
            p[0] = new SqlParameter();
            p[0].ParameterName = "@kalaid";
            p[0].SqlDbType = SqlDbType.NChar;
            p[0].Value = kalaid;
            // The stock value for this kalaid is returned unconverted as object.
            return ExecuteScalar("GetMojodiKala", p, true);
        }
    }
}
