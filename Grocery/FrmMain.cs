/*
 * Runs the main window, which opens the other forms from a side bar and shows the Persian date,
 * the weekday name and a live clock. On load it sets the date label, switches the language, opens
 * the invoice group and calls LoadSettings, which puts the configured name in the top panel. Most
 * side bar buttons create a new form, show it modally and report exceptions through
 * FarsiMessagbox. A one-second timer refreshes the clock. The wallpaper button swaps in
 * user-chosen background and overlay images and disposes the ones they replace.
 */
namespace Grocery
{
    using CommonLayer;
    using DevComponents.DotNetBar;
    using mgh;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.Windows.Forms;

    public class FrmMain : Form
    {
        private PanelEx panelEx1;
        private PanelEx pnldown;
        private Timer timer1;
        private Label label2;
        private PanelEx panelEx4;
        private PanelEx panelEx2;
        private SideBar sideBar1;
        private SideBarPanelItem sideBarPanelItem1;
        private ButtonItem btncustomers;
        private ButtonItem btnkalas;
        private ButtonItem btnsandoghs;
        private ButtonItem btnchecks;
        private ButtonItem btnanbar;
        private SideBarPanelItem sideBarPanelItem2;
        private ButtonItem btnfrosh;
        private ButtonItem btnkharid;
        private ButtonItem btnbazgashtfrosh;
        private ButtonItem btnbazgashtkharid;
        private SideBarPanelItem sideBarPanelItem3;
        private ButtonItem btnsettings;
        private ButtonItem btnaboutus;
        private PanelEx panelEx3;
        private PictureBox pictureBox2;
        private Label lbltime;
        private Label label1;
        private Label lblday;
        private Label label3;
        private Label label4;
        private PictureBox pictureBox1;
        private Label lbldate;
        private PictureBox pictureBox3;
        private Button btnchangewallpaper;
        private OpenFileDialog openFileDialog1;
        private PictureBox pictureBox4;
        /// <summary>
        /// Owns timer1, so disposing the form also disposes the timer.
        /// </summary>
        private IContainer components = null;

        public FrmMain()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Disposing components releases the timer. Images loaded into the picture boxes belong to
        /// those controls and are not freed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// timer1 is created enabled with a 1000 ms interval, so it starts ticking as soon as the
        /// form's message loop runs. The dialog filter offers only .jpg and .bmp files. MinimumSize
        /// keeps the window at least 800 by 600.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
            this.panelEx1 = new PanelEx();
            this.pnldown = new PanelEx();
            this.pictureBox1 = new PictureBox();
            this.label4 = new Label();
            this.timer1 = new Timer(this.components);
            this.label2 = new Label();
            this.panelEx4 = new PanelEx();
            this.label3 = new Label();
            this.panelEx2 = new PanelEx();
            this.sideBar1 = new SideBar();
            this.sideBarPanelItem3 = new SideBarPanelItem();
            this.btnsettings = new ButtonItem();
            this.btnaboutus = new ButtonItem();
            this.sideBarPanelItem1 = new SideBarPanelItem();
            this.btncustomers = new ButtonItem();
            this.btnkalas = new ButtonItem();
            this.btnsandoghs = new ButtonItem();
            this.btnchecks = new ButtonItem();
            this.btnanbar = new ButtonItem();
            this.sideBarPanelItem2 = new SideBarPanelItem();
            this.btnfrosh = new ButtonItem();
            this.btnkharid = new ButtonItem();
            this.btnbazgashtfrosh = new ButtonItem();
            this.btnbazgashtkharid = new ButtonItem();
            this.panelEx3 = new PanelEx();
            this.lbldate = new Label();
            this.pictureBox2 = new PictureBox();
            this.lbltime = new Label();
            this.label1 = new Label();
            this.lblday = new Label();
            this.pictureBox3 = new PictureBox();
            this.btnchangewallpaper = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.pictureBox4 = new PictureBox();
            this.pnldown.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelEx4.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.Dock = DockStyle.Top;
            this.panelEx1.Font = new Font("B Titr", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(792, 41);
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.Style.MarginLeft = 20;
            this.panelEx1.Style.MarginRight = 10;
            this.panelEx1.TabIndex = 0;
            this.panelEx1.Text = "panelEx1";
            // 
            // pnldown
            // 
            this.pnldown.CanvasColor = SystemColors.Control;
            this.pnldown.Controls.Add(this.pictureBox1);
            this.pnldown.Controls.Add(this.label4);
            this.pnldown.Dock = DockStyle.Bottom;
            this.pnldown.Font = new Font("B Titr", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.pnldown.Location = new Point(0, 491);
            this.pnldown.Name = "pnldown";
            this.pnldown.Size = new Size(792, 75);
            this.pnldown.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.pnldown.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.pnldown.Style.Border = eBorderType.SingleLine;
            this.pnldown.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.pnldown.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.pnldown.Style.GradientAngle = 90;
            this.pnldown.Style.MarginLeft = 20;
            this.pnldown.Style.MarginRight = 10;
            this.pnldown.TabIndex = 6;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(185, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(82, 72);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("B Titr", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label4.Location = new Point(26, 22);
            this.label4.Name = "label4";
            this.label4.Size = new Size(163, 29);
            this.label4.TabIndex = 6;
            this.label4.Text = "شرکت نمونه پرداز";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("B Titr", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new Point(482, 29);
            this.label2.Name = "label2";
            this.label2.Size = new Size(298, 42);
            this.label2.TabIndex = 5;
            this.label2.Text = "سیستم حسابداری فروشگاهی یاس";
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = SystemColors.Control;
            this.panelEx4.Controls.Add(this.label2);
            this.panelEx4.Controls.Add(this.label3);
            this.panelEx4.Dock = DockStyle.Top;
            this.panelEx4.Location = new Point(0, 41);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new Size(792, 100);
            this.panelEx4.Style.Alignment = StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = SystemColors.ActiveCaption;
            this.panelEx4.Style.BackColor2.Color = SystemColors.ActiveCaption;
            this.panelEx4.Style.Border = eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("B Titr", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label3.ForeColor = Color.Maroon;
            this.label3.Location = new Point(445, 29);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0, 42);
            this.label3.TabIndex = 6;
            this.label3.Click += new EventHandler(this.label3_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = SystemColors.Control;
            this.panelEx2.Controls.Add(this.sideBar1);
            this.panelEx2.Dock = DockStyle.Right;
            this.panelEx2.Location = new Point(592, 141);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(200, 350);
            this.panelEx2.Style.Alignment = StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = Color.White;
            this.panelEx2.Style.BackColor2.Color = Color.White;
            this.panelEx2.Style.Border = eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = eColorSchemePart.BarDockedBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 7;
            // 
            // sideBar1
            // 
            this.sideBar1.AccessibleRole = AccessibleRole.ToolBar;
            this.sideBar1.BorderStyle = eBorderType.None;
            this.sideBar1.Dock = DockStyle.Fill;
            this.sideBar1.ExpandedPanel = this.sideBarPanelItem3;
            this.sideBar1.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.sideBar1.Location = new Point(0, 0);
            this.sideBar1.Name = "sideBar1";
            this.sideBar1.Panels.AddRange(new BaseItem[] {
                this.sideBarPanelItem1,
                this.sideBarPanelItem2,
                this.sideBarPanelItem3});
            this.sideBar1.Size = new Size(200, 350);
            this.sideBar1.Style = eDotNetBarStyle.Office2007;
            this.sideBar1.TabIndex = 5;
            this.sideBar1.Text = "sideBar1";
            // 
            // sideBarPanelItem3
            // 
            this.sideBarPanelItem3.FontBold = true;
            this.sideBarPanelItem3.Name = "sideBarPanelItem3";
            this.sideBarPanelItem3.SubItems.AddRange(new BaseItem[] {
                this.btnsettings,
                this.btnaboutus});
            this.sideBarPanelItem3.Text = "تنظیمات";
            // 
            // btnsettings
            // 
            this.btnsettings.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnsettings.Image = ((Image)(resources.GetObject("btnsettings.Image")));
            this.btnsettings.ImageFixedSize = new Size(32, 32);
            this.btnsettings.ImagePaddingHorizontal = 8;
            this.btnsettings.ImagePosition = eImagePosition.Top;
            this.btnsettings.Name = "btnsettings";
            this.btnsettings.Text = "تنظیمات برنامه";
            this.btnsettings.Click += new EventHandler(this.btnsettings_Click);
            // 
            // btnaboutus
            // 
            this.btnaboutus.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnaboutus.Image = ((Image)(resources.GetObject("btnaboutus.Image")));
            this.btnaboutus.ImageFixedSize = new Size(32, 32);
            this.btnaboutus.ImagePaddingHorizontal = 8;
            this.btnaboutus.ImagePosition = eImagePosition.Top;
            this.btnaboutus.Name = "btnaboutus";
            this.btnaboutus.Text = "درباره ما";
            this.btnaboutus.Click += new EventHandler(this.btnaboutus_Click);
            // 
            // sideBarPanelItem1
            // 
            this.sideBarPanelItem1.FontBold = true;
            this.sideBarPanelItem1.Name = "sideBarPanelItem1";
            this.sideBarPanelItem1.SubItems.AddRange(new BaseItem[] {
                this.btncustomers,
                this.btnkalas,
                this.btnsandoghs,
                this.btnchecks,
                this.btnanbar});
            this.sideBarPanelItem1.Text = "خدمات";
            // 
            // btncustomers
            // 
            this.btncustomers.ButtonStyle = eButtonStyle.ImageAndText;
            this.btncustomers.Image = ((Image)(resources.GetObject("btncustomers.Image")));
            this.btncustomers.ImageFixedSize = new Size(32, 32);
            this.btncustomers.ImagePaddingHorizontal = 8;
            this.btncustomers.ImagePosition = eImagePosition.Top;
            this.btncustomers.ImageSmall = ((Image)(resources.GetObject("btncustomers.ImageSmall")));
            this.btncustomers.Name = "btncustomers";
            this.btncustomers.Text = "مشتریان";
            this.btncustomers.Click += new EventHandler(this.btncustomers_Click);
            // 
            // btnkalas
            // 
            this.btnkalas.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnkalas.Image = ((Image)(resources.GetObject("btnkalas.Image")));
            this.btnkalas.ImageFixedSize = new Size(32, 32);
            this.btnkalas.ImagePaddingHorizontal = 8;
            this.btnkalas.ImagePosition = eImagePosition.Top;
            this.btnkalas.ImageSmall = ((Image)(resources.GetObject("btnkalas.ImageSmall")));
            this.btnkalas.Name = "btnkalas";
            this.btnkalas.Text = "کالاها";
            this.btnkalas.Click += new EventHandler(this.btnkalas_Click);
            // 
            // btnsandoghs
            // 
            this.btnsandoghs.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnsandoghs.Image = ((Image)(resources.GetObject("btnsandoghs.Image")));
            this.btnsandoghs.ImageFixedSize = new Size(32, 32);
            this.btnsandoghs.ImagePaddingHorizontal = 8;
            this.btnsandoghs.ImagePosition = eImagePosition.Top;
            this.btnsandoghs.Name = "btnsandoghs";
            this.btnsandoghs.Text = "صندوق های مالی";
            this.btnsandoghs.Click += new EventHandler(this.btnsandoghs_Click);
            // 
            // btnchecks
            // 
            this.btnchecks.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnchecks.Image = ((Image)(resources.GetObject("btnchecks.Image")));
            this.btnchecks.ImageFixedSize = new Size(32, 32);
            this.btnchecks.ImagePaddingHorizontal = 8;
            this.btnchecks.ImagePosition = eImagePosition.Top;
            this.btnchecks.Name = "btnchecks";
            this.btnchecks.Text = "چک ها";
            this.btnchecks.Click += new EventHandler(this.btnchecks_Click);
            // 
            // btnanbar
            // 
            this.btnanbar.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnanbar.Image = ((Image)(resources.GetObject("btnanbar.Image")));
            this.btnanbar.ImageFixedSize = new Size(32, 32);
            this.btnanbar.ImagePaddingHorizontal = 8;
            this.btnanbar.ImagePosition = eImagePosition.Top;
            this.btnanbar.Name = "btnanbar";
            this.btnanbar.Text = "مشاهده انبار";
            this.btnanbar.Click += new EventHandler(this.btnanbar_Click);
            // 
            // sideBarPanelItem2
            // 
            this.sideBarPanelItem2.FontBold = true;
            this.sideBarPanelItem2.Name = "sideBarPanelItem2";
            this.sideBarPanelItem2.SubItems.AddRange(new BaseItem[] {
                this.btnfrosh,
                this.btnkharid,
                this.btnbazgashtfrosh,
                this.btnbazgashtkharid});
            this.sideBarPanelItem2.Text = "ثبت فاکتور";
            // 
            // btnfrosh
            // 
            this.btnfrosh.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnfrosh.Image = ((Image)(resources.GetObject("btnfrosh.Image")));
            this.btnfrosh.ImageFixedSize = new Size(32, 32);
            this.btnfrosh.ImagePaddingHorizontal = 8;
            this.btnfrosh.ImagePosition = eImagePosition.Top;
            this.btnfrosh.Name = "btnfrosh";
            this.btnfrosh.Text = "فروش";
            this.btnfrosh.Click += new EventHandler(this.btnfrosh_Click);
            // 
            // btnkharid
            // 
            this.btnkharid.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnkharid.Image = ((Image)(resources.GetObject("btnkharid.Image")));
            this.btnkharid.ImageFixedSize = new Size(32, 32);
            this.btnkharid.ImagePaddingHorizontal = 8;
            this.btnkharid.ImagePosition = eImagePosition.Top;
            this.btnkharid.Name = "btnkharid";
            this.btnkharid.Text = "خرید";
            this.btnkharid.Click += new EventHandler(this.btnkharid_Click);
            // 
            // btnbazgashtfrosh
            // 
            this.btnbazgashtfrosh.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnbazgashtfrosh.Image = ((Image)(resources.GetObject("btnbazgashtfrosh.Image")));
            this.btnbazgashtfrosh.ImageFixedSize = new Size(32, 32);
            this.btnbazgashtfrosh.ImagePaddingHorizontal = 8;
            this.btnbazgashtfrosh.ImagePosition = eImagePosition.Top;
            this.btnbazgashtfrosh.Name = "btnbazgashtfrosh";
            this.btnbazgashtfrosh.Text = "بازگشت از فروش";
            this.btnbazgashtfrosh.Click += new EventHandler(this.btnbazgashtfrosh_Click);
            // 
            // btnbazgashtkharid
            // 
            this.btnbazgashtkharid.ButtonStyle = eButtonStyle.ImageAndText;
            this.btnbazgashtkharid.Image = ((Image)(resources.GetObject("btnbazgashtkharid.Image")));
            this.btnbazgashtkharid.ImageFixedSize = new Size(32, 32);
            this.btnbazgashtkharid.ImagePaddingHorizontal = 8;
            this.btnbazgashtkharid.ImagePosition = eImagePosition.Top;
            this.btnbazgashtkharid.Name = "btnbazgashtkharid";
            this.btnbazgashtkharid.Text = "بازگشت از خرید";
            this.btnbazgashtkharid.Click += new EventHandler(this.btnbazgashtkharid_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = SystemColors.Control;
            this.panelEx3.Controls.Add(this.lbldate);
            this.panelEx3.Controls.Add(this.pictureBox2);
            this.panelEx3.Controls.Add(this.lbltime);
            this.panelEx3.Controls.Add(this.label1);
            this.panelEx3.Controls.Add(this.lblday);
            this.panelEx3.Dock = DockStyle.Top;
            this.panelEx3.Location = new Point(0, 141);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(592, 61);
            this.panelEx3.Style.Alignment = StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = eColorSchemePart.BarCaptionBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = eColorSchemePart.BarCaptionBackground2;
            this.panelEx3.Style.Border = eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 8;
            // 
            // lbldate
            // 
            this.lbldate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbldate.AutoSize = true;
            this.lbldate.ForeColor = Color.White;
            this.lbldate.Location = new Point(295, 21);
            this.lbldate.Name = "lbldate";
            this.lbldate.Size = new Size(0, 19);
            this.lbldate.TabIndex = 4;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(516, 1);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(70, 58);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // lbltime
            // 
            this.lbltime.AutoSize = true;
            this.lbltime.ForeColor = Color.White;
            this.lbltime.Location = new Point(40, 20);
            this.lbltime.Name = "lbltime";
            this.lbltime.Size = new Size(0, 19);
            this.lbltime.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(457, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "امروز";
            // 
            // lblday
            // 
            this.lblday.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblday.AutoSize = true;
            this.lblday.ForeColor = Color.White;
            this.lblday.Location = new Point(399, 21);
            this.lblday.Name = "lblday";
            this.lblday.Size = new Size(0, 19);
            this.lblday.TabIndex = 0;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Dock = DockStyle.Fill;
            this.pictureBox3.Location = new Point(0, 202);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(592, 289);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 9;
            this.pictureBox3.TabStop = false;
            // 
            // btnchangewallpaper
            // 
            this.btnchangewallpaper.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnchangewallpaper.Location = new Point(12, 455);
            this.btnchangewallpaper.Name = "btnchangewallpaper";
            this.btnchangewallpaper.Size = new Size(28, 28);
            this.btnchangewallpaper.TabIndex = 10;
            this.btnchangewallpaper.UseVisualStyleBackColor = true;
            this.btnchangewallpaper.Click += new EventHandler(this.btnchangewallpaper_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Jpeg (*.jpg)|*.jpg|Bitmap (*.bmp)|*.bmp";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox4.Location = new Point(496, 208);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(82, 72);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 11;
            this.pictureBox4.TabStop = false;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(792, 566);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.btnchangewallpaper);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx4);
            this.Controls.Add(this.pnldown);
            this.Controls.Add(this.panelEx1);
            this.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(800, 600);
            this.Name = "FrmMain";
            this.Text = "سیستم حسابداری";
            this.Load += new EventHandler(this.FrmMain_Load);
            this.pnldown.ResumeLayout(false);
            this.pnldown.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);
        }

        private void btnaboutus_Click(object sender, EventArgs e)
        {
            // The message joins the two banner labels on separate lines and uses the button's own
            // text as its caption.
            FarsiMessagbox.Show(this.label2.Text + "\n" + this.label4.Text, this.btnaboutus.Text, FMessageBoxButtons.OK, FMessageBoxIcon.Information);
        }

        private void btnanbar_Click(object sender, EventArgs e)
        {
            // Unlike most handlers here, this call has no try/catch around it.
            new FrmAnbar().ShowDialog();
        }

        private void btnbazgashtfrosh_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the other invoice buttons, this one opens the form modeless, so the main
                // window stays usable while it is open.
                new FrmFaktor(FaktorMod.BazgashtFrosh).Show();
            }
            catch (Exception exception)
            {
                FarsiMessagbox.Show(exception.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void btnbazgashtkharid_Click(object sender, EventArgs e)
        {
            try
            {
                // ShowDialog keeps the main window blocked until this invoice form closes.
                new FrmFaktor(FaktorMod.BazgashtKharid).ShowDialog();
            }
            catch (Exception exception)
            {
                FarsiMessagbox.Show(exception.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void btnchangewallpaper_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Image.FromFile keeps the chosen file open for as long as the image is in use, so
                // the images shown before are disposed.
                Image image = Image.FromFile(this.openFileDialog1.FileName);
                // The new image is loaded before the old one is disposed, so if loading throws,
                // the old image is still shown.
                if (this.pictureBox3.Image != null)
                    this.pictureBox3.Image.Dispose();
                this.pictureBox3.Image = image;
                // This overlay image is read from the application's startup folder, whatever
                // folder the wallpaper came from.
                image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Untitled-2 copy.png"));
                if (this.pictureBox4.Image != null)
                    this.pictureBox4.Image.Dispose();
                this.pictureBox4.Image = image;
            }
        }

        private void btncustomers_Click(object sender, EventArgs e)
        {
            try
            {
                new FrmCustomers().ShowDialog();
            }
            catch (Exception exception)
            {
                FarsiMessagbox.Show(exception.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void btnchecks_Click(object sender, EventArgs e)
        {
            // Like the storeroom button, this opens its form modally without a try/catch.
            new FrmChek().ShowDialog();
        }

        private void btnfrosh_Click(object sender, EventArgs e)
        {
            try
            {
                new FrmFaktor(FaktorMod.Frosh).ShowDialog();
            }
            catch (Exception exception)
            {
                FarsiMessagbox.Show(exception.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void btnkalas_Click(object sender, EventArgs e)
        {
            try
            {
                // The goods form loads its own data in its Load handler. Errors there are shown by
                // that form and do not reach this catch.
                new FrmKala().ShowDialog();
            }
            catch (Exception exception)
            {
                FarsiMessagbox.Show(exception.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void btnkharid_Click(object sender, EventArgs e)
        {
            try
            {
                new FrmFaktor(FaktorMod.Kharid).ShowDialog();
            }
            catch (Exception exception)
            {
                FarsiMessagbox.Show(exception.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void btnsandoghs_Click(object sender, EventArgs e)
        {
            try
            {
                new FrmSandogh().ShowDialog();
            }
            catch (Exception exception)
            {
                FarsiMessagbox.Show(exception.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void btnsettings_Click(object sender, EventArgs e)
        {
            try
            {
                new FrmSetting().ShowDialog();
                // ShowDialog blocks until the settings form closes, so the title bar is refreshed
                // with any new shop name only afterwards.
                this.LoadSettings();
            }
            catch (Exception exception)
            {
                FarsiMessagbox.Show(exception.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // PersianCalendar gives the year, month and day of the Iranian calendar. "0#" pads
                // the month and day to two digits, so month 7 becomes "07" and day 5 becomes "05".
                lbldate.Text = new PersianCalendar().GetYear( DateTime.Now) + "/" + new PersianCalendar().GetMonth(DateTime.Now).ToString("0#") + "/" + new PersianCalendar().GetDayOfMonth(DateTime.Now).ToString("0#");
                // This runs after the date is written and before LoadSettings reads the settings.
                Language.ChangeCurrentLanguage("fa");
                // This overrides the designer's ExpandedPanel, so the invoice group is open at
                // start.
                this.sideBarPanelItem2.Expanded = true;
                // DayOfWeek is the same in the Gregorian and Persian calendars, and all seven
                // values are covered, so lblday is always set.
                switch (DateTime.Now.DayOfWeek)
                {
                    case DayOfWeek.Sunday:
                        this.lblday.Text = "یکشنبه";
                        break;

                    case DayOfWeek.Monday:
                        this.lblday.Text = "دوشنبه";
                        break;

                    case DayOfWeek.Tuesday:
                        this.lblday.Text = "سه شنبه";
                        break;

                    case DayOfWeek.Wednesday:
                        this.lblday.Text = "چهارشنبه";
                        break;

                    case DayOfWeek.Thursday:
                        this.lblday.Text = "پنجشنبه";
                        break;

                    case DayOfWeek.Friday:
                        this.lblday.Text = "جمعه";
                        break;

                    case DayOfWeek.Saturday:
                        this.lblday.Text = "شنبه";
                        break;
                }
                // LoadSettings catches its own errors. If an earlier step throws, it is skipped
                // and only the outer message appears.
                this.LoadSettings();
            }
            catch (Exception exception)
            {
                FarsiMessagbox.Show(exception.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs at load and after the settings dialog closes. It copies Settings.Name into the top
        /// panel's text.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                Settings.LoadSettings();
                // If Settings.LoadSettings throws, the panel keeps its previous text and only the
                // error message appears.
                this.panelEx1.Text = Settings.Name;
            }
            catch (Exception exception)
            {
                FarsiMessagbox.Show(exception.Message, "خطا", FMessageBoxButtons.OK, FMessageBoxIcon.Error);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // DateTime.Now is read once for all parts, and "0#" pads each to two digits, so
            // 9:05:03 shows as "09 : 05 : 03". The timer ticks every 1000 ms, so the label stays
            // empty until the first tick.
            DateTime now = DateTime.Now;
            // The label is built in five assignments, so its text changes several times within one
            // tick.
            this.lbltime.Text = now.Hour.ToString("0#");
            this.lbltime.Text += " : ";
            this.lbltime.Text += now.Minute.ToString("0#");
            this.lbltime.Text += " : ";
            this.lbltime.Text += now.Second.ToString("0#");
        }
    }
}
