using DevComponents.DotNetBar.Controls;
using System.Web;
using Top4Net;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

namespace LannoTia
{
    /// <summary>
    /// 处理源数据类
    /// </summary>
    class NetSiteDataParse
    {
        ChunqiuPlaneFormThread threadClass;

        Thread requestNetDataThread;
        Thread parseTmpWebbrowseThread;

        ManualResetEvent eventObj = new ManualResetEvent(true);

        private void DisposedThread()
        {
            // Every thread still alive is aborted, whether it is running, sleeping, waiting or
            // blocked in a join.
            if (requestNetDataThread != null && requestNetDataThread.IsAlive)
                requestNetDataThread.Abort();
            if (parseTmpWebbrowseThread != null && parseTmpWebbrowseThread.IsAlive)
                parseTmpWebbrowseThread.Abort();

            // After Reset, anything waiting on eventObj blocks until something sets it again.
            eventObj.Reset();
        }
    }
}
