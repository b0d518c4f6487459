/*
 * Carries goods items and their group names between KalaMethods and the caller. Both readers are
 * read into lists and closed before the method returns. Insert, Update and Delete forward the
 * item's fields, and KalaId is the only value Delete needs. Every value stays a string, Price
 * included, so number formatting is left to whatever enters or shows it.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using DAL;

namespace BLL
{
    /// <summary>
    /// A goods item: id, name, sale price, group and unit (vahed).
    /// </summary>
    public class Kala
    {
        public string KalaId { get; set; }
        public string KalaName { get; set; }
        public string Price { get; set; }
        public string GroupName { get; set; }
        public string Vahed { get; set; }

        public static List<Kala> GetAllKalas()
        {
            var list = new List<Kala>();
            // KalaId and Price keep the stored text, while the name, group and unit are trimmed of
            // surrounding spaces.
            var reader = (SqlDataReader)new KalaMethods().SelectAll();
            while (reader.Read())
                list.Add(new Kala
                {
                    KalaId = reader["kalaid"].ToString(),
                    KalaName = reader["kalaname"].ToString().Trim(),
                    Price = reader["price"].ToString(),
                    GroupName = reader["groupname"].ToString().Trim(),
                    Vahed = reader["vahed"].ToString().Trim()
                });
            reader.Close();
            return list;
        }

        /// <summary>
        /// The goods groups; saving a goods item with a new group name joins it to them.
        /// </summary>
        public static List<string> GetAllKalaGroups()
        {
            var list = new List<string>();
            var reader = (SqlDataReader)new KalaMethods().SelectAllKalaGroups();
            // Each name is trimmed the same way GetAllKalas trims GroupName, so the two lists hold
            // matching text.
            while (reader.Read())
                list.Add(reader["groupname"].ToString().Trim());
            reader.Close();
            return list;
        }

        public bool Insert()
        {
            return new KalaMethods().Insert(KalaId, KalaName, Price, GroupName, Vahed);
        }

        public bool Update()
        {
            return new KalaMethods().Update(KalaId, KalaName, Price, GroupName, Vahed);
        }

        public bool Delete()
        {
            return new KalaMethods().Delete(KalaId);
        }
    }
}
