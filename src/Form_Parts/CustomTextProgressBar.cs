/*
 * Draws a progress bar in its own paint handler so that a caption can be laid over it. With user
 * painting on, OnPaint calls DrawText when ShowText is set. DrawText renders the bar frame, a
 * filled part in proportion to Value over Maximum, and a centred caption taken from Text or, when
 * that is empty, a percentage. FontColor keeps a matching brush that DrawText uses and Dispose
 * releases.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElectordAnalies.Form_Parts
{
    public class CustomTextProgressBar : ProgressBar
    {
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("需要在进度条上显示的文字")]
        public string Text { get; set; }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("进度条上的文字的颜色")]
        protected Color fontColor;

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("是否在进度条上显示文字")]
        public bool ShowText { get; set; }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("进度条上的文字的字体")]
        public Font Font { get; set; }

        protected Brush brush;

        public Color FontColor
        {
            get { return fontColor; }
            set
            {
                fontColor = value;
                // The old brush is released before it is replaced, so only one brush is held at a
                // time.
                brush?.Dispose();
                brush = new SolidBrush(value);//更新颜色时刷新brush
            }
        }

        public CustomTextProgressBar() : base()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.EnableNotifyMessage | ControlStyles.DoubleBuffer
                | ControlStyles.OptimizedDoubleBuffer, true);
            this.ShowText = false;
            this.Font = new System.Drawing.Font("宋体", 9, System.Drawing.FontStyle.Regular);
            // Setting the property rather than the field creates the brush, so DrawText and
            // Dispose find it non-null.
            this.FontColor = Color.Black;
        }

        protected void DrawText(Graphics g)
        {
            if (g == null) { return; }
            Rectangle rect = this.ClientRectangle;
            ProgressBarRenderer.DrawHorizontalBar(g, rect);
            // Shrinks the area by 3 pixels on each side, so a 200-pixel-wide client leaves 194
            // pixels for the fill.
            rect.Inflate(-3, -3);
            if (Value > 0)
            {
                // The fill width scales with Value over Maximum: Value 30 of 100 on a 194-pixel
                // area gives 58 pixels.
                Rectangle clip = new Rectangle(rect.X, rect.Y, (int)(((float)Value / (float)Maximum) * rect.Width), rect.Height);
                ProgressBarRenderer.DrawHorizontalChunks(g, clip);
            }
            string text = Text;
            if (string.IsNullOrEmpty(text))
            {
                // Without a caption, the share of Maximum is shown, e.g. Value 45 of 50 as "90%".
                text = (Value * 100 / System.Math.Max(Maximum, 1)).ToString() + "%";
            }
            //计算正中央位置
            SizeF stringSize = TextRenderer.MeasureText(text, Font);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            // The x value is the control's centre, which centred alignment needs; y centres the
            // measured height, e.g. (23 - 12) / 2 = 5.5.
            g.DrawString(text, Font, brush, Size.Width / 2, (Size.Height - stringSize.Height) / 2, stringFormat);
            stringFormat.Dispose();
       }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The brush is always set by the constructor through FontColor.
                brush.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.ShowText)
            {
                DrawText(e.Graphics);
            }
        }
    }
}
