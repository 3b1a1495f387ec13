/*
 * Checks the Net usage-report sender against a local HTTP listener. A send to a free loopback port
 * with nothing listening must fail and leave text in Value. With a listener started there, the
 * retry must post the same fields, and a later send must post only its new ones. IsConnect must be
 * false for a host under the reserved .invalid domain.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using LibNet;
using Xunit;

namespace MathTool.Tests
{
    /// <summary>
    /// The usage report as FrmStart.SendUseInfo sends it: fields, then SendData until it succeeds.
    /// </summary>
    public class NetTests
    {
        [Fact]
        public async Task RetrySendsTheSameFields()
        {
            // Port 0 makes the system pick a free port; stopping at once leaves it unused, so the
            // first send finds no server.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/softdown/";
            free.Stop();

            Net nt = new Net();
            nt.Parm("DoType", "Math");
            nt.Parm("Calc", "3");
            // Nothing listens yet: the try fails and Value holds the error text.
            Assert.False(nt.SendData(url));
            Assert.NotEqual("", nt.Value);

            HttpListener l = new HttpListener();
            l.Prefixes.Add(url);
            l.Start();
            // Each call waits for one request, answers "ok" and yields the posted body; it is
            // started before SendData so the request is served while the send waits.
            Func<Task<string>> receive = () => Task.Run(() =>
            {
                HttpListenerContext c = l.GetContext();
                string body = new StreamReader(c.Request.InputStream).ReadToEnd();
                byte[] reply = Encoding.ASCII.GetBytes("ok");
                c.Response.OutputStream.Write(reply, 0, reply.Length);
                c.Response.Close();
                return body;
            });
            try
            {
                Task<string> got = receive();
                Assert.True(nt.SendData(url));
                Assert.Equal("DoType=Math&Calc=3", await got);
                Assert.Equal("ok", nt.Value);
                // Once sent, the next form holds only its own fields, their values form-encoded.
                nt.Parm("Help", "1 & 2=3+4");
                got = receive();
                Assert.True(nt.SendData(url));
                // Spaces become +, and &, = and + become %26, %3D and %2B.
                Assert.Equal("Help=1+%26+2%3D3%2B4", await got);
            }
            finally
            {
                l.Close();
            }
        }

        [Fact]
        public void ServerThatCannotBePingedIsNotConnected()
        {
            Assert.False(new Net().IsConnect("nohost.invalid"));
        }
    }
}
