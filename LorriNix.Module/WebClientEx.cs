/*
 * WebClient subclass that attaches one CookieContainer to each HttpWebRequest it builds, so
 * cookies from responses are sent on later requests from the same instance. It also keeps the most
 * recently built request and takes responses from it.
 */
using System;
using System.Net;

namespace LorriNix.Module
{
    public class WebClientEx : WebClient
    {
        private CookieContainer myContainer;
        private HttpWebRequest myRequest;
        private String method;
        public WebClientEx()
        {
        }
        public String Method
        {
            get { return method; }
            set { method = value; }
        }
        public CookieContainer Cookies
        {
            get
            {
                // Created lazily so that a request always gets a container, even if none was
                // assigned.
                if (myContainer == null)
                    myContainer = new CookieContainer();
                return myContainer;
            }
            set
            {
                myContainer = value;
            }
        }
        protected override WebRequest GetWebRequest(Uri address)
        {
            // The cast throws InvalidCastException for non-HTTP schemes.
            myRequest = (HttpWebRequest)base.GetWebRequest(address);
            myRequest.CookieContainer = Cookies;
            return myRequest;
        }
        protected override WebResponse GetWebResponse(WebRequest request)
        {
            // Ignores the request argument and uses the stored one, so it depends on GetWebRequest
            // having run first for this call.
            return myRequest.GetResponse();
        }
        protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result)
        {
            return myRequest.EndGetResponse(result);
        }
    }
}
