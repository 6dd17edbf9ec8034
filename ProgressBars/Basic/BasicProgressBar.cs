using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace ProgressBars.Basic
{
    /// <summary>
    /// A simple ProgressBar control.
    /// </summary>
    public class BasicProgressBar : Control
    {
        /// <summary>
        /// The format for not drawing any text.
        /// </summary>
        public const string FormatNone = "";
        /// <summary>
        /// The format for drawing the value of the ProgressBar.
        /// </summary>
        public const string FormatValue = "{0}";
        /// <summary>
        /// The format for drawing the text of the ProgressBar.
        /// </summary>
        public const string FormatText = "{1}";
        /// <summary>
        /// The format for drawing the percent of the ProgressBar.
        /// </summary>
        public const string FormatPercent = "{2}%";
        /// <summary>
        /// The format for drawing the value over the maximum of the ProgressBar.
        /// </summary>
        public const string FormatValueOverMaximum = "{0}/{4}";
        /// <summary>
        /// The format for drawing the text and value of the ProgressBar.
        /// </summary>
        public const string FormatTextValue = "{1} {0}";
        /// <summary>
        /// The format for drawing the text and percent of the ProgressBar.
        /// </summary>
        public const string FormatTextPercent = "{1} {2}%";
        
        int minimum = 0;
        int maximum = 100;
        int value = 25;
        string format = string.Empty;
        Orientation orientation = Orientation.Vertical;
        Color borderColor = Color.Black;
        int borderThickness = 2;
        TextFormatFlags textStyle = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis;
        Color textColor = Color.Black;
        DrawStyle style;
        /// <summary>
        /// Left at the enum default, which is SourceOver. The same holds for style, which defaults
        /// to Bar.
        /// </summary>
        CompositingMode compositingMode;
        CompositingQuality compositingQuality = CompositingQuality.HighQuality;
        InterpolationMode interpolationMode = InterpolationMode.HighQualityBicubic;
        PixelOffsetMode pixelOffsetMode = PixelOffsetMode.HighQuality;
        SmoothingMode smoothingMode = SmoothingMode.HighQuality;

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        public BasicProgressBar()
            : base()
        {
            // Drawing depends on Width and Height, so ResizeRedraw repaints on every resize.
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer route all drawing through
            // OnPaint into a buffer to avoid flicker. SupportsTransparentBackColor allows a
            // transparent BackColor.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            ForeColor = Color.DodgerBlue;
            BackColor = Color.DarkGray;
            OnForeColorChanged(EventArgs.Empty);
        }

        /// <summary>
        /// The maximum value.
        /// </summary>
        [Description("The maximum value.")]
        [DefaultValue(100)]
        public int Maximum
        {
            get
            {
                return maximum;
            }
            set
            {
                // Only the Value setter clamps, so the stored value is left as it is when the
                // range changes here.
                maximum = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The minimum value.
        /// </summary>
        [Description("The minimum value.")]
        [DefaultValue(0)]
        public int Minimum
        {
            get
            {
                return minimum;
            }
            set
            {
                // Only the Value setter clamps, so the stored value is left as it is when the
                // range changes here.
                minimum = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The current value.
        /// </summary>
        [Description("The current value.")]
        [DefaultValue(25)]
        public int Value
        {
            get
            {
                return value;
            }

            set
            {
                // Clamping to the maximum first and then to the minimum means that if Minimum is
                // above Maximum, the result is always Minimum. For example, 150 in 0..100 becomes
                // 100, and -5 becomes 0.
                value = Math.Min(maximum, value);
                value = Math.Max(minimum, value);
                // Repaint only when the clamped value actually differs, so repeated sets of the
                // same value cost nothing.
                if (value != this.value)
                {
                    this.value = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The border color.
        /// </summary>
        [Description("The border color.")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The border thickness
        /// </summary>
        [Description("The border thickness")]
        [DefaultValue(2)]
        public int BorderThickness
        {
            get
            {
                return borderThickness;
            }
            set
            {
                borderThickness = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The ProgressBar orientation.
        /// </summary>
        [Description("The ProgressBar orientation.")]
        [DefaultValue(typeof(Orientation), "Vertical")]
        public Orientation Orientation
        {
            get
            {
                return orientation;
            }
            set
            {
                orientation = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The color of the text drawn on the ProgressBar.
        /// </summary>
        [Description("The color of the text drawn on the ProgressBar.")]
        [DefaultValue(typeof(Color), "Black")]
        public Color TextColor
        {
            get
            {
                return textColor;
            }
            set
            {
                textColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The way the text on the ProgressBar is drawn.
        /// </summary>
        [Description("The way the text on the ProgressBar is drawn.")]
        [DefaultValue("Value")]
        public string Format
        {
            get
            {
                return format;
            }
            set
            {
                format = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The ProgressBar's Graphic's CompositingMode.
        /// </summary>
        [Description("The ProgressBar's Graphic's CompositingMode.")]
        [DefaultValue(typeof(CompositingMode), "SourceOver")]
        public CompositingMode CompositingMode
        {
            get
            {
                return compositingMode;
            }
            set
            {
                compositingMode = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The ProgressBar's Graphic's CompositingQuality.
        /// </summary>
        [Description("The ProgressBar's Graphic's CompositingQuality.")]
        [DefaultValue(typeof(CompositingQuality), "HighQuality")]
        public CompositingQuality CompositingQuality
        {
            get
            {
                return compositingQuality;
            }
            set
            {
                // Invalid is ignored because Graphics rejects it when assigned in OnPaint.
                if (value != CompositingQuality.Invalid)
                {
                    compositingQuality = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The ProgressBar's Graphic's InterpolationMode.
        /// </summary>
        [Description("The ProgressBar's Graphic's InterpolationMode.")]
        [DefaultValue(typeof(InterpolationMode), "HighQualityBicubic")]
        public InterpolationMode InterpolationMode
        {
            get
            {
                return interpolationMode;
            }
            set
            {
                // Invalid is ignored because Graphics rejects it when assigned in OnPaint.
                if (value != InterpolationMode.Invalid)
                {
                    interpolationMode = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The ProgressBar's Graphic's PixelOffsetMode.
        /// </summary>
        [Description("The ProgressBar's Graphic's PixelOffsetMode.")]
        [DefaultValue(typeof(PixelOffsetMode), "HighQuality")]
        public PixelOffsetMode PixelOffsetMode
        {
            get
            {
                return pixelOffsetMode;
            }
            set
            {
                // Invalid is ignored because Graphics rejects it when assigned in OnPaint.
                if (value != PixelOffsetMode.Invalid)
                {
                    pixelOffsetMode = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The ProgressBar's Graphic's SmoothingMode.
        /// </summary>
        [Description("The ProgressBar's Graphic's SmoothingMode.")]
        [DefaultValue(typeof(SmoothingMode), "HighQuality")]
        public SmoothingMode SmoothingMode
        {
            get
            {
                return smoothingMode;
            }
            set
            {
                // Invalid is ignored because Graphics rejects it when assigned in OnPaint.
                if (value != SmoothingMode.Invalid)
                {
                    smoothingMode = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Draw style for progress bar.
        /// </summary>
        [Description("Draw style for progress bar.")]
        [DefaultValue(typeof(DrawStyle), "Bar")]
        public DrawStyle Style
        {
            get
            {
                return style;
            }
            set
            {
                style = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Bar fills from the minimum up to the value, while Line draws only a marker at the value.
        /// Centered fills from the middle toward the value: left or down below it, right or up
        /// above it.
        /// </summary>
        public enum DrawStyle : int
        {
            Bar,
            Line,
            Centered,
        }

        /// <summary>
        /// OnPaint override event.
        /// </summary>
        /// <param name="pe"><see cref="PaintEventArgs"/></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            //Draw the progress bar.
            try
            {
                double ratio;
                Rectangle clip;
                // Skip painting entirely while the control has no area.
                if (Width > 0 && Height > 0)
                {
                    //Output quality.
                    pe.Graphics.CompositingMode = this.compositingMode;
                    // Each paint gets a fresh Graphics, so the quality settings must be reapplied
                    // every time.
                    pe.Graphics.CompositingQuality = this.compositingQuality;
                    pe.Graphics.InterpolationMode = this.interpolationMode;
                    pe.Graphics.PixelOffsetMode = this.pixelOffsetMode;
                    pe.Graphics.SmoothingMode = this.smoothingMode;
                    clip = pe.ClipRectangle;
                    // An empty invalidated region needs no drawing.
                    if (clip.Height > 0 && clip.Width > 0)
                    {
                        //Compute the progress ratio.
                        ratio = value - minimum;
                        // The division is done in double, so equal Minimum and Maximum give NaN or
                        // infinity rather than an exception. For example, Value 25 in 0..100 gives
                        // a ratio of 0.25.
                        ratio /= maximum - minimum;
                        // At the minimum nothing is drawn, so the line style shows no marker on
                        // the bottom or left edge; Centered still fills from the middle.
                        if (value != minimum || style == DrawStyle.Centered)
                        {
                            if (orientation == Orientation.Vertical)
                            {
                                if (style == DrawStyle.Bar)
                                {
                                    using (SolidBrush brush = new SolidBrush(ForeColor))
                                    {
                                        //Draw the progress bar rectangle.
                                        pe.Graphics.FillRectangle(brush, 0, Height - (int)(Height * ratio), Width, Height);
                                    }
                                }
                                else if (style == DrawStyle.Centered)
                                {
                                    using (SolidBrush brush = new SolidBrush(ForeColor))
                                    {
                                        //Draw from the middle to the value.
                                        int middle = Height / 2, end = Height - (int)(Height * ratio);
                                        pe.Graphics.FillRectangle(brush, 0, Math.Min(middle, end), Width, Math.Abs(end - middle));
                                    }
                                }
                                else
                                {
                                    // The pen width comes from BorderThickness, so a thickness of
                                    // 0 also changes the marker line.
                                    using (Pen pen = new Pen(ForeColor, borderThickness))
                                    {
                                        //Draw the progress bar line.
                                        pe.Graphics.DrawLine(pen, 0, Height - (int)(Height * ratio), Width, Height - (int)(Height * ratio));
                                    }
                                }
                            }
                            else
                            {
                                if (style == DrawStyle.Bar)
                                {
                                    using (SolidBrush brush = new SolidBrush(ForeColor))
                                    {
                                        //Draw the progress bar rectangle.
                                        pe.Graphics.FillRectangle(brush, 0, 0, (int)(Width * ratio), Height);
                                    }
                                }
                                else if (style == DrawStyle.Centered)
                                {
                                    using (SolidBrush brush = new SolidBrush(ForeColor))
                                    {
                                        //Draw from the middle to the value.
                                        int middle = Width / 2, end = (int)(Width * ratio);
                                        pe.Graphics.FillRectangle(brush, Math.Min(middle, end), 0, Math.Abs(end - middle), Height);
                                    }
                                }
                                else
                                {
                                    using (Pen pen = new Pen(ForeColor, borderThickness))
                                    {
                                        //Draw the progress bar line.
                                        pe.Graphics.DrawLine(pen, (int)(Width * ratio), 0, (int)(Width * ratio), Height);
                                    }
                                }
                            }
                        }
                        // FormatNone is empty, which turns text off.
                        if (!string.IsNullOrEmpty(format))
                        {
                            // The arguments are {0} value, {1} Text, {2} unrounded percent, {3}
                            // minimum and {4} maximum, matching the Format constants. A ratio of
                            // 1/3 prints as 33.3333333333333. A malformed format throws
                            // FormatException, which the catch below swallows, so that frame gets
                            // no text or border.
                            string number = string.Format(format, value, Text, ratio * 100, minimum, maximum);
                            //Test if the text is visible.
                            if (!string.IsNullOrEmpty(number) && textColor != Color.Transparent)
                            {
                                // Text is laid out over the whole control with the fixed textStyle
                                // flags, so it is centred and cut with an ellipsis when too long.
                                TextRenderer.DrawText(pe.Graphics, number, Font, new Rectangle(0, 0, Width, Height), textColor, textStyle);
                            }
                        }
                        //The border test.
                        if (borderColor != Color.Transparent)
                        {
                            //Test if the borderThickness is greater than or equal to 1.
                            if (borderThickness > 0)
                            {
                                //Draw the border.
                                using (Pen pen = new Pen(BorderColor, borderThickness))
                                {
                                    pe.Graphics.DrawRectangle(pen, 0, 0, Width, Height);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
