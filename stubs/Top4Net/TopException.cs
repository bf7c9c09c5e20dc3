// Stand-in for the Taobao open platform .NET client (Top4Net), written for LannoTia from its callers;
// not the vendor's code. Thrown when a call to the open platform fails.
using System;

namespace Top4Net
{
    public class TopException : Exception
    {
        public TopException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
