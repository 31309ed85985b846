/*
 * Drives the main window and the task dialog as a user would, against a local TestSite server and
 * task folder, and checks what each job leaves on disk and in the controls. Controls and private
 * handlers are reached by name through the TestSite helpers Get and Call. Message boxes are
 * answered through Answering, which returns the texts shown. Crawls run on their own threads, so
 * checks poll with WaitFor rather than reading at once.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using RenroVex.Lib;
using Xunit;
using static RenroVex.Tests.TestSite;

namespace RenroVex.Tests
{
    /// <summary>
    /// The jobs of the main window, run as the program joins them
    /// </summary>
    public class JobTests
    {
        private static Form1 Open()
        {
            // Show followed by DoEvents lets the form process its pending messages, so the task
            // tree is filled before a test reads it.
            Form1 main = new Form1();
            main.Show();
            Application.DoEvents();
            return main;
        }

        private static TreeView Tree(Form1 main)
        {
            return Get<TreeView>(main, "treeView1");
        }

        private static TreeNode Select(Form1 main, string task, string child = null)
        {
            // The task must be in the tree; otherwise First throws and the test fails at once.
            TreeNode node = Tree(main).Nodes.Cast<TreeNode>().First(n => n.Text == task);
            Tree(main).SelectedNode = node;
            if (child != null)
            {
                // the child nodes read the task figures that the timer shows
                WaitFor(() => Control<ListView>(main, "listViewTaskInfo").Items.Count == 6);
                node = node.Nodes.Cast<TreeNode>().First(n => n.Text == child);
                Tree(main).SelectedNode = node;
            }
            // DoEvents lets the selection handlers fill the view before the caller reads it.
            Application.DoEvents();
            return node;
        }

        private static T Control<T>(object form, string name)
        {
            return Get<T>(form, name);
        }

        [Fact]
        public void Start_lists_each_complete_task_with_its_five_nodes()
        {
            using (TestSite site = new TestSite())
            {
                site.Task("complete", site.Root);
                // A folder made by hand, with no task files, must not show up as a task.
                Directory.CreateDirectory(Path.Combine(site.Workspace, "notatask"));
                TreeView tree = Tree(Open());
                Assert.Equal(new[] { "complete" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The five child nodes come in this fixed order for every task.
                Assert.Equal(new[] { "下载监控", "更新报告", "已下载文件", "任务查看", "事件查看" },
                    tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void Create_dialog_writes_a_task_that_the_crawler_reads_and_refuses_a_taken_or_empty_name()
        {
            using (TestSite site = new TestSite())
            {
                Form1 main = Open();
                TaskSettingForm dialog = new TaskSettingForm(TaskSettingForm.SettingsType.Create, DownloadType.DownloadFolder, "");
                // OK hands the new task to the Owner, so the dialog needs the main window set
                // first.
                dialog.Owner = main;
                dialog.Show();
                Control<TextBox>(dialog, "textBoxTaskName").Text = "news";
                Control<TextBox>(dialog, "textBoxUrls").Lines = new[] { site.Root, site.Root + "b/" };
                Control<NumericUpDown>(dialog, "numericUpDownGrabInterval").Value = 5;
                Control<NumericUpDown>(dialog, "numericUpDownDepth").Value = 3;
                Control<NumericUpDown>(dialog, "numericUpDownThreads").Value = 4;
                Control<TextBox>(dialog, "textBoxIncludeWords").Text = "a;b";
                Control<CheckBox>(dialog, "checkBoxAllMIME").Checked = false;
                Control<TextBox>(dialog, "textBoxMIMEType").Text = "text/html";
                // The minimum stays at its default of 0, so the added row is stored as
                // text/html[0,100];.
                Control<NumericUpDown>(dialog, "numericUpDownMaxKB").Value = 100;
                Control<Button>(dialog, "buttonAddMIME").PerformClick();
                Control<Button>(dialog, "buttonOK").PerformClick();

                WebsiteDownloaderOptions options = new WebsiteDownloaderOptions();
                options.InitValues("news");
                Assert.Equal(DownloadType.DownloadFolder, options.DownLoadType);
                // The interval of 5 entered in the dialog reads back from InitValues as 300.
                Assert.Equal(300, options.GrabInterval);
                Assert.Equal(3, options.WebDepth);
                Assert.Equal(4, options.ThreadCount);
                // The include words "a;b" split at the semicolon, and the blank exclude box gives
                // an empty list.
                Assert.Equal(new[] { "a", "b" }, options.LinkIncludeWords);
                Assert.Empty(options.ExcludeFiles);
                Assert.False(options.IsAllMIMETypes);
                Assert.Equal("text/html[0,100];", options.MIMETypes);
                List<string> urls = new List<string>();
                UserSettings.GetUrlsSpecified(ref urls, "news");
                Assert.Equal(new[] { site.Root, site.Root + "b/" }, urls);
                Assert.Contains("news", Tree(main).Nodes.Cast<TreeNode>().Select(n => n.Text));

                // A taken name and a name of spaces are each refused with one message. The dialog
                // stays open and its depth of 9 is never written, so news keeps 3 and no second
                // folder appears.
                foreach (string name in new[] { "news", " " })
                {
                    TaskSettingForm refused = new TaskSettingForm(TaskSettingForm.SettingsType.Create, DownloadType.DownloadSingleWebsite, "");
                    refused.Owner = main;
                    refused.Show();
                    Control<TextBox>(refused, "textBoxTaskName").Text = name;
                    Control<NumericUpDown>(refused, "numericUpDownDepth").Value = 9;
                    Assert.Single(Answering("OK", () => Control<Button>(refused, "buttonOK").PerformClick()));
                    Assert.True(refused.Visible);
                    refused.Close();
                }
                Assert.Equal("3", UserSettings.GetValue("news", OptionsType.MaxWebDepthGrab, ""));
                Assert.Single(Directory.GetDirectories(site.Workspace));
            }
        }

        [Fact]
        public void Set_dialog_shows_the_stored_values_and_saves_only_on_OK()
        {
            using (TestSite site = new TestSite())
            {
                site.Task("t", site.Root);
                UserSettings.SetValue("t", OptionsType.MaxWebDepthGrab, "7");
                TaskSettingForm dialog = new TaskSettingForm(TaskSettingForm.SettingsType.Set, DownloadType.DownloadSingleWebsite, "t");
                dialog.Show();
                // The name box is read-only, and the stored depth of 7 and the first URL are
                // shown.
                Assert.True(Control<TextBox>(dialog, "textBoxTaskName").ReadOnly);
                Assert.Equal(7, Control<NumericUpDown>(dialog, "numericUpDownDepth").Value);
                Assert.Equal(site.Root, Control<TextBox>(dialog, "textBoxUrls").Lines[0]);
                Control<NumericUpDown>(dialog, "numericUpDownThreads").Value = 5;
                Control<TextBox>(dialog, "textBoxExcludeExt").Text = ".zip;.exe";
                // OK writes the changed thread count and the extensions; ".zip;.exe" reads back as
                // two entries.
                Control<Button>(dialog, "buttonOK").PerformClick();

                TaskSettingForm cancelled = new TaskSettingForm(TaskSettingForm.SettingsType.Set, DownloadType.DownloadSingleWebsite, "t");
                cancelled.Show();
                Assert.Equal(5, Control<NumericUpDown>(cancelled, "numericUpDownThreads").Value);
                Control<NumericUpDown>(cancelled, "numericUpDownThreads").Value = 9;
                // Cancel closes without saving, so the 9 typed here is lost and 5 stays stored.
                Control<Button>(cancelled, "buttonCancel").PerformClick();

                WebsiteDownloaderOptions options = new WebsiteDownloaderOptions();
                options.InitValues("t");
                Assert.Equal(5, options.ThreadCount);
                // Depth 7 survives because the Set dialog rewrites every loaded value, unchanged
                // ones included.
                Assert.Equal(7, options.WebDepth);
                Assert.Equal(new[] { ".zip", ".exe" }, options.ExcludeFiles);
            }
        }

        [Fact]
        public void Run_saves_the_pages_within_the_limits_and_shows_the_threads_and_figures()
        {
            using (TestSite site = new TestSite())
            {
                // With a depth limit of 2, the root at depth 0 links a.html and /sub/b.html, and
                // a.html at depth 1 links deep/c.html. c.html at depth 2 yields no links, so
                // d.html is never requested. The other host is off the server, and b.html only
                // links back to a.html, which is already queued.
                site.Page("/", "<a href='a.html'>a</a> <a href=\"/sub/b.html\">b</a> <a href='http://other.example/x.html'>x</a>");
                site.Page("/a.html", "<a href='deep/c.html'>c</a>");
                site.Page("/deep/c.html", "<a href='d.html'>d</a>");
                site.Page("/deep/d.html", "too deep");
                site.Page("/sub/b.html", "<a href='../a.html'>a</a>");
                site.Task("run", site.Root);
                UserSettings.SetValue("run", OptionsType.MaxWebDepthGrab, "2");
                Form1 main = Open();
                Select(main, "run");
                main.StartTaskByName("run");

                WaitFor(() => site.Saved("run").Length == 4);
                // The pause and DoEvents give the window time to show the final figures before
                // they are read.
                Thread.Sleep(1500);
                Application.DoEvents();
                // The root is saved as index.html, making four files in all.
                Assert.Equal(new[] { "a.html", "deep/c.html", "index.html", "sub/b.html" }, site.Saved("run"));
                Assert.DoesNotContain(site.Requests, r => r.StartsWith("/deep/d.html"));
                Assert.Equal(2, Control<ListView>(main, "listViewThreadsUI").Items.Count);
                // The status label and the history file both count the four saved pages.
                Assert.Equal("已下载:4 个文件", Control<StatusStrip>(main, "statusStrip1").Items["toolStripStatusLabel已下载的文件数"].Text);
                XmlDocument histories = new XmlDocument();
                histories.Load(Path.Combine(site.Workspace, "run", "histories.xml"));
                Assert.Equal(4, histories.SelectNodes("histories/history").Count);

                main.StopTaskByName("run");
            }
        }

        [Fact]
        public void Stop_saves_the_state_and_the_next_start_asks_only_for_changes()
        {
            using (TestSite site = new TestSite())
            {
                string home = "<a href=\"/a\">a</a> <a href=\"/b\">b</a>";
                site.Page("/", home);
                site.Page("/a", null);
                site.Page("/b", null);
                string taskPath = site.Task("again", site.Root);
                Form1 main = Open();
                Select(main, "again");
                main.StartTaskByName("again");
                // Both threads wait on an answer, holding the host's two connections, when the task stops.
                WaitFor(() => { lock (site.Requests) return site.Requests.Contains("/a ") && site.Requests.Contains("/b "); });
                main.StopTaskByName("again");
                // Stopping writes the crawl state into the task folder.
                Assert.True(File.Exists(Path.Combine(taskPath, "WebSiteDownloader.state")));

                int before = site.Requests.Count;
                main.StartTaskByName("again");
                // Each logged request is its path, a space and the quoted ETag it sent. The
                // restart asks for the root with the hash of its body, the ETag kept from the
                // first run.
                WaitFor(() => { lock (site.Requests) return site.Requests.Skip(before).Contains("/ \"" + home.GetHashCode() + "\""); });
                // the unchanged page answers 304, which is no error
                ListView threads = Control<ListView>(main, "listViewThreadsUI");
                // Column 3 of a thread row holds the URL and column 2 the status; Compelete is
                // matched as the program spells it.
                WaitFor(() => threads.Items.Cast<ListViewItem>().Any(i => i.SubItems[3].Text == site.Root && i.SubItems[2].Text == "Compelete"));
                main.StopTaskByName("again");
                XmlDocument errors = new XmlDocument();
                errors.Load(Path.Combine(taskPath, "errors.xml"));
                // No download error is logged for the root. The very first request, made before
                // any state existed, sent no ETag.
                Assert.Null(errors.SelectSingleNode("errors/error[@title='下载" + site.Root + "']"));
                Assert.Equal("/ ", site.Requests[0]);
                // Only the root was saved, since a and b never got an answer.
                Assert.Equal(1, new DownloaderInformationStorage.MyTaskInfo().LoadClassFromFile(taskPath).NFilesDownloaded);
            }
        }

        [Fact]
        public void Restart_clears_state_errors_and_history_and_deletes_the_data_only_on_Yes()
        {
            using (TestSite site = new TestSite())
            {
                site.Page("/", "home");
                string taskPath = site.Task("re", site.Root);
                string marker = Path.Combine(taskPath, "data", "127.0.0.1", "marker.txt");
                Form1 main = Open();
                main.StartTaskByName("re");
                WaitFor(() => site.Saved("re").Length == 1);
                File.WriteAllText(marker, "kept?");
                UserSettings.LogError("title", "details", "re");

                // Cancel leaves everything as it is, so the logged error is still in errors.xml.
                Answering("Cancel", () => main.ReStartTaskByName("re"));
                Assert.Contains("<error ", File.ReadAllText(Path.Combine(taskPath, "errors.xml")));

                int before = site.Requests.Count;
                // No clears the errors and the state but keeps the data: the marker stays, and the
                // next request is the root with no ETag.
                Answering("No", () => main.ReStartTaskByName("re"));
                WaitFor(() => site.Requests.Count > before);
                Assert.True(File.Exists(marker));
                Assert.DoesNotContain("<error ", File.ReadAllText(Path.Combine(taskPath, "errors.xml")));
                Assert.Equal("/ ", site.Requests[before]);

                before = site.Requests.Count;
                // Yes also deletes the downloaded data, so the marker file is gone.
                Answering("Yes", () => main.ReStartTaskByName("re"));
                WaitFor(() => site.Requests.Count > before);
                Assert.False(File.Exists(marker));
                main.StopTaskByName("re");
            }
        }

        [Fact]
        public void Delete_is_refused_while_the_task_runs_and_then_removes_its_folder()
        {
            using (TestSite site = new TestSite())
            {
                site.Page("/", "home");
                string taskPath = site.Task("del", site.Root);
                // a task whose saved state cannot be read stays in the list without running
                File.WriteAllText(Path.Combine(site.Task("broken", site.Root), "WebSiteDownloader.state"), "");
                Form1 main = Open();
                Select(main, "del");
                main.StartTaskByName("del");
                // A running task is refused with one message, and its folder is kept.
                Assert.Equal(new[] { "任务正在运行中,请先停止任务" }, Answering("OK", () => Call(main, "删除任务ToolStripMenuItem_Click", null, null)));
                Assert.True(Directory.Exists(taskPath));

                main.StopTaskByName("del");
                Answering("Yes", () => Call(main, "删除任务ToolStripMenuItem_Click", null, null));
                Assert.False(Directory.Exists(taskPath));
                // Only the broken task is left in the tree.
                Assert.Equal(new[] { "broken" }, Tree(main).Nodes.Cast<TreeNode>().Select(n => n.Text));

                Select(main, "broken");
                // Starting the broken task throws on its empty state file. The test stops that
                // downloader's timer thread itself, through the form's private task list, then
                // deletes the task and expects the running count back at 0.
                try { main.StartTaskByName("broken"); } catch (System.Runtime.Serialization.SerializationException) { }
                Get<Thread>(Get<SortedList<string, WebsiteDownloader>>(main, "tasks")["broken"], "m_TimeCountThread").Abort();
                Answering("Yes", () => Call(main, "删除任务ToolStripMenuItem_Click", null, null));
                Assert.Equal(0, Get<int>(main, "nCurrentTaskCount"));
            }
        }

        [Fact]
        public void Update_report_shows_the_last_hour_or_all_and_a_rows_details()
        {
            using (TestSite site = new TestSite())
            {
                string file = Path.Combine(site.Task("h", site.Root), "histories.xml");
                // details is the page's Last-Modified; the report goes by the time the page was fetched
                UserSettings.LogHistory(site.Root + "old.html", System.DateTime.Now.AddDays(-4).ToString(), "h");
                XmlDocument logged = new XmlDocument();
                logged.Load(file);
                ((XmlElement)logged.SelectSingleNode("histories/history")).SetAttribute("time", System.DateTime.Now.AddDays(-3).ToString());
                logged.Save(file);
                UserSettings.LogHistory(site.Root + "new.html", System.DateTime.Now.AddDays(-3).ToString(), "h");
                Form1 main = Open();
                ListView histories = Control<ListView>(main, "listViewHistories");
                Select(main, "h", "更新报告");
                WaitFor(() => histories.Items.Count == 1 && histories.Items[0].SubItems.Count == 4);
                // Column 2 of a report row holds the URL.
                Assert.Equal(site.Root + "new.html", histories.Items[0].SubItems[2].Text);

                // The All command lists both entries, oldest first. Selecting the first shows its
                // details, which start with its URL.
                Call(main, "全部ToolStripMenuItem_Click", null, null);
                WaitFor(() => histories.Items.Count == 2 && histories.Items[1].SubItems.Count == 4);
                histories.Items[0].Selected = true;
                Application.DoEvents();
                Assert.StartsWith("网址:" + site.Root + "old.html", Control<RichTextBox>(main, "richTextBoxHistoryDetails").Text);
            }
        }

        [Fact]
        public void History_keeps_every_entry_that_ten_download_threads_log_at_once()
        {
            using (TestSite site = new TestSite())
            {
                string taskPath = site.Task("many", site.Root);
                // Ten threads log five entries each at the same time into one histories.xml. All
                // 50 must be there, so no write may be lost.
                Thread[] threads = Enumerable.Range(0, 10).Select(t => new Thread(() =>
                {
                    for (int i = 0; i < 5; i++)
                    {
                        UserSettings.LogHistory(site.Root + t + "-" + i + ".html", System.DateTime.Now.ToString(), "many");
                    }
                })).ToArray();
                foreach (Thread thread in threads) thread.Start();
                foreach (Thread thread in threads) thread.Join();
                XmlDocument histories = new XmlDocument();
                histories.Load(Path.Combine(taskPath, "histories.xml"));
                Assert.Equal(50, histories.SelectNodes("histories/history").Count);
            }
        }

        [Fact]
        public void Downloaded_files_show_as_a_tree_and_a_page_shows_its_source()
        {
            using (TestSite site = new TestSite())
            {
                string taskPath = site.Task("f", site.Root);
                Directory.CreateDirectory(Path.Combine(taskPath, "data", "127.0.0.1", "sub"));
                File.WriteAllText(Path.Combine(taskPath, "data", "127.0.0.1", "index.html"), "<p>source</p>");
                Form1 main = Open();
                TreeNode files = Select(main, "f", "已下载文件");
                TreeNode host = files.Nodes[0];
                Assert.Equal("127.0.0.1", host.Text);
                // The host folder is the first node under the files node, and a subfolder is
                // listed before a file.
                Assert.Equal(new[] { "sub", "index.html" }, host.Nodes.Cast<TreeNode>().Select(n => n.Text));

                Tree(main).SelectedNode = host.Nodes[1];
                Application.DoEvents();
                // Selecting a file node shows its raw text.
                Assert.Equal("<p>source</p>", Control<RichTextBox>(main, "richTextBox2").Text);
            }
        }

        [Fact]
        public void Extract_shows_the_text_or_the_tables_of_the_selected_page()
        {
            using (TestSite site = new TestSite())
            {
                string taskPath = site.Task("x", site.Root);
                Directory.CreateDirectory(Path.Combine(taskPath, "data", "127.0.0.1"));
                File.WriteAllText(Path.Combine(taskPath, "data", "127.0.0.1", "index.html"),
                    "<h1>Title</h1><table><tr><td>a</td><td>b</td></tr></table>");
                Form1 main = Open();
                TreeNode files = Select(main, "x", "已下载文件");
                Tree(main).SelectedNode = files.Nodes[0].Nodes[0];
                Application.DoEvents();
                RichTextBox viewer = Control<RichTextBox>(main, "richTextBox2");

                // Each extract command replaces the viewer text with the result for the selected
                // page. Carriage returns are dropped before comparing.
                Call(main, "抽取网页文本ToolStripMenuItem1_Click", null, null);
                Assert.Equal("Title\na b\n", viewer.Text.Replace("\r", ""));
                Call(main, "抽取网页表格ToolStripMenuItem_Click", null, null);
                Assert.Equal("a\tb\n", viewer.Text.Replace("\r", ""));
            }
        }

        [Fact]
        public void Task_view_shows_the_urls_the_interval_and_the_stored_figures()
        {
            using (TestSite site = new TestSite())
            {
                string taskPath = site.Task("v", site.Root);
                DownloaderInformationStorage state = new DownloaderInformationStorage();
                state.TaskInfo.NFilesDownloaded = 3;
                state.StoreClassPermanently(taskPath);
                Form1 main = Open();
                Select(main, "v", "任务查看");
                // Column 1 of the URL list holds the entry URL, and the interval label is in
                // minutes.
                Assert.Equal(site.Root, Control<ListView>(main, "listViewTaskUrls").Items[0].SubItems[1].Text);
                Assert.Equal("抓取间隔：60（分钟）", Control<ToolStripLabel>(main, "toolStripLabelGrabInterval").Text);
                ListView figures = Control<ListView>(main, "listViewTaskInfo");
                WaitFor(() => figures.Items.Count == 6);
                // The first figure row shows the stored downloaded-file count of 3.
                Assert.Equal("3 个", figures.Items[0].SubItems[1].Text);
            }
        }

        [Fact]
        public void Events_list_the_errors_with_details_and_can_be_cleared()
        {
            using (TestSite site = new TestSite())
            {
                string taskPath = site.Task("e", site.Root);
                UserSettings.LogError("下载x", "timeout", "e");
                UserSettings.LogError("下载y", "refused", "e");
                Form1 main = Open();
                Select(main, "e", "事件查看");
                ListView errors = Control<ListView>(main, "listViewErrors");
                Assert.Equal(2, errors.Items.Count);
                errors.Items[1].Selected = true;
                Application.DoEvents();
                // The details show the title and the text on two lines. The Replace calls make the
                // check hold for both LF and CRLF line ends.
                Assert.Equal("下载y\r\nrefused", Control<RichTextBox>(main, "richTextBoxErrorDetails").Text.Replace("\n", "\r\n").Replace("\r\r", "\r"));

                // Clearing confirms with one message, then empties both the list and errors.xml.
                Answering("OK", () => Call(main, "清空ToolStripMenuItem_Click", null, null));
                Assert.Empty(errors.Items);
                Assert.DoesNotContain("<error ", File.ReadAllText(Path.Combine(taskPath, "errors.xml")));
            }
        }

        [Fact]
        public void Manual_without_help_file_says_so()
        {
            using (new TestSite())
            {
                Form1 main = Open();
                // With no help file, the manual command shows only this message.
                Assert.Equal(new[] { "找不到帮助文档" }, Answering("OK", () => Call(main, "使用说明DToolStripMenuItem_Click", null, null)));
            }
        }
    }
}
