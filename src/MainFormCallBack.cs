/*
 * Declares two callbacks: showing a typed notice, and reporting progress as total and completed
 * counts.
 */
using System.Windows.Forms;


namespace LannoTia
{
    interface MainFormCallBack
    {
        void ShowWnd(string text, ShowForm.ClewType ct);
        //显示进度
        void UpdateProgress(int total, int complete);
    }
}
