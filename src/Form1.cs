/*
 * Crawls a site breadth-first from the URL in the text box when Start is clicked, listing linked
 * pages with their link text. Each downloaded page is scanned with a regular expression for anchor
 * tags. HrefHelper resolves each href against that page and filters it to unseen same-site URLs.
 * Pages it calls terminal are added to the list view, and non-file URLs are queued for download.
 * The whole crawl runs on the UI thread and pumps messages after each page.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TSpider
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            string start = txtUrl.Text.Trim();
            lstResult.Items.Clear();
            Queue<string> queue = new Queue<string>();
            // Records every URL already met, seeded with the start, so no page is queued or listed
            // twice.
            HashSet<string> seen = new HashSet<string>();
            queue.Enqueue(start);
            seen.Add(start);
            using (WebClient client = new WebClient())
            {
                while (queue.Count > 0)
                {
                    string page = queue.Dequeue();
                    string html;
                    try
                    {
                        html = client.DownloadString(page);
                    }
                    catch (Exception)
                    {
                        // A page that fails to download, such as one answering 404, is skipped and
                        // its links are never followed.
                        continue;
                    }
                    // Group 1 takes the href value up to a quote, whitespace or '>'; group 2
                    // lazily takes the link text, which Singleline lets span line breaks.
                    foreach (Match link in Regex.Matches(html, "<a\\s[^>]*href\\s*=\\s*[\"']?([^\"'\\s>]*)[^>]*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
                    {
                        string url = HrefHelper.Normalize(page, link.Groups[1].Value);
                        // An empty result, as for mailto links, is dropped first; seen.Add then
                        // records the URL even when it is off-site.
                        if (url == "" || !seen.Add(url) || !HrefHelper.SamesiteAs(start, url)) continue;
                        if (HrefHelper.IsTerminal(url))
                        {
                            lstResult.Items.Add(new ListViewItem(new string[] { TitleHelper.Normalize(link.Groups[2].Value), url }));
                        }
                        // A URL can be both listed and queued, while file URLs such as a PDF are
                        // never downloaded.
                        if (!HrefHelper.IsFile(url)) queue.Enqueue(url);
                    }
                    // Keeps the form responsive between pages, since the loop blocks the UI
                    // thread.
                    Application.DoEvents();
                }
            }
            lblStatus.Text = lstResult.Items.Count + " pages";
        }
    }
}
