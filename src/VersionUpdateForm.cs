/*
 * Shows an update dialog whose title carries the given version text and whose text box lists
 * change notes, numbered in order, from a $-separated content string. The two buttons only set
 * DialogResult, which closes the dialog when it is shown modally and tells the caller which button
 * was chosen.
 */
using System;
using System.Windows.Forms;

namespace LannoTia
{
    public partial class VersionUpdateForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        public VersionUpdateForm(string title, string content)
        {
            InitializeComponent();

            this.Text = String.Format("更新 {0}", title); ;
            // Empty segments are skipped and take no number, so "fix A$$add B$" lists 1. fix A and
            // 2. add B.
            string[] textTitles = content.Split(new char[] { '$' });
            //按照更新要求填写文本框
            listTexts.Text += "更新内容:";
            int id = 0;
            for (int i = 0; i < textTitles.Length; ++i)
            {
                if (string.Empty == textTitles[i])
                    continue;
                ++id;
                listTexts.Text += String.Format("\r\n{0}. {1}", id.ToString(), textTitles[i]);
            }
            //添加事件
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and makes ShowDialog return Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
