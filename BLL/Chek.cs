/*
 * Maps cheque rows read through ChekMethods into Chek objects, and writes a single Chek back
 * through it. GetAllCheks reads every row from the reader it gets and then closes it. Insert turns
 * Direction into two opposite 0/1 flags, and Delete identifies the row by Serial alone.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using CommonLayer;
using DAL;

namespace BLL
{
    /// <summary>
    /// A cheque, received (Daryafti: flag d) or paid (Pardakhti: flag p).
    /// </summary>
    public class Chek
    {
        public string Serial { get; set; }
        public string Bank { get; set; }
        public string Shobe { get; set; }
        public string Date { get; set; }
        public string Mablagh { get; set; }
        public PaymentDirection Direction { get; set; }

        public static List<Chek> GetAllCheks()
        {
            var list = new List<Chek>();
            // Serial, bank, branch and date are trimmed, and Mablagh is kept as read. Any value of
            // column p other than 1 reads as Daryafti.
            var reader = (SqlDataReader)new ChekMethods().SelectAll();
            while (reader.Read())
                list.Add(new Chek
                {
                    Serial = reader["serial"].ToString().Trim(),
                    Bank = reader["bank"].ToString().Trim(),
                    Shobe = reader["shobe"].ToString().Trim(),
                    Date = reader["date"].ToString().Trim(),
                    Mablagh = reader["mablagh"].ToString(),
                    Direction = System.Convert.ToInt32(reader["p"]) == 1 ? PaymentDirection.Pardakhti : PaymentDirection.Daryafti
                });
            reader.Close();
            return list;
        }

        public bool Insert()
        {
            // Exactly one flag is 1: a Pardakhti cheque sends 0 then 1, and a Daryafti one sends 1
            // then 0.
            int paid = Direction == PaymentDirection.Pardakhti ? 1 : 0;
            return new ChekMethods().Insert(Serial, Bank, Shobe, Date, Mablagh, 1 - paid, paid);
        }

        public bool Delete()
        {
            return new ChekMethods().Delete(Serial);
        }
    }
}
