// Stand-in for the browser engine (IE on Windows) that Mono's WebBrowser control loads as the
// assembly mono-webkit when MONO_BROWSER_ENGINE=webkit. It fetches pages over HTTP (WebClient,
// which honours http_proxy), reads them as XHTML, and draws their text and links plainly inside
// the control. Members that nothing here reaches throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;
using Exception = System.Exception;
using Forms = System.Windows.Forms;

#pragma warning disable CS0067

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        private readonly List<string> history = new List<string>();
        private int current = -1;
        private Forms.FlowLayoutPanel page;
        private Document document;

        internal static Exception No() => new NotSupportedException();

        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;

        public IDocument Document => document;
        public INavigation Navigation => this;
        public bool Initialized => throw No();
        public IWindow Window => throw No();
        public bool Offline { get => throw No(); set => throw No(); }

        // The page is drawn inside the WebBrowser control whose window this is.
        public bool Load(IntPtr handle, int width, int height)
        {
            // As IE's installation does, make sure the key of the emulated IE version exists.
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION").Close();
            page = new Forms.FlowLayoutPanel { Dock = Forms.DockStyle.Fill, FlowDirection = Forms.FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            Forms.Control.FromHandle(handle).Controls.Add(page);
            return true;
        }

        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        public void Render(byte[] data) => throw No();
        public void Render(string html) => throw No();
        public void Render(string html, string uri, string contentType) => throw No();
        public void ExecuteScript(string script) => throw No();

        public bool CanGoBack => current > 0;
        public bool CanGoForward => current < history.Count - 1;
        public int HistoryCount => history.Count;

        public void Go(string url)
        {
            history.RemoveRange(current + 1, history.Count - current - 1);
            history.Add(url);
            current++;
            Fetch();
        }

        public bool Back()
        {
            if (!CanGoBack)
            {
                return false;
            }
            current--;
            Fetch();
            return true;
        }

        public bool Forward()
        {
            if (!CanGoForward)
            {
                return false;
            }
            current++;
            Fetch();
            return true;
        }

        /// <summary>
        /// The ReloadOption is ignored: every reload downloads the page again in the same way.
        /// </summary>
        public void Reload(ReloadOption option) => Fetch();
        public void Reload() => Fetch();
        public void Home() => throw No();
        public void Stop() => throw No();
        public void Go(int index) => throw No();
        public void Go(int index, bool relative) => throw No();
        public void Go(string url, LoadFlags flags) => throw No();

        // Loads the current page of the history; the WebClient raises its events on the UI thread.
        private void Fetch()
        {
            string url = history[current];
            LoadStarted?.Invoke(this, new LoadStartedEventArgs(url, null));
            var client = new WebClient { Encoding = Encoding.UTF8 };
            // WebClient reports -1 as the total when the server sends no length, and that value
            // passes through unchanged as the maximum.
            client.DownloadProgressChanged += (sender, e) => ProgressChanged?.Invoke(this, new ProgressChangedEventArgs((int)e.BytesReceived, (int)e.TotalBytesToReceive));
            client.DownloadStringCompleted += (sender, e) =>
            {
                document = new Document(this, url);
                try
                {
                    // Only well-formed XML loads, so an ordinary HTML page that is not XHTML, such
                    // as one with an unclosed br element, fails here where a real engine would
                    // render it.
                    document.Xml.LoadXml(e.Result);
                }
                catch (Exception error)
                {
                    document.Xml = new XmlDocument();
                    // A failed download makes e.Result throw a TargetInvocationException wrapping
                    // the WebException, hence the inner message; the page then shows only that
                    // message as its one line of text.
                    document.Xml.AppendChild(document.Xml.CreateElement("body")).InnerText = (error.InnerException ?? error).Message;
                }
                LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
                Draw();
                LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
            };
            client.DownloadStringAsync(new Uri(url));
        }

        // Each piece of the body's text is a label, a link's text a link label.
        internal void Draw()
        {
            // Images, styles, forms and scripts are not drawn, and every text node is its own
            // line: a paragraph with one bold word gives the text before it and the bold word as
            // two labels, one below the other, where a real engine keeps them on one line.
            page.SuspendLayout();
            while (page.Controls.Count > 0)
            {
                page.Controls[0].Dispose();
            }
            foreach (XmlText text in document.Xml.SelectNodes("//*[local-name()='body']//text()[normalize-space()]"))
            {
                var parent = (XmlElement)text.ParentNode;
                // Only text directly inside an a element becomes a link; in a link whose text is
                // wrapped in a b element the parent is b, so the text is a plain label, though a
                // real engine makes it clickable.
                var label = parent.LocalName == "a" ? new Forms.LinkLabel() : new Forms.Label();
                label.Text = text.Value.Trim();
                label.AutoSize = true;
                if (label is Forms.LinkLabel link)
                {
                    // The href is resolved against the page's own URL, and a base element is
                    // ignored, unlike in a real engine; a missing href gives an empty string,
                    // which resolves to the page itself.
                    link.LinkClicked += (sender, e) => Go(new Uri(new Uri(document.Url), parent.GetAttribute("href")).ToString());
                }
                page.Controls.Add(label);
            }
            page.ResumeLayout();
        }
    }

    public abstract class Node : INode
    {
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnFocus, OnBlur;
        public IAttributeCollection Attributes => throw WebBrowser.No();
        public INodeList ChildNodes => throw WebBrowser.No();
        public INode FirstChild => throw WebBrowser.No();
        public INode LastChild => throw WebBrowser.No();
        public string LocalName => throw WebBrowser.No();
        public INode Next => throw WebBrowser.No();
        public IDocument Owner => throw WebBrowser.No();
        public INode Parent => throw WebBrowser.No();
        public INode Previous => throw WebBrowser.No();
        public NodeType Type => throw WebBrowser.No();
        public string Value { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public IntPtr AccessibleObject => throw WebBrowser.No();
        public INode InsertBefore(INode newChild, INode refChild) => throw WebBrowser.No();
        public INode ReplaceChild(INode newChild, INode oldChild) => throw WebBrowser.No();
        public INode RemoveChild(INode child) => throw WebBrowser.No();
        public INode AppendChild(INode child) => throw WebBrowser.No();
        public void FireEvent(string eventName) => throw WebBrowser.No();
        public void AttachEventHandler(string eventName, EventHandler handler) => throw WebBrowser.No();
        public void DetachEventHandler(string eventName, EventHandler handler) => throw WebBrowser.No();
        public void AttachEventHandler(string eventName, Delegate handler) => throw WebBrowser.No();
        public void DetachEventHandler(string eventName, Delegate handler) => throw WebBrowser.No();
    }

    public class Document : Node, IDocument
    {
        private readonly WebBrowser browser;

        internal Document(WebBrowser browser, string url)
        {
            this.browser = browser;
            Url = url;
        }

        internal XmlDocument Xml { get; set; } = new XmlDocument();

        public string Url { get; }
        /// <summary>
        /// Only stored: this cookie is never sent with a request, and WebClient here has no cookie
        /// container, so the server's cookies are not kept either.
        /// </summary>
        public string Cookie { get; set; }

        public IElement GetElementById(string id)
        {
            XmlElement element = Xml.GetElementsByTagName("*").Cast<XmlElement>().FirstOrDefault(candidate => candidate.GetAttribute("id") == id);
            return element == null ? null : new Element(browser, element);
        }

        public event EventHandler LoadStopped;
        public IElement Active => throw WebBrowser.No();
        public string ActiveLinkColor { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public IElementCollection Anchors => throw WebBrowser.No();
        public IElementCollection Applets => throw WebBrowser.No();
        public string Background { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public string BackColor { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public IElement Body => throw WebBrowser.No();
        public string Charset { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public IElement DocumentElement => throw WebBrowser.No();
        public IDocumentType DocType => throw WebBrowser.No();
        public string Domain => throw WebBrowser.No();
        public string ForeColor { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public IElementCollection Forms => throw WebBrowser.No();
        public IElementCollection Images => throw WebBrowser.No();
        public IDOMImplementation Implementation => throw WebBrowser.No();
        public string LinkColor { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public IElementCollection Links => throw WebBrowser.No();
        public IStylesheetList Stylesheets => throw WebBrowser.No();
        public string Title { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public string VisitedLinkColor { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public IWindow Window => throw WebBrowser.No();
        public IAttribute CreateAttribute(string name) => throw WebBrowser.No();
        public IElement CreateElement(string tagName) => throw WebBrowser.No();
        public IElement GetElement(int x, int y) => throw WebBrowser.No();
        public IElementCollection GetElementsByTagName(string id) => throw WebBrowser.No();
        public void Write(string text) => throw WebBrowser.No();
        public string InvokeScript(string script) => throw WebBrowser.No();
    }

    public class Element : Node, IElement
    {
        private readonly WebBrowser browser;
        private readonly XmlElement xml;

        internal Element(WebBrowser browser, XmlElement xml)
        {
            this.browser = browser;
            this.xml = xml;
        }

        // Text set here shows on the page at once.
        public string InnerText
        {
            get => xml.InnerText;
            set
            {
                xml.InnerText = value;
                browser.Draw();
            }
        }

        public IElementCollection All => throw WebBrowser.No();
        public IElementCollection Children => throw WebBrowser.No();
        public int ClientWidth => throw WebBrowser.No();
        public int ClientHeight => throw WebBrowser.No();
        public int ScrollHeight => throw WebBrowser.No();
        public int ScrollWidth => throw WebBrowser.No();
        public int ScrollLeft { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public int ScrollTop { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public int OffsetHeight => throw WebBrowser.No();
        public int OffsetWidth => throw WebBrowser.No();
        public int OffsetLeft => throw WebBrowser.No();
        public int OffsetTop => throw WebBrowser.No();
        public IElement OffsetParent => throw WebBrowser.No();
        public string InnerHTML { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public string OuterText { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public string OuterHTML { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public string Style { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public int TabIndex { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public string TagName => throw WebBrowser.No();
        public bool Disabled { get => throw WebBrowser.No(); set => throw WebBrowser.No(); }
        public Stream ContentStream => throw WebBrowser.No();
        public IElement AppendChild(IElement child) => throw WebBrowser.No();
        public void Blur() => throw WebBrowser.No();
        public void Focus() => throw WebBrowser.No();
        public bool HasAttribute(string name) => throw WebBrowser.No();
        public string GetAttribute(string name) => throw WebBrowser.No();
        public IElementCollection GetElementsByTagName(string id) => throw WebBrowser.No();
        public void ScrollIntoView(bool alignWithTop) => throw WebBrowser.No();
        public void SetAttribute(string name, string value) => throw WebBrowser.No();
    }
}
