/*
 * Provides a base class, Ui, that lets the tests drive Windows Forms by reflection and captures
 * every message box, plus tests of the main window, the settings dialog, the about message, the
 * wallpaper picker and the typed data set. Ui's constructor loads the settings and installs the
 * message hook for each test instance. Get reaches designer fields by name, and Click, Text, Type
 * and Error are built on it. Modal handles windows that block inside ShowDialog by acting on them
 * from a timer that runs in their own message loop.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonLayer;
using mgh;
using Xunit;

namespace Grocery.Tests
{
    /// <summary>
    /// Drives the forms as a user does: shown, clicked, typed into; FarsiMessagbox is answered
    /// through its test hook and every message is kept.
    /// </summary>
    public abstract class Ui
    {
        /// <summary>
        /// Every message-box text in the order it was shown. Tests compare against the whole list,
        /// so any unexpected message fails them.
        /// </summary>
        protected readonly List<string> Messages = new List<string>();
        /// <summary>
        /// The answer given to Yes/No questions. Any other kind of box is answered OK.
        /// </summary>
        protected DialogResult Reply = DialogResult.Yes;

        protected Ui()
        {
            Settings.LoadSettings();
            FarsiMessagbox.Answer = (text, caption, buttons, icon) =>
            {
                Messages.Add(text);
                return buttons == FMessageBoxButtons.YesNo ? Reply : DialogResult.OK;
            };
        }

        internal static T Get<T>(object o, string name)
        {
            // Walks up the base types because a private field is returned only by the type that
            // declares it.
            for (var type = o.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        internal static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        internal static string Text(Form form, string control)
        {
            return Get<Control>(form, control).Text;
        }

        /// <summary>
        /// Sets Text directly, so TextChanged handlers such as the input filters still run, but no
        /// key events are raised.
        /// </summary>
        internal static void Type(Form form, string control, string text)
        {
            Get<Control>(form, control).Text = text;
        }

        internal static string Error(Form form, string control)
        {
            return Get<ErrorProvider>(form, "errorProvider1").GetError(Get<Control>(form, control));
        }

        /// <summary>
        /// Runs open, which shows a modal form of type T; act runs on that form from the form's
        /// own message loop, which then closes it. What act throws is thrown here.
        /// </summary>
        internal static void Modal<T>(Action open, Action<T> act = null, string typeName = null) where T : Form
        {
            Exception failure = null;
            bool shown = false;
            // A Windows Forms timer ticks on the UI thread, so it fires inside the message loop
            // that the modal window runs while open() is blocked.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (typeName == null || f.GetType().Name == typeName));
                if (form == null)
                    return;
                // Disposing the timer on the first tick that finds the window makes act run only
                // once.
                timer.Dispose();
                shown = true;
                try
                {
                    act?.Invoke(form);
                }
                catch (Exception exp)
                {
                    failure = exp;
                }
                // act may already have closed the window, for example through a save that closes
                // it.
                if (form.Visible)
                    form.Close();
            };
            timer.Start();
            open();
            if (failure != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
            // Fails when open() returned without the window ever appearing.
            Assert.True(shown);
        }

        /// <summary>Clicks a side-bar button of the main window as a user does.</summary>
        internal static void SideBar(FrmMain main, string text)
        {
            var bar = Get<Control>(main, "sideBar1");
            // Only the bar's own buttons are searched. The tests click a section's button before
            // clicking one of its items.
            bar.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
        }
    }

    public class MainTests : Ui
    {
        [Fact]
        public void MainWindow_ShowsDateWeekdayClockAndShopName()
        {
            using (var main = new FrmMain())
            {
                main.Show();
                var pc = new PersianCalendar();
                var now = DateTime.Now;
                // The Persian date as year/MM/dd, for example 1402/07/05.
                Assert.Equal(string.Format("{0}/{1:00}/{2:00}", pc.GetYear(now), pc.GetMonth(now), pc.GetDayOfMonth(now)), Text(main, "lbldate"));
                // Listed from Sunday, so that DayOfWeek can index it directly: Saturday, which is
                // 6, picks the last entry.
                var days = new[] { "یکشنبه", "دوشنبه", "سه شنبه", "چهارشنبه", "پنجشنبه", "جمعه", "شنبه" };
                Assert.Equal(days[(int)now.DayOfWeek], Text(main, "lblday"));
                Assert.Equal("فروشگاه نمونه", Text(main, "panelEx1"));
                // Processes pending messages for 1.2 seconds, so that the form's timer events run
                // before the clock label is checked.
                for (var until = DateTime.Now.AddSeconds(1.2); DateTime.Now < until;)
                    Application.DoEvents();
                Assert.Matches(@"^\d\d : \d\d : \d\d$", Text(main, "lbltime"));
                Assert.Empty(Messages);
            }
        }

        [Fact]
        public void Settings_SavedShownAndUsedByTheDal()
        {
            string original = Settings.ConnectionString, name = Settings.Name;
            // Another spelling of the same local server, so the DAL can still connect after the
            // change.
            string other = original.Replace("127.0.0.1", "localhost");
            try
            {
                using (var main = new FrmMain())
                {
                    main.Show();
                    SideBar(main, "تنظیمات");
                    Modal<FrmSetting>(() => SideBar(main, "تنظیمات برنامه"), f =>
                    {
                        Assert.Equal(original, Text(f, "txtconnection"));
                        Type(f, "txtname", "");
                        Click(f, "Btn_Save");
                        Assert.Equal("لطفا این فیلد را پر کنید", Error(f, "txtname"));
                        Type(f, "txtconnection", other);
                        Type(f, "txtname", "بقالی محله");
                        Click(f, "Btn_Save");
                    });
                    Assert.Equal("بقالی محله", Text(main, "panelEx1"));
                    Assert.Equal(new[] { "ذخیره شد" }, Messages);
                }
                var dal = new DAL.SandoghMethods();
                // A DAL object created after the save picks up the new connection string.
                Assert.Equal(other, Get<SqlConnection>(dal, "_con").ConnectionString);
                Assert.NotNull(dal.SelectAll());
            }
            finally
            {
                // Writes back and reloads the original settings, even if an assertion failed, so
                // later tests still use them.
                Settings.WriteSettings(original, name);
                Settings.LoadSettings();
            }
        }

        [Fact]
        public void About_ShowsProgramAndMaker()
        {
            using (var main = new FrmMain())
            {
                main.Show();
                SideBar(main, "تنظیمات");
                SideBar(main, "درباره ما");
                Assert.Equal(new[] { "سیستم حسابداری فروشگاهی یاس\nشرکت نمونه پرداز" }, Messages);
            }
        }

        [Fact]
        public void Wallpaper_ChosenPictureShownWithOverlay()
        {
            string picture = Path.Combine(Path.GetTempPath(), "wallpaper-test.jpg");
            using (var bitmap = new Bitmap(40, 30))
                bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Jpeg);
            using (var main = new FrmMain())
            {
                main.Show();
                // The wallpaper button opens a file dialog, found by its form type name. The path
                // is typed into its editable box, then Open is clicked.
                Modal<Form>(() => Get<Button>(main, "btnchangewallpaper").PerformClick(), f =>
                {
                    f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = picture;
                    f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                }, "DialogForm");
                // The 40×30 picture that was written to the temp folder is the one now shown.
                Assert.Equal(new Size(40, 30), Get<PictureBox>(main, "pictureBox3").Image.Size);
                Assert.NotNull(Get<PictureBox>(main, "pictureBox4").Image);
                Assert.Empty(Messages);
            }
        }

        [Fact]
        public void DataSet_HasItsTablesAndRelations()
        {
            var ds = new groceryDataSet();
            Assert.Equal(23, ds.Tables.Count);
            Assert.Equal(12, ds.Relations.Count);
            var kala = ds.Relations["FK_Frosh_Kala"];
            Assert.Equal("Kala", kala.ParentTable.TableName);
            Assert.Equal("kalaid", kala.ChildColumns[0].ColumnName);
            // Rows are added by column order. The Frosh row's second value, 5, refers to the Kala
            // row whose key is 5.
            ds.Tables["Kala"].Rows.Add(5L, "لبنیات");
            ds.Tables["Frosh"].Rows.Add(1m, 5L);
            Assert.Single(ds.Tables["Kala"].Rows[0].GetChildRows(kala));
        }
    }
}
