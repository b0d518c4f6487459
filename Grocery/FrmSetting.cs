/*
 * Shows the application's connection string and name, lets the user edit them, and writes them
 * back through Settings. Load and cancel both call BindingControls, which reloads from Settings
 * and overwrites the text boxes. Save checks both fields, writes the trimmed values, reports
 * success and closes the form. Any exception from loading or writing is shown in a FarsiMessagbox
 * instead of being thrown on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonLayer;
using mgh;

namespace Grocery
{
    public class FrmSetting : Form
    {
        public FrmSetting()
        {
            InitializeComponent();
        }

        ///<summary>
        /// نمایش تنظیمات فعلی در کنترل ها
        ///</summary>
        void BindingControls()
        {
            // LoadSettings runs before the properties are read, so every bind shows the stored
            // values rather than anything held from an earlier load.
            try
            {
                Settings.LoadSettings();
                txtconnection.Text = Settings.ConnectionString;
                txtname.Text = Settings.Name;
            }
            catch (Exception exp)
            {
                FarsiMessagbox.Show(exp.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void FrmSetting_Load(object sender, EventArgs e)
        {
            BindingControls();
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                errorProvider1.Clear();
                // Checks stop at the first empty field, so only one error marker shows at a time;
                // because of Trim, input that is only spaces counts as empty.
                if (txtconnection.Text.Trim().Length == 0)
                {
                    errorProvider1.SetError(txtconnection, "لطفا این فیلد را پر کنید");
                    return;
                }
                if (txtname.Text.Trim().Length == 0)
                {
                    errorProvider1.SetError(txtname, "لطفا این فیلد را پر کنید");
                    return;
                }
                // FrmMain reads the file back once this form closes.
                Settings.WriteSettings(txtconnection.Text.Trim(), txtname.Text.Trim());
                FarsiMessagbox.Show("ذخیره شد", "تنظیمات برنامه", FMessageBoxButtons.OK, FMessageBoxIcon.Information);
                // Close is reached only after a successful write; if an exception is thrown, the
                // form stays open with the typed values.
                Close();
            }
            catch (Exception exp)
            {
                FarsiMessagbox.Show(exp.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void Btn_ExitAction_Click(object sender, EventArgs e)
        {
            // Cancel drops the typed values and shows the saved settings again.
            errorProvider1.Clear();
            BindingControls();
        }

        /// <summary>
        /// KeyPreview is true, so the form handles these keys before the focused control does;
        /// Return is turned into Tab to move between fields.
        /// </summary>
        private void FrmSetting_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                Btn_ExitAction.PerformClick();
            if (e.KeyCode == Keys.F8)
                Btn_Save.PerformClick();
            if (e.KeyCode == Keys.F4)
                groupPanel1.Focus();
            if (e.KeyCode == Keys.Escape)
                Close();
            if (e.KeyCode == Keys.Return)
                SendKeys.Send("{Tab}");
        }

        #region Designer

        private IContainer components = null;
        private ToolTip toolTip1;
        private ErrorProvider errorProvider1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtconnection;
        private DevComponents.DotNetBar.Controls.TextBoxX txtname;
        protected Panel panel1;
        protected Button Btn_ExitAction;
        protected Button Btn_Save;

        /// <summary>
        /// Only the components in the container, the tooltip and error provider, are disposed here;
        /// base.Dispose handles the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip1 = new ToolTip(this.components);
            this.errorProvider1 = new ErrorProvider(this.components);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtconnection = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtname = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panel1 = new Panel();
            this.Btn_ExitAction = new Button();
            this.Btn_Save = new Button();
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
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(453, 74);
            this.panelEx1.Style.Alignment = StringAlignment.Far;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.MarginRight = 20;
            this.panelEx1.TabIndex = 86;
            this.panelEx1.Text = "تنظیمات برنامه";
            // 
            // groupPanel1
            // 
            this.groupPanel1.Controls.Add(this.txtconnection);
            this.groupPanel1.Controls.Add(this.txtname);
            this.groupPanel1.Font = new Font("B Titr", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel1.Location = new Point(12, 80);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.RightToLeft = RightToLeft.Yes;
            this.groupPanel1.Size = new Size(426, 152);
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "مشخصات";
            // 
            // txtconnection
            // 
            this.txtconnection.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtconnection.Location = new Point(12, 40);
            this.txtconnection.Name = "txtconnection";
            this.txtconnection.Size = new Size(400, 27);
            this.txtconnection.TabIndex = 0;
            this.txtconnection.WatermarkText = "رشته اتصال به پایگاه داده";
            // 
            // txtname
            // 
            this.txtname.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtname.Location = new Point(102, 85);
            this.txtname.MaxLength = 50;
            this.txtname.Name = "txtname";
            this.txtname.RightToLeft = RightToLeft.Yes;
            this.txtname.Size = new Size(310, 27);
            this.txtname.TabIndex = 1;
            this.txtname.WatermarkText = "نام فروشگاه";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Btn_ExitAction);
            this.panel1.Controls.Add(this.Btn_Save);
            this.panel1.Location = new Point(26, 250);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(391, 41);
            this.panel1.TabIndex = 1;
            // 
            // Btn_ExitAction
            // 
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
            this.Btn_Save.Location = new Point(259, 3);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new Size(44, 35);
            this.Btn_Save.TabIndex = 1;
            this.toolTip1.SetToolTip(this.Btn_Save, "ذخیره تغییرات F8");
            this.Btn_Save.UseVisualStyleBackColor = true;
            this.Btn_Save.Click += new EventHandler(this.Btn_Save_Click);
            // 
            // FrmSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(453, 300);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmSetting";
            this.Text = "تنظیمات برنامه";
            this.Load += new EventHandler(this.FrmSetting_Load);
            this.KeyDown += new KeyEventHandler(this.FrmSetting_KeyDown);
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
