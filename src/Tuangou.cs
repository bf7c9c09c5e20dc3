/*
 * Defines a small form that, once built, becomes a non-top-level child that fills its container.
 */
using System.Windows.Forms;
using System.Web;

namespace LannoTia
{
    public partial class Tuangou : DevComponents.DotNetBar.Office2007RibbonForm
    {
        public Tuangou()
        {
            InitializeComponent();

            base.TopLevel = false;
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Dock = DockStyle.Fill;
        }

    }
}
