/*
 * Keeps program-wide static state: a connection string and a store name stored in an XML file,
 * plus two enums and the static class Pardakht. LoadSettings creates the file with defaults when
 * it is absent, then reads both values. It must run before ConnectionString or Name are used, or
 * they stay empty. WriteSettings rewrites the file in the layout that LoadSettings reads.
 */
using System.Xml;

namespace CommonLayer
{
    public enum PaymentDirection
    {
        Daryafti,Pardakhti
    }
    public class Pardakht
    {
        public static PaymentDirection Opt;
        /// <summary>
        /// Static and mutable, so a change made by any caller is seen everywhere; it starts at
        /// 3000.
        /// </summary>
        public static decimal Mablagh=3000;
        public static long CustomerId;
    }
    public enum FaktorMod
    {
        Kharid,
        Frosh,
        BazgashtKharid,
        BazgashtFrosh,
    }
    public sealed class Settings
    {
        /// <summary>
        /// A relative path, so it is resolved against the current working directory.
        /// </summary>
        public static string Path = "Setting.xml";
        public static string ConnectionString = "";
        public static string Name = "";

        #region Operations
        public static void LoadSettings()
        {
            // On first run this writes a default file, so the reads below find both elements.
            if (System.IO.File.Exists(Path) == false)
            {
                using (var wr = new XmlTextWriter(Settings.Path, System.Text.Encoding.UTF8))
                {
                    wr.WriteStartDocument();
                    wr.WriteComment("Grocery Store Settings. Created By Sam Rivers");
                    wr.WriteStartElement("Root");
                    wr.WriteStartElement("ConnectionString");
                    wr.WriteAttributeString(@"GroceryConnectionString", "Data Source=.;Initial Catalog=Grocery;Integrated Security=True");
                    wr.WriteEndElement();
                    wr.WriteStartElement("name");
                    wr.WriteAttributeString("Froshgah", "فروشگاه نمونه");
                    wr.WriteEndElement();
                    wr.WriteEndElement();
                    wr.WriteEndDocument();
                    wr.Close();
                }
            }

            var Doc = new XmlDocument();
            // A null resolver keeps the load from fetching external resources such as DTDs.
            Doc.XmlResolver = null;
            Doc.Load(Path);
            var nodelist = Doc.GetElementsByTagName("ConnectionString");
            var elm = nodelist.Item(0);
            // Takes the first attribute by position, not by name, so each element must keep its
            // value as its only attribute.
            ConnectionString = elm.Attributes.Item(0).Value;
            nodelist = Doc.GetElementsByTagName("name");
            elm = nodelist.Item(0);
            Name = elm.Attributes.Item(0).Value;
        }
        public static void WriteSettings(string _Con, string _name)
        {
            // Giving XmlTextWriter a path creates or truncates the file, so all previous settings
            // are replaced.
            using (var wr = new XmlTextWriter(Path, System.Text.Encoding.UTF8))
            {
                wr.WriteStartDocument();
                wr.WriteComment("Grocery Store Settings. Created By Sam Rivers");
                wr.WriteStartElement("Root");
                wr.WriteStartElement("ConnectionString");
                wr.WriteAttributeString(@"GroceryConnectionString", _Con);
                wr.WriteEndElement();
                wr.WriteStartElement("name");
                wr.WriteAttributeString("Froshgah", _name);
                wr.WriteEndElement();
                wr.WriteEndElement();
                wr.WriteEndDocument();
                wr.Close();
            }
        }
        #endregion
    }
}
