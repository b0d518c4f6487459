using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using DAL;

namespace BLL
{
    /// <summary>
    /// A stock row: a goods item at one purchase price (kharid) and its count (mojodi).
    /// </summary>
    public class Anbar
    {
        public string Acode { get; set; }
        public string KalaId { get; set; }
        public string KalaName { get; set; }
        public string Kharid { get; set; }
        public string Mojodi { get; set; }

        /// <summary>
        /// Every stock row, oldest first, after the rows that reached 0 are removed.
        /// </summary>
        public static List<Anbar> GetAllMojodi()
        {
            new AnbarMethods().DeleteZeroMojodi();
            var list = new List<Anbar>();
            var reader = (SqlDataReader)new AnbarMethods().SelectAll();
            while (reader.Read())
                list.Add(new Anbar
                {
                    Acode = reader["acode"].ToString(),
                    KalaId = reader["kalaid"].ToString(),
                    KalaName = reader["kalaname"].ToString().Trim(),
                    Kharid = reader["kharid"].ToString(),
                    Mojodi = reader["mojodi"].ToString()
                });
            reader.Close();
            return list;
        }

        /// <summary>
        /// The goods item's whole stock.
        /// </summary>
        public static int GetMojodiKala(string kalaid)
        {
            return Convert.ToInt32(new AnbarMethods().GetMojodiKala(kalaid));
        }

        /// <summary>
        /// The goods item's stock bought at that purchase price.
        /// </summary>
        public static int GetMojodiKala(string kalaid, string kharid)
        {
            return Convert.ToInt32(new BazgashtKharidMethods().GetMojodiKala(kalaid, kharid));
        }

        /// <summary>
        /// Adds Mojodi to the stock row of the goods item at price Kharid, or makes that row.
        /// </summary>
        public bool Insert()
        {
            return new AnbarMethods().Insert(KalaId, Kharid, Mojodi);
        }

        public bool Update()
        {
            return new AnbarMethods().Update(Acode, KalaId, Kharid, Mojodi);
        }
    }
}
