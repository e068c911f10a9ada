/*
 * Covers two helpers. WebClientEx is run against a local HttpListener to check that a cookie set
 * on the first response comes back on the second request. IterIsolate is checked to iterate over
 * the items as they stood when the loop began.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using LorriNix.Module;
using LorriNix.Module.Utility;
using Xunit;

namespace LorriNix.Tests
{
    public class HelperTests
    {
        [Fact]
        public void WebClientSendsBackTheCookieOfTheFirstResponse()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // Binding to port 0 lets the system pick a free port; the probe is stopped so that the
            // listener can take that port.
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string prefix = "http://127.0.0.1:" + port + "/";
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(prefix);
                listener.Start();
                List<string> cookies = new List<string>();
                Task server = Task.Run(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        HttpListenerContext context = listener.GetContext();
                        cookies.Add(context.Request.Headers["Cookie"]);
                        // Only the first response sets the cookie, so a Cookie header on the
                        // second request must come from the client having kept it.
                        if (i == 0) context.Response.Headers.Add("Set-Cookie", "visit=42; Path=/");
                        context.Response.Close();
                    }
                });

                WebClientEx client = new WebClientEx();
                client.DownloadString(prefix + "first");
                client.DownloadString(prefix + "second");

                // The wait gives up after ten seconds, so a client that never makes its second
                // request fails the test instead of hanging it.
                Assert.True(server.Wait(10000));
                Assert.Null(cookies[0]);
                Assert.Equal("visit=42", cookies[1]);
            }
        }

        [Fact]
        public void IterIsolateYieldsTheItemsAsTheyWereWhenTheLoopBegan()
        {
            List<int> source = new List<int> { 1, 2, 3 };
            List<object> seen = new List<object>();
            foreach (object item in new IterIsolate(new IterIsolate(source)))
            {
                seen.Add(item);
                source.Remove((int)item);
                source.Add(9);
            }
            Assert.Equal(new object[] { 1, 2, 3 }, seen);
            // Each pass removes the current item and appends 9, yet 1, 2 and 3 are still seen in
            // order, because the loop runs over the items as they were when it began. Three passes
            // leave the source as 9, 9, 9.
            Assert.Equal(new[] { 9, 9, 9 }, source);
        }
    }
}
