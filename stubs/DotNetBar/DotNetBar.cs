// Stand-in for DevComponents.DotNetBar (not the original library): plain Windows Forms controls
// with the members that the Grocery forms use. Style objects only hold what the designer sets.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Imitates the DotNetBar members the forms use with stock Windows Forms controls, and most
    /// style properties are only stored, not drawn. PanelEx paints only BackColor1, its Text
    /// between the left and right margins, and an optional single-line border. GroupPanel's
    /// ElementStyle changes nothing on screen. SideBar clears and rebuilds one Button per panel
    /// header, plus one per item of the open panel, whenever a panel joins Panels or ExpandedPanel
    /// is set. Items added to SubItems later show only at the next rebuild, since that collection
    /// has no owner. TextBoxX shows WatermarkText in a child Label that is hidden whenever any text
    /// is present, whatever WatermarkBehavior holds.
    /// </summary>
    public enum eColorSchemePart { PanelBackground, PanelBackground2, PanelBorder, PanelText, BarDockedBorder, ItemText, BarCaptionBackground, BarCaptionBackground2 }
    public enum eBorderType { None, SingleLine }
    public enum eDotNetBarStyle { Office2007 }
    public enum eStyleBorderType { None, Solid }
    public enum eCornerType { Square, Rounded }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eWatermarkBehavior { HideOnFocus, HideNonEmpty }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eImagePosition { Left, Top }

    public class ColorStyle
    {
        public eColorSchemePart ColorSchemePart { get; set; }
        public Color Color { get; set; }
    }

    /// <summary>The style of a PanelEx.</summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorStyle BackColor1 { get; } = new ColorStyle();
        public ColorStyle BackColor2 { get; } = new ColorStyle();
        public ColorStyle BorderColor { get; } = new ColorStyle();
        public ColorStyle ForeColor { get; } = new ColorStyle();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }
    }

    /// <summary>A panel that shows its Text.</summary>
    public class PanelEx : Panel
    {
        public Color CanvasColor { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!Style.BackColor1.Color.IsEmpty)
                e.Graphics.Clear(Style.BackColor1.Color);
            var bounds = new Rectangle(Style.MarginLeft, 0, Width - Style.MarginLeft - Style.MarginRight, Height);
            using (var format = new StringFormat { Alignment = Style.Alignment, LineAlignment = StringAlignment.Center })
            using (var brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text, Font, brush, bounds, format);
            if (Style.Border == eBorderType.SingleLine)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }
    }

    public class BaseItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public ItemCollection SubItems { get; } = new ItemCollection(null);
        public event EventHandler Click;

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ItemCollection : Collection<BaseItem>
    {
        readonly SideBar owner;

        internal ItemCollection(SideBar owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (var item in items)
                Add(item);
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            if (owner != null && item is SideBarPanelItem panel)
            {
                panel.Bar = owner;
                owner.Arrange();
            }
        }
    }

    public class ButtonItem : BaseItem
    {
        public eButtonStyle ButtonStyle { get; set; }
        public Image Image { get; set; }
        public Image ImageSmall { get; set; }
        public Size ImageFixedSize { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public eImagePosition ImagePosition { get; set; }
    }

    public class SideBarPanelItem : BaseItem
    {
        internal SideBar Bar;
        public bool FontBold { get; set; }

        /// <summary>Setting it to true makes this the side bar's open panel.</summary>
        public bool Expanded
        {
            get { return Bar != null && Bar.ExpandedPanel == this; }
            set
            {
                if (value && Bar != null)
                    Bar.ExpandedPanel = this;
            }
        }
    }

    /// <summary>
    /// Shows a header button for each panel and, under the open panel's header, a button for
    /// each of its items; a click on a header opens that panel, a click on an item raises its Click.
    /// </summary>
    public class SideBar : Control
    {
        SideBarPanelItem expanded;

        public SideBar()
        {
            Panels = new ItemCollection(this);
        }

        public ItemCollection Panels { get; }
        public eBorderType BorderStyle { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public SideBarPanelItem ExpandedPanel
        {
            get { return expanded; }
            set
            {
                expanded = value;
                Arrange();
            }
        }

        internal void Arrange()
        {
            SuspendLayout();
            Controls.Clear();
            int y = 0;
            foreach (SideBarPanelItem panel in Panels)
            {
                y = Add(panel.Text, y, 30, panel.FontBold, (s, e) => ExpandedPanel = panel, null);
                if (panel == expanded)
                    foreach (ButtonItem item in panel.SubItems)
                        y = Add(item.Text, y, 60, false, (s, e) => item.RaiseClick(), item.Image);
            }
            ResumeLayout();
        }

        int Add(string text, int y, int height, bool bold, EventHandler click, Image image)
        {
            var button = new Button
            {
                Text = text,
                Image = image,
                TextImageRelation = TextImageRelation.ImageAboveText,
                Font = bold ? new Font(Font, FontStyle.Bold) : Font,
                Bounds = new Rectangle(0, y, Width, height),
                Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top,
            };
            button.Click += click;
            Controls.Add(button);
            return y + height;
        }
    }

    public class DocumentDockContainer
    {
    }

    public class DockSite : Control
    {
        public DocumentDockContainer DocumentDockContainer { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>The style of a GroupPanel.</summary>
    public class ElementStyle
    {
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }

    /// <summary>A captioned container.</summary>
    public class GroupPanel : GroupBox
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
    }

    public class TextBoxBorder
    {
        public string Class { get; set; }
    }

    /// <summary>A TextBox that shows WatermarkText while it is empty.</summary>
    public class TextBoxX : TextBox
    {
        readonly Label watermark = new Label { Dock = DockStyle.Fill, ForeColor = SystemColors.GrayText, BackColor = Color.Transparent };

        public TextBoxX()
        {
            watermark.Click += (s, e) => Focus();
            Controls.Add(watermark);
        }

        public TextBoxBorder Border { get; } = new TextBoxBorder();
        public bool FocusHighlightEnabled { get; set; }
        public eWatermarkBehavior WatermarkBehavior { get; set; }

        public string WatermarkText
        {
            get { return watermark.Text; }
            set { watermark.Text = value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            watermark.Visible = Text.Length == 0;
            base.OnTextChanged(e);
        }

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            watermark.TextAlign = RightToLeft == RightToLeft.Yes ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            base.OnRightToLeftChanged(e);
        }
    }
}
