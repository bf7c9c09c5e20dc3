/*
 * Starts the Windows Forms application on an STA thread with visual styles enabled and runs
 * MainForm as the main window until it closes.
 */
using System;
using System.Windows.Forms;
using System.Web;
using Microsoft.Win32;


namespace LannoTia
{
    static class Program
    {
        //应用入口
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles( );
            Application.SetCompatibleTextRenderingDefault( false );
            Application.Run( new MainForm( ) );
        }
    }
}
