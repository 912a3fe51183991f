using System;

namespace TSpider
{
    public static class HrefHelper
    {
        public static string SitenameOf(string url)
        {
            if (url.StartsWith("http://"))
            {
                string[] parts = url.Split('/');
                if (parts.Length > 2)
                {
                    return parts[2].ToLower();

                }
            }
            return url.ToLower();
        }

        public static string RootOf(string url)
        {
            if (url.StartsWith("http://"))
            {
                string[] parts = url.Split('/');
                if (parts.Length > 2)
                {
                    // The result has no trailing slash, so its length marks where the path starts;
                    // Current and AbsoluteUrl compare slash positions against it.
                    return "http://" + parts[2].ToLower();
                }
            }
            return url.ToLower();
        }

        public static string Current(string url)
        {
            //去掉？后续内容
            if (url.Contains("?")) url = url.Substring(0, url.IndexOf("?"));

            if (url.LastIndexOf("/") >= RootOf(url).Length)
            {
                url = url.Substring(0, url.LastIndexOf("/"));
            }
            return url + "/";
        }

        public static string AbsoluteUrl(string root, String link)
        {
            if (link.StartsWith("http://"))
            {
                return link;
            }
            else
            {
                if (link.StartsWith("/"))
                {
                    // A leading slash is resolved against the site root.
                    return RootOf(root) + link;
                }
                else if (link.StartsWith("../"))
                {
                    if (root.LastIndexOf("/") >= RootOf(root).Length)
                    {
                        root = root.Substring(0, root.LastIndexOf("/"));
                    }
                    if (root.LastIndexOf("/") >= RootOf(root).Length)
                    {
                        root = root.Substring(0, root.LastIndexOf("/"));
                    }
                    return AbsoluteUrl(root + "/", link.Substring(3));
                }
                else if (link.StartsWith("./"))
                {
                    if (root.LastIndexOf("/") >= RootOf(root).Length)
                    {
                        root = root.Substring(0, root.LastIndexOf("/"));
                    }
                    return root + link.Replace("./", "/");
                }
                // A bare relative link is appended to the directory of root.
                return Current(root) + link;
            }
        }

        public static bool SamesiteAs(string from, string url)
        {
            return url.Contains(SitenameOf(from).Replace("www.", "."));
        }

        public static bool IsFile(String url)
        {
            // Matching is case-sensitive and looks anywhere in the URL, so ".js" also catches
            // ".json", but not ".jsp" pages.
            if (url.Contains(".doc")) return true;
            if (url.Contains(".xls")) return true;
            if (url.Contains(".ppt")) return true;
            if (url.Contains(".docx")) return true;
            if (url.Contains(".xlsx")) return true;
            if (url.Contains(".pptx")) return true;
            if (url.Contains(".pdf")) return true;
            if (url.Contains(".js") && !url.Contains(".jsp")) return true;
            if (url.Contains(".css")) return true;
            if (url.Contains(".gif")) return true;
            if (url.Contains(".jpg")) return true;
            if (url.Contains(".jpeg")) return true;
            if (url.Contains(".swf")) return true;
            if (url.Contains(".png")) return true;
            if (url.Contains(".bmp")) return true;
            if (url.Contains(".wav")) return true;
            if (url.Contains(".mp3")) return true;
            return false;
        }

        public static String Normalize(string source, String url)
        {
            if ((url.Replace("http://", "")).Contains(":")) return "";
            //开始
            if (!url.StartsWith("http://"))
            {
                url = AbsoluteUrl(source, url);
            }
            return url;
        }


        public static bool IsTerminal(String url)
        {
            // Matches static and script page suffixes at the very end of the URL.
            if (url.EndsWith(".htm")) return true;
            if (url.EndsWith(".html")) return true;
            if (url.EndsWith(".shtml")) return true;
            if (url.EndsWith(".dhtml")) return true;
            if (url.EndsWith(".asp")) return true;
            if (url.EndsWith(".aspx")) return true;
            if (url.EndsWith(".php")) return true;
            if (url.EndsWith(".jsp")) return true;

            // A script page with a query string counts only when the query has an "=".
            if (url.Contains(".asp?") && url.Contains("=")) return true;
            if (url.Contains(".aspx?") && url.Contains("=")) return true;
            if (url.Contains(".php?") && url.Contains("=")) return true;
            if (url.Contains(".jsp?") && url.Contains("=")) return true;
            return false;
        }

    }
}
