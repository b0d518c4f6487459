/*
 * Tests the cash-box form (FrmSandogh) against the stored list of boxes: browsing buttons, create,
 * save, update and delete with confirmation, the one box that cannot be deleted, and the mode that
 * opens for a new box and closes after saving. Names gives the stored order that the form browses
 * in, and Navigator gives the enabled state of the first, previous, next and last buttons. Reply
 * switches the answer given to the delete confirmation.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Grocery.Tests
{
    public class SandoghTests : Ui
    {
        static string[] Names()
        {
            // Names are trimmed before they are compared with the form's text.
            return BLL.Sandogh.GetAllSandoghs().Select(s => s.SandoghName.Trim()).ToArray();
        }

        static bool[] Navigator(Form f)
        {
            return new[] { "Btn_First", "Btn_Prev", "Btn_Next", "Btn_Last" }.Select(b => Get<Button>(f, b).Enabled).ToArray();
        }

        [Fact]
        public void Browse_FirstPreviousNextLast()
        {
            // At least three boxes are needed so that a middle record exists, with every browse
            // button enabled.
            for (int i = 0; i < 3; i++)
                new BLL.Sandogh { SandoghName = "مرور " + DalTests.NewId(), Mojodi = "10" }.Insert();
            var names = Names();
            using (var f = new FrmSandogh())
            {
                f.Show();
                Assert.Equal(names[0], Text(f, "txtsname"));
                Assert.Equal(new[] { false, false, true, true }, Navigator(f));
                Click(f, "Btn_Next");
                Assert.Equal(names[1], Text(f, "txtsname"));
                Assert.Equal(new[] { true, true, true, true }, Navigator(f));
                Click(f, "Btn_Last");
                Assert.Equal(names.Last(), Text(f, "txtsname"));
                Assert.Equal(new[] { true, true, false, false }, Navigator(f));
                Click(f, "Btn_Prev");
                Assert.Equal(names[names.Length - 2], Text(f, "txtsname"));
                Click(f, "Btn_First");
                Assert.Equal(names[0], Text(f, "txtsname"));
            }
        }

        [Fact]
        public void NewSaveEditAndDelete()
        {
            string name = "صندوق " + DalTests.NewId(), other = "صندوق " + DalTests.NewId();
            // Empties the table first, so the delete sequence below ends with the table empty.
            foreach (var box in BLL.Sandogh.GetAllSandoghs())
                box.Delete();
            new BLL.Sandogh { SandoghName = other, Mojodi = "10" }.Insert();
            using (var f = new FrmSandogh())
            {
                f.Show();
                Click(f, "Btn_New");
                // A new record starts with an empty name and a zero balance, with browsing
                // switched off.
                Assert.Equal(new[] { "", "0" }, new[] { Text(f, "txtsname"), Text(f, "txtmojodi") });
                Assert.Equal(new[] { false, false, false, false }, Navigator(f));
                Click(f, "Btn_Save");
                Assert.Equal("لطفا این فیلد را پر کنید", Error(f, "txtsname"));
                Type(f, "txtsname", name);
                Type(f, "txtmojodi", "");
                Click(f, "Btn_Save");
                Assert.Equal("لطفا این فیلد را پر کنید", Error(f, "txtmojodi"));
                Assert.DoesNotContain(name, Names());
                // The letter is dropped but the decimal point is kept, which gives 123.5.
                Type(f, "txtmojodi", "12a3.5");
                Assert.Equal("123.5", Text(f, "txtmojodi"));
                Click(f, "Btn_Save");
                Assert.Contains(name, Names());
                // Once saved, the name can no longer be edited, and only the balance is updated.
                Assert.True(Get<TextBox>(f, "txtsname").ReadOnly);

                Type(f, "txtmojodi", "999");
                Click(f, "Btn_Update");
                // The balance is stored with two decimals.
                Assert.Equal("999.00", BLL.Sandogh.GetAllSandoghs().First(s => s.SandoghName.Trim() == name).Mojodi);

                Reply = DialogResult.No;
                // Answering No keeps the box.
                Click(f, "Btn_Delete");
                Assert.Contains(name, Names());
                Reply = DialogResult.Yes;
                Click(f, "Btn_Delete");
                Assert.Equal(new[] { other }, Names());
                // After a delete the form moves to the remaining box.
                Assert.Equal(other, Text(f, "txtsname"));
                Click(f, "Btn_Delete");
                Assert.Empty(Names());
                // With no boxes left, both fields are cleared.
                Assert.Equal(new[] { "", "" }, new[] { Text(f, "txtsname"), Text(f, "txtmojodi") });
                // Save and update each report a save. Each delete asks first, and only a Yes
                // answer is followed by the delete message.
                Assert.Equal(new[] { "ذخیره شد", "ذخیره شد", "آیا مطمئن هستید؟", "آیا مطمئن هستید؟", "حذف شد", "آیا مطمئن هستید؟", "حذف شد" }, Messages);
            }
        }

        [Fact]
        public void MainBoxIsNotDeleted()
        {
            if (!Names().Contains("صندوق اصلی"))
                new BLL.Sandogh { SandoghName = "صندوق اصلی", Mojodi = "0" }.Insert();
            using (var f = new FrmSandogh())
            {
                f.Show();
                // Steps forward until the form shows the main box.
                while (Text(f, "txtsname") != "صندوق اصلی")
                    Click(f, "Btn_Next");
                Click(f, "Btn_Delete");
                // Deleting the main box is refused straight away, without a confirmation question.
                Assert.Equal(new[] { "این رکورد قابل حذف نمی باشد" }, Messages);
                Assert.Contains("صندوق اصلی", Names());
            }
        }

        [Fact]
        public void OpenedForANewBox_ClosesAfterSaving()
        {
            string name = "جدید " + DalTests.NewId();
            using (var main = new FrmMain())
            using (var f = new FrmSandogh(true))
            {
                main.Show();
                SideBar(main, "خدمات");
                // The same form opened from the side bar is modal. It is shown and closed here.
                Modal<FrmSandogh>(() => SideBar(main, "صندوق های مالی"));
                f.Show();
                Assert.Equal("", Text(f, "txtsname"));
                Assert.False(Get<TextBox>(f, "txtsname").ReadOnly);
                Type(f, "txtsname", name);
                Type(f, "txtmojodi", "500");
                Click(f, "Btn_Save");
                // Saving the new box closes this form.
                Assert.False(f.Visible);
                Assert.Equal("500.00", BLL.Sandogh.GetAllSandoghs().First(s => s.SandoghName.Trim() == name).Mojodi);
            }
        }
    }
}
