/*
 * Shows a list of BLL.Sandogh records one at a time and lets the user add, edit and delete them.
 * Bind loads the whole list into SandoghsList and sets rc. The index position picks which record
 * the two text boxes show, and setting it refreshes the four navigation buttons. mod switches
 * between browsing and new-record entry, and EnableControls applies it to the buttons. After each
 * data change the code calls Bind, then sets position, then calls BindingControls, in that order
 * because the later steps read rc and the list. Errors are caught and shown in a message box, not
 * thrown on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Grocery.Classes;
using mgh;

namespace Grocery
{
    public  class FrmSandogh : Form
    {
        #region MyRegion
        /// <summary>
        /// Only two form states exist, and the switch in EnableControls handles each of them.
        /// </summary>
        public enum Mod
        {
            [Description("جدید")]
            NewRecord = 0,
            [Description("ویرایش")]
            UpdateRecode = 1
        }

        /// <summary>
        /// Decides which buttons EnableControls turns on. Only NewRecord makes the name box
        /// editable.
        /// </summary>
        Mod mod;
        /// <summary>
        /// Each Bind replaces the whole list. It is indexed by position, so after any change it is
        /// reloaded before position is set again.
        /// </summary>
        List<BLL.Sandogh> SandoghsList = new List<BLL.Sandogh>();
        /// <summary>
        /// A value of -1 means no record is shown. Writing this field directly skips the navigator
        /// refresh, so the handlers assign position instead.
        /// </summary>
        int _pos = 0;
        /// <summary>
        /// Every assignment calls EnableNavigator, even one that keeps the same value. The value is
        /// not range-checked, so callers keep it between -1 and rc - 1.
        /// </summary>
        public int position
        {
            get { return _pos; }
            set { _pos = value; EnableNavigator(); }
        }
        /// <summary>
        /// Record count from the last Bind; the navigation checks rely on it.
        /// </summary>
        int rc = 0;
        /// <summary>
        /// Stays false when the parameterless constructor is used.
        /// </summary>
        bool newSandogh;
        #endregion

        #region PrivateActions

        #region Constructors

        /// <summary>
        /// Opens in browse mode, because newSandogh keeps its default of false.
        /// </summary>
        public FrmSandogh()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When nk is true, the form opens straight into new-record entry and closes after the
        /// first successful save.
        /// </summary>
        public FrmSandogh(bool nk)
        {
            InitializeComponent();
            newSandogh = nk;
        }
        #endregion

        /// <summary>
        /// بارگذاری فهرست صندوق ها از منبع داده
        /// </summary>
        private void Bind()
        {
            try
            {
                // If loading fails, the previous list and rc are kept.
                SandoghsList = BLL.Sandogh.GetAllSandoghs();
                // rc is assigned only here, so it always matches the last list that loaded
                // successfully.
                rc = SandoghsList.Count;
            }
            catch (Exception exp)
            {
                FarsiMessagbox.Show(exp.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }

        }

        ///<summary>
        /// نمایش مشخصات صندوق جاری در کنترل ها
        ///</summary>
        void BindingControls()
        {
            try
            {
                // Requires position to be between 0 and rc - 1. Any other index throws, and the
                // message box below shows the error.
                txtmojodi.Text = SandoghsList[position].Mojodi.Trim();
                // Both values are trimmed for display, so any padding in the stored strings is not
                // shown.
                txtsname.Text = SandoghsList[position].SandoghName.Trim();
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
                // Navigation and the other actions stay off while a new record is being typed, so
                // position cannot move until Save or cancel.
                case Mod.NewRecord:
                    Btn_Delete.Enabled = false;
                    Btn_First.Enabled = false;
                    Btn_Last.Enabled = false;
                    Btn_New.Enabled = false; 
                    Btn_Next.Enabled = false;
                    Btn_Prev.Enabled = false;
                    Btn_Save.Enabled = true;
                    Btn_Update.Enabled = false;
                    txtsname.ReadOnly = false;
                    break;
                case Mod.UpdateRecode:
                    Btn_Delete.Enabled = true;
                    Btn_New.Enabled = true;
                    Btn_Save.Enabled = false;
                    Btn_Update.Enabled = true; 
                    txtsname.ReadOnly = true;
                    // The navigation buttons are not set directly in this branch. EnableNavigator
                    // sets them from position and rc, which undoes the blanket disable from
                    // new-record mode.
                    EnableNavigator();
                    break;
            }
        }
        ///<summary>
        ///بروز رسانی وضعیت فعال بودن دکمه های پیمایش
        ///</summary>
        void EnableNavigator()
        {
            // All four navigation buttons go off when nothing is shown (-1) or there is just one
            // record. Example with rc = 3: position 1 enables all four, 0 disables First/Prev, and
            // 2 disables Next/Last. The check uses rc, so Bind must run before position is set.
            if (_pos != -1 && rc != 1)
            {
                if (_pos > 0 && _pos < rc - 1)
                {
                    Btn_First.Enabled = Btn_Prev.Enabled = true;
                    Btn_Next.Enabled = Btn_Last.Enabled = true;
                }
                else if (_pos == 0 && rc > 1)
                {
                    Btn_First.Enabled = Btn_Prev.Enabled = false;
                    Btn_Next.Enabled = Btn_Last.Enabled = true;
                }
                else if (_pos == rc - 1 && rc > 1)
                {
                    Btn_First.Enabled = Btn_Prev.Enabled = true;
                    Btn_Next.Enabled = Btn_Last.Enabled = false;
                }
            }
            else
            {
                Btn_First.Enabled = Btn_Prev.Enabled = Btn_Next.Enabled = Btn_Last.Enabled = false;
            }
        }

        #endregion

        private void FrmSandogh_Load(object sender, EventArgs e)
        {
            // Loads before setting position, because the position setter reads rc.
            Bind();
            if (rc > 0)
            {
                position = 0;
                BindingControls();
            }
            else position = -1;
            // The mode is set after position, so EnableControls sees the final index when it calls
            // EnableNavigator.
            mod = Mod.UpdateRecode;
            EnableControls();

            // This comes after EnableControls has put the form in update mode. PerformClick only
            // raises Click on an enabled button, and Btn_New is enabled only in that mode.
            if (newSandogh)
                Btn_New.PerformClick();

        }

        /// <summary>
        /// The button is disabled when position is already 0 or the list is empty, so this click
        /// always lands on a valid index.
        /// </summary>
        private void Btn_First_Click(object sender, EventArgs e)
        {
            position = 0;
            BindingControls();
        }

        /// <summary>
        /// Next is enabled only below the last index. With rc = 3, position moves 0 to 1 to 2, and
        /// then Next turns off.
        /// </summary>
        private void Btn_Next_Click(object sender, EventArgs e)
        {
            position += 1;
            BindingControls();
        }

        /// <summary>
        /// The += and -= forms read and write the property, so the navigator is refreshed on the
        /// new index.
        /// </summary>
        private void Btn_Prev_Click(object sender, EventArgs e)
        {
            position -= 1;
            BindingControls();
        }

        /// <summary>
        /// rc - 1 is the last index. With rc = 3 this is 2.
        /// </summary>
        private void Btn_Last_Click(object sender, EventArgs e)
        {
            position = rc - 1;
            BindingControls();
        }

        /// <summary>
        /// position is left unchanged, so cancel can show the record that was on screen before.
        /// </summary>
        private void Btn_New_Click(object sender, EventArgs e)
        {
            mod = Mod.NewRecord;
            EnableControls();
            txtsname.Text = string.Empty;
            // A new cash box starts with a balance of zero.
            txtmojodi.Text = "0";
            txtsname.Focus();
        }

        private void Btn_Update_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears marks from an earlier attempt, so only current problems are flagged.
                errorProvider1.Clear();
                // Text that is only whitespace counts as empty. The error mark goes on the first
                // empty box and nothing is saved.
                if (txtsname.Text.Trim().Length == 0)
                {
                    errorProvider1.SetError(txtsname, "لطفا این فیلد را پر کنید");
                    return;
                }
                if (txtmojodi.Text.Trim().Length == 0)
                {
                    errorProvider1.SetError(txtmojodi, "لطفا این فیلد را پر کنید");
                    return;
                }
                BLL.Sandogh s = new BLL.Sandogh();
                // The name box is read-only in update mode, so the name saved here is the one of
                // the record being shown.
                s.Mojodi = txtmojodi.Text;
                s.SandoghName = txtsname.Text;
                s.Update();
                FarsiMessagbox.Show("ذخیره شد", "اطلاعات صندوق ها", FMessageBoxButtons.OK, FMessageBoxIcon.Information);
                // position is not changed after the reload, and the boxes keep the values just
                // typed.
                Bind();
                // mod is already UpdateRecode here, so this only recomputes the buttons against
                // the new rc.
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
                errorProvider1.Clear();
                if (txtsname.Text.Trim().Length == 0)
                {
                    errorProvider1.SetError(txtsname, "لطفا این فیلد را پر کنید");
                    return;
                }
                if (txtmojodi.Text.Trim().Length == 0)
                {
                    errorProvider1.SetError(txtmojodi, "لطفا این فیلد را پر کنید");
                    return;
                }
                // Save uses the same two checks as Update but calls Insert on a new object.
                BLL.Sandogh s = new BLL.Sandogh();
                s.Mojodi = txtmojodi.Text;
                s.SandoghName = txtsname.Text;
                s.Insert();
                Bind();
                // The list is reloaded first, so the new record is included, and shown, before
                // navigation is enabled again.
                position = SandoghsList.FindIndex(x => x.SandoghName.Trim() == s.SandoghName.Trim());
                // If no reloaded name matches after trimming, FindIndex returns -1 and all four
                // navigation buttons go off. If names repeat, the first match wins.
                mod = Mod.UpdateRecode;
                EnableControls();
                FarsiMessagbox.Show("ذخیره شد", "اطلاعات صندوق ها", FMessageBoxButtons.OK, FMessageBoxIcon.Information);
                // Only a form opened for a single new cash box closes here.
                if (newSandogh)
                    Close();
            }
            catch (Exception exp)
            {
                FarsiMessagbox.Show(exp.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void Btn_ExitAction_Click(object sender, EventArgs e)
        {
            // Cancel drops the typed values and shows the current record again.
            errorProvider1.Clear();
            // Switching the mode back also restores the navigation buttons through
            // EnableNavigator.
            mod = Mod.UpdateRecode;
            EnableControls();
            BindingControls();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form before the
        /// focused control. Each shortcut goes through PerformClick, so a key whose button is
        /// disabled does nothing.
        /// </summary>
        private void FrmSandogh_KeyDown(object sender, KeyEventArgs e)
        {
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
            // F4 moves focus to the panel that holds the two text boxes.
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
            // Escape closes the form in either mode, and typed values are not saved.
            if (e.KeyCode == Keys.Escape)
                Close();
            // Enter moves focus to the next field, like Tab.
            if (e.KeyCode == Keys.Return)
                SendKeys.Send("{Tab}");
        }


        private void Btn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                // The main cash box is recognised only by the name shown in the text box, not by
                // any field of the record.
                if (txtsname.Text.Trim() == "صندوق اصلی")
                {
                    FarsiMessagbox.Show("این رکورد قابل حذف نمی باشد", "اطلاعات صندوق ها", FMessageBoxButtons.OK, FMessageBoxIcon.Information);
                    return;
                }
                // Only Yes continues. No leaves the list, position and boxes as they were.
                if (FarsiMessagbox.Show("آیا مطمئن هستید؟", "", FMessageBoxButtons.YesNo, FMessageBoxIcon.Information) == DialogResult.Yes)
                {
                    // The record at the current index is deleted before the list is reloaded,
                    // because after the reload that index may point to a different record.
                    SandoghsList[position].Delete();
                    Bind();
                    // This runs after Bind so rc is the new count, and the view steps back one
                    // record. Example: deleting index 2 of 3 leaves rc = 2 and shows index 1.
                    // Deleting at index 0 stays at 0, or goes to -1 once the list is empty, and
                    // then the boxes are cleared.
                    position = position > 0 ? position - 1 : (rc > 0 ? 0 : -1);
                    if (position != -1)
                        BindingControls();
                    else
                        txtsname.Text = txtmojodi.Text = string.Empty;
                    EnableControls();
                    FarsiMessagbox.Show("حذف شد", "اطلاعات صندوق ها", FMessageBoxButtons.OK, FMessageBoxIcon.Information);
                }
            }
            catch (Exception exp)
            {
                FarsiMessagbox.Show(exp.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void txtmojodi_TextChanged(object sender, EventArgs e)
        {
            // This loops over a copy of the text, so changing Text inside the loop is allowed.
            // Each assignment raises TextChanged again, which then finds nothing left to strip.
            // Example: "12a3" becomes "123".
            foreach (var c in txtmojodi.Text.ToCharArray())
            {
                // Char.IsDigit accepts any Unicode decimal digit, so digits from other scripts,
                // such as Persian digits, are kept along with '.'.
                if (!Char.IsDigit(c) && c != '.')
                {
                    txtmojodi.Text = txtmojodi.Text.Replace(c.ToString(), "");
                }
            }
        }

        #region Designer

        private IContainer components = null;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private ToolTip toolTip1;
        private ErrorProvider errorProvider1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private PictureBox pictureBox1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtsname;
        private DevComponents.DotNetBar.Controls.TextBoxX txtmojodi;
        /// <summary>
        /// The panel and buttons are protected, so a form derived from this one can reach them.
        /// </summary>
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

        /// <summary>
        /// The components container holds toolTip1 and errorProvider1, so disposing it releases
        /// both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. Save starts disabled, KeyPreview sends keys to
        /// FrmSandogh_KeyDown, and MaxLength limits the name to 30 characters and the balance to 9.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSandogh));
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.toolTip1 = new ToolTip(this.components);
            this.Btn_Last = new Button();
            this.Btn_Next = new Button();
            this.Btn_Prev = new Button();
            this.Btn_First = new Button();
            this.Btn_ExitAction = new Button();
            this.Btn_Save = new Button();
            this.Btn_New = new Button();
            this.Btn_Update = new Button();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.pictureBox1 = new PictureBox();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtsname = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtmojodi = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panel1 = new Panel();
            this.Btn_Delete = new Button();
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = AccessibleRole.Window;
            this.dockSite3.Dock = DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Location = new Point(0, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new Size(453, 0);
            this.dockSite3.TabIndex = 82;
            this.dockSite3.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = AccessibleRole.Window;
            this.dockSite7.Dock = DockStyle.Top;
            this.dockSite7.Location = new Point(0, 0);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new Size(453, 0);
            this.dockSite7.TabIndex = 83;
            this.dockSite7.TabStop = false;
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // Btn_Last
            // 
            this.Btn_Last.BackgroundImage = ((Image)(resources.GetObject("Btn_Last.BackgroundImage")));
            this.Btn_Last.BackgroundImageLayout = ImageLayout.Center;
            this.Btn_Last.Location = new Point(130, 3);
            this.Btn_Last.Name = "Btn_Last";
            this.Btn_Last.Size = new Size(44, 35);
            this.Btn_Last.TabIndex = 7;
            this.toolTip1.SetToolTip(this.Btn_Last, "رکورد آخر End");
            this.Btn_Last.UseVisualStyleBackColor = true;
            this.Btn_Last.Click += new EventHandler(this.Btn_Last_Click);
            // 
            // Btn_Next
            // 
            this.Btn_Next.BackgroundImage = ((Image)(resources.GetObject("Btn_Next.BackgroundImage")));
            this.Btn_Next.BackgroundImageLayout = ImageLayout.Center;
            this.Btn_Next.Location = new Point(87, 3);
            this.Btn_Next.Name = "Btn_Next";
            this.Btn_Next.Size = new Size(44, 35);
            this.Btn_Next.TabIndex = 6;
            this.toolTip1.SetToolTip(this.Btn_Next, "رکورد بعدی Page Down");
            this.Btn_Next.UseVisualStyleBackColor = true;
            this.Btn_Next.Click += new EventHandler(this.Btn_Next_Click);
            // 
            // Btn_Prev
            // 
            this.Btn_Prev.BackgroundImage = ((Image)(resources.GetObject("Btn_Prev.BackgroundImage")));
            this.Btn_Prev.BackgroundImageLayout = ImageLayout.Center;
            this.Btn_Prev.Location = new Point(44, 3);
            this.Btn_Prev.Name = "Btn_Prev";
            this.Btn_Prev.Size = new Size(44, 35);
            this.Btn_Prev.TabIndex = 5;
            this.toolTip1.SetToolTip(this.Btn_Prev, "رکورد قبلی Page Up");
            this.Btn_Prev.UseVisualStyleBackColor = true;
            this.Btn_Prev.Click += new EventHandler(this.Btn_Prev_Click);
            // 
            // Btn_First
            // 
            this.Btn_First.BackgroundImage = ((Image)(resources.GetObject("Btn_First.BackgroundImage")));
            this.Btn_First.BackgroundImageLayout = ImageLayout.Center;
            this.Btn_First.Location = new Point(1, 3);
            this.Btn_First.Name = "Btn_First";
            this.Btn_First.Size = new Size(44, 35);
            this.Btn_First.TabIndex = 4;
            this.toolTip1.SetToolTip(this.Btn_First, "رکورد ابتدایی Home");
            this.Btn_First.UseVisualStyleBackColor = true;
            this.Btn_First.Click += new EventHandler(this.Btn_First_Click);
            // 
            // Btn_ExitAction
            // 
            this.Btn_ExitAction.BackgroundImage = ((Image)(resources.GetObject("Btn_ExitAction.BackgroundImage")));
            this.Btn_ExitAction.BackgroundImageLayout = ImageLayout.Center;
            this.Btn_ExitAction.Location = new Point(345, 3);
            this.Btn_ExitAction.Name = "Btn_ExitAction";
            this.Btn_ExitAction.Size = new Size(44, 35);
            this.Btn_ExitAction.TabIndex = 3;
            this.toolTip1.SetToolTip(this.Btn_ExitAction, "انصراف F1");
            this.Btn_ExitAction.UseVisualStyleBackColor = true;
            this.Btn_ExitAction.Click += new EventHandler(this.Btn_ExitAction_Click);
            // 
            // Btn_Save
            // 
            this.Btn_Save.BackgroundImage = ((Image)(resources.GetObject("Btn_Save.BackgroundImage")));
            this.Btn_Save.BackgroundImageLayout = ImageLayout.Center;
            this.Btn_Save.Enabled = false;
            this.Btn_Save.Location = new Point(259, 3);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new Size(44, 35);
            this.Btn_Save.TabIndex = 1;
            this.toolTip1.SetToolTip(this.Btn_Save, "ذخیره تغییرات F8");
            this.Btn_Save.UseVisualStyleBackColor = true;
            this.Btn_Save.Click += new EventHandler(this.Btn_Save_Click);
            // 
            // Btn_New
            // 
            this.Btn_New.BackgroundImage = ((Image)(resources.GetObject("Btn_New.BackgroundImage")));
            this.Btn_New.BackgroundImageLayout = ImageLayout.Center;
            this.Btn_New.Location = new Point(173, 3);
            this.Btn_New.Name = "Btn_New";
            this.Btn_New.Size = new Size(44, 35);
            this.Btn_New.TabIndex = 8;
            this.toolTip1.SetToolTip(this.Btn_New, "جدید Insert");
            this.Btn_New.UseVisualStyleBackColor = true;
            this.Btn_New.Click += new EventHandler(this.Btn_New_Click);
            // 
            // Btn_Update
            // 
            this.Btn_Update.BackgroundImage = ((Image)(resources.GetObject("Btn_Update.BackgroundImage")));
            this.Btn_Update.BackgroundImageLayout = ImageLayout.Center;
            this.Btn_Update.Location = new Point(216, 3);
            this.Btn_Update.Name = "Btn_Update";
            this.Btn_Update.Size = new Size(44, 35);
            this.Btn_Update.TabIndex = 0;
            this.toolTip1.SetToolTip(this.Btn_Update, "ویرایش F2");
            this.Btn_Update.UseVisualStyleBackColor = true;
            this.Btn_Update.Click += new EventHandler(this.Btn_Update_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.Controls.Add(this.pictureBox1);
            this.panelEx1.Dock = DockStyle.Top;
            this.panelEx1.Font = new Font("B Titr", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(453, 74);
            this.panelEx1.Style.Alignment = StringAlignment.Far;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.Style.MarginRight = 20;
            this.panelEx1.TabIndex = 86;
            this.panelEx1.Text = "اطلاعات صندوق";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(12, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(79, 68);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.txtsname);
            this.groupPanel1.Controls.Add(this.txtmojodi);
            this.groupPanel1.Font = new Font("B Titr", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel1.Location = new Point(12, 80);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(426, 152);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "مشخصات";
            // 
            // txtsname
            // 
            this.txtsname.Border.Class = "TextBoxBorder";
            this.txtsname.FocusHighlightEnabled = true;
            this.txtsname.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtsname.Location = new Point(102, 25);
            this.txtsname.MaxLength = 30;
            this.txtsname.Name = "txtsname";
            this.txtsname.RightToLeft = RightToLeft.Yes;
            this.txtsname.Size = new Size(216, 27);
            this.txtsname.TabIndex = 0;
            this.txtsname.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.txtsname.WatermarkText = "نام صندوق ";
            // 
            // txtmojodi
            // 
            this.txtmojodi.Border.Class = "TextBoxBorder";
            this.txtmojodi.FocusHighlightEnabled = true;
            this.txtmojodi.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtmojodi.Location = new Point(170, 58);
            this.txtmojodi.MaxLength = 9;
            this.txtmojodi.Name = "txtmojodi";
            this.txtmojodi.RightToLeft = RightToLeft.Yes;
            this.txtmojodi.Size = new Size(148, 27);
            this.txtmojodi.TabIndex = 1;
            this.txtmojodi.WatermarkText = "موجودی";
            this.txtmojodi.TextChanged += new EventHandler(this.txtmojodi_TextChanged);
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
            this.panel1.Location = new Point(26, 250);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(391, 41);
            this.panel1.TabIndex = 1;
            // 
            // Btn_Delete
            // 
            this.Btn_Delete.BackgroundImage = ((Image)(resources.GetObject("Btn_Delete.BackgroundImage")));
            this.Btn_Delete.BackgroundImageLayout = ImageLayout.Center;
            this.Btn_Delete.Location = new Point(302, 3);
            this.Btn_Delete.Name = "Btn_Delete";
            this.Btn_Delete.Size = new Size(44, 35);
            this.Btn_Delete.TabIndex = 2;
            this.Btn_Delete.UseVisualStyleBackColor = true;
            this.Btn_Delete.Click += new EventHandler(this.Btn_Delete_Click);
            // 
            // FrmSandogh
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(453, 300);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite7);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmSandogh";
            this.Text = "اطلاعات صندوق";
            this.Load += new EventHandler(this.FrmSandogh_Load);
            this.KeyDown += new KeyEventHandler(this.FrmSandogh_KeyDown);
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            this.panelEx1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
