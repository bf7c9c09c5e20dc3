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
            // Only threads in the Running state are aborted. A thread that is sleeping, waiting or
            // blocked in a join is left alone.
            if (requestNetDataThread != null && requestNetDataThread.ThreadState == System.Threading.ThreadState.Running)
                requestNetDataThread.Abort();
            if (parseTmpWebbrowseThread != null && parseTmpWebbrowseThread.ThreadState == System.Threading.ThreadState.Running)
                parseTmpWebbrowseThread.Abort();

            // After Reset, anything waiting on eventObj blocks until something sets it again.
            eventObj.Reset();
        }
    }
}
