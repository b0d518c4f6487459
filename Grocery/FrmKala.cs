/*
 * Keeps a list of goods records in memory and shows one record at a time in a single form for
 * browsing, adding, editing and deleting. Bind reloads the list and its count rc from BLL.Kala;
 * the position property selects a record and refreshes the navigator buttons; BindingControls
 * copies that record into the text boxes. The mod field switches the form between entering a new
 * record and browsing or editing, and EnableControls applies that to the buttons. Each save or
 * delete calls Bind again, so the list, rc and position must be brought back in line before
 * BindingControls runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mgh;

namespace Grocery
{
    public class FrmKala : Form
    {
        #region MyRegion
        /// <summary>
        /// Each member's Description attribute carries its display text. The numeric values 0 and 1
        /// are set explicitly.
        /// </summary>
        public enum Mod
        {
            [Description("جدید")]
            NewRecord = 0,
            [Description("ویرایش")]
            UpdateRecode = 1
        }

        /// <summary>
        /// Starts at NewRecord (0) as the default enum value, but the Load handler sets
        /// UpdateRecode before the user can act.
        /// </summary>
        Mod mod;
        /// <summary>
        /// Replaced as a whole by each Bind, so an index taken before a Bind may point at a
        /// different record afterwards.
        /// </summary>
        List<BLL.Kala> KalasList = new List<BLL.Kala>();
        /// <summary>
        /// Index into KalasList of the record shown, or -1 when the list is empty. Code that
        /// changes it should go through position so the navigator stays in step.
        /// </summary>
        int _pos = 0;
        public int position
        {
            get { return _pos; }
            // Setting the backing field before EnableNavigator matters, because EnableNavigator
            // reads _pos directly.
            set { _pos = value; EnableNavigator(); }
        }
        /// <summary>
        /// Record count cached by Bind. EnableNavigator and the Last button read it instead of
        /// KalasList.Count, so they are only correct after Bind has run.
        /// </summary>
        int rc = 0;
        #endregion

        #region PrivateActions

        public FrmKala()
        {
            InitializeComponent();
        }

        /// <summary>
        /// بارگذاری فهرست کالاها و گروه ها از منبع داده
        /// </summary>
        private void Bind()
        {
            try
            {
                // If this throws, KalasList, rc and the combo items keep their previous values and
                // only the message appears.
                KalasList = BLL.Kala.GetAllKalas();
                rc = KalasList.Count;
                // Items are cleared first so that reloading does not add the group names twice.
                cmbgroup.Items.Clear();
                cmbgroup.Items.AddRange(BLL.Kala.GetAllKalaGroups().ToArray());
            }
            catch (Exception exp)
            {
                FarsiMessagbox.Show(exp.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        ///<summary>
        /// نمایش مشخصات کالای جاری در کنترل ها
        ///</summary>
        void BindingControls()
        {
            try
            {
                // With position at -1 or past the list, the indexer throws. The catch below shows
                // the message and leaves the controls unchanged.
                BLL.Kala k = KalasList[position];
                txtkalaid.Text = k.KalaId;
                txtkalaname.Text = k.KalaName;
                txtprice.Text = k.Price;
                cmbgroup.Text = k.GroupName;
                txtvahed.Text = k.Vahed;
            }
            catch (Exception exp)
            {
                FarsiMessagbox.Show(exp.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        ///<summary>
        /// فعال و یا غیر فعال کنترل های در حالت های مختلف
        ///</summary>
        private void EnableControls()
        {
            switch (mod)
            {
                case Mod.NewRecord:
                    // While a new record is being typed, every navigation and edit button is off,
                    // so the current position cannot move until Save or the cancel button restores
                    // browse mode.
                    Btn_Delete.Enabled = false;
                    Btn_First.Enabled = false;
                    Btn_Last.Enabled = false;
                    Btn_New.Enabled = false;
                    Btn_Next.Enabled = false;
                    Btn_Prev.Enabled = false;
                    Btn_Save.Enabled = true;
                    Btn_Update.Enabled = false;
                    // The id can be typed only for a new record. In browse mode it stays
                    // read-only, so Update always sends the id of the record that was loaded.
                    txtkalaid.ReadOnly = false;
                    break;
                case Mod.UpdateRecode:
                    Btn_Delete.Enabled = true;
                    Btn_New.Enabled = true;
                    Btn_Save.Enabled = false;
                    Btn_Update.Enabled = true;
                    txtkalaid.ReadOnly = true;
                    // Browse mode enables First, Prev, Next and Last from the current position and
                    // count, rather than turning them all on.
                    EnableNavigator();
                    break;
            }
        }

        ///<summary>
        ///بروز رسانی وضعیت فعال بودن دکمه های پیمایش
        ///</summary>
        void EnableNavigator()
        {
            Btn_First.Enabled = Btn_Prev.Enabled = _pos > 0;
            // The -1 check keeps Next and Last off when there is no record. For example, with rc =
            // 5: position 3 enables Next (3 < 4), position 4 disables it, and position 0 disables
            // First and Prev.
            Btn_Next.Enabled = Btn_Last.Enabled = _pos != -1 && _pos < rc - 1;
        }

        /// <summary>
        /// A required field left empty gets the error mark and stops the save.
        /// </summary>
        bool CheckFields()
        {
            errorProvider1.Clear();
            // Checks run in this order and stop at the first empty one, so only one field is
            // marked at a time. Text that is only spaces counts as empty. txtvahed is not
            // required.
            foreach (Control t in new Control[] { txtkalaid, txtkalaname, txtprice, cmbgroup })
                if (t.Text.Trim().Length == 0)
                {
                    errorProvider1.SetError(t, "لطفا این فیلد را پر کنید");
                    return false;
                }
            return true;
        }

        BLL.Kala FromControls()
        {
            // Name, group and unit are trimmed; id and price are taken as typed.
            // Number_TextChanged has already reduced those two to digits (and, for the price,
            // '.').
            return new BLL.Kala { KalaId = txtkalaid.Text, KalaName = txtkalaname.Text.Trim(), Price = txtprice.Text, GroupName = cmbgroup.Text.Trim(), Vahed = txtvahed.Text.Trim() };
        }

        #endregion

        private void FrmKala_Load(object sender, EventArgs e)
        {
            Bind();
            if (rc > 0)
            {
                // The position setter runs before BindingControls, so the buttons already match
                // the first record when it appears.
                position = 0;
                BindingControls();
            }
            else position = -1;
            mod = Mod.UpdateRecode;
            EnableControls();
        }

        private void Btn_First_Click(object sender, EventArgs e)
        {
            position = 0;
            BindingControls();
        }

        private void Btn_Next_Click(object sender, EventArgs e)
        {
            // Next and Prev are enabled only when the move stays inside 0..rc-1, so these handlers
            // do not check the bounds themselves.
            position += 1;
            BindingControls();
        }

        private void Btn_Prev_Click(object sender, EventArgs e)
        {
            position -= 1;
            BindingControls();
        }

        private void Btn_Last_Click(object sender, EventArgs e)
        {
            position = rc - 1;
            BindingControls();
        }

        private void Btn_New_Click(object sender, EventArgs e)
        {
            mod = Mod.NewRecord;
            EnableControls();
            // This clears every control in the group panel, including the group combo's text, but
            // it does not clear the combo's item list.
            foreach (Control c in groupPanel1.Controls)
                c.Text = string.Empty;
            txtkalaid.Focus();
        }

        private void Btn_Update_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckFields())
                    return;
                FromControls().Update();
                FarsiMessagbox.Show("ذخیره شد", "اطلاعات کالاها", FMessageBoxButtons.OK, FMessageBoxIcon.Information);
                // Bind refreshes the list and rc but leaves position unchanged. EnableControls
                // then recomputes the navigator with the new count. The controls still show the
                // edited values.
                Bind();
                EnableControls();
            }
            catch (Exception exp)
            {
                FarsiMessagbox.Show(exp.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckFields())
                    return;
                FromControls().Insert();
                // The order matters: Bind updates rc before position is set to rc - 1, which moves
                // to the last entry of the reloaded list. The message is shown only after that
                // entry is on screen.
                Bind();
                mod = Mod.UpdateRecode;
                position = rc - 1;
                EnableControls();
                BindingControls();
                FarsiMessagbox.Show("ذخیره شد", "اطلاعات کالاها", FMessageBoxButtons.OK, FMessageBoxIcon.Information);
            }
            catch (Exception exp)
            {
                FarsiMessagbox.Show(exp.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void Btn_ExitAction_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            mod = Mod.UpdateRecode;
            EnableControls();
            // Rebinding the current record discards any typed changes. This is skipped when there
            // is no record, because BindingControls would fail at index -1.
            if (position != -1)
                BindingControls();
        }

        private void FrmKala_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form sees these keys before the
            // focused control does. PerformClick does nothing on a disabled button, so a shortcut
            // follows the same enabled state as its button.
            if (e.KeyCode == Keys.Insert)
                Btn_New.PerformClick();
            if (e.KeyCode == Keys.F1)
                Btn_ExitAction.PerformClick();
            if (e.KeyCode == Keys.F2)
                Btn_Update.PerformClick();
            if (e.KeyCode == Keys.F8)
                Btn_Save.PerformClick();
            if (e.KeyCode == Keys.F6)
                Btn_Delete.PerformClick();
            if (e.KeyCode == Keys.F4)
                groupPanel1.Focus();
            if (e.KeyCode == Keys.Home)
                Btn_First.PerformClick();
            if (e.KeyCode == Keys.End)
                Btn_Last.PerformClick();
            if (e.KeyCode == Keys.PageDown)
                Btn_Next.PerformClick();
            if (e.KeyCode == Keys.PageUp)
                Btn_Prev.PerformClick();
            if (e.KeyCode == Keys.Escape)
                Close();
            // Enter is turned into Tab, which moves focus to the next control in tab order.
            if (e.KeyCode == Keys.Return)
                SendKeys.Send("{Tab}");
        }

        private void Btn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                if (position != -1 && FarsiMessagbox.Show("آیا مطمئن هستید؟", "", FMessageBoxButtons.YesNo, FMessageBoxIcon.Information) == DialogResult.Yes)
                {
                    KalasList[position].Delete();
                    Bind();
                    // Bind has already updated rc, so the new position is chosen from the new
                    // count. For example, deleting index 3 of 5 moves to 2; deleting index 0 with
                    // records left stays at 0; deleting the only record gives -1.
                    position = position > 0 ? position - 1 : (rc > 0 ? 0 : -1);
                    if (position != -1)
                        BindingControls();
                    EnableControls();
                    FarsiMessagbox.Show("حذف شد", "اطلاعات کالاها", FMessageBoxButtons.OK, FMessageBoxIcon.Information);
                }
            }
            catch (Exception exp)
            {
                FarsiMessagbox.Show(exp.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void Number_TextChanged(object sender, EventArgs e)
        {
            // The id keeps digits only; the price keeps digits and '.'.
            TextBox box = (TextBox)sender;
            foreach (var c in box.Text.ToCharArray())
            {
                // Char.IsDigit also accepts decimal digits from other scripts, such as Persian
                // digits. For example, "12a.5" becomes "125" in the id and "12.5" in the price.
                if (!Char.IsDigit(c) && (c != '.' || box == txtkalaid))
                {
                    // Replace removes every copy of the character in one step.
                    box.Text = box.Text.Replace(c.ToString(), "");
                }
            }
        }

        #region Designer

        /// <summary>
        /// Owns the tooltip and the error provider, so the Dispose override below releases them
        /// with the form.
        /// </summary>
        private IContainer components = null;
        private ToolTip toolTip1;
        private ErrorProvider errorProvider1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtkalaid;
        private DevComponents.DotNetBar.Controls.TextBoxX txtkalaname;
        private DevComponents.DotNetBar.Controls.TextBoxX txtprice;
        private ComboBox cmbgroup;
        private DevComponents.DotNetBar.Controls.TextBoxX txtvahed;
        protected Panel panel1;
        protected Button Btn_Last;
        protected Button Btn_Next;
        protected Button Btn_Prev;
        protected Button Btn_First;
        protected Button Btn_ExitAction;
        protected Button Btn_Delete;
        protected Button Btn_Save;
        protected Button Btn_New;
        protected Button Btn_Update;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Of the inputs, only txtkalaid and txtprice are wired to Number_TextChanged. Btn_Save
        /// starts disabled here, and the Load handler then sets the full button state through
        /// EnableControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip1 = new ToolTip(this.components);
            this.errorProvider1 = new ErrorProvider(this.components);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtkalaid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtkalaname = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtprice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbgroup = new ComboBox();
            this.txtvahed = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panel1 = new Panel();
            this.Btn_Last = new Button();
            this.Btn_Next = new Button();
            this.Btn_Prev = new Button();
            this.Btn_First = new Button();
            this.Btn_ExitAction = new Button();
            this.Btn_Delete = new Button();
            this.Btn_Save = new Button();
            this.Btn_New = new Button();
            this.Btn_Update = new Button();
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // panelEx1
            // 
            this.panelEx1.Dock = DockStyle.Top;
            this.panelEx1.Font = new Font("B Titr", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.panelEx1.Size = new Size(453, 74);
            this.panelEx1.Style.Alignment = StringAlignment.Far;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.MarginRight = 20;
            this.panelEx1.Text = "اطلاعات کالاها";
            // 
            // groupPanel1
            // 
            this.groupPanel1.Controls.Add(this.txtkalaid);
            this.groupPanel1.Controls.Add(this.txtkalaname);
            this.groupPanel1.Controls.Add(this.txtprice);
            this.groupPanel1.Controls.Add(this.cmbgroup);
            this.groupPanel1.Controls.Add(this.txtvahed);
            this.groupPanel1.Location = new Point(12, 80);
            this.groupPanel1.RightToLeft = RightToLeft.Yes;
            this.groupPanel1.Size = new Size(426, 140);
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "مشخصات";
            // 
            // txtkalaid
            // 
            this.txtkalaid.Location = new Point(222, 30);
            this.txtkalaid.MaxLength = 18;
            this.txtkalaid.Size = new Size(190, 27);
            this.txtkalaid.TabIndex = 0;
            this.txtkalaid.WatermarkText = "کد کالا";
            this.txtkalaid.TextChanged += new EventHandler(this.Number_TextChanged);
            // 
            // txtkalaname
            // 
            this.txtkalaname.Location = new Point(14, 30);
            this.txtkalaname.MaxLength = 50;
            this.txtkalaname.Size = new Size(190, 27);
            this.txtkalaname.TabIndex = 1;
            this.txtkalaname.WatermarkText = "نام کالا";
            // 
            // txtprice
            // 
            this.txtprice.Location = new Point(222, 63);
            this.txtprice.MaxLength = 15;
            this.txtprice.Size = new Size(190, 27);
            this.txtprice.TabIndex = 2;
            this.txtprice.WatermarkText = "قیمت فروش";
            this.txtprice.TextChanged += new EventHandler(this.Number_TextChanged);
            // 
            // cmbgroup
            // 
            this.cmbgroup.Location = new Point(14, 63);
            this.cmbgroup.MaxLength = 50;
            this.cmbgroup.Size = new Size(190, 27);
            this.cmbgroup.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cmbgroup, "گروه کالا");
            // 
            // txtvahed
            // 
            this.txtvahed.Location = new Point(222, 96);
            this.txtvahed.MaxLength = 20;
            this.txtvahed.Size = new Size(190, 27);
            this.txtvahed.TabIndex = 4;
            this.txtvahed.WatermarkText = "واحد";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Btn_Last);
            this.panel1.Controls.Add(this.Btn_Next);
            this.panel1.Controls.Add(this.Btn_Prev);
            this.panel1.Controls.Add(this.Btn_First);
            this.panel1.Controls.Add(this.Btn_ExitAction);
            this.panel1.Controls.Add(this.Btn_Delete);
            this.panel1.Controls.Add(this.Btn_Save);
            this.panel1.Controls.Add(this.Btn_New);
            this.panel1.Controls.Add(this.Btn_Update);
            this.panel1.Location = new Point(26, 238);
            this.panel1.Size = new Size(391, 41);
            this.panel1.TabIndex = 1;
            // 
            // Btn_Last
            // 
            this.Btn_Last.Location = new Point(130, 3);
            this.Btn_Last.Size = new Size(44, 35);
            this.toolTip1.SetToolTip(this.Btn_Last, "رکورد آخر End");
            this.Btn_Last.Click += new EventHandler(this.Btn_Last_Click);
            // 
            // Btn_Next
            // 
            this.Btn_Next.Location = new Point(87, 3);
            this.Btn_Next.Size = new Size(44, 35);
            this.toolTip1.SetToolTip(this.Btn_Next, "رکورد بعدی Page Down");
            this.Btn_Next.Click += new EventHandler(this.Btn_Next_Click);
            // 
            // Btn_Prev
            // 
            this.Btn_Prev.Location = new Point(44, 3);
            this.Btn_Prev.Size = new Size(44, 35);
            this.toolTip1.SetToolTip(this.Btn_Prev, "رکورد قبلی Page Up");
            this.Btn_Prev.Click += new EventHandler(this.Btn_Prev_Click);
            // 
            // Btn_First
            // 
            this.Btn_First.Location = new Point(1, 3);
            this.Btn_First.Size = new Size(44, 35);
            this.toolTip1.SetToolTip(this.Btn_First, "رکورد ابتدایی Home");
            this.Btn_First.Click += new EventHandler(this.Btn_First_Click);
            // 
            // Btn_ExitAction
            // 
            this.Btn_ExitAction.Location = new Point(345, 3);
            this.Btn_ExitAction.Size = new Size(44, 35);
            this.toolTip1.SetToolTip(this.Btn_ExitAction, "انصراف F1");
            this.Btn_ExitAction.Click += new EventHandler(this.Btn_ExitAction_Click);
            // 
            // Btn_Delete
            // 
            this.Btn_Delete.Location = new Point(302, 3);
            this.Btn_Delete.Size = new Size(44, 35);
            this.toolTip1.SetToolTip(this.Btn_Delete, "حذف F6");
            this.Btn_Delete.Click += new EventHandler(this.Btn_Delete_Click);
            // 
            // Btn_Save
            // 
            this.Btn_Save.Enabled = false;
            this.Btn_Save.Location = new Point(259, 3);
            this.Btn_Save.Size = new Size(44, 35);
            this.toolTip1.SetToolTip(this.Btn_Save, "ذخیره تغییرات F8");
            this.Btn_Save.Click += new EventHandler(this.Btn_Save_Click);
            // 
            // Btn_New
            // 
            this.Btn_New.Location = new Point(173, 3);
            this.Btn_New.Size = new Size(44, 35);
            this.toolTip1.SetToolTip(this.Btn_New, "جدید Insert");
            this.Btn_New.Click += new EventHandler(this.Btn_New_Click);
            // 
            // Btn_Update
            // 
            this.Btn_Update.Location = new Point(216, 3);
            this.Btn_Update.Size = new Size(44, 35);
            this.toolTip1.SetToolTip(this.Btn_Update, "ویرایش F2");
            this.Btn_Update.Click += new EventHandler(this.Btn_Update_Click);
            // 
            // FrmKala
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(453, 288);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Text = "اطلاعات کالاها";
            this.Load += new EventHandler(this.FrmKala_Load);
            this.KeyDown += new KeyEventHandler(this.FrmKala_KeyDown);
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
