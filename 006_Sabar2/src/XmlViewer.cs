/*
 * Displays text, typically a serialized XmlDocument, as a scrollable list of lines with optional
 * line numbers and a single selected line, in a control that paints itself. Assigning XmlDocument
 * saves it to a string and passes it to XmlText. XmlText splits that string into _lines and
 * measures pixel widths. CalculateScrollbars then sizes both scroll bars, and OnPaint draws only
 * the rows inside the clip rectangle, offset by the scroll positions. The vertical bar counts in
 * lines and the horizontal bar counts in pixels. Mouse, keyboard and SelectedIndex all change the
 * selection through SetSelectedLine, which repaints the affected rows and scrolls to keep the
 * selection visible.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;


namespace Sabar2
{
    public class XmlViewer : Control
    {
        /// <summary>
        /// Double buffering plus AllPaintingInWmPaint and UserPaint make OnPaint draw the whole
        /// surface without flicker, and Selectable lets the control take focus and receive key
        /// events. Both bars start hidden, and their anchors keep them on the right and bottom
        /// edges when the control is resized.
        /// </summary>
        public XmlViewer()
        {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.Selectable, true);

            this.BackColor = SystemColors.Window;
            this._vScrollBar.Visible = false;
            this._hScrollBar.Visible = false;

            this._vScrollBar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this._vScrollBar.Location = new Point(this.ClientRectangle.Width - this._vScrollBar.Width, 0);
            this._vScrollBar.Height = this.ClientRectangle.Height - (this._hScrollBar.Visible ? this._hScrollBar.Height : 0);

            this.Controls.Add(this._vScrollBar);
            this._vScrollBar.ValueChanged += new EventHandler(this.vScrollBar_ValueChanged);
            this._vScrollBar.VisibleChanged += new EventHandler(this._ScrollBar_VisibleChanged);

            this._hScrollBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._hScrollBar.Location = new Point(0, this.ClientRectangle.Height - this._hScrollBar.Height);
            this._hScrollBar.Width = this.ClientRectangle.Width - (this._vScrollBar.Visible ? this._vScrollBar.Width : 0);
            this._hScrollBar.ValueChanged += new EventHandler(this._hScrollBar_ValueChanged);

            Controls.Add(this._hScrollBar);

            // The height is rounded up so that rows never overlap, for example a font height of
            // 13.6 gives 14 pixels per line.
            this._lineHeight = (int)Math.Ceiling(Font.GetHeight());
            _valueFont = new Font(this.Font, FontStyle.Bold);

            txb.KeyPress += new KeyPressEventHandler(txb_KeyPress);
            txb.Leave += new EventHandler(txb_Leave);
        }

        /// <summary>
        /// Counts only whole lines that fit above the horizontal bar, because integer division
        /// drops a partly shown row: a height of 200 with a 17 px bar and 14 px lines gives 183 /
        /// 14 = 13.
        /// </summary>
        private int VisibleLinesCount
        {
            get
            {
                if (_lines.Length == 0)
                {
                    return 0;
                }

                return (this.ClientRectangle.Height - (this._hScrollBar.Visible ? this._hScrollBar.Height : 0)) / this._lineHeight;
            }
        }

        /// <summary>
        /// Scrolls first and then selects, so the new row is already in view when it is repainted.
        /// </summary>
        public int SelectedIndex
        {
            get { return _selectedLine; }
            set
            {
                if (_selectedLine != value)
                {
                    GoToLine(value);
                    SetSelectedLine(value);
                }
            }
        }
        public int LinesCount
        {
            get
            {
                if (_lines == null)
                {
                    return 0;
                }
                return _lines.Length;
            }
        }

        #region Edit

        /// <summary>
        /// Index of the line that receives the text box's text when editing ends.
        /// </summary>
        int _editedLine = -1;

        /// <summary>
        /// Clears every child control of this viewer, then writes the text box contents into _lines
        /// at _editedLine.
        /// </summary>
        private void txb_Leave(object sender, EventArgs e)
        {
            Controls.Clear();

            _lines[_editedLine] = txb.Text;
        }

        /// <summary>
        /// Pressing Enter commits the edit in the same way as leaving the text box.
        /// </summary>
        void txb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txb_Leave(txb, EventArgs.Empty);
            }
        }
        #endregion
        /// <summary>
        /// Value equals Maximum + 1 - LargeChange only when the view is scrolled to the bottom
        /// (Maximum 99 and LargeChange 10 give 90). The flag is read before recalculating so that
        /// the view stays pinned to the last line after the resize.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            bool atEnd = false;
            if (this._vScrollBar.Value == this._vScrollBar.Maximum + 1 - this._vScrollBar.LargeChange)
            {
                atEnd = true;
            }
            base.OnResize(e);
            this.CalculateScrollbars();
            if (atEnd)
            {
                this._vScrollBar.Value = this._vScrollBar.Maximum + 1 - this._vScrollBar.LargeChange;
            }
            // Invalidate followed by Update repaints synchronously instead of waiting for the
            // message queue.
            Invalidate();
            Update();
        }
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);

            // Line height and the bold font are derived from the font, so both are rebuilt here.
            this._lineHeight = (int)Math.Ceiling(this.Font.GetHeight());
            _valueFont = new Font(this.Font, FontStyle.Bold);
        }
        private void CalculateScrollbars()
        {
            // The vertical bar is done first because the horizontal calculation reads whether the
            // vertical bar is visible to find the width left for text.
            this.CalculateVScrollbar();
            this.CalculateHScrollbar();
        }
        /// <summary>
        /// The bar is shown when the total text height exceeds the client height above the
        /// horizontal bar. Maximum is the last line index and LargeChange is one page, so the top
        /// line can range from 0 to Length - VisibleLinesCount. For example, 50 lines with 13
        /// visible gives Maximum 49 and a largest reachable value of 37.
        /// </summary>
        private void CalculateVScrollbar()
        {
            int _hscrollBarHeight = _hScrollBar.Visible ? _hScrollBar.Height : 0;

            if (this._lines.Length * _lineHeight > this.ClientRectangle.Height - _hscrollBarHeight)
            {
                if (!this._vScrollBar.Visible)
                {
                    this._vScrollBar.Visible = true;
                }
                this._vScrollBar.Maximum = this._lines.Length - 1;
                this._vScrollBar.SmallChange = 1;
                this._vScrollBar.LargeChange = Math.Max(this.VisibleLinesCount, 0);
            }
            else
            {
                this._vScrollBar.Value = 0;

                if (this._vScrollBar.Visible)
                {
                    this._vScrollBar.Visible = false;
                }
            }

            this._vScrollBar.Height = this.ClientRectangle.Height - _hscrollBarHeight;
        }
        /// <summary>
        /// Available width is the client width minus the number gutter and the vertical bar, and
        /// the overflow becomes Maximum. SmallChange is 1% and LargeChange 20% of the overflow, at
        /// least 1, and Maximum then grows by LargeChange so that the highest reachable value
        /// covers the overflow. With 800 px text, width 500, a 20 px gutter and a 17 px bar:
        /// overflow 337, small 3, large 67, Maximum 404, reachable value 338.
        /// </summary>
        private void CalculateHScrollbar()
        {
            int _vscrollBarWidth = _vScrollBar.Visible ? _vScrollBar.Width : 0;
            int _numberWidth = _showLineNumbers ? (int)_maxNumberWidth : 0;

            if (_maxLineWidth > this.ClientRectangle.Width - _numberWidth - _vscrollBarWidth)
            {
                this._hScrollBar.Minimum = 0;
                // Value goes back to 0 on every recalculation, so resizing or toggling line
                // numbers returns the view to the left edge.
                this._hScrollBar.Value = 0;
                if (!this._hScrollBar.Visible)
                {
                    this._hScrollBar.Visible = true;
                }

                this._hScrollBar.Maximum = (int)_maxLineWidth - (this.ClientRectangle.Width - _numberWidth - _vscrollBarWidth);
                this._hScrollBar.SmallChange = Math.Max(Math.Max(this._hScrollBar.Maximum / 100, 0), 1);
                this._hScrollBar.LargeChange = Math.Max(Math.Max(this._hScrollBar.Maximum / 5, 0), 1);
                this._hScrollBar.Maximum = this._hScrollBar.Maximum + this._hScrollBar.LargeChange;

            }
            else
            {
                this._hScrollBar.Minimum = 0;
                this._hScrollBar.Value = 0;

                if (this._hScrollBar.Visible)
                {
                    this._hScrollBar.Visible = false;
                }
            }

            this._hScrollBar.Width = this.ClientRectangle.Width - _vscrollBarWidth;
        }
        /// <summary>
        /// Fills the gutter cell, which is the widest number plus 4 px, then draws into a rectangle
        /// 4 px narrower. With the far alignment passed in, this right-aligns the number and leaves
        /// a gap before the dotted separator. The value printed is the index as passed, so the
        /// first row shows 0.
        /// </summary>
        private void DrawLineNumber(int lineNumber, Graphics gr, Brush foreBrush, Brush backBrush, int top, int left, StringFormat sf)
        {
            string number = lineNumber.ToString();

            RectangleF dRect = new RectangleF(
                0,
                top,
                _maxNumberWidth + 4,
                _lineHeight
                );

            gr.FillRectangle(backBrush, dRect);

            dRect.Width = dRect.Width - 4;
            gr.DrawString(number, Font, foreBrush, dRect, sf);
        }
        private void DrawLine(int lineNumber, Graphics gr, Brush foreBrush, Brush backBrush, int top, int left, StringFormat sf)
        {
            string _line = _lines[lineNumber];
            // The background spans _maxLineWidth rather than this line's own width, so a selected
            // row is highlighted as wide as the longest line. The extra pixel of height closes
            // gaps between rows.
            RectangleF _selectionRectangle = new RectangleF(left, top, (float)_maxLineWidth, _lineHeight + 1);
            gr.FillRectangle(backBrush, _selectionRectangle);

            gr.DrawString(_line, Font, foreBrush, left, top);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            _lineNumberBrush = new SolidBrush(_lineNumberColor);
            _elementBrush = new SolidBrush(this._elementColor);
            SolidBrush _lineBrush = new SolidBrush(this.ForeColor);
            SolidBrush _lineBackBrush = new SolidBrush(this.BackColor);
            StringFormat _lineNumbersStrFmt = new StringFormat();
            _lineNumbersStrFmt.Alignment = StringAlignment.Far;

            int _firstLine = this._vScrollBar.Value + e.ClipRectangle.Top / _lineHeight;
            int _lastLine = Math.Min(
                this._vScrollBar.Value + e.ClipRectangle.Bottom / _lineHeight,
                _lines.Length - 1
                );

            int numberHeightOffset = _firstLine * _lineHeight - this._vScrollBar.Value * _lineHeight;

            // Text begins 4 px past the gutter and moves left by the horizontal scroll value in
            // pixels.
            int _left = 4 - this._hScrollBar.Value + (this._showLineNumbers ? (int)_maxNumberWidth : 0);
            for (int i = _firstLine; i <= _lastLine; i++)
            {
                // Only the selected row swaps to the highlight colors, and every other row resets
                // to the control's own colors.
                if (i == _selectedLine)
                {
                    _lineBrush.Color = _selectionForeColor;
                    _lineBackBrush.Color = _selectionBackColor;
                }
                else
                {
                    _lineBrush.Color = this.ForeColor;
                    _lineBackBrush.Color = this.BackColor;
                }
                DrawLine(i, e.Graphics, _lineBrush, _lineBackBrush, numberHeightOffset, _left, _lineNumbersStrFmt);
                numberHeightOffset = numberHeightOffset + _lineHeight;
            }

            // The gutter is painted after the text so that it covers any text scrolled underneath
            // it horizontally; the dotted separator then sits just right of the widest number.
            if (this._showLineNumbers)
            {

                numberHeightOffset = _firstLine * _lineHeight - this._vScrollBar.Value * _lineHeight;
                _lineBrush.Color = this._lineNumberColor;
                _lineBackBrush.Color = this.BackColor;

                Pen curPen = new Pen(this._lineNumberColor);
                curPen.DashStyle = DashStyle.Dot;

                _lineNumbersStrFmt.Alignment = StringAlignment.Far;
                for (int i = _firstLine; i <= _lastLine; i++)
                {
                    DrawLineNumber(i, e.Graphics, _lineBrush, _lineBackBrush, numberHeightOffset, 0, _lineNumbersStrFmt);
                    numberHeightOffset = numberHeightOffset + this._lineHeight;
                }
                e.Graphics.DrawLine(curPen, _maxNumberWidth + 1, 0, _maxNumberWidth + 1, ClientRectangle.Height);
            }
            // The square where the two bars meet belongs to neither bar, so it is filled with the
            // parent's background color.
            if (this._vScrollBar.Visible && this._hScrollBar.Visible)
            {
                _lineBackBrush.Color = this.Parent.BackColor;
                e.Graphics.FillRectangle(_lineBackBrush, this._hScrollBar.Width, this._vScrollBar.Height, this._vScrollBar.Width, this._hScrollBar.Height);
            }

            _lineNumberBrush.Dispose();
            _elementBrush.Dispose();
            _lineBackBrush.Dispose();
            _lineBrush.Dispose();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (this._lines != null)
            {
                if (e.KeyCode == Keys.Up)
                {
                    if (this._selectedLine > 0)
                    {
                        this.SetSelectedLine(this._selectedLine - 1);
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (this._selectedLine < _lines.Length - 1)
                    {
                        this.SetSelectedLine(this._selectedLine + 1);
                    }
                }
                else if (e.KeyCode == Keys.Next)
                {
                    this.SetSelectedLine(Math.Min(this._selectedLine + this._vScrollBar.LargeChange, _lines.Length - 1));
                }
            }
            base.OnKeyUp(e);
        }
        /// <summary>
        /// Returns the row's client area under the current scroll, starting one pixel higher and
        /// one pixel taller so that the extra pixel DrawLine fills is also repainted. Index -1,
        /// meaning no selection, yields an empty rectangle.
        /// </summary>
        private Rectangle GetLineRectangle(int lineNumber)
        {
            if (lineNumber == -1)
            {
                return Rectangle.Empty;
            }
            else
            {
                return new Rectangle(
                    0,
                    (lineNumber - (this._vScrollBar.Visible ? this._vScrollBar.Value : 0)) * this._lineHeight - 1,
                    this.ClientRectangle.Width,
                    this._lineHeight + 1
                    );
            }
        }
        /// <summary>
        /// Repaints the previous row immediately, then either scrolls, which repaints everything
        /// through the scroll bar's ValueChanged handler, or repaints only the new row.
        /// </summary>
        private void SetSelectedLine(int newSelectedLine)
        {
            if (newSelectedLine == this._selectedLine)
            {
                return;
            }

            int _oldSelectedLine = this._selectedLine;
            this._selectedLine = newSelectedLine;

            if (this._selectedLine > -1)
            {
                Invalidate(this.GetLineRectangle(_oldSelectedLine));
                Update();
            }

            int _firstLine = this._vScrollBar.Value;
            int _lastLine = _firstLine + this.VisibleLinesCount - 1;
            if (newSelectedLine >= _lastLine)
            {
                this._vScrollBar.Value = Math.Min(this._lines.Length - 1, this._vScrollBar.Value + 1 + newSelectedLine - _lastLine);
            }
            else if (newSelectedLine < _firstLine)
            {
                this._vScrollBar.Value--;
            }
            else
            {
                Invalidate(this.GetLineRectangle(this._selectedLine));
                Update();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this._lines != null)
            {
                // The clicked row is Y divided by the line height plus the top line, clamped so
                // that clicks below the text select the last line.
                int _row = e.Y / this._lineHeight;
                SetSelectedLine(Math.Min(_row + this._vScrollBar.Value, this._lines.Length - 1));
            }

            // Focus is taken so that the arrow keys act on this control after a click.
            Focus();

            base.OnMouseDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (this._vScrollBar.Visible)
            {
                // Each wheel notch reports MouseWheelScrollDelta (usually 120) and moves
                // MouseWheelScrollLines lines. Delta is subtracted because a positive value means
                // rolling up. The target is clamped between 0 and the largest reachable top line.
                int _target = Math.Max(Math.Min(this._vScrollBar.Value - e.Delta * SystemInformation.MouseWheelScrollLines / SystemInformation.MouseWheelScrollDelta, this._vScrollBar.Maximum - this._vScrollBar.LargeChange + 1), 0);
                this._vScrollBar.Value = _target;
            }
            base.OnMouseWheel(e);
        }
        /// <summary>
        /// Puts the requested line at the top when possible, clamped to the reachable range.
        /// Nothing happens when the vertical bar is hidden, because then every line already fits.
        /// </summary>
        public void GoToLine(int number)
        {
            if (this._vScrollBar.Visible)
            {
                this._vScrollBar.Value = Math.Max(Math.Min(number, this._vScrollBar.Maximum + 1 - this._vScrollBar.LargeChange), 0);
            }
        }
        

        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Any vertical scroll moves every row, so the whole control is repainted.
            this.Invalidate();
        }
        private void _hScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // A negative horizontal value is pulled back to Minimum, which the calculation always
            // sets to 0.
            if (this._hScrollBar.Value < 0)
            {
                this._hScrollBar.Value = this._hScrollBar.Minimum;
            }
            this.Invalidate();
        }
        private void _ScrollBar_VisibleChanged(object sender, EventArgs e)
        {
        }

        #region Properties

        private HScrollBar _hScrollBar = new HScrollBar();
        private VScrollBar _vScrollBar = new VScrollBar();

        /// <summary>
        /// Controls whether the gutter is drawn and whether its width is subtracted from the space
        /// available for text.
        /// </summary>
        private bool _showLineNumbers;
        /// <summary>
        /// Brushes are recreated at the start of each paint from the colors below and disposed at
        /// its end.
        /// </summary>
        private Brush _lineNumberBrush;
        private Color _lineNumberColor = Color.Violet;
        public Color LineNumbersColor
        {
            get { return _lineNumberColor; }
            set
            {
                if (_lineNumberColor != value)
                {
                    _lineNumberColor = value;
                    Invalidate();
                }
            }
        }

        private Brush _elementBrush;
        private Color _elementColor = Color.Brown;

        public Color ElementColor
        {
            get { return _elementColor; }
            set
            {
                if (_elementColor != value)
                {
                    _elementColor = value;
                    this.Invalidate();
                }
            }
        }

        private XmlDocument _document;

        [Browsable(false)]
        public System.Xml.XmlDocument XmlDocument
        {
            get { return this._document; }
            // A null value is ignored and the previous document is kept; otherwise the saved XML
            // text goes through XmlText.
            set
            {
                if (value != null)
                {
                    StringWriter _xmlWorker = new StringWriter();
                    this._document = value;
                    this._document.Save(_xmlWorker);
                    this.XmlText = _xmlWorker.ToString();
                }
            }
        }
        /// <summary>
        /// One entry per displayed row, starting as an empty array rather than null.
        /// </summary>
        private string[] _lines = new string[] { };

        public string XmlText
        {
            get
            {
                return "";
            }
            // Null clears the lines, while an empty string leaves them unchanged because neither
            // branch applies. Splitting on "\n" with RemoveEmptyEntries drops blank lines, and in
            // CRLF text it leaves "\r" at the end of each line.
            set
            {
                if (value == null)
                {
                    this._lines = new string[] { };
                }
                if (!String.IsNullOrEmpty(value))
                {
                    this._lines = value.Split(new string[] { "\n" },
                        StringSplitOptions.RemoveEmptyEntries
                        );

                    if (this._lines.Length > 0)
                    {
                        Graphics gr = this.CreateGraphics();
                        // The gutter width is measured from the digits of the line count, so 250
                        // lines measures the string "250".
                        _maxNumberWidth = gr.MeasureString(
                            this._lines.Length.ToString(CultureInfo.InvariantCulture),
                            Font
                            ).Width;


                        foreach (string element in this._lines)
                        {
                            // The width is combined with Math.Max against the current value, so
                            // _maxLineWidth only grows across assignments.
                            _maxLineWidth = Math.Max((double)gr.MeasureString(element, Font).Width, _maxLineWidth);
                        }
                    }
                }
                this.CalculateScrollbars();
                Invalidate();
            }
        }
        public bool LineNumbers
        {
            get { return _showLineNumbers; }
            set
            {
                // Toggling the gutter changes the width available for text, so the horizontal
                // range is recalculated.
                if (value != _showLineNumbers)
                {
                    _showLineNumbers = value;
                    this.CalculateScrollbars();
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Pixel height of one row, used everywhere to convert between rows and pixels.
        /// </summary>
        private int _lineHeight;

        private Font _valueFont;

        /// <summary>
        /// Pixel widths of the widest line number and of the widest line, which set the gutter size
        /// and the horizontal scroll range.
        /// </summary>
        float _maxNumberWidth = 0;
        double _maxLineWidth = 0;

        /// <summary>
        /// Index of the highlighted row, or -1 when no row is selected.
        /// </summary>
        private int _selectedLine = -1;
        private Color _selectionBackColor = SystemColors.Highlight;
        private Color _selectionForeColor = SystemColors.HighlightText;

        #endregion

        /// <summary>
        /// The text box used for editing a line, with its KeyPress and Leave handlers attached in
        /// the constructor.
        /// </summary>
        TextBox txb = new TextBox();
    }
}
