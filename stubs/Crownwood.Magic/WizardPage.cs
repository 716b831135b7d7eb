// Stand-in for the Magic library's WizardPage: a panel that the WizardControl shows one at a time.
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
    public class WizardPage : Panel
    {
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string CaptionTitle { get; set; }
        public bool FullPage { get; set; }
        public bool Selected { get; set; }
    }
}
