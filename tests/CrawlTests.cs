/*
 * Runs an end-to-end crawl against a small site served by an in-process HttpListener on a free
 * loopback port. The test drives the real form by control name and compares the list view rows. A
 * background thread answers each request from the Site map and returns 404 for unknown paths.
 * Crawl fills the URL box, clicks Start and reads each row back as "title url".
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TSpider.Tests
{
    public class CrawlTests
    {
        /// <summary>
        /// The root links to a relative page, a subdirectory page, a PDF, a mailto and an off-site
        /// page, and only the first two should be listed. two.html is reached through ../ from
        /// sub/index.html, and its link to one.html is a duplicate. The expected title "One" shows
        /// that the line break and spaces around link text are stripped.
        /// </summary>
        private static readonly Dictionary<string, string> Site = new Dictionary<string, string>
        {
            { "/", "<a href=\"one.html\">\r\n One </a> <a href=\"sub/index.html\">Sub</a> <a href=\"doc.pdf\">Doc</a>"
                + " <a href=\"mailto:a@b.c\">Mail</a> <a href=\"http://other.example/x.html\">Other</a>" },
            { "/sub/index.html", "<a href=\"../two.html\">Two</a>" },
            { "/two.html", "<a href=\"one.html\">One again</a>" },
        };

        [Fact]
        public void StartListsEachPageOfTheSiteWithTitleAndUrl()
        {
            // Binding port 0 lets the system choose a free port, and stopping the probe releases
            // it so HttpListener can take it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(root);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // GetContext throws once the listener is stopped, which ends the thread.
                    try { context = listener.GetContext(); } catch { return; }
                    string page;
                    context.Response.StatusCode = Site.TryGetValue(context.Request.Url.AbsolutePath, out page) ? 200 : 404;
                    byte[] body = Encoding.UTF8.GetBytes(page ?? "");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();

            using (Form1 form = new Form1())
            {
                // Showing the form makes the button visible, so PerformClick raises Click.
                form.Show();
                Assert.Equal(new[] { "One " + root + "one.html", "Sub " + root + "sub/index.html", "Two " + root + "two.html" }, Crawl(form, root));
                // A second crawl must clear the earlier rows, and an empty start URL lists
                // nothing.
                Assert.Empty(Crawl(form, ""));
            }
            listener.Stop();
        }

        private static string[] Crawl(Form1 form, string url)
        {
            // Searches nested controls by the names set in the designer.
            form.Controls.Find("txtUrl", true)[0].Text = url;
            ((Button)form.Controls.Find("btnStart", true)[0]).PerformClick();
            ListView result = (ListView)form.Controls.Find("lstResult", true)[0];
            return result.Items.Cast<ListViewItem>().Select(item => item.SubItems[0].Text + " " + item.SubItems[1].Text).ToArray();
        }
    }
}
