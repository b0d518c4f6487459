/*
 * Drives the invoice form (FrmFaktor) through purchase, sale, sale-return and purchase-return
 * documents, the way a user would, and checks the stock, per-price stock, customer debt and stored
 * party names that result. Each document is opened from the main window's side bar to check its
 * title, then driven on a separate non-modal instance. Lines are entered with the Line helper, and
 * whole documents with Document, which saves at the end. The first test runs as one chain: every
 * block's stock and debt figures depend on the documents saved before it. The second test covers
 * input that the form refuses.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonLayer;
using Xunit;

namespace Grocery.Tests
{
    public class FaktorTests : Ui
    {
        /// <summary>
        /// Clicks the side-bar button and checks the window title. The sale-return form opens
        /// non-modally and is found among the open forms; the other kinds are modal and go through
        /// Modal. Either way that window is closed, and a fresh form of the same kind is returned,
        /// shown but not modal, so the test can keep working on it after the main window is
        /// disposed.
        /// </summary>
        static FrmFaktor Open(FaktorMod mod, string button, string title)
        {
            using (var main = new FrmMain())
            {
                main.Show();
                if (mod == FaktorMod.BazgashtFrosh)
                {
                    SideBar(main, button);
                    var shown = Application.OpenForms.OfType<FrmFaktor>().Single();
                    Assert.Equal(title, shown.Text);
                    shown.Close();
                }
                else
                    Modal<FrmFaktor>(() => SideBar(main, button), shown => Assert.Equal(title, shown.Text));
            }
            var f = new FrmFaktor(mod);
            f.Show();
            return f;
        }

        static DataGridView Grid(FrmFaktor f)
        {
            return Get<DataGridView>(f, "dgvlines");
        }

        /// <summary>Enters a line as a user does: goods chosen by name (or none), count, price, add.</summary>
        static void Line(FrmFaktor f, string kala, string number, string price)
        {
            // Goods are picked by exact display name. A null name leaves the current selection as
            // it is, which the tests use to submit a line with no goods chosen.
            var goods = Get<ComboBox>(f, "cmbkala");
            if (kala != null)
                goods.SelectedIndex = goods.FindStringExact(kala);
            Type(f, "txtnumber", number);
            if (price != null)
                Type(f, "txtprice", price);
            Click(f, "Btn_Add");
        }

        /// <summary>
        /// Each line is an array of goods name, count and optional price. A missing price leaves
        /// the price box untouched, so the form uses the goods' own price.
        /// </summary>
        static void Document(FrmFaktor f, string fakid, string party, params string[][] lines)
        {
            Type(f, "txtfakid", fakid);
            Type(f, "cmbname", party);
            foreach (var l in lines)
                Line(f, l[0], l[1], l.Length > 2 ? l[2] : null);
            Click(f, "Btn_Save");
        }

        /// <summary>
        /// Returns "total/at-price", for example "15/10": 15 in stock overall and 10 of them bought
        /// at 1000.
        /// </summary>
        static string Stock(string kala, string price)
        {
            return BLL.Anbar.GetMojodiKala(kala) + "/" + BLL.Anbar.GetMojodiKala(kala, price);
        }

        /// <summary>
        /// Reads back the free-text party name stored for the document number the form now shows,
        /// which after a save is the saved document's number.
        /// </summary>
        static string UnkhownName(FrmFaktor f, FaktorMod mod)
        {
            return new DAL.FroshMethods().GetUnkhownName(Text(f, "txtsanadid"), (int)mod).ToString().Trim();
        }

        [Fact]
        public void Documents_MoveStockAndDebt()
        {
            // NewId suffixes keep the goods and customer rows apart from rows left by earlier
            // runs.
            string a = DalTests.NewId(), b = DalTests.NewId(), cid = DalTests.NewId(), buyer = "رهگذر " + a;
            string ta = "چای " + a, tb = "قهوه " + b, customer = "رضا امینی " + cid;
            new BLL.Kala { KalaId = a, KalaName = ta, Price = "1500", GroupName = "غذایی", Vahed = "بسته" }.Insert();
            new BLL.Kala { KalaId = b, KalaName = tb, Price = "3000", GroupName = "غذایی", Vahed = "بسته" }.Insert();
            new BLL.Customer { Cid = cid, FName = "رضا", LName = "امینی " + cid, Tel = "", Address = "", Bedehkar = "100", Talabkar = "0" }.Insert();

            using (var f = Open(FaktorMod.Kharid, "خرید", "فاکتور خرید"))
            {
                // Stock for a is 10 at 1000 plus 5 at 1100, which gives 15/10. b gets 5 at 2000.
                Document(f, "11", "پخش البرز", new[] { ta, "10", "1000" }, new[] { tb, "5", "2000" }, new[] { ta, "5", "1100" });
                Assert.Equal("پخش البرز", UnkhownName(f, FaktorMod.Kharid));
            }
            Assert.Equal(new[] { "15/10", "5/5" }, new[] { Stock(a, "1000"), Stock(b, "2000") });

            using (var f = Open(FaktorMod.Frosh, "فروش", "فاکتور فروش"))
            {
                Type(f, "txtfakid", "12");
                Type(f, "cmbname", customer);
                Line(f, ta, "12", null);
                // With no price typed, the line takes the goods' price of 1500, so 12 × 1500 =
                // 18000.
                Assert.Equal(new object[] { ta, "12", "1500.00", "18000.00" }, Grid(f).Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                Assert.Equal("18000.00", Text(f, "lbltotal"));
                Click(f, "Btn_Save");

                // The party is typed text and not a known customer, so the debt below is
                // unaffected, and the name is stored with the document. b drops from 5 to 3.
                Document(f, "13", buyer, new[] { tb, "2" });
                Assert.Equal(buyer, UnkhownName(f, FaktorMod.Frosh));

                // 2 + 2 of one goods item against a stock of 3; the user then deletes a line.
                string sanad = Text(f, "txtsanadid");
                // 15 − 12 = 3 of a are left. Each line of 2 fits alone, but together they need 4,
                // so the save is refused and the document number does not advance.
                Document(f, "14", "", new[] { ta, "2" }, new[] { ta, "2" });
                Assert.Equal("موجودی " + ta + " کافی نیست (موجودی: 3)", Messages.Last());
                Assert.Equal(sanad, Text(f, "txtsanadid"));
                Grid(f).CurrentCell = Grid(f).Rows[1].Cells[0];
                // ProcessDeleteKey is non-public, so reflection is used to remove the current
                // second line as the Delete key would. The total then falls to 2 × 1500 = 3000.
                typeof(DataGridView).GetMethod("ProcessDeleteKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Grid(f), new object[] { Keys.Delete });
                Assert.Equal("3000.00", Text(f, "lbltotal"));
                Click(f, "Btn_Save");
            }
            // The sales took 12 + 2 = 14 of a: first the 10 at 1000, then 4 of the 5 at 1100. That
            // leaves 1/0 and 1/1.
            Assert.Equal(new[] { "1/0", "1/1" }, new[] { Stock(a, "1000"), Stock(a, "1100") });
            // The opening debt of 100 plus the 18000 sale. The sales to the typed buyer and to the
            // empty party add nothing.
            Assert.Equal("18100.00", BLL.Customer.GetAllCustomers().Single(c => c.Cid == cid).Bedehkar);

            // Two sale-return windows open with one number; each save takes its own.
            using (var f = Open(FaktorMod.BazgashtFrosh, "بازگشت از فروش", "فاکتور بازگشت از فروش"))
            using (var g = new FrmFaktor(FaktorMod.BazgashtFrosh))
            {
                g.Show();
                Assert.Equal(Text(f, "txtsanadid"), Text(g, "txtsanadid"));
                Document(f, "15", customer, new[] { ta, "2", "1000" });
                Document(g, "16", buyer, new[] { tb, "1", "3000" });
                // f saved first, so g's save received the next number, even though both windows
                // showed the same one before saving.
                Assert.Equal(long.Parse(Text(f, "txtsanadid")) + 1, long.Parse(Text(g, "txtsanadid")));
                Assert.Equal(buyer, UnkhownName(g, FaktorMod.BazgashtFrosh));
            }
            // a returns 2 at 1000, giving 1 + 2 = 3 with 2 at that price. b gains 1 at 3000.
            Assert.Equal(new[] { "3/2", "4/1" }, new[] { Stock(a, "1000"), Stock(b, "3000") });
            // Returning 2 × 1000 to the customer lowers the debt from 18100 to 16100.
            Assert.Equal("16100.00", BLL.Customer.GetAllCustomers().Single(c => c.Cid == cid).Bedehkar);

            // A purchase return counts the lines at one price against the stock at that price.
            using (var f = Open(FaktorMod.BazgashtKharid, "بازگشت از خرید", "فاکتور بازگشت از خرید"))
            {
                // Only 3 of b remain at 2000, because the sale of 2 came out of that lot. Two
                // lines of 2 at that price are added together and refused.
                Document(f, "17", "پخش البرز", new[] { tb, "2", "2000" }, new[] { tb, "2", "2000" });
                Assert.Equal("موجودی " + tb + " کافی نیست (موجودی: 3)", Messages.Last());
                // Leaves the refused document before the same number is entered again.
                Click(f, "Btn_ExitAction");
                Document(f, "17", "پخش البرز", new[] { ta, "2", "1000" }, new[] { ta, "1", "1100" }, new[] { tb, "3", "2000" });
            }
            // a: 3 − 2 − 1 = 0. b: 4 − 3 = 1, all of it at 3000, so 0 at 2000.
            Assert.Equal(new[] { "0/0", "1/0" }, new[] { Stock(a, "1000"), Stock(b, "2000") });
            // One success message each for documents 11, 12, 13, 14, 15, 16 and 17.
            Assert.Equal(7, Messages.Count(m => m == "ذخیره شد"));

            using (var main = new FrmMain())
            {
                main.Show();
                SideBar(main, "خدمات");
                Modal<FrmAnbar>(() => SideBar(main, "مشاهده انبار"), anbar =>
                {
                    var rows = Get<DataGridView>(anbar, "dgvanbar").Rows.Cast<DataGridViewRow>()
                        .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))).ToArray();
                    // Stock lines that reach zero are not listed. Only b's lot of 1 at 3000
                    // remains.
                    Assert.Equal(new[] { tb + "|3000.00|1" }, rows.Where(r => r.StartsWith(ta + "|") || r.StartsWith(tb + "|")));
                });
            }
        }

        [Fact]
        public void Lines_RefusedWhenIncomplete()
        {
            string a = DalTests.NewId(), b = DalTests.NewId();
            new BLL.Kala { KalaId = a, KalaName = "نمک " + a, Price = "500", GroupName = "غذایی", Vahed = "بسته" }.Insert();
            new BLL.Kala { KalaId = b, KalaName = "شکر " + b, Price = "800", GroupName = "غذایی", Vahed = "بسته" }.Insert();
            using (var f = new FrmFaktor(FaktorMod.Kharid))
            {
                f.Show();
                Click(f, "Btn_Save");
                Assert.Equal("لطفا این فیلد را پر کنید", Error(f, "txtfakid"));
                // Non-digits are dropped as the text changes, so the number becomes 99.
                Type(f, "txtfakid", "9a9");
                Assert.Equal("99", Text(f, "txtfakid"));
                // Has a number but no lines, so it gives the empty-invoice message.
                Click(f, "Btn_Save");
                Line(f, null, "1", "10");
                Line(f, "شکر " + b, "", "10");
                Line(f, "شکر " + b, "2", "");
                // "1x0" is filtered to 10, so this line is accepted at 2 × 10 = 20, and the count
                // and price boxes are cleared afterwards.
                Line(f, "شکر " + b, "2", "1x0");
                Assert.Equal(new[] { "", "" }, new[] { Text(f, "txtnumber"), Text(f, "txtprice") });
                // The added line leaves no goods chosen for the next one.
                Line(f, null, "1", "10");
                // Every refused line reports its row number. The row number becomes 2 once a line
                // exists.
                Assert.Equal(new[] { "فاکتور خالی است", "کالای ردیف 1 انتخاب نشده است", "تعداد ردیف 1 وارد نشده است", "قیمت ردیف 1 وارد نشده است", "کالای ردیف 2 انتخاب نشده است" }, Messages);
                Assert.Equal("شکر " + b + "|2|10|20", string.Join("|", Grid(f).Rows.Cast<DataGridViewRow>().Single().Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
                // Nothing was saved, so b still has no stock.
                Assert.Equal(0, BLL.Anbar.GetMojodiKala(b));
            }
        }
    }
}
