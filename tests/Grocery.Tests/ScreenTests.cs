/*
 * UI tests that drive the customer, goods and cheque screens through the helpers of Ui, using
 * button and field names as those helpers take them. Each test opens its screen with Open, types
 * into fields, clicks buttons, and then checks both the form's state and the rows read back
 * through BLL or DAL. Messages holds the dialog texts in the order they appeared, and Reply is set
 * before a step that asks for confirmation. Each test uses a fresh id from DalTests.NewId so that
 * its rows can be told apart from existing data.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Grocery.Tests
{
    public class ScreenTests : Ui
    {
        /// <summary>
        /// First checks that the side-bar button really opens a T as a modal dialog from a shown
        /// main form, then disposes that main form and returns a separate, shown T that the caller
        /// must dispose.
        /// </summary>
        static T Open<T>(string button) where T : Form, new()
        {
            using (var main = new FrmMain())
            {
                main.Show();
                SideBar(main, "خدمات");
                Modal<T>(() => SideBar(main, button));
            }
            var f = new T();
            f.Show();
            return f;
        }

        [Fact]
        public void Customers_BrowseAddEditDeleteAndRefusals()
        {
            string cid = DalTests.NewId();
            using (var f = Open<FrmCustomers>("مشتریان"))
            {
                Click(f, "Btn_New");
                // The typed "ab" suffix must not end up in the field; only the id itself is kept.
                Type(f, "txtcid", cid + "ab");
                Assert.Equal(cid, Text(f, "txtcid"));
                Click(f, "Btn_Save");
                // Saving with the first name empty must put the required-field error on that field
                // and not save anything.
                Assert.Equal("لطفا این فیلد را پر کنید", Error(f, "txtfname"));
                Type(f, "txtfname", "سارا");
                Type(f, "txtlname", "نوری");
                Type(f, "txtbedehkar", "1x00.5");
                // The stray "x" is dropped, so the field reads 100.5, and it is stored as 100.50
                // with the other balance defaulting to 0.00.
                Assert.Equal("100.5", Text(f, "txtbedehkar"));
                Click(f, "Btn_Save");
                var saved = BLL.Customer.GetAllCustomers().Single(c => c.Cid == cid);
                Assert.Equal(new[] { "سارا", "نوری", "100.50", "0.00" }, new[] { saved.FName, saved.LName, saved.Bedehkar, saved.Talabkar });
                // Once saved, the id field is locked.
                Assert.True(Get<TextBox>(f, "txtcid").ReadOnly);

                Click(f, "Btn_First");
                Assert.Equal(BLL.Customer.GetAllCustomers()[0].Cid, Text(f, "txtcid"));
                Click(f, "Btn_Last");
                Assert.Equal(cid, Text(f, "txtcid"));
                Type(f, "txttel", "0913");
                Click(f, "Btn_Update");
                Assert.Equal("0913", BLL.Customer.GetAllCustomers().Single(c => c.Cid == cid).Tel);

                Click(f, "Btn_New");
                Type(f, "txtcid", cid);
                Type(f, "txtfname", "تکراری");
                Type(f, "txtlname", "تکراری");
                Click(f, "Btn_Save");
                // A second customer with the same id is refused, so the form stays open in new
                // mode until Btn_ExitAction leaves that mode.
                Assert.True(f.Visible);
                Click(f, "Btn_ExitAction");
                Click(f, "Btn_Last");
                Reply = DialogResult.Yes;
                Click(f, "Btn_Delete");
                Assert.DoesNotContain(BLL.Customer.GetAllCustomers(), c => c.Cid == cid);
                // The first two messages come from the save and the update. The third, from the
                // refused duplicate, is skipped, and the confirmation and delete messages follow
                // it.
                Assert.Equal(new[] { "ذخیره شد", "ذخیره شد" }, Messages.Take(2));
                Assert.Equal(new[] { "آیا مطمئن هستید؟", "حذف شد" }, Messages.Skip(3));
            }
        }

        [Fact]
        public void Kala_GroupsComboAddEditDelete()
        {
            string id = DalTests.NewId(), group = "نوشیدنی " + id;
            using (var f = Open<FrmKala>("کالاها"))
            {
                Click(f, "Btn_New");
                Type(f, "txtkalaid", id);
                Type(f, "txtkalaname", "دوغ");
                Type(f, "cmbgroup", group);
                Click(f, "Btn_Save");
                Assert.Equal("لطفا این فیلد را پر کنید", Error(f, "txtprice"));
                Type(f, "txtprice", "15000");
                Type(f, "txtvahed", "بطری");
                Click(f, "Btn_Save");
                // A group typed into the combo that is not in its list yet is added to the list
                // when the item is saved.
                Assert.Contains(group, Get<ComboBox>(f, "cmbgroup").Items.Cast<string>());
                Assert.Equal(id, Text(f, "txtkalaid"));

                Type(f, "txtprice", "16000");
                Type(f, "cmbgroup", "لبنیات");
                Click(f, "Btn_Update");
                var saved = BLL.Kala.GetAllKalas().Single(k => k.KalaId == id);
                // Prices come back with two decimals, so 16000 is stored as 16000.00.
                Assert.Equal(new[] { "دوغ", "16000.00", "لبنیات", "بطری" }, new[] { saved.KalaName, saved.Price, saved.GroupName, saved.Vahed });
                Assert.Contains("لبنیات", Get<ComboBox>(f, "cmbgroup").Items.Cast<string>());

                Click(f, "Btn_Delete");
                Assert.DoesNotContain(BLL.Kala.GetAllKalas(), k => k.KalaId == id);
                Assert.Equal(new[] { "ذخیره شد", "ذخیره شد", "آیا مطمئن هستید؟", "حذف شد" }, Messages);
            }
        }

        [Fact]
        public void Chek_ReceivedAndPaidAddedNotEditedDeleted()
        {
            string received = "R" + DalTests.NewId(), paid = "P" + DalTests.NewId();
            using (var f = Open<FrmChek>("چک ها"))
            {
                foreach (var serial in new[] { received, paid })
                {
                    Click(f, "Btn_New");
                    // The input panel is enabled only while a new cheque is being entered, and it
                    // is disabled again after the save.
                    Assert.True(Get<Control>(f, "groupPanel1").Enabled);
                    Type(f, "txtserial", serial);
                    Type(f, "txtbank", "ملت");
                    Type(f, "txtdate", "1405/09/20");
                    Click(f, "Btn_Save");
                    Assert.Equal("لطفا این فیلد را پر کنید", Error(f, "txtmablagh"));
                    Type(f, "txtmablagh", "2,500,000");
                    // Commas are removed as the amount is typed.
                    Assert.Equal("2500000", Text(f, "txtmablagh"));
                    Get<RadioButton>(f, serial == paid ? "rbpardakhti" : "rbdaryafti").Checked = true;
                    Click(f, "Btn_Save");
                    Assert.False(Get<Control>(f, "groupPanel1").Enabled);
                }
                // Columns 5 and 6 of each cheque row hold the received and paid flags, so the
                // received cheque gives 1,0 and the paid one gives 0,1.
                var flags = new[] { received, paid }.Select(s => DalTests.Rows(new DAL.ChekMethods().Select(s))[0]).Select(r => r[5] + "," + r[6]);
                Assert.Equal(new[] { "1,0", "0,1" }, flags);
                // The form still shows the last saved cheque, which is the paid one.
                Assert.True(Get<RadioButton>(f, "rbpardakhti").Checked);

                Click(f, "Btn_Delete");
                Assert.DoesNotContain(BLL.Chek.GetAllCheks(), c => c.Serial == paid);
                // After the delete, the form moves on to the received cheque and its radio button.
                Assert.Equal(received, Text(f, "txtserial"));
                Assert.True(Get<RadioButton>(f, "rbdaryafti").Checked);
            }
        }
    }
}
