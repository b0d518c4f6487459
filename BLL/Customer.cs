/*
 * Keeps customer rows in step with CustomerMethods. GetAllCustomers reads every row into a list
 * and closes the reader. Insert, Update and Delete each pass the object's own fields through a new
 * CustomerMethods. Cid is the value Update and Delete carry to pick the row, so it must hold the
 * stored id before either is called.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using DAL;

namespace BLL
{
    /// <summary>
    /// A customer: id, name, phone, address, debt (bedehkar) and credit (talabkar).
    /// </summary>
    public class Customer
    {
        public string Cid { get; set; }
        public string FName { get; set; }
        public string LName { get; set; }
        public string Tel { get; set; }
        public string Address { get; set; }
        public string Bedehkar { get; set; }
        public string Talabkar { get; set; }

        public static List<Customer> GetAllCustomers()
        {
            var list = new List<Customer>();
            // Names, phone and address are trimmed, while Cid, Bedehkar and Talabkar keep the text
            // as stored.
            var reader = (SqlDataReader)new CustomerMethods().SelectAll();
            while (reader.Read())
                list.Add(new Customer
                {
                    Cid = reader["cid"].ToString(),
                    FName = reader["fname"].ToString().Trim(),
                    LName = reader["lname"].ToString().Trim(),
                    Tel = reader["tel"].ToString().Trim(),
                    Address = reader["address"].ToString().Trim(),
                    Bedehkar = reader["bedehkar"].ToString(),
                    Talabkar = reader["talabkar"].ToString()
                });
            reader.Close();
            return list;
        }

        public bool Insert()
        {
            return new CustomerMethods().Insert(Cid, FName, LName, Tel, Address, Bedehkar, Talabkar);
        }

        public bool Update()
        {
            // All seven fields go with the call, so the object should be filled completely first,
            // as FromControls in the customer form does.
            return new CustomerMethods().Update(Cid, FName, LName, Tel, Address, Bedehkar, Talabkar);
        }

        public bool Delete()
        {
            return new CustomerMethods().Delete(Cid);
        }
    }
}
