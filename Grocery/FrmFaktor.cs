/*
 * A window for entering one invoice of the kind it is opened with: a sale, a purchase, or a return
 * of either. On load it takes the goods, the customers for sale kinds, a preview document number
 * and today's Persian-calendar date. Each goods line is checked, then added as a grid row that
 * keeps the line in its Tag, and the total is rebuilt from the grid. Save gathers the rows' lines,
 * checks stock for the kinds that take goods out, takes a fresh document number, saves, and then
 * clears the form for the next invoice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CommonLayer;
using mgh;

namespace Grocery
{
    public class FrmFaktor : Form
    {
        #region MyRegion
        /// <summary>
        /// The kind of document: a sale or sale return has a customer or a typed buyer's name,
        /// a purchase or purchase return the seller's name.
        /// </summary>
        FaktorMod faktorMod;
        /// <summary>
        /// Bound to the goods list, so a selected index in that list is also an index here; that is
        /// how the sale price is read.
        /// </summary>
        List<BLL.Kala> KalasList = new List<BLL.Kala>();
        /// <summary>
        /// Filled only for sale kinds, in the same order as the name list's items, so an item's
        /// index maps back to its customer.
        /// </summary>
        List<BLL.Customer> CustomersList = new List<BLL.Customer>();
        #endregion

        #region PrivateActions

        /// <summary>
        /// Sets the caption for the given kind and labels the name field as customer for sales and
        /// returns of sales, or as seller otherwise; the kind stays fixed for the window's life.
        /// </summary>
        public FrmFaktor(FaktorMod mod)
        {
            InitializeComponent();
            faktorMod = mod;
            switch (mod)
            {
                case FaktorMod.Frosh:
                    Text = "فاکتور فروش";
                    break;
                case FaktorMod.Kharid:
                    Text = "فاکتور خرید";
                    break;
                case FaktorMod.BazgashtFrosh:
                    Text = "فاکتور بازگشت از فروش";
                    break;
                case FaktorMod.BazgashtKharid:
                    Text = "فاکتور بازگشت از خرید";
                    break;
            }
            panelEx1.Text = Text;
            lblname.Text = mod == FaktorMod.Frosh || mod == FaktorMod.BazgashtFrosh ? "مشتری" : "فروشنده";
        }

        /// <summary>
        /// بارگذاری فهرست کالاها و مشتریان و شماره سند بعدی از منبع داده
        /// </summary>
        private void Bind()
        {
            try
            {
                // This number is shown only; Save asks for a new one and shows that number
                // instead.
                txtsanadid.Text = BLL.Faktor.GetNewSanadId(faktorMod);
                KalasList = BLL.Kala.GetAllKalas();
                cmbkala.DataSource = KalasList;
                // For the purchase kinds no customers are loaded and the name list stays empty, so
                // the name is typed freely.
                if (faktorMod == FaktorMod.Frosh || faktorMod == FaktorMod.BazgashtFrosh)
                {
                    CustomersList = BLL.Customer.GetAllCustomers();
                    foreach (BLL.Customer c in CustomersList)
                        cmbname.Items.Add(c.FName + " " + c.LName);
                }
            }
            catch (Exception exp)
            {
                // A load failure shows its message and leaves the window open with whatever was
                // filled before it.
                FarsiMessagbox.Show(exp.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        ///<summary>
        /// نمایش یک فاکتور جدید؛ شماره سند هنگام ذخیره گرفته می شود
        ///</summary>
        void BindingControls()
        {
            txtfakid.Text = cmbname.Text = string.Empty;
            dgvlines.Rows.Clear();
            lbltotal.Text = "0";
            ClearLine();
        }

        void ClearLine()
        {
            // Twice: the first -1 can move the goods list's position to 0, which selects the
            // first goods again; the second then clears it.
            cmbkala.SelectedIndex = -1;
            cmbkala.SelectedIndex = -1;
            txtnumber.Text = txtprice.Text = string.Empty;
            cmbkala.Focus();
        }

        /// <summary>
        /// The line's problem, or null: no goods, no count or no price.
        /// </summary>
        string CheckLine(BLL.FaktorLine l, int row)
        {
            int n;
            decimal p;
            // An empty selection gives an empty id, because converting a null value to a string
            // yields an empty string.
            if (l.KalaId.Length == 0)
                return "کالای ردیف " + row + " انتخاب نشده است";
            // The count must be a whole number above zero, so "0" is refused; the count box takes
            // at most 9 digits, which always fits an int.
            if (!int.TryParse(l.Number, out n) || n <= 0)
                return "تعداد ردیف " + row + " وارد نشده است";
            // A price of 0 passes; text like "1.2.3", which the price box can hold, fails to parse
            // here.
            if (!decimal.TryParse(l.Price, out p))
                return "قیمت ردیف " + row + " وارد نشده است";
            return null;
        }

        /// <summary>
        /// Null, or the stock message when the document's lines of the line's goods ask more than
        /// the stock (a sale: the goods' whole stock; a purchase return: its stock at that price).
        /// </summary>
        string CheckMojodi(BLL.FaktorLine l, List<BLL.FaktorLine> lines)
        {
            // Only sales and returns of purchases take goods out, so only they are checked.
            if (faktorMod != FaktorMod.Frosh && faktorMod != FaktorMod.BazgashtKharid)
                return null;
            // Sums the counts of every line of this goods, for a sale; for a purchase return, only
            // lines whose prices are equal as decimals, so "1000" and "1000.0" count together
            // while "1200" does not. Example: a sale with lines of 3 and 4 of one goods gives 7.
            int n = lines.Where(x => x.KalaId == l.KalaId && (faktorMod == FaktorMod.Frosh || decimal.Parse(x.Price) == decimal.Parse(l.Price))).Sum(x => int.Parse(x.Number));
            int mojodi = faktorMod == FaktorMod.Frosh ? BLL.Anbar.GetMojodiKala(l.KalaId) : BLL.Anbar.GetMojodiKala(l.KalaId, l.Price);
            // With stock 6 and 7 asked, the message names the goods and shows 6.
            if (n > mojodi)
                return "موجودی " + KalasList.Find(k => k.KalaId == l.KalaId).KalaName + " کافی نیست (موجودی: " + mojodi + ")";
            return null;
        }

        #endregion

        private void FrmFaktor_Load(object sender, EventArgs e)
        {
            Bind();
            // Builds year/month/day, with month and day padded to two digits by "0#": 5 becomes
            // "05", 12 stays "12".
            txtdate.Text = new PersianCalendar().GetYear(DateTime.Now) + "/" + new PersianCalendar().GetMonth(DateTime.Now).ToString("0#") + "/" + new PersianCalendar().GetDayOfMonth(DateTime.Now).ToString("0#");
            BindingControls();
        }

        private void cmbkala_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A sale's price starts at the goods' price; the other kinds take a purchase price.
            if (faktorMod == FaktorMod.Frosh && cmbkala.SelectedIndex >= 0)
                txtprice.Text = KalasList[cmbkala.SelectedIndex].Price;
        }

        private void Btn_Add_Click(object sender, EventArgs e)
        {
            // The count and price are kept as trimmed text; CheckLine proves they parse before
            // anything else uses them.
            BLL.FaktorLine l = new BLL.FaktorLine { KalaId = Convert.ToString(cmbkala.SelectedValue), Number = txtnumber.Text.Trim(), Price = txtprice.Text.Trim() };
            // The row number in any message is the one this line would get.
            string error = CheckLine(l, dgvlines.Rows.Count + 1);
            if (error != null)
            {
                FarsiMessagbox.Show(error, Text, FMessageBoxButtons.OK, FMessageBoxIcon.Error);
                return;
            }
            // The row keeps its line, and with it the goods id.
            dgvlines.Rows[dgvlines.Rows.Add(cmbkala.Text, l.Number, l.Price, (decimal.Parse(l.Number) * decimal.Parse(l.Price)).ToString())].Tag = l;
            // Rebuilds the total after an add; the handler uses neither argument.
            dgvlines_RowsRemoved(null, null);
            ClearLine();
        }

        private void dgvlines_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Parses every row's sum cell again, so the total also follows when rows are removed.
            lbltotal.Text = dgvlines.Rows.Cast<DataGridViewRow>().Sum(r => decimal.Parse(r.Cells[colsum.Index].Value.ToString())).ToString();
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                errorProvider1.Clear();
                if (txtfakid.Text.Trim().Length == 0)
                {
                    errorProvider1.SetError(txtfakid, "لطفا این فیلد را پر کنید");
                    return;
                }
                BLL.Faktor f = new BLL.Faktor { Mod = faktorMod, FakId = txtfakid.Text, Date = txtdate.Text.Trim() };
                // Matches the typed name against the list items; a match maps to its customer id,
                // and anything else, or any purchase kind, is saved as a typed name.
                int customer = CustomersList.Count > 0 ? cmbname.FindStringExact(cmbname.Text) : -1;
                if (customer >= 0)
                    f.Cid = CustomersList[customer].Cid;
                else
                    f.Name = cmbname.Text.Trim();
                // Each row's Tag holds the line built when it was added.
                foreach (DataGridViewRow r in dgvlines.Rows)
                    f.Lines.Add((BLL.FaktorLine)r.Tag);
                if (f.Lines.Count == 0)
                {
                    FarsiMessagbox.Show("فاکتور خالی است", Text, FMessageBoxButtons.OK, FMessageBoxIcon.Error);
                    return;
                }
                // The first line over its stock stops the save; lines of one goods are each judged
                // on their combined count.
                foreach (BLL.FaktorLine l in f.Lines)
                {
                    string error = CheckMojodi(l, f.Lines);
                    if (error != null)
                    {
                        FarsiMessagbox.Show(error, Text, FMessageBoxButtons.OK, FMessageBoxIcon.Error);
                        return;
                    }
                }
                // The number is taken now, so two open windows of one kind save two documents.
                txtsanadid.Text = f.SanadId = BLL.Faktor.GetNewSanadId(faktorMod);
                // If saving throws, the message is shown and the lines stay in the form; the shown
                // number is already the new one.
                f.Save();
                FarsiMessagbox.Show("ذخیره شد", Text, FMessageBoxButtons.OK, FMessageBoxIcon.Information);
                // Clears the form only after a successful save.
                BindingControls();
            }
            catch (Exception exp)
            {
                FarsiMessagbox.Show(exp.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void Btn_ExitAction_Click(object sender, EventArgs e)
        {
            // Cancel drops the typed document and starts a new one.
            errorProvider1.Clear();
            BindingControls();
        }

        private void Number_TextChanged(object sender, EventArgs e)
        {
            // The invoice number and the count keep digits only; the price keeps digits and '.'.
            TextBox box = (TextBox)sender;
            foreach (var c in box.Text.ToCharArray())
            {
                // A character is removed unless it is a digit, or a '.' in the price box: "12a.5"
                // becomes "12.5".
                if (!Char.IsDigit(c) && (c != '.' || box != txtprice))
                {
                    // Removes every occurrence of that character at once; setting the text raises
                    // this handler again on the shorter text.
                    box.Text = box.Text.Replace(c.ToString(), "");
                }
            }
        }

        private void FrmFaktor_KeyDown(object sender, KeyEventArgs e)
        {
            // These keys reach the form first because key preview is turned on when the controls
            // are built.
            if (e.KeyCode == Keys.F1)
                Btn_ExitAction.PerformClick();
            if (e.KeyCode == Keys.F8)
                Btn_Save.PerformClick();
            if (e.KeyCode == Keys.Insert)
                Btn_Add.PerformClick();
            if (e.KeyCode == Keys.F4)
                groupPanel1.Focus();
            if (e.KeyCode == Keys.Escape)
                Close();
            // Enter moves to the next field; in the lines it moves as the grid moves.
            if (e.KeyCode == Keys.Return && !(ActiveControl is DataGridView))
                SendKeys.Send("{Tab}");
        }

        #region Designer

        /// <summary>
        /// Owns the tooltip and the error marker, so both are disposed with the window.
        /// </summary>
        private IContainer components = null;
        private ToolTip toolTip1;
        private ErrorProvider errorProvider1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtsanadid;
        private DevComponents.DotNetBar.Controls.TextBoxX txtfakid;
        private DevComponents.DotNetBar.Controls.TextBoxX txtdate;
        private Label lblname;
        private ComboBox cmbname;
        private ComboBox cmbkala;
        private DevComponents.DotNetBar.Controls.TextBoxX txtnumber;
        private DevComponents.DotNetBar.Controls.TextBoxX txtprice;
        protected Button Btn_Add;
        private DataGridView dgvlines;
        private DataGridViewTextBoxColumn colkala;
        private DataGridViewTextBoxColumn colnumber;
        private DataGridViewTextBoxColumn colprice;
        private DataGridViewTextBoxColumn colsum;
        private Label lbltotal;
        protected Panel panel1;
        protected Button Btn_ExitAction;
        protected Button Btn_Save;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires their events. The goods list shows names but
        /// yields ids as its value and allows only listed items. The three number boxes share one
        /// filter. The grid cannot be edited or grow an empty row, and removing rows updates the
        /// total.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip1 = new ToolTip(this.components);
            this.errorProvider1 = new ErrorProvider(this.components);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtsanadid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtfakid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtdate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblname = new Label();
            this.cmbname = new ComboBox();
            this.cmbkala = new ComboBox();
            this.txtnumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtprice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.Btn_Add = new Button();
            this.dgvlines = new DataGridView();
            this.colkala = new DataGridViewTextBoxColumn();
            this.colnumber = new DataGridViewTextBoxColumn();
            this.colprice = new DataGridViewTextBoxColumn();
            this.colsum = new DataGridViewTextBoxColumn();
            this.lbltotal = new Label();
            this.panel1 = new Panel();
            this.Btn_ExitAction = new Button();
            this.Btn_Save = new Button();
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((ISupportInitialize)(this.dgvlines)).BeginInit();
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
            this.panelEx1.Size = new Size(600, 74);
            this.panelEx1.Style.Alignment = StringAlignment.Far;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.MarginRight = 20;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Controls.Add(this.txtsanadid);
            this.groupPanel1.Controls.Add(this.txtfakid);
            this.groupPanel1.Controls.Add(this.txtdate);
            this.groupPanel1.Controls.Add(this.lblname);
            this.groupPanel1.Controls.Add(this.cmbname);
            this.groupPanel1.Location = new Point(12, 80);
            this.groupPanel1.RightToLeft = RightToLeft.Yes;
            this.groupPanel1.Size = new Size(576, 105);
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "مشخصات";
            // 
            // txtsanadid
            // 
            this.txtsanadid.Location = new Point(436, 30);
            this.txtsanadid.ReadOnly = true;
            this.txtsanadid.Size = new Size(126, 27);
            this.txtsanadid.TabStop = false;
            this.toolTip1.SetToolTip(this.txtsanadid, "شماره سند");
            // 
            // txtfakid
            // 
            this.txtfakid.Location = new Point(290, 30);
            this.txtfakid.MaxLength = 18;
            this.txtfakid.Size = new Size(126, 27);
            this.txtfakid.TabIndex = 0;
            this.txtfakid.WatermarkText = "شماره فاکتور";
            this.txtfakid.TextChanged += new EventHandler(this.Number_TextChanged);
            // 
            // txtdate
            // 
            this.txtdate.Location = new Point(144, 30);
            this.txtdate.MaxLength = 10;
            this.txtdate.Size = new Size(126, 27);
            this.txtdate.TabIndex = 1;
            this.txtdate.WatermarkText = "تاریخ";
            // 
            // lblname
            // 
            this.lblname.Location = new Point(436, 66);
            this.lblname.Size = new Size(126, 27);
            // 
            // cmbname
            // 
            this.cmbname.Location = new Point(144, 66);
            this.cmbname.MaxLength = 50;
            this.cmbname.Size = new Size(272, 27);
            this.cmbname.TabIndex = 2;
            // 
            // cmbkala
            // 
            this.cmbkala.DisplayMember = "KalaName";
            this.cmbkala.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbkala.Location = new Point(378, 193);
            this.cmbkala.RightToLeft = RightToLeft.Yes;
            this.cmbkala.Size = new Size(210, 27);
            this.cmbkala.TabIndex = 1;
            this.cmbkala.ValueMember = "KalaId";
            this.toolTip1.SetToolTip(this.cmbkala, "کالا");
            this.cmbkala.SelectedIndexChanged += new EventHandler(this.cmbkala_SelectedIndexChanged);
            // 
            // txtnumber
            // 
            this.txtnumber.Location = new Point(282, 193);
            this.txtnumber.MaxLength = 9;
            this.txtnumber.RightToLeft = RightToLeft.Yes;
            this.txtnumber.Size = new Size(90, 27);
            this.txtnumber.TabIndex = 2;
            this.txtnumber.WatermarkText = "تعداد";
            this.txtnumber.TextChanged += new EventHandler(this.Number_TextChanged);
            // 
            // txtprice
            // 
            this.txtprice.Location = new Point(156, 193);
            this.txtprice.MaxLength = 18;
            this.txtprice.RightToLeft = RightToLeft.Yes;
            this.txtprice.Size = new Size(120, 27);
            this.txtprice.TabIndex = 3;
            this.txtprice.WatermarkText = "قیمت";
            this.txtprice.TextChanged += new EventHandler(this.Number_TextChanged);
            // 
            // Btn_Add
            // 
            this.Btn_Add.Location = new Point(106, 189);
            this.Btn_Add.Size = new Size(44, 35);
            this.Btn_Add.TabIndex = 4;
            this.toolTip1.SetToolTip(this.Btn_Add, "افزودن ردیف Insert");
            this.Btn_Add.Click += new EventHandler(this.Btn_Add_Click);
            // 
            // dgvlines
            // 
            this.dgvlines.AllowUserToAddRows = false;
            this.dgvlines.Columns.AddRange(new DataGridViewColumn[] { this.colkala, this.colnumber, this.colprice, this.colsum });
            this.dgvlines.Location = new Point(12, 230);
            this.dgvlines.ReadOnly = true;
            this.dgvlines.RightToLeft = RightToLeft.Yes;
            this.dgvlines.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvlines.Size = new Size(576, 185);
            this.dgvlines.TabIndex = 5;
            this.dgvlines.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dgvlines_RowsRemoved);
            // 
            // colkala
            // 
            this.colkala.HeaderText = "کالا";
            this.colkala.Width = 200;
            // 
            // colnumber
            // 
            this.colnumber.HeaderText = "تعداد";
            this.colnumber.Width = 90;
            // 
            // colprice
            // 
            this.colprice.HeaderText = "قیمت";
            this.colprice.Width = 110;
            // 
            // colsum
            // 
            this.colsum.HeaderText = "جمع";
            this.colsum.Width = 120;
            // 
            // lbltotal
            // 
            this.lbltotal.Location = new Point(12, 425);
            this.lbltotal.Size = new Size(200, 27);
            this.toolTip1.SetToolTip(this.lbltotal, "جمع فاکتور");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Btn_ExitAction);
            this.panel1.Controls.Add(this.Btn_Save);
            this.panel1.Location = new Point(472, 420);
            this.panel1.Size = new Size(116, 41);
            this.panel1.TabIndex = 6;
            // 
            // Btn_ExitAction
            // 
            this.Btn_ExitAction.Location = new Point(70, 3);
            this.Btn_ExitAction.Size = new Size(44, 35);
            this.toolTip1.SetToolTip(this.Btn_ExitAction, "انصراف F1");
            this.Btn_ExitAction.Click += new EventHandler(this.Btn_ExitAction_Click);
            // 
            // Btn_Save
            // 
            this.Btn_Save.Location = new Point(20, 3);
            this.Btn_Save.Size = new Size(44, 35);
            this.toolTip1.SetToolTip(this.Btn_Save, "ذخیره F8");
            this.Btn_Save.Click += new EventHandler(this.Btn_Save_Click);
            // 
            // FrmFaktor
            // 
            this.ClientSize = new Size(600, 470);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.cmbkala);
            this.Controls.Add(this.txtnumber);
            this.Controls.Add(this.txtprice);
            this.Controls.Add(this.Btn_Add);
            this.Controls.Add(this.dgvlines);
            this.Controls.Add(this.lbltotal);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Load += new EventHandler(this.FrmFaktor_Load);
            this.KeyDown += new KeyEventHandler(this.FrmFaktor_KeyDown);
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            ((ISupportInitialize)(this.dgvlines)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
