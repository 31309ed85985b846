/*
 * Serves in-memory pages from a loopback HttpListener with ETag and If-None-Match handling, and
 * logs every request path with the tag it sent, so tests can check incremental crawls. The
 * constructor finds a free port, starts a background serving thread and makes a new temp folder
 * the current directory. Task and Saved build their paths on that folder. Static helpers pump
 * WinForms messages, click message boxes automatically, and reach non-public members by
 * reflection. Parallel test runs are off because the current directory is shared by the whole
 * process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RenroVex.Lib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenroVex.Tests
{
    /// <summary>
    /// A web site on 127.0.0.1 that answers with ETags and records what it was asked,
    /// and a fresh workspace folder as the current directory.
    /// </summary>
    public sealed class TestSite : IDisposable
    {
        private readonly HttpListener m_listener = new HttpListener();
        private readonly Dictionary<string, Tuple<string, string>> m_pages = new Dictionary<string, Tuple<string, string>>();
        public readonly List<string> Requests = new List<string>();
        public readonly string Root;
        public readonly string Workspace;

        public TestSite()
        {
            // The first port tried is random in 18000 to 37999. Each HttpListenerException moves
            // on to the next port, with no upper limit, until Start succeeds.
            for (int port = 18000 + new Random().Next(20000); ; port++)
            {
                try
                {
                    // Clearing first means a prefix that failed to start is not kept next to the
                    // new one.
                    m_listener.Prefixes.Clear();
                    m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                    m_listener.Start();
                    Root = "http://127.0.0.1:" + port + "/";
                    break;
                }
                catch (HttpListenerException) { }
            }
            // A background thread does not keep the test process alive after the tests finish.
            new Thread(Serve) { IsBackground = true }.Start();
            Workspace = Path.Combine(Path.GetTempPath(), "renrovex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Workspace);
            Environment.CurrentDirectory = Workspace;
        }

        public void Page(string path, string body, string type = "text/html")
        {
            // Replacing a body changes its ETag, so an old tag gets the full page again. A null
            // body makes the path hang unanswered.
            lock (m_pages) m_pages[path] = Tuple.Create(type, body);
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext c;
                // GetContext throws once Dispose closes the listener, which ends this thread.
                try { c = m_listener.GetContext(); } catch { return; }
                Tuple<string, string> page;
                lock (m_pages) m_pages.TryGetValue(c.Request.Url.AbsolutePath, out page);
                // Entries read like "/a.html \"42\"", or "/a.html " when the request sends no
                // If-None-Match.
                lock (Requests) Requests.Add(c.Request.Url.AbsolutePath + " " + c.Request.Headers["If-None-Match"]);
                if (page != null && page.Item2 == null)
                    continue;  // a page given no body is left unanswered
                // The tag is the quoted GetHashCode of the body, so the same body gives the same
                // tag within one run.
                string etag = page == null ? "" : "\"" + page.Item2.GetHashCode() + "\"";
                // A missing page gets a 404 with no ETag and no body.
                if (page == null)
                    c.Response.StatusCode = 404;
                else if (c.Request.Headers["If-None-Match"] == etag)
                    c.Response.StatusCode = 304;
                else
                {
                    // ASCII encoding turns any non-ASCII character into '?'.
                    byte[] body = Encoding.ASCII.GetBytes(page.Item2);
                    c.Response.ContentType = page.Item1;
                    c.Response.Headers["ETag"] = etag;
                    c.Response.ContentLength64 = body.Length;
                    c.Response.OutputStream.Write(body, 0, body.Length);
                }
                c.Response.Close();
            }
        }

        /// <summary>
        /// A task made as the program makes it, with a quick crawl
        /// </summary>
        public string Task(string name, params string[] urls)
        {
            // The assertion fails the test if the task cannot be created.
            Assert.True(UserSettings.CreateNewTask(name, DownloadType.DownloadSingleWebsite, 60, "增量抓取", urls.ToList()));
            // Removes the delay between connections, shortens the idle wait and uses two threads
            // so crawls finish quickly.
            UserSettings.SetValue(name, OptionsType.SleepTimeBeforeLaunchNextConnection, "0");
            UserSettings.SetValue(name, OptionsType.SleepTimeWhenNoUrlsInQueue, "1");
            UserSettings.SetValue(name, OptionsType.ThreadsCount, "2");
            return Path.Combine(Workspace, name);
        }

        public string[] Saved(string name)
        {
            // Pages from this site are stored in a folder named after the host, 127.0.0.1.
            string data = Path.Combine(Workspace, name, "data", "127.0.0.1");
            if (!Directory.Exists(data)) return new string[0];
            return Directory.GetFiles(data, "*", SearchOption.AllDirectories)
                .Select(f => f.Substring(data.Length + 1).Replace('\\', '/')).OrderBy(f => f).ToArray();
        }

        public void Dispose()
        {
            m_listener.Close();
        }

        /// <summary>
        /// Pumps the window messages until the condition holds
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                // DoEvents lets UI-thread handlers and timers run while the test waits on the same
                // thread.
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Runs the action and answers each message box it shows with the given button
        /// </summary>
        public static List<string> Answering(string button, Action action)
        {
            List<string> texts = new List<string>();
            // A WinForms timer ticks on the UI thread, so it still fires while the action sits in
            // a modal message box's message loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The text comes from the non-public field msgbox_text. First throws if the
                    // box has no button with the given text.
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                }
            };
            timer.Start();
            // The finally stops the timer even if the action throws.
            try { action(); } finally { timer.Stop(); }
            return texts;
        }

        public static T Get<T>(object o, string field)
        {
            // Finds instance fields only, looked up on the object's runtime type.
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
        }
    }
}
