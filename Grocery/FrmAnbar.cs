/*
 * Shows the stock list in a read-only grid. On load, Bind sets the grid's data source to
 * BLL.Anbar.GetAllMojodi() and shows any failure in a message box instead of letting it throw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mgh;

namespace Grocery
{
    public class FrmAnbar : Form
    {
        public FrmAnbar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// بارگذاری موجودی انبار از منبع داده
        /// </summary>
        private void Bind()
        {
            try
            {
                dgvanbar.DataSource = BLL.Anbar.GetAllMojodi();
            }
            catch (Exception exp)
            {
                FarsiMessagbox.Show(exp.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void FrmAnbar_Load(object sender, EventArgs e)
        {
            Bind();
        }

        private void FrmAnbar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        #region Designer

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DataGridView dgvanbar;

        /// <summary>
        /// Columns are fixed here and bound by property name, so each stock object must expose
        /// KalaName, Kharid and Mojodi. KeyPreview lets the Escape handler see keys before the grid
        /// does.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.dgvanbar = new DataGridView();
            ((ISupportInitialize)(this.dgvanbar)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Dock = DockStyle.Top;
            this.panelEx1.Font = new Font("B Titr", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.panelEx1.Size = new Size(453, 74);
            this.panelEx1.Style.Alignment = StringAlignment.Far;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.MarginRight = 20;
            this.panelEx1.Text = "مشاهده انبار";
            // 
            // dgvanbar
            // 
            this.dgvanbar.AllowUserToAddRows = false;
            this.dgvanbar.AllowUserToDeleteRows = false;
            this.dgvanbar.AutoGenerateColumns = false;
            this.dgvanbar.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvanbar.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "KalaName", HeaderText = "کالا" });
            this.dgvanbar.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Kharid", HeaderText = "قیمت خرید" });
            this.dgvanbar.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Mojodi", HeaderText = "موجودی" });
            this.dgvanbar.Dock = DockStyle.Fill;
            this.dgvanbar.ReadOnly = true;
            this.dgvanbar.RightToLeft = RightToLeft.Yes;
            // 
            // FrmAnbar
            // 
            this.ClientSize = new Size(453, 400);
            this.Controls.Add(this.dgvanbar);
            this.Controls.Add(this.panelEx1);
            this.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Text = "مشاهده انبار";
            this.Load += new EventHandler(this.FrmAnbar_Load);
            this.KeyDown += new KeyEventHandler(this.FrmAnbar_KeyDown);
            ((ISupportInitialize)(this.dgvanbar)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
