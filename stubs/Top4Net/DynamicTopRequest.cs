// Stand-in for the Taobao open platform .NET client (Top4Net), written for LannoTia from its callers;
// not the vendor's code. Holds one API call: the method name and its text parameters.
using System.Collections.Generic;

namespace Taobao.Top.Api.Request
{
    public class DynamicTopRequest
    {
        private string apiName;
        private IDictionary<string, string> textParameters = new Dictionary<string, string>();

        public DynamicTopRequest(string apiName)
        {
            this.apiName = apiName;
        }

        public string ApiName
        {
            get { return apiName; }
        }

        public IDictionary<string, string> TextParameters
        {
            get { return textParameters; }
        }

        public void AddTextParameter(string name, string value)
        {
            textParameters[name] = value;
        }
    }
}
