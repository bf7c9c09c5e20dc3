/*
 * Carries the URL and frame name of a pending navigation, set once in the constructor and
 * read-only afterwards, plus the Cancel flag inherited from CancelEventArgs.
 */
using System.ComponentModel;

namespace ExtendWebBrowserEx
{
    public class WebBrowserExtendedNavigatingEventArgs : CancelEventArgs
    {
        // Fields
        private string _Url;
        private string _Frame;

        // Properties
        public string Url
        {
            get { return _Url; }
        }

        public string Frame
        {
            get { return _Frame; }
        }

        public WebBrowserExtendedNavigatingEventArgs(string url, string frame)
        {
            _Url = url;
            _Frame = frame;
        }
    }
}
