using System.Linq;
using System.Windows.Forms;
using CommonLayer;
using Xunit;

namespace Grocery.Tests
{
    public class FaktorTests : Ui
    {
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

        static void Line(FrmFaktor f, string kala, string number, string price)
        {
            var row = Grid(f).Rows[Grid(f).Rows.Add()];
            row.Cells[0].Value = kala;
            row.Cells[1].Value = number;
            if (price != null)
                row.Cells[2].Value = price;
        }

        static void Document(FrmFaktor f, string fakid, string party, params string[][] lines)
        {
            Type(f, "txtfakid", fakid);
            Type(f, "cmbname", party);
            foreach (var l in lines)
                Line(f, l[0], l[1], l.Length > 2 ? l[2] : null);
            Click(f, "Btn_Save");
        }

        static string Stock(string kala, string price)
        {
            return BLL.Anbar.GetMojodiKala(kala) + "/" + BLL.Anbar.GetMojodiKala(kala, price);
        }

        [Fact]
        public void Documents_MoveStockAndDebt()
        {
            string a = DalTests.NewId(), b = DalTests.NewId(), cid = DalTests.NewId(), buyer = "رهگذر " + a;
            new BLL.Kala { KalaId = a, KalaName = "چای " + a, Price = "1500", GroupName = "غذایی", Vahed = "بسته" }.Insert();
            new BLL.Kala { KalaId = b, KalaName = "قهوه " + b, Price = "3000", GroupName = "غذایی", Vahed = "بسته" }.Insert();
            new BLL.Customer { Cid = cid, FName = "رضا", LName = "امینی " + cid, Tel = "", Address = "", Bedehkar = "100", Talabkar = "0" }.Insert();

            using (var f = Open(FaktorMod.Kharid, "خرید", "فاکتور خرید"))
            {
                string sanad = Text(f, "txtsanadid");
                Document(f, "11", "پخش البرز", new[] { a, "10", "1000" }, new[] { b, "5", "2000" }, new[] { a, "5", "1100" });
                Assert.Equal((long.Parse(sanad) + 1).ToString(), Text(f, "txtsanadid"));
                Assert.Equal("پخش البرز", new DAL.FroshMethods().GetUnkhownName(sanad, (int)FaktorMod.Kharid).ToString().Trim());
            }
            Assert.Equal(new[] { "15/10", "5/5" }, new[] { Stock(a, "1000"), Stock(b, "2000") });

            using (var f = Open(FaktorMod.Frosh, "فروش", "فاکتور فروش"))
            {
                Type(f, "txtfakid", "12");
                Type(f, "cmbname", "رضا امینی " + cid);
                Line(f, a, "12", null);
                Assert.Equal("1500.00", Grid(f).Rows[0].Cells[2].Value);
                Assert.Equal("18000.00", Text(f, "lbltotal"));
                Click(f, "Btn_Save");

                string sanad = Text(f, "txtsanadid");
                Document(f, "13", buyer, new[] { b, "2" });
                Assert.Equal(buyer, new DAL.FroshMethods().GetUnkhownName(sanad, (int)FaktorMod.Frosh).ToString().Trim());

                sanad = Text(f, "txtsanadid");
                Document(f, "14", "", new[] { a, "4" });
                Assert.Equal("موجودی چای " + a + " کافی نیست (موجودی: 3)", Messages.Last());
                Assert.Equal(sanad, Text(f, "txtsanadid"));
            }
            Assert.Equal(new[] { "3/0", "3/3" }, new[] { Stock(a, "1000"), Stock(a, "1100") });
            Assert.Equal("18100.00", BLL.Customer.GetAllCustomers().Single(c => c.Cid == cid).Bedehkar);

            using (var f = Open(FaktorMod.BazgashtFrosh, "بازگشت از فروش", "فاکتور بازگشت از فروش"))
                Document(f, "15", "رضا امینی " + cid, new[] { a, "2", "1000" });
            Assert.Equal("5/2", Stock(a, "1000"));
            Assert.Equal("16100.00", BLL.Customer.GetAllCustomers().Single(c => c.Cid == cid).Bedehkar);

            using (var f = Open(FaktorMod.BazgashtKharid, "بازگشت از خرید", "فاکتور بازگشت از خرید"))
            {
                Document(f, "16", "پخش البرز", new[] { b, "1", "2100" });
                Assert.Equal("موجودی قهوه " + b + " کافی نیست (موجودی: 0)", Messages.Last());
                Click(f, "Btn_ExitAction");
                Document(f, "16", "پخش البرز", new[] { b, "3", "2000" });
            }
            Assert.Equal("0/0", Stock(b, "2000"));
            Assert.Equal(5, Messages.Count(m => m == "ذخیره شد"));

            using (var main = new FrmMain())
            {
                main.Show();
                SideBar(main, "خدمات");
                Modal<FrmAnbar>(() => SideBar(main, "مشاهده انبار"), anbar =>
                {
                    var rows = Get<DataGridView>(anbar, "dgvanbar").Rows.Cast<DataGridViewRow>()
                        .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))).ToArray();
                    Assert.Equal(new[] { "چای " + a + "|1100.00|3", "چای " + a + "|1000.00|2" }, rows.Where(r => r.Contains(a)));
                    Assert.DoesNotContain(rows, r => r.Contains(b));
                });
            }
        }

        [Fact]
        public void Save_RefusesIncompleteDocuments()
        {
            string a = DalTests.NewId();
            new BLL.Kala { KalaId = a, KalaName = "نمک", Price = "500", GroupName = "غذایی", Vahed = "بسته" }.Insert();
            using (var f = new FrmFaktor(FaktorMod.Kharid))
            {
                f.Show();
                string sanad = Text(f, "txtsanadid");
                Click(f, "Btn_Save");
                Assert.Equal("لطفا این فیلد را پر کنید", Error(f, "txtfakid"));
                Type(f, "txtfakid", "9a9");
                Assert.Equal("99", Text(f, "txtfakid"));
                Click(f, "Btn_Save");
                Line(f, null, "1", "10");
                Click(f, "Btn_Save");
                Grid(f).Rows[0].Cells[0].Value = a;
                Grid(f).Rows[0].Cells[1].Value = "";
                Click(f, "Btn_Save");
                Grid(f).Rows[0].Cells[1].Value = "2";
                Grid(f).Rows[0].Cells[2].Value = "";
                Click(f, "Btn_Save");
                Assert.Equal(new[] { "فاکتور خالی است", "کالای ردیف 1 انتخاب نشده است", "تعداد ردیف 1 وارد نشده است", "قیمت ردیف 1 وارد نشده است" }, Messages);
                Assert.Equal(sanad, Text(f, "txtsanadid"));
                Assert.Equal(0, BLL.Anbar.GetMojodiKala(a));
            }
        }
    }
}
