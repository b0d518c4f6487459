/*
 * Reads and writes cash boxes through SandoghMethods, each box being only a name and a balance
 * held as text. The class has no other identifier, so the name is what Update and Delete send to
 * pick the box.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using DAL;

namespace BLL
{
    /// <summary>
    /// A cash box: its name and balance, as the forms show them.
    /// </summary>
    public class Sandogh
    {
        public string SandoghName { get; set; }
        public string Mojodi { get; set; }

        public static List<Sandogh> GetAllSandoghs()
        {
            var list = new List<Sandogh>();
            var reader = (SqlDataReader)new SandoghMethods().SelectAll();
            while (reader.Read())
                list.Add(new Sandogh { SandoghName = reader["sname"].ToString(), Mojodi = reader["mojodi"].ToString() });
            reader.Close();
            return list;
        }

        public bool Insert()
        {
            return new SandoghMethods().Insert(SandoghName, Mojodi);
        }

        public bool Update()
        {
            return new SandoghMethods().Update(SandoghName, Mojodi);
        }

        public bool Delete()
        {
            return new SandoghMethods().Delete(SandoghName);
        }
    }
}
