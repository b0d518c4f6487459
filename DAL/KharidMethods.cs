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
            var VSqlParameterArray = new SqlParameter[6];
            VSqlParameterArray[0] = new SqlParameter();
            VSqlParameterArray[0].ParameterName = "@sanadid";
            VSqlParameterArray[0].SqlDbType = SqlDbType.Decimal;
            VSqlParameterArray[0].Value = sanadid;
            VSqlParameterArray[1] = new SqlParameter();
            VSqlParameterArray[1].ParameterName = "@fakid";
            VSqlParameterArray[1].SqlDbType = SqlDbType.Decimal;
            VSqlParameterArray[1].Value = fakid;
            VSqlParameterArray[2] = new SqlParameter();
            VSqlParameterArray[2].ParameterName = "@kalaid";
            VSqlParameterArray[2].SqlDbType = SqlDbType.NChar;
            VSqlParameterArray[2].Value = kalaid;
            VSqlParameterArray[3] = new SqlParameter();
            VSqlParameterArray[3].ParameterName = "@number";
            VSqlParameterArray[3].SqlDbType = SqlDbType.Int;
            VSqlParameterArray[3].Value = number;
            VSqlParameterArray[4] = new SqlParameter();
            VSqlParameterArray[4].ParameterName = "@kharid";
            VSqlParameterArray[4].SqlDbType = SqlDbType.Decimal;
            VSqlParameterArray[4].Value = kharid;
            VSqlParameterArray[5] = new SqlParameter();
            VSqlParameterArray[5].ParameterName = "@date";
            VSqlParameterArray[5].SqlDbType = SqlDbType.NChar;
            VSqlParameterArray[5].Value = date;
            // Values arrive as strings and are converted to the declared SqlDbType only when the
            // command runs, so a non-numeric sanadid, fakid, number or kharid fails at execution
            // rather than here.
            return ExecuteNonQuery("InsertKharid", VSqlParameterArray, true);
        }

        public object GetNewKharidSanadId()
        {
            // The result comes back as an untyped object, so callers must convert it to a voucher
            // number themselves.
            return ExecuteScalar("GetNewKharidSanadId", null, true);
        }

        public bool Delete(string sanadid)
        {
            var VSqlParameterArray = new SqlParameter[1];
            VSqlParameterArray[0] = new SqlParameter();
            VSqlParameterArray[0].ParameterName = "@sanadid";
            VSqlParameterArray[0].SqlDbType = SqlDbType.Decimal;
            VSqlParameterArray[0].Value = sanadid;
            // This is inline SQL text rather than a procedure name, hence false. It removes every
            // line of the voucher at once.
            return ExecuteNonQuery("DELETE FROM SarfaslKharid WHERE sanadid=@sanadid", VSqlParameterArray, false);
        }

        public object GetMojodiKala(string kalaid)
        {
            var VSqlParameterArray = new SqlParameter[1];
            VSqlParameterArray[0] = new SqlParameter();
            VSqlParameterArray[0].ParameterName = "@kalaid";
            VSqlParameterArray[0].SqlDbType = SqlDbType.NChar;
            VSqlParameterArray[0].Value = kalaid;
            // The stock level is returned as an untyped scalar, and the caller converts it.
            return ExecuteScalar("GetMojodiKala", VSqlParameterArray, true);
        }
    }
}
