// Stand-in for the Magic library's WizardControl: a header with the title, the page's subtitle and
// a picture, the pages, and the Back, Next, Finish and Cancel buttons.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
    public class WizardControl : UserControl
    {
        public enum Status
        {
            Default, Yes, No
        }

        public delegate void WizardPageHandler(WizardPage wp, WizardControl wc);

        public event WizardPageHandler WizardPageEnter;
        public event WizardPageHandler WizardPageLeave;
        public event CancelEventHandler NextClick;
        public event CancelEventHandler BackClick;
        public event EventHandler FinishClick;
        public event EventHandler CancelClick;

        private readonly Panel _header = new Panel { Dock = DockStyle.Top, Height = 75, BackColor = SystemColors.Window };
        private readonly Label _title = new Label { Location = new Point(10, 10), Size = new Size(500, 22) };
        private readonly Label _subTitle = new Label { Location = new Point(25, 38), Size = new Size(480, 30) };
        private readonly PictureBox _picture = new PictureBox { Dock = DockStyle.Right, Width = 70, SizeMode = PictureBoxSizeMode.CenterImage };
        private readonly Panel _pages = new Panel { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 54, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(8, 14, 8, 0) };
        private int _selectedIndex = -1;
        private WizardPage _current;
        private bool _entered;

        public WizardControl()
        {
            NextButton = new Button { Text = "Next >" };
            BackButton = new Button { Text = "< Back" };
            FinishButton = new Button { Text = "Finish" };
            CancelButton = new Button { Text = "Cancel" };
            _buttons.Controls.AddRange(new Control[] { CancelButton, FinishButton, NextButton, BackButton });
            _header.Controls.AddRange(new Control[] { _picture, _title, _subTitle });
            Controls.AddRange(new Control[] { _pages, _buttons, _header });
            WizardPages = new WizardPageCollection(this);

            NextButton.Click += (sender, e) => Step(NextClick, 1);
            BackButton.Click += (sender, e) => Step(BackClick, -1);
            FinishButton.Click += (sender, e) => FinishClick?.Invoke(this, EventArgs.Empty);
            CancelButton.Click += (sender, e) => CancelClick?.Invoke(this, EventArgs.Empty);
        }

        public Button NextButton { get; private set; }
        public Button BackButton { get; private set; }
        public Button FinishButton { get; private set; }
        public Button CancelButton { get; private set; }
        public WizardPageCollection WizardPages { get; private set; }

        public string ButtonNextText { get { return NextButton.Text; } set { NextButton.Text = value; } }
        public string ButtonBackText { get { return BackButton.Text; } set { BackButton.Text = value; } }
        public string ButtonFinishText { get { return FinishButton.Text; } set { FinishButton.Text = value; } }
        public string ButtonCancelText { get { return CancelButton.Text; } set { CancelButton.Text = value; } }
        public string ButtonCloseText { get; set; }
        public string ButtonHelpText { get; set; }

        public string Title { get { return _title.Text; } set { _title.Text = value; } }
        public Font TitleFont { get { return _title.Font; } set { _title.Font = value; } }
        public Font SubTitleFont { get { return _subTitle.Font; } set { _subTitle.Font = value; } }
        public Color SubTitleColor { get { return _subTitle.ForeColor; } set { _subTitle.ForeColor = value; } }
        public Image Picture { get { return _picture.Image; } set { _picture.Image = value; } }

        public Status ShowCancelButton
        {
            get { return CancelButton.Visible ? Status.Yes : Status.No; }
            set { CancelButton.Visible = value != Status.No; }
        }

        /// <summary>
        /// An index outside the pages is ignored. A change raises WizardPageLeave for the page
        /// shown, then, with Back enabled past the first page, WizardPageEnter for the new one,
        /// unless a Leave handler has already moved the wizard elsewhere.
        /// </summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (value < 0 || value >= WizardPages.Count || value == _selectedIndex)
                    return;

                _selectedIndex = value;
                var leaving = _current;
                _current = null;
                if (leaving != null)
                    WizardPageLeave?.Invoke(leaving, this);
                if (_selectedIndex != value)
                    return;

                ShowPage(WizardPages[value]);
                BackButton.Enabled = value > 0;
                _entered = true;
                WizardPageEnter?.Invoke(_current, this);
            }
        }

        /// <summary>
        /// The first page shown is entered when the wizard loads, unless the form has already
        /// moved it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_current == null)
                return;

            ShowPage(_current);
            if (!_entered)
            {
                _entered = true;
                WizardPageEnter?.Invoke(_current, this);
            }
        }

        private void Step(CancelEventHandler handler, int step)
        {
            var args = new CancelEventArgs();
            handler?.Invoke(this, args);
            if (!args.Cancel)
                SelectedIndex = _selectedIndex + step;
        }

        private void ShowPage(WizardPage page)
        {
            _current = page;
            foreach (WizardPage other in WizardPages)
                other.Visible = other.Selected = ReferenceEquals(other, page);
            _subTitle.Text = page.SubTitle;
        }

        internal void AddPage(WizardPage page)
        {
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            _pages.Controls.Add(page);
            if (_current == null)
            {
                _selectedIndex = 0;
                ShowPage(page);
            }
        }

        public class WizardPageCollection : Collection<WizardPage>
        {
            private readonly WizardControl _owner;

            public WizardPageCollection(WizardControl owner)
            {
                _owner = owner;
            }

            public void AddRange(WizardPage[] pages)
            {
                foreach (var page in pages)
                    Add(page);
            }

            protected override void InsertItem(int index, WizardPage item)
            {
                base.InsertItem(index, item);
                _owner.AddPage(item);
            }
        }
    }
}
