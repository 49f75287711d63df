// Stand-in for the maker's tile button: a flat Button that draws a title, a description and a big image plainly.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UsLibMetro
{
    public class C_MetroButton : Button
    {
        public enum MetroColorNames { Green, Blue, Violet, Crimson, Teal }
        public enum MetroSizeMode { Custom }

        private string _textTitle = "";
        private string _textDescription = "";
        private Image _pictureBoxBigImage;

        public C_MetroButton()
        {
            FlatStyle = FlatStyle.Flat;
        }

        public Color BorderColor { get; set; } = Color.Transparent;
        public Color MouseOverBorderColor { get; set; } = Color.Transparent;
        public Color ClickBorderColor { get; set; } = Color.Transparent;
        public int BorderSizeFlat { get; set; } = 2;
        public bool FocusOnClick { get; set; }
        public bool IsMouseOver { get; set; }
        public bool RememberLastSelected { get; set; }
        public ContentAlignment LabelTitleAlign { get; set; } = ContentAlignment.TopLeft;
        public ContentAlignment LabelDescriptionAlign { get; set; } = ContentAlignment.TopLeft;
        public ContentAlignment LabelBottomAlign { get; set; } = ContentAlignment.MiddleLeft;
        public MetroColorNames MetroColor { get; set; }
        public MetroSizeMode MetroSizeType { get; set; }

        public string TextTitle
        {
            get { return _textTitle; }
            set { _textTitle = value ?? ""; Invalidate(); }
        }

        public string TextDescription
        {
            get { return _textDescription; }
            set { _textDescription = value ?? ""; Invalidate(); }
        }

        public Image PictureBoxBigImage
        {
            get { return _pictureBoxBigImage; }
            set { _pictureBoxBigImage = value; Invalidate(); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            IsMouseOver = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            IsMouseOver = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (FocusOnClick)
                Focus();
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle area = ClientRectangle;
            area.Inflate(-8, -6);

            if (_pictureBoxBigImage != null)
                g.DrawImage(_pictureBoxBigImage, area.Right - _pictureBoxBigImage.Width, area.Bottom - _pictureBoxBigImage.Height,
                    _pictureBoxBigImage.Width, _pictureBoxBigImage.Height);

            using (Font titleFont = new Font(Font.FontFamily, Font.Size * 1.6f, FontStyle.Regular))
            {
                int titleHeight = _textTitle.Length > 0 ? titleFont.Height : 0;
                Rectangle titleArea = new Rectangle(area.X, area.Y, area.Width, titleHeight);
                Rectangle descriptionArea = new Rectangle(area.X, area.Y + titleHeight, area.Width, area.Height - titleHeight);
                TextRenderer.DrawText(g, _textTitle, titleFont, titleArea, ForeColor, Flags(LabelTitleAlign));
                TextRenderer.DrawText(g, _textDescription, Font, descriptionArea, ForeColor, Flags(LabelDescriptionAlign) | TextFormatFlags.WordBreak);
            }

            Color border = IsMouseOver ? MouseOverBorderColor : BorderColor;
            if (BorderSizeFlat > 0 && border.A > 0)
                using (Pen pen = new Pen(border, BorderSizeFlat))
                    g.DrawRectangle(pen, BorderSizeFlat / 2, BorderSizeFlat / 2, Width - BorderSizeFlat, Height - BorderSizeFlat);
        }

        private static TextFormatFlags Flags(ContentAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.EndEllipsis;
            int value = (int)align;
            if ((value & 0x444) != 0) flags |= TextFormatFlags.Right;
            else if ((value & 0x222) != 0) flags |= TextFormatFlags.HorizontalCenter;
            if ((value & 0x700) != 0) flags |= TextFormatFlags.Bottom;
            else if ((value & 0x070) != 0) flags |= TextFormatFlags.VerticalCenter;
            return flags;
        }
    }
}
