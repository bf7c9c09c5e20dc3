/*
 * Shows a small topmost tool window, with no taskbar entry, that holds the given text centred in a
 * label and sits in the bottom-right corner of the primary screen's working area; its title comes
 * from the ClewType.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LannoTia
{
    /// <summary>
    /// 屏幕右下角的提示窗口
    /// </summary>
    public class ShowForm : Form
    {
        /// <summary>
        /// 提示类型
        /// </summary>
        public enum ClewType
        {
            CT_PLANE        //机票提醒
        }

        public ShowForm(string text, ClewType ct)
        {
            // Any ClewType value other than CT_PLANE gives an empty title.
            this.Text = (ct == ClewType.CT_PLANE) ? "机票提醒" : string.Empty;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = new Size(260, 110);

            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = text;
            this.Controls.Add(label);

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Width and Height include the border, so the whole frame sits flush with the working
            // area, above the taskbar.
            this.Location = new Point(area.Right - this.Width, area.Bottom - this.Height);
        }
    }
}
