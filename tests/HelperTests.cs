/*
 * Pins the behaviour of the helper classes through input and expected-output pairs. HrefHelper
 * resolves and classifies links, TitleHelper cleans link text and strings, and PageHelper converts
 * text to GB2312. Each assertion documents one rule the crawler and other callers depend on.
 */
using Xunit;

namespace TSpider.Tests
{
    public class HelperTests
    {
        [Fact]
        public void HrefHelperResolvesAndClassifiesLinks()
        {
            // The host is lowercased.
            Assert.Equal("a.com", HrefHelper.SitenameOf("http://A.com/x/y.html"));
            Assert.Equal("http://a.com", HrefHelper.RootOf("http://A.com/x/y.html"));
            // Current returns the directory of a page URL, dropping the file name and the query.
            Assert.Equal("http://a.com/", HrefHelper.Current("http://a.com/"));
            Assert.Equal("http://a.com/x/", HrefHelper.Current("http://a.com/x/y.php?id=1"));

            // Absolute hrefs come back unchanged, and root-relative ones join the site root. Plain
            // relative ones resolve against Current, each ../ climbs one directory and ./ stays in
            // place.
            Assert.Equal("http://b.com/c.html", HrefHelper.AbsoluteUrl("http://a.com/x/y.html", "http://b.com/c.html"));
            Assert.Equal("http://a.com/b.html", HrefHelper.AbsoluteUrl("http://a.com/x/y.html", "/b.html"));
            Assert.Equal("http://a.com/b.html", HrefHelper.AbsoluteUrl("http://a.com/", "b.html"));
            Assert.Equal("http://a.com/x/b.html", HrefHelper.AbsoluteUrl("http://a.com/x/y.html", "b.html"));
            Assert.Equal("http://a.com/b.html", HrefHelper.AbsoluteUrl("http://a.com/x/y.html", "../b.html"));
            Assert.Equal("http://a.com/x/b.html", HrefHelper.AbsoluteUrl("http://a.com/x/y/z.html", "../b.html"));
            Assert.Equal("http://a.com/b.html", HrefHelper.AbsoluteUrl("http://a.com/x/y/z.html", "../../b.html"));
            Assert.Equal("http://a.com/b.html", HrefHelper.AbsoluteUrl("http://a.com/y.html", "./b.html"));

            Assert.Equal("http://a.com/x/b.html", HrefHelper.Normalize("http://a.com/x/y.html", "b.html"));
            Assert.Equal("http://b.com/c.html", HrefHelper.Normalize("http://a.com/", "http://b.com/c.html"));
            // Non-http links such as mailto normalize to an empty string, which the crawler skips.
            Assert.Equal("", HrefHelper.Normalize("http://a.com/", "mailto:a@a.com"));

            // Subdomains of one domain count as the same site.
            Assert.True(HrefHelper.SamesiteAs("http://www.a.com/", "http://news.a.com/b.html"));
            Assert.False(HrefHelper.SamesiteAs("http://a.com/", "http://b.com/a.html"));
            Assert.True(HrefHelper.IsFile("http://a.com/b.pdf"));
            Assert.False(HrefHelper.IsFile("http://a.com/b.html"));
            // A .jsp URL counts as a page, not a file.
            Assert.False(HrefHelper.IsFile("http://a.com/b.jsp"));
            Assert.True(HrefHelper.IsTerminal("http://a.com/b.html"));
            // A .php URL is terminal with a key=value query, but not with a bare key; a directory
            // URL is never terminal.
            Assert.True(HrefHelper.IsTerminal("http://a.com/b.php?id=1"));
            Assert.False(HrefHelper.IsTerminal("http://a.com/b.php?x"));
            Assert.False(HrefHelper.IsTerminal("http://a.com/b/"));
        }

        [Fact]
        public void TitleHelperCleansTitlesAndText()
        {
            // Line breaks, tabs, br tags in any case and trailing spaces are removed.
            Assert.Equal("Libraryitem", TitleHelper.Normalize("\r\n\t<br/>Library<BR>item "));
            Assert.Equal("01012", TitleHelper.PureNumber("Tel: 010-12"));
            Assert.Equal("中文", TitleHelper.PureChinese("a中b文!"));
            // PureText drops spaces, '-' and '!' but keeps parentheses and '@', while
            // PureTextSpace turns punctuation into spaces.
            Assert.Equal("a1(中)@", TitleHelper.PureText("a 1-(中)@!"));
            Assert.Equal("a 1  b", TitleHelper.PureTextSpace("a,1!-b"));
            // A Chinese character counts as two: 1 + 1 + 2 = 4.
            Assert.Equal(4, TitleHelper.AsciiLength("ab中"));
        }

        [Fact]
        public void PageHelperKeepsTextToGB2312()
        {
            Assert.Equal("中文abc", PageHelper.UTF8ToGB2312("中文abc"));
            // A character GB2312 cannot encode, here Korean, becomes '?'.
            Assert.Equal("中?", PageHelper.UTF8ToGB2312("中한"));
        }
    }
}
