/*
 * Checks a form by showing it, reading its private fields through reflection, and driving its two
 * browsers' navigation through the protected OnNavigating handler to see which requests it
 * cancels. Each test builds and disposes its own form. The tests cover the window's title, banner
 * and icon; editor-page navigation rules and the site browser's visibility; and URL tagging in
 * DisplayPage with the filtering of later site navigation.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ConfigurationSuit.Tests
{
    public class frmDocumentTests
    {
        static T Field<T>(frmDocument form, string name)
        {
            // GetField returns null for an unknown name, so a misspelled field fails here with
            // NullReferenceException, and a wrong T fails the cast.
            return (T)typeof(frmDocument).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        static bool NavigationCancelled(WebBrowser browser, string url, string frame = "")
        {
            // Cancel starts false, so a true result means a Navigating handler on the browser set
            // it; an empty frame name stands for a top-level navigation.
            var e = new WebBrowserNavigatingEventArgs(new Uri(url), frame);
            typeof(WebBrowser).GetMethod("OnNavigating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(browser, new object[] { e });
            return e.Cancel;
        }

        [Fact]
        public void WindowOpensWithItsTitleBannerAndIcon()
        {
            using (var plain = new Form())
            using (var form = new frmDocument())
            {
                form.Show();
                Assert.Equal("Configuration Suit", form.Text);
                Assert.NotNull(Field<PictureBox>(form, "pictureBox1").Image);
                // A default Form's icon is the baseline, so inequality shows the form assigns its
                // own.
                Assert.NotSame(plain.Icon, form.Icon);
            }
        }

        [Fact]
        public void EditorNavigationGoesOnOnlyWithExeTagAndHidesSiteOffTheEditorPage()
        {
            using (var form = new frmDocument())
            {
                form.Show();
                var wbEditor = Field<WebBrowser>(form, "wbEditor");
                var webBrowser1 = Field<WebBrowser>(form, "webBrowser1");
                form.ShowIFrame();

                // Editor.aspx passes only with exe=1, a named frame passes untagged, and a tagged
                // page other than the editor hides the site browser.
                Assert.False(NavigationCancelled(wbEditor, "http://localhost:9915/Editor.aspx?exe=1"));
                Assert.True(webBrowser1.Visible);

                Assert.True(NavigationCancelled(wbEditor, "http://localhost:9915/Editor.aspx"));
                Assert.True(webBrowser1.Visible);

                Assert.False(NavigationCancelled(wbEditor, "http://localhost:9915/Preview.aspx", "preview"));
                Assert.True(webBrowser1.Visible);

                Assert.False(NavigationCancelled(wbEditor, "http://localhost:9915/Login.aspx?exe=1"));
                Assert.False(webBrowser1.Visible);
            }
        }

        [Fact]
        public void DisplayPageTagsTheSiteUrlAndSiteNavigationKeepsTheTag()
        {
            using (var form = new frmDocument())
            {
                form.Show();
                var webBrowser1 = Field<WebBrowser>(form, "webBrowser1");

                // The missing scheme becomes http and the trailing slash is dropped before the tag
                // and timestamp are appended.
                form.DisplayPage("www.example.com/", 7);
                Assert.StartsWith("http://www.example.com#acsuiteditor&ts=", Field<string>(form, "afterBlankUrl"));
                Assert.Equal(7, Field<int>(form, "CurrentDomainID"));

                form.DisplayPage("https://www.example.com/shop/", 8);
                Assert.StartsWith("https://www.example.com/shop#acsuiteditor&ts=", Field<string>(form, "afterBlankUrl"));

                // Untagged site navigation is cancelled, while tagged URLs, about:blank and
                // named-frame loads pass.
                Assert.True(NavigationCancelled(webBrowser1, "http://www.example.com/other"));
                Assert.False(NavigationCancelled(webBrowser1, "http://www.example.com/other#acsuiteditor&ts=1"));
                Assert.False(NavigationCancelled(webBrowser1, "about:blank"));
                Assert.False(NavigationCancelled(webBrowser1, "http://ads.example.net/frame.html", "adframe"));
            }
        }
    }
}
