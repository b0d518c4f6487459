/*
 * Runs the DAL method classes against the database from the loaded settings and checks both their
 * return values and what later reads give back. Every test builds fresh keys with NewId, so it can
 * run on a database that already holds rows from earlier runs. The assembly attribute keeps tests
 * from running side by side on that shared database and counter. Rows drains a returned reader
 * into arrays, and Scalar runs plain SQL for checks the DAL has no method for. Update and Delete
 * are expected to return false when no row matched, and a duplicate insert to throw SqlException.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using DAL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Grocery.Tests
{
    public class DalTests
    {
        /// <summary>
        /// Seeds ids from the clock in blocks of ten. For example, a TickCount of 123456789 gives
        /// 56789 * 10 = 567890, so separate runs mostly start at different ids.
        /// </summary>
        static int next = Environment.TickCount % 100000 * 10;

        /// <summary>
        /// LoadSettings runs once, before the first test or helper of this class, ahead of every
        /// read of Settings.ConnectionString.
        /// </summary>
        static DalTests()
        {
            CommonLayer.Settings.LoadSettings();
        }

        /// <summary>
        /// From the example seed the first call gives 567891. Ids stay distinct within a run
        /// because tests run one after another.
        /// </summary>
        internal static string NewId()
        {
            return (++next).ToString();
        }

        /// <summary>
        /// Casts the DAL result to SqlDataReader, which throws if it is anything else. It copies
        /// every row with GetValues and closes the reader, so callers index rows[i][column] with no
        /// reader left open.
        /// </summary>
        internal static List<object[]> Rows(object reader)
        {
            var r = (SqlDataReader)reader;
            var rows = new List<object[]>();
            while (r.Read())
            {
                var v = new object[r.FieldCount];
                r.GetValues(v);
                rows.Add(v);
            }
            r.Close();
            return rows;
        }

        /// <summary>
        /// Opens and disposes its own connection. ExecuteScalar gives the first column of the first
        /// row, or null when there are no rows.
        /// </summary>
        internal static object Scalar(string sql)
        {
            using (var con = new SqlConnection(CommonLayer.Settings.ConnectionString))
            {
                con.Open();
                return new SqlCommand(sql, con).ExecuteScalar();
            }
        }

        [Fact]
        public void Customers_InsertUpdateDebtDelete()
        {
            string cid = NewId();
            Assert.True(new CustomerMethods().Insert(cid, "علی", "رضایی", "0912", "تهران", "500", "0"));
            // A second insert with the same id is expected to throw SqlException instead of
            // returning false.
            Assert.Throws<SqlException>(() => new CustomerMethods().Insert(cid, "x", "y", "", "", "0", "0"));
            Assert.True(new CustomerMethods().Update(cid, "علی", "احمدی", "0912", "قم", "500", "20"));
            Assert.True(new CustomerMethods().AddToBedehkari(cid, "200"));
            Assert.True(new CustomerMethods().AddToBedehkari(cid, "-50"));
            var row = Rows(new CustomerMethods().Select(long.Parse(cid)))[0];
            Assert.Equal("احمدی", row[2].ToString().Trim());
            Assert.Equal("قم", row[4].ToString().Trim());
            // Update sets this column to 500, then AddToBedehkari adds 200 and -50: 500 + 200 - 50
            // = 650, read back as decimal.
            Assert.Equal(650m, row[5]);
            Assert.Equal(20m, row[6]);
            Assert.Contains(Rows(new CustomerMethods().SelectAll()), r => r[0].ToString() == cid);
            Assert.True(new CustomerMethods().Delete(cid));
            Assert.Empty(Rows(new CustomerMethods().Select(long.Parse(cid))));
            // With the row gone, Delete, Update and AddToBedehkari must all return false rather
            // than throw.
            Assert.False(new CustomerMethods().Delete(cid));
            Assert.False(new CustomerMethods().Update(cid, "a", "b", "", "", "0", "0"));
            Assert.False(new CustomerMethods().AddToBedehkari(cid, "10"));
        }

        [Fact]
        public void Kala_InsertJoinsNewGroupsUpdateDelete()
        {
            string id = NewId(), group = "گروه" + id;
            // 12000.5 checks that a fractional value survives as a decimal in column 2 of
            // SelectAll.
            Assert.True(new KalaMethods().Insert(id, "شیر", "12000.5", group, "عدد"));
            Assert.True(new KalaMethods().Insert(NewId(), "ماست", "9000", group, "عدد"));
            Assert.Equal(12000.5m, Rows(new KalaMethods().SelectAll()).Find(r => r[0].ToString() == id)[2]);
            // Two Kala rows share one new group, yet that group must be listed exactly once.
            Assert.Single(Rows(new KalaMethods().SelectAllKalaGroups()), r => r[0].ToString().Trim() == group);
            Assert.True(new KalaMethods().Update(id, "شیر کم چرب", "13000", group + "ب", "بسته"));
            // An Update naming a group not seen before must make that name appear in the group
            // list too.
            Assert.Contains(Rows(new KalaMethods().SelectAllKalaGroups()), r => r[0].ToString().Trim() == group + "ب");
            var row = Rows(new KalaMethods().Select(long.Parse(id)))[0];
            // Select is expected to give the id as long and column 2 as decimal. Text columns are
            // trimmed before comparing.
            Assert.Equal(new object[] { long.Parse(id), "شیر کم چرب", 13000m, group + "ب", "بسته" },
                new object[] { row[0], row[1].ToString().Trim(), row[2], row[3].ToString().Trim(), row[4].ToString().Trim() });
            Assert.True(new KalaMethods().Delete(id));
            Assert.False(new KalaMethods().Delete(id));
            Assert.False(new KalaMethods().Update(id, "x", "1", group, ""));
        }

        [Fact]
        public void Sandogh_InsertUpdateSelectDelete()
        {
            string name = "صندوق " + NewId();
            Assert.True(new SandoghMethods().Insert(name, "1000"));
            Assert.True(new SandoghMethods().Update(name, "2500.75"));
            // Update replaced 1000 with 2500.75, which must read back as a decimal in column 1.
            Assert.Equal(2500.75m, Rows(new SandoghMethods().Select(name))[0][1]);
            Assert.Contains(Rows(new SandoghMethods().SelectAll()), r => r[0].ToString().Trim() == name);
            Assert.True(new SandoghMethods().Delete(name));
            Assert.Empty(Rows(new SandoghMethods().Select(name)));
            Assert.False(new SandoghMethods().Update(name, "1"));
            Assert.False(new SandoghMethods().Delete(name));
        }

        [Fact]
        public void Chek_InsertSelectUpdateDelete()
        {
            string serial = "S" + NewId();
            Assert.True(new ChekMethods().Insert(serial, "ملی", "مرکزی", "1405/01/02", "750000", 1, 0));
            var row = Rows(new ChekMethods().Select(serial))[0];
            Assert.Equal("ملی", row[1].ToString().Trim());
            Assert.Equal(750000m, row[4]);
            // The int arguments 1 and 0 are expected back as byte values in columns 5 and 6.
            Assert.Equal(new object[] { (byte)1, (byte)0 }, new[] { row[5], row[6] });
            Assert.True(new ChekMethods().Update(serial, "صادرات", "بازار", "1405/02/03", "800000", 0, 1));
            row = Rows(new ChekMethods().Select(serial))[0];
            Assert.Equal(new object[] { "صادرات", 800000m, (byte)0, (byte)1 }, new[] { row[1].ToString().Trim(), row[4], row[5], row[6] });
            Assert.Contains(Rows(new ChekMethods().SelectAll()), r => r[0].ToString().Trim() == serial);
            Assert.True(new ChekMethods().Delete(serial));
            Assert.False(new ChekMethods().Delete(serial));
        }

        [Fact]
        public void OneInstance_ServesCallAfterCall()
        {
            string name = "صندوق " + NewId(), kala = NewId();
            // One SandoghMethods and one AnbarMethods object each serve several calls in a row, so
            // an instance must still work after its earlier calls return.
            var sandogh = new SandoghMethods();
            Assert.True(sandogh.Insert(name, "1000"));
            Assert.True(sandogh.Update(name, "2000"));
            Assert.Equal(2000m, Rows(sandogh.Select(name))[0][1]);
            Assert.True(sandogh.Delete(name));
            new KalaMethods().Insert(kala, "نمک", "5000", "غذایی", "بسته");
            var anbar = new AnbarMethods();
            Assert.True(anbar.Insert(kala, "4000", "3"));
            Assert.Equal(3, Convert.ToInt32(anbar.GetMojodiKala(kala)));
            Assert.Equal(3, Convert.ToInt32(anbar.GetMojodiKala(kala)));
        }

        [Fact]
        public void Anbar_StockInAndOut()
        {
            string kala = NewId();
            new KalaMethods().Insert(kala, "برنج", "50000", "غذایی", "کیسه");
            // A Kala with no Anbar rows yields 0.
            Assert.Equal(0, Convert.ToInt32(new AnbarMethods().GetMojodiKala(kala)));
            Assert.True(new AnbarMethods().Insert(kala, "40000", "10"));
            Assert.True(new AnbarMethods().Insert(kala, "40000", "5"));
            Assert.True(new AnbarMethods().Insert(kala, "42000", "3"));
            // 10 + 5 + 3 = 18 across all Anbar rows of this Kala.
            Assert.Equal(18, Convert.ToInt32(new AnbarMethods().GetMojodiKala(kala)));
            // Only rows with the value 40000 count here: 10 + 5 = 15. A value with no rows gives
            // 0.
            Assert.Equal(15, Convert.ToInt32(new BazgashtKharidMethods().GetMojodiKala(kala, "40000")));
            Assert.Equal(0, Convert.ToInt32(new BazgashtKharidMethods().GetMojodiKala(kala, "1")));
            var rows = Rows(new AnbarMethods().SelectAll()).FindAll(r => r[1].ToString() == kala);
            // Two rows are expected: the two 40000 inserts end up in one row holding 15, beside
            // the 42000 row holding 3.
            Assert.Equal(2, rows.Count);
            Assert.Equal("برنج", rows[0][2].ToString().Trim());
            Assert.Equal(new object[] { 40000m, 15 }, new[] { rows[0][3], rows[0][4] });
            // Setting the 40000 row's count to 0 lets DeleteZeroMojodi remove it. That leaves the
            // single 42000 row with 3, which FroshMethods.GetMojodiKala then reports.
            Assert.True(new AnbarMethods().Update(rows[0][0].ToString(), kala, "40000", "0"));
            new AnbarMethods().DeleteZeroMojodi();
            Assert.Single(Rows(new AnbarMethods().SelectAll()), r => r[1].ToString() == kala);
            Assert.Equal(3, Convert.ToInt32(new FroshMethods().GetMojodiKala(kala)));
            // Deleting by row id works once. A second Delete, or an Update on that id, returns
            // false.
            Assert.True(new AnbarMethods().Delete(rows[1][0].ToString()));
            Assert.False(new AnbarMethods().Delete(rows[1][0].ToString()));
            Assert.False(new AnbarMethods().Update(rows[1][0].ToString(), kala, "1", "1"));
        }

        [Fact]
        public void Documents_NumberInsertDelete()
        {
            string kala = NewId(), cid = NewId();
            new KalaMethods().Insert(kala, "قند", "30000", "غذایی", "کیلو");
            new CustomerMethods().Insert(cid, "مریم", "کریمی", "", "", "0", "0");
            // Each entry holds one kind's next-number call, its insert and delete calls, and the
            // name of its line table. The matching header table is that name prefixed with
            // Sarfasl.
            var kinds = new (Func<object> newId, Func<string, bool> insert, Func<string, bool> delete, string lines)[]
            {
                (() => new FroshMethods().GetNewFroshSanadId(), s => new FroshMethods().Insert(s, "7", kala, "2", "30000", "1405/01/01", cid), s => new FroshMethods().Delete(s), "Frosh"),
                (() => new KharidMethods().GetNewKharidSanadId(), s => new KharidMethods().Insert(s, "7", kala, "2", "25000", "1405/01/01"), s => new KharidMethods().Delete(s), "Kharid"),
                (() => new BazgashtFroshMethods().GetNewBazgashtFroshSanadId(), s => new BazgashtFroshMethods().Insert(s, "7", kala, "1", "30000", "1405/01/01", cid), s => new BazgashtFroshMethods().Delete(s), "BazgashtFrosh"),
                (() => new BazgashtKharidMethods().GetNewBazgashtKharidSanadId(), s => new BazgashtKharidMethods().Insert(s, "7", kala, "1", "25000", "1405/01/01"), s => new BazgashtKharidMethods().Delete(s), "BazgashtKharid"),
            };
            foreach (var kind in kinds)
            {
                string sanad = kind.newId().ToString();
                // The number offered must be the highest sanadid in the Sarfasl table plus one.
                // When that table is empty, COALESCE turns the null MAX into 0, giving 1.
                Assert.Equal(Convert.ToInt64(Scalar("SELECT COALESCE(MAX(sanadid),0)+1 FROM Sarfasl" + kind.lines)), long.Parse(sanad));
                Assert.True(kind.insert(sanad));
                // Two inserts under one number both succeed, giving two lines under that number.
                // The next number then moves past it, for example 41 gives 42.
                Assert.True(kind.insert(sanad));
                Assert.Equal(long.Parse(sanad) + 1, Convert.ToInt64(kind.newId()));
                Assert.Equal(2, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM " + kind.lines + " WHERE sanadid=" + sanad)));
                // Delete removes every line of that number, then returns false because nothing is
                // left.
                Assert.True(kind.delete(sanad));
                Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM " + kind.lines + " WHERE sanadid=" + sanad)));
                Assert.False(kind.delete(sanad));
            }
            string unknown = new FroshMethods().GetNewFroshSanadId().ToString();
            // An insert with a null last argument is accepted. InsertUnkhownName then stores a
            // name for that number under the Frosh kind.
            Assert.True(new FroshMethods().Insert(unknown, "8", kala, "1", "30000", "1405/01/01", null));
            Assert.True(new FroshMethods().InsertUnkhownName(unknown, (int)CommonLayer.FaktorMod.Frosh, "رهگذر"));
            Assert.Equal("رهگذر", new FroshMethods().GetUnkhownName(unknown, (int)CommonLayer.FaktorMod.Frosh).ToString().Trim());
            // The same number under BazgashtFrosh has no stored name, so GetUnkhownName returns
            // null: names are kept per number and kind.
            Assert.Null(new FroshMethods().GetUnkhownName(unknown, (int)CommonLayer.FaktorMod.BazgashtFrosh));
        }
    }
}
