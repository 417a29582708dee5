/*
 * Hosts two embedded browsers stacked in a scrolling panel: an editor page on top and a target
 * page below it, and exposes public methods that page script calls through the scripting object.
 * DisplayPage loads the target by going to about:blank first and continuing to the real address
 * when that completes; navigation handlers on both browsers keep re-issuing addresses until they
 * carry their markers. A repeating timer does all layout: it sizes each browser to its document,
 * positions them, sizes the scroll bar and container, and toggles visibility. Once the target page
 * has been complete for a second, it also injects a meta tag, hides body overflow and appends two
 * script elements. The relay methods pass calls between the two pages by invoking script functions
 * by name.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ConfigurationSuit
{
    [ComVisible(true)]
    public partial class frmDocument : Form
    {

       
        /// <summary>
        /// Form scroll offset saved when the editor loses focus and restored when it regains it.
        /// </summary>
        int scrolly = 0;
        /// <summary>
        /// Address that DisplayPage queues; webBrowser1_DocumentCompleted navigates to it once the
        /// blank page finishes.
        /// </summary>
        private string afterBlankUrl = "";

        /// <summary>
        /// Domain ID from the last DisplayPage call, sent as a query parameter of the injected
        /// script's address.
        /// </summary>
        private int CurrentDomainID = 0;
        private bool scriptplanted = false;

        /// <summary>
        /// Time the target browser last completed a document; zero ticks means never, which blocks
        /// injection in timer1_Tick.
        /// </summary>
        private DateTime DocumentCompletedTime = new DateTime(0);
     
        private void wbEditor_LostFocus(object sender, EventArgs e)
        {
            scrolly = VerticalScroll.Value;
        }

        private void wbEditor_GotFocus(object sender, EventArgs e)
        {
            VerticalScroll.Value = scrolly;
        }

       

        /// <summary>
        /// Setting the form as ObjectForScripting on both browsers, which ComVisible allows, lets
        /// each page call the public methods below from script.
        /// </summary>
        public frmDocument() 
        {
            InitializeComponent();
            webBrowser1.ObjectForScripting = this;
            wbEditor.ObjectForScripting = this;
            wbEditor.LostFocus += new EventHandler(wbEditor_LostFocus);
            wbEditor.GotFocus += new EventHandler(wbEditor_GotFocus);
        }
 
        /// <summary>
        /// True from DisplayPage's blank navigation until that page completes, so completion
        /// continues to afterBlankUrl.
        /// </summary>
        private bool goingBlank = false;
 
        private void wbEditor_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.TargetFrameName))
                return;
            if (e.Url.ToString().ToLower().Contains("editor.aspx") == false)
            {
                webBrowser1.Visible = false;
            }

            if (!e.Url.ToString().Contains("exe=1"))
            {
                e.Cancel = true;
                var url = e.Url.ToString().TrimEnd('/');
                url = url + (url.Contains("?") ? "&" : "?") + "exe=1";

                wbEditor.Navigate(url);
            }
           
        }

        /// <summary>
        /// Shows the target browser again each time the editor completes a document.
        /// </summary>
        private void wbEditor_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            webBrowser1.Visible = true;
        }

        private void wbEditor_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {

        }

        private void frmDocument_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// Shifts the container up by the scroll value; value 300 puts its top at -300.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            pnlContainer.Top = -vScrollBar1.Value;
        }

        /// <summary>
        /// Completion of the blank page triggers the real navigation. The time stamp is refreshed
        /// on every completion, so injection waits a second after the latest one.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (goingBlank)
            {
                goingBlank = false;
                webBrowser1.Navigate(afterBlankUrl);
            }

            this.DocumentCompletedTime = DateTime.Now;
            this.scriptplanted = false;
        }




        public void DisplayPage(string url,int currentDomainID)
        {
            this.CurrentDomainID=currentDomainID;

            if (url.ToLower().IndexOf("http")==-1 || 
                url.ToLower().IndexOf("http") > 6)
                url = "http://" + url;
          
            scriptplanted = false;
 
            url=url.TrimEnd('/');
 
            goingBlank=true;
            afterBlankUrl=url + "#acsuiteditor&ts=" + DateTime.Now.Ticks.ToString();
             
            webBrowser1.Width = 950;
            webBrowser1.Navigate("about:blank");

            webBrowser1.ObjectForScripting = this;

        }


        /// <summary>
        /// Set by ShowIFrame and HideIFrame; while true, the timer keeps the target browser hidden.
        /// </summary>
        bool stayhidden = true;
        bool evershown = true;
        /// <summary>
        /// Shows the target at once and lets the timer keep it shown while the editor is on its
        /// page.
        /// </summary>
        public void ShowIFrame()
        {

            stayhidden = false;
            evershown = true;
            webBrowser1.Visible = true;
           
        }

        /// <summary>
        /// Hides the target browser now and on every later timer tick.
        /// </summary>
        public void HideIFrame()
        {
           
            stayhidden = true;
            webBrowser1.Visible = false;
        }

        /// <summary>
        /// AddInput, addField, ClearButons and ShowRulesSet forward to editor script functions of
        /// the same name; removeField and updateInputFromEditor forward to the target page instead.
        /// </summary>
        public void AddInput(object elm)
        {

            wbEditor.Document.InvokeScript("AddInput", new object[] { elm });

        }

        public void addField(object type, object name,object m)
        {
            wbEditor.Document.InvokeScript("addField", new object[] { type, name,m });

        }

        public void removeField(object elmid, object ind)
        {
            webBrowser1.Document.InvokeScript("removeField", new object[] { elmid,ind});
        }

        public void updateInputFromEditor(object elmid, object ind, object type, object inpid, object name)
        {
            webBrowser1.Document.InvokeScript("updateInputFromEditor", new object[] { elmid,ind , type, inpid , name});
        }

        public void ClearButons()
        {
            wbEditor.Document.InvokeScript("ClearButons");
        }


        public void ShowRulesSet(object elm)
        {
            wbEditor.Document.InvokeScript("ShowRulesSet", new object[] { elm });
        }

        /// <summary>
        /// Both public variants call the editor's UpdateRulesSetFromFrameIfChanged; they differ
        /// only in the invalidate flag.
        /// </summary>
        public void UpdateRulesSetFromFrame(string xml)
        {
            UpdateRulesSetFromFrame(xml, false);

        }

        public void UpdateRulesSetFromFrameAndInvalidate(string xml)
        {
            UpdateRulesSetFromFrame(xml, true);

        }

        private void UpdateRulesSetFromFrame(string xml,bool invalidate)
        {
            wbEditor.Document.InvokeScript("UpdateRulesSetFromFrameIfChanged", new object[] { xml, invalidate });
        }

        /// <summary>
        /// Any exception is discarded, so a tick that meets a half-loaded document simply skips the
        /// rest and retries on the next tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Reapplies the scroll offset every tick, in case layout moved the container.
                if (this.pnlContainer.Top != -vScrollBar1.Value)
                                this.pnlContainer.Top = -vScrollBar1.Value;

               

                if (wbEditor.Document != null && wbEditor.Document.Body != null)
                {
                    int targetHeight = 0;

                    // Overflowing content gives scroll height plus 40, otherwise client height.
                    // For example, scroll 900 and client 500 give 940. Heights of 200 or less are
                    // ignored, so an empty document keeps the editor's size.
                    if(wbEditor.Document.Body.ScrollRectangle.Height>wbEditor.Document.Body.ClientRectangle.Height)
                     targetHeight= wbEditor.Document.Body.ScrollRectangle.Height + 40;
                    else
                    targetHeight = wbEditor.Document.Body.ClientRectangle.Height;
                    
                    if (targetHeight > 200)
                    {
                        wbEditor.Height =targetHeight;
                    }


                    // The editor is fixed at 980 wide and centred; a client width of 1039 gives
                    // left 29. The target sits 189 pixels above the editor's bottom.
                    wbEditor.Width = 980;

                    wbEditor.Left = (ClientSize.Width - wbEditor.Width) / 2;
                    webBrowser1.Top = wbEditor.Height  - this.VerticalScroll.Value -189;
                    

                }

                if (webBrowser1.Document != null && webBrowser1.Document.Body != null)
                {
                    // The target grows to content height plus 40 unless its content fits both its
                    // client area and its current height.
                    if (webBrowser1.Document.Body.ScrollRectangle.Height <=webBrowser1.Document.Body.ClientRectangle.Height && webBrowser1.Document.Body.ScrollRectangle.Height<=webBrowser1.Height)
                    { 
                        
                    }
                    else
                    webBrowser1.Height = webBrowser1.Document.Body.ScrollRectangle.Height + 40;


                    // Wide content sets the target's width to content plus 40, or to the editor's
                    // width when that is already at least as large; the target is then centred.
                    if (webBrowser1.Document.Body.ScrollRectangle.Width > webBrowser1.Document.Body.ClientRectangle.Width)
                    {
                        if (wbEditor.Width < webBrowser1.Document.Body.ScrollRectangle.Width + 40)
                            webBrowser1.Width = webBrowser1.Document.Body.ScrollRectangle.Width + 40;
                        else
                            webBrowser1.Width = wbEditor.Width ;
                   
                    }

                     
                     webBrowser1.Left = (ClientSize.Width - webBrowser1.Width) / 2;
                          

                }

                 // Unless the editor is on its page, loading or loaded, and ShowIFrame was called,
                 // the target collapses to 0 by 950 and hides. Otherwise both browsers are shown.
                 if (!(wbEditor.Url.ToString().ToLower().Contains("editor.aspx") == true
                     && 
                     (
                     wbEditor.ReadyState == WebBrowserReadyState.Complete ||
                     wbEditor.ReadyState == WebBrowserReadyState.Loaded ||
                     wbEditor.ReadyState == WebBrowserReadyState.Loading)
                    &&
                    evershown==true &&
                     stayhidden==false))
                {

                   if (webBrowser1.Visible == true)
                   {
                       webBrowser1.Height = 0;
                       webBrowser1.Width = 950;
                       webBrowser1.Visible = false;
                   }

                   if (wbEditor.ReadyState == WebBrowserReadyState.Complete ||   wbEditor.ReadyState == WebBrowserReadyState.Loaded)
                   panel2.Visible = false;
                   
                   
                }
                else
                {
                    if (stayhidden == false)
                    {
                        webBrowser1.Visible = true;
                        wbEditor.Visible = true;
                    }
                    panel2.Visible = false;
                }

                // Scroll range is the editor height plus the target height when visible, minus
                // 160. For example, 940 + 500 − 160 = 1280 sets both container height and scroll
                // maximum.
                vScrollBar1.Minimum = 0;
                int heightToUse = wbEditor.Height;

                if (webBrowser1.Visible == true)
                    heightToUse += webBrowser1.Height;

                vScrollBar1.SmallChange = 1;


                heightToUse -= 160;
               
               
                pnlContainer.Height = heightToUse;

                pnlContainer.Width = ClientSize.Width - vScrollBar1.Width;


                vScrollBar1.Maximum = heightToUse;
                // Max / (Max / Height) works out to about the form height, so one page click
                // scrolls one window.
                vScrollBar1.LargeChange = (int)(vScrollBar1.Maximum / ((float)vScrollBar1.Maximum / this.Height));
              
                vScrollBar1.Visible = heightToUse > this.Height;

                // Injection waits until the target has completed at least once and a full second
                // has passed since then.
                if (webBrowser1.Document == null )
                        return;

                if(this.DocumentCompletedTime.Ticks==0)
                     return;

                if (DateTime.Now.Subtract(DocumentCompletedTime).TotalSeconds < 1)
                    return;



                if (webBrowser1.Document == null || webBrowser1.Document.GetElementsByTagName("head").Count==0)
                   return;

                var head = webBrowser1.Document.GetElementsByTagName("head")[0];

                if (head.InnerHtml == null)
                    return;

                // Adds an X-UA-Compatible meta requesting IE=8 unless the head already mentions
                // that header.
                if (head.InnerHtml.ToLower().Contains("x-ua-compatible") == false
                   )
                {
                    var meta = webBrowser1.Document.CreateElement("meta");
                    meta.SetAttribute("http-equiv", "X-UA-Compatible");
                    meta.SetAttribute("content", "IE=8"); 
                    head.AppendChild(meta);
                }

                // Sets or appends overflow:hidden unless the body style already has an overflow
                // rule, so the form's own scroll bar does the scrolling.
                var body = webBrowser1.Document.GetElementsByTagName("body")[0];

                if (body != null)
                {
                    if (body.Style == null)
                        body.Style = "overflow:hidden;";
                    else
                    {
                        if (body.Style.ToLower().Contains("overflow") == false)
                        { body.Style += ";overflow:hidden;"; }
                    }
                }

                // A head that already references the injected handler means this document is done,
                // which stops the scripts being added on every tick.
                if(head.InnerHtml.ToLower().Contains("/scripts/acbase.ashx")==true)
                    return;
                

                // The first script sets a marker hash on the page. The second loads a handler from
                // a fixed local server, passing the domain ID, a tick count and the escaped page
                // address through its query.
                var scriptElement2 = webBrowser1.Document.CreateElement("script");
                            mshtml.IHTMLScriptElement script2 = (mshtml.IHTMLScriptElement)scriptElement2.DomElement;
                            script2.text = "window.location.hash='#acsuiteditor=true';";
                            script2.type = "text/javascript";
                            head.AppendChild(scriptElement2);

                         



                         var scriptElement = webBrowser1.Document.CreateElement("script");
                            mshtml.IHTMLScriptElement script = (mshtml.IHTMLScriptElement)scriptElement.DomElement;
                            script.src = "http://localhost:9915/" + "Scripts/acBase.ashx?domainid=" + CurrentDomainID + "&ts=" + DateTime.Now.Ticks.ToString() + "&site=" + Uri.EscapeDataString(webBrowser1.Url.GetLeftPart(UriPartial.Query));
                            script.type = "text/javascript";
                            head.AppendChild(scriptElement);

                            
             this.scriptplanted = true;

             

            }
            catch (Exception)
            {

            }


        }

        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
           

            if (e.Url.ToString().Contains("acsuiteditor") == false &&
               e.Url.ToString()!="about:blank" && string.IsNullOrEmpty(e.TargetFrameName))
            {
                e.Cancel = true;


                var url = e.Url.ToString().TrimEnd('/');
                url = url + "#acsuiteditor&ts=" + DateTime.Now.Ticks.ToString();
                webBrowser1.Navigate(url);
 
            }
           
        }

        /// <summary>
        /// Resizing reapplies the scroll offset to the container.
        /// </summary>
        private void frmDocument_Resize(object sender, EventArgs e)
        {
            this.pnlContainer.Top = -vScrollBar1.Value;
          
        }
    }
}
