/*
 * Main window of a multi-task website downloader. It lists the workspace folders that hold a
 * task's settings, history and error files as a tree, starts and stops a WebsiteDownloader for
 * each one, and shows progress, update histories, errors, settings and downloaded files in tabs.
 * Running downloaders live in the tasks list, keyed by task name, and nCurrentTaskCount caps how
 * many run at once. Selecting a tree node sets CurrentTaskName, which the tick, tab and toolbar
 * handlers then read. Download events and the history loader run off the UI thread and marshal
 * their list view changes back onto it, while timers refresh the status bar every 300 ms and the
 * task figures every second.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RenroVex.Lib;
using System.Threading;
using System.Xml;
using System.Collections;
using System.IO;

namespace RenroVex
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Downloaders started in this session, keyed by task name. An entry exists only from
        /// StartTaskByName until StopTaskByName, LoadAllTasks or ExitApp removes it, so ContainsKey
        /// also tests for a live downloader. Tasks that were only loaded from disk have no entry.
        /// </summary>
        private SortedList<string, WebsiteDownloader> tasks;  // 本地保存所有正在下载的内容

        /// <summary>
        /// Number of downloaders counted against PublicConst.MAX_TASK_COUNT. StartTaskByName adds
        /// one, and StopTaskByName subtracts one only when it actually removes an entry, so
        /// stopping the same task twice frees only one slot.
        /// </summary>
        private int nCurrentTaskCount = 0;                    // 当前任务个数
        /// <summary>
        /// Name of the root tree node the user last selected. The empty string means no task is
        /// chosen, and the start, stop, tab and status handlers then do nothing.
        /// </summary>
        private string strCurrentTaskName = "";               // 当前选定的任务名称

        #region 初始化及加载
        /// <summary>
        ///      初始化工作
        /// </summary>
        public Form1()
        {
            // The designer code adds two sample task nodes; LoadAllTasks, called from Form1_Load,
            // clears them and builds the tree from the workspace instead.
            InitializeComponent();
        }

        /// <summary>
        ///      当前选定的任务名称
        /// </summary>
        public string CurrentTaskName
        {
            get
            {
                return strCurrentTaskName;
            }
            set
            {
                // In this class the value is written only by treeView1_AfterSelect, LoadAllTasks
                // and task deletion, and no check is made that a task with this name exists.
                strCurrentTaskName = value;
            }
        }

        /// <summary>
        ///       窗体载入时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void Form1_Load(object sender, EventArgs e)
        {
            // The list must exist before LoadAllTasks runs, because that method iterates and
            // clears it.
            tasks = new SortedList<string, WebsiteDownloader>();
            // Download events and the history-loading thread run on threads other than the UI
            // thread and hand their list view changes to it, because under Mono a list view changed
            // from another thread corrupts GDI+ and ends the program. This setting stops WinForms
            // from throwing on cross-thread calls.
            CheckForIllegalCrossThreadCalls = false;
            // The task tree panel stays hidden until LoadTaskByName finds at least one valid task
            // folder.
            splitContainer1.Panel1Collapsed = true;
            LoadAllTasks();
            treeView1.Select();
        }

        /// <summary>
        ///      载入指定任务
        /// </summary>
        public void LoadTaskByName(string taskName)
        {
            // A folder counts as a task only when settings.xml, histories.xml and errors.xml are
            // all present in it. Other folders in the workspace are skipped without a message.
            string taskDir = UserSettings.GetWorkspaceValue() + "\\" + taskName;
            bool hasTaskFile = File.Exists(taskDir + "\\settings.xml")
                                && File.Exists(taskDir + "\\histories.xml")
                                && File.Exists(taskDir + "\\errors.xml");
            if (hasTaskFile)
            {
                // The root node's text is the task name. treeView1_AfterSelect copies it into
                // CurrentTaskName, and the start, stop and delete handlers use it as the key into
                // tasks.
                TreeNode task = treeView1.Nodes.Add(taskName);
                // ImageIndex values index imageListFile, which the designer assigns to the tree,
                // so reordering that list changes these icons.
                task.ImageIndex = 2;
                task.SelectedImageIndex = 2;
                // The child texts are matched literally by the switch in treeView1_AfterSelect to
                // choose a tab, so renaming one here needs the same change there.
                TreeNode taskRunningState = new TreeNode("下载监控");
                taskRunningState.ImageIndex = 5;
                taskRunningState.SelectedImageIndex = 5;
                task.Nodes.Add(taskRunningState);
                TreeNode taskUpdateRecords = new TreeNode("更新报告");
                taskUpdateRecords.SelectedImageIndex = 6;
                taskUpdateRecords.ImageIndex = 6;
                task.Nodes.Add(taskUpdateRecords);
                // This overload sets the key, the text and both image indexes in one call. The
                // node's children are rebuilt from the data folder each time it is selected.
                TreeNode taskDownloadedDir = task.Nodes.Add("已下载文件", "已下载文件", 7, 7);
                TreeNode taskSetting = new TreeNode("任务查看");
                taskSetting.SelectedImageIndex = 3;
                taskSetting.ImageIndex = 3;
                task.Nodes.Add(taskSetting);
                TreeNode taskErrors = new TreeNode("事件查看");
                taskErrors.ImageIndex = 4;
                taskErrors.SelectedImageIndex = 4;
                task.Nodes.Add(taskErrors);
                // Shows the tree panel that Form1_Load hid, once any task has loaded.
                splitContainer1.Panel1Collapsed = false;
            }
        }

        /// <summary>
        ///      显示下载线程状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownLoadingPageInfoShow(object sender, WebsiteDownloader.DownLoadingEventArgs e)
        {
            // The download threads raise this event; the grid is changed on the UI thread.
            if (InvokeRequired)
            {
                // BeginInvoke queues the same call on the UI thread without waiting, so a download
                // thread is not held up while the grid changes. The queued call passes this test
                // and runs the switch.
                BeginInvoke(new WebsiteDownloader.DownLoadingEventHandler(DownLoadingPageInfoShow), sender, e);
                return;
            }
            // Events from tasks other than the selected one are dropped, because listViewThreadsUI
            // shows only one task at a time.
            if (CurrentTaskName == e.TaskName)
            {
                switch (e.ThreadRunningState)
                {
                    case WebsiteDownloader.DownLoadingEventArgs.ThreadRunState.Start:
                        // Start rebuilds the grid with one row per downloader thread, and row i
                        // shows i+1 in its first column, so a ThreadCount of 3 gives rows labelled
                        // 1, 2 and 3 at indexes 0, 1 and 2. The five strings fill the depth,
                        // state, URL, bytes and progress columns.
                        listViewThreadsUI.Items.Clear();
                        for (int i = 0; i < tasks[CurrentTaskName].ThreadCount; i++)
                        {
                            ListViewItem li = listViewThreadsUI.Items.Add((i + 1).ToString(), 0);
                            string[] subItemText = { "0", e.CurrentTaskState, "", "0", "0%" };
                            li.SubItems.AddRange(subItemText);
                        }
                        break;
                    case WebsiteDownloader.DownLoadingEventArgs.ThreadRunState.Stop:
                        // Stop and Pause only rewrite existing rows: column 2 gets the state text
                        // and the icon goes back to 0. They index rows 0 to ThreadCount-1 and rely
                        // on an earlier Start event having created them.
                        for (int i = 0; i < tasks[CurrentTaskName].ThreadCount; i++)
                        {
                            ListViewItem li = listViewThreadsUI.Items[i];
                            li.SubItems[2].Text = e.CurrentTaskState;
                            li.ImageIndex = 0;
                        }
                        break;
                    case WebsiteDownloader.DownLoadingEventArgs.ThreadRunState.Pause:
                        for (int i = 0; i < tasks[CurrentTaskName].ThreadCount; i++)
                        {
                            ListViewItem li = listViewThreadsUI.Items[i];
                            li.SubItems[2].Text = e.CurrentTaskState;
                            li.ImageIndex = 0;
                        }
                        break;
                    case WebsiteDownloader.DownLoadingEventArgs.ThreadRunState.Downloading:
                        {
                            try
                            {
                                // CurrentThreadName is parsed as the zero-based row index, so
                                // thread "0" updates the row labelled 1. A name that does not
                                // parse, or a row that does not exist, throws, and the empty catch
                                // drops that update.
                                ListViewItem li = listViewThreadsUI.Items[int.Parse(e.CurrentThreadName)];
                                li.SubItems[1].Text = e.UriInfo.WebDepth.ToString();
                                li.SubItems[2].Text = e.CurrentTaskState;
                                li.SubItems[3].Text = e.UriInfo.Url;
                                li.SubItems[4].Text = e.BytesDownloaded.ToString();
                                li.SubItems[5].Text = e.ProcessState;
                                // Icon 1 with black text marks a thread that is receiving data.
                                // Connecting below uses the same icon with red text and resets
                                // bytes and progress to zero.
                                li.ImageIndex = 1;
                                li.ForeColor = Color.Black;
                            }
                            catch
                            { }
                        }
                        break;
                    case WebsiteDownloader.DownLoadingEventArgs.ThreadRunState.Connecting:
                        {
                            try
                            {
                                ListViewItem li = listViewThreadsUI.Items[int.Parse(e.CurrentThreadName)];
                                li.SubItems[1].Text = e.UriInfo.WebDepth.ToString();
                                li.SubItems[2].Text = e.CurrentTaskState;
                                li.SubItems[3].Text = e.UriInfo.Url;
                                li.SubItems[4].Text = "0";
                                li.SubItems[5].Text = "0%";
                                li.ImageIndex = 1;
                                li.ForeColor = Color.Red;
                            }
                            catch
                            { }
                        }
                        break;
                }
            }
        }

        /// <summary>
        ///      加载所有已经建立的任务
        /// </summary>
        /// 
        public void LoadAllTasks()
        {
            // Every downloader is stopped before the list is emptied and the tree is rebuilt from
            // disk, so no entry outlives its node.
            foreach (KeyValuePair<string, WebsiteDownloader> kvp in this.tasks)
            {
                kvp.Value.Stop();
            }
            this.tasks.Clear();
            // Nothing is selected after a reload, so handlers keyed by CurrentTaskName do nothing
            // until the user picks a task.
            CurrentTaskName = "";
            toolStripStatusLabel9.Text = "";
            string workSpace = UserSettings.GetWorkspaceValue();
            // Clearing the tree also removes the sample nodes that the designer built.
            treeView1.Nodes.Clear();
            if (Directory.Exists(workSpace))
            {
                string[] allTaskDirectory = Directory.GetDirectories(workSpace);
                for (int i = 0; i < allTaskDirectory.Length; i++)
                {
                    // Splitting on both separators takes the folder's last path segment as the
                    // task name, whichever separator the path uses. For example, C:\ws\news gives
                    // news.
                    string[] taskName = allTaskDirectory[i].Split('\\', '/');
                    if (taskName.Length > 0)
                    {
                        LoadTaskByName(taskName[taskName.Length - 1]);
                    }
                }
            }
        }

        #endregion
        #region 构建任务

        /// <summary>
        ///        新建任务时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void 新建任务NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu entry and the toolbar button open the same dialog with the single-website
            // download type.
            CreateNewTask(DownloadType.DownloadSingleWebsite);
        }
        private void 新建任务NToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CreateNewTask(DownloadType.DownloadSingleWebsite);
        }

        /// <summary>
        ///       新建任务
        /// </summary>
        /// <param name="type">下载类型</param>
        private void CreateNewTask(DownloadType type)
        {
            // Create mode with an empty task name. The dialog is modal, so this method returns
            // only after it closes.
            TaskSettingForm newTask = new TaskSettingForm(TaskSettingForm.SettingsType.Create, type, "");
            // Making this form the owner keeps the dialog above it and lets the dialog reach this
            // form through its Owner property.
            newTask.Owner = this;
            newTask.ShowDialog();
        }
        #endregion
        #region 任务控制

        /// <summary>
        ///   启动任务
        /// </summary>
        /// <param name="taskName">任务名称</param>
        public void StartTaskByName(string taskName)
        {
            // An empty name means no task is selected, so nothing is started.
            if (string.IsNullOrEmpty(taskName))
            {
                return;
            }

            // A task already in the list is stopped first, which removes it and gives back its
            // slot. Starting a running task therefore replaces its downloader instead of counting
            // it twice.
            if (tasks.ContainsKey(taskName))
            {
                StopTaskByName(taskName);
            }

            // With MAX_TASK_COUNT at N, a start is refused with a message while N downloaders
            // remain in the list.
            if (nCurrentTaskCount < PublicConst.MAX_TASK_COUNT)
            {
                WebsiteDownloaderOptions option = new WebsiteDownloaderOptions();
                // InitValues loads the options for this task name. The downloader is stored under
                // option.TaskName, and the event hook and Launch below run only if that key
                // matches the requested name.
                option.InitValues(taskName);
                tasks[option.TaskName] = new WebsiteDownloader(option);
                nCurrentTaskCount++;
                if (tasks.ContainsKey(taskName))
                {
                    // The handler is attached before Launch, so every event the downloader raises
                    // after launching reaches DownLoadingPageInfoShow.
                    tasks[taskName].DownLoadingPageInfoShow += new WebsiteDownloader.DownLoadingEventHandler(DownLoadingPageInfoShow);
                    tasks[taskName].Launch();
                    toolStripStatusLabel任务状态.Text = "运行中";
                }
            }
            else
            {
                MessageBox.Show(string.Format("可同时开启的任务（{0}）已满", PublicConst.MAX_TASK_COUNT), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        ///   停止任务
        /// </summary>
        /// <param name="taskName">任务名称</param>
        /// 
        public void StopTaskByName(string taskName)
        {
            if (string.IsNullOrEmpty(taskName))
            {
                return;
            }

            // Only a listed downloader is stopped, removed and uncounted. Stopping an unknown or
            // already stopped name changes nothing, not even the status label.
            if (tasks.ContainsKey(taskName))
            {
                tasks[taskName].Stop();
                toolStripStatusLabel任务状态.Text = "已停止";
                tasks.Remove(taskName);
                nCurrentTaskCount--;
            }
        }


        /// <summary>
        ///   重启任务
        /// </summary>
        /// <param name="taskName">任务名称</param>
        public void ReStartTaskByName(string taskName)
        {
            try
            {
                // Yes restarts from scratch and deletes the downloaded data folder. No keeps the
                // downloaded files but still drops the saved state, histories and errors. Cancel
                // leaves everything untouched.
                DialogResult dr = MessageBox.Show("是否删除已经下载的文件？", "提示-重启任务" + taskName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                if (dr != DialogResult.Cancel)
                {
                    // Stopping first takes the downloader out of tasks and frees its slot before
                    // its files are deleted, and StartTaskByName later builds a fresh one from the
                    // settings.
                    StopTaskByName(taskName);
                    // WebSiteDownloader.state in the task folder is deleted for both Yes and No.
                    string taskDir = UserSettings.GetWorkspaceValue() + "\\" + taskName;
                    //删除状态文件
                    if (File.Exists(taskDir + "\\WebSiteDownloader.state") == true)
                        File.Delete(taskDir + "\\WebSiteDownloader.state");

                    //删除文件
                    if (dr == DialogResult.Yes)
                    {
                        if (Directory.Exists(taskDir + "\\data") == true)
                            Directory.Delete(taskDir + "\\data", true);
                    }
                    // Errors and histories are cleared through UserSettings whichever answer was
                    // given.
                    UserSettings.ClearErrorFile(taskName);
                    UserSettings.ClearHistoryFile(taskName);
                    if (!string.IsNullOrEmpty(taskName))
                    {
                        // The task is started again even if it was not running before the restart.
                        StartTaskByName(taskName);
                    }
                }
            }
            catch (Exception ce)
            {
                // A failure after StopTaskByName, such as a locked file during deletion, is shown
                // to the user and leaves the task stopped.
                MessageBox.Show("重启任务异常" + ce.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        ///       退出程序
        /// </summary>
        /// <returns>true/false</returns>
        /// 
        public bool ExitApp()
        {
            // tasks holds only started downloaders, so the prompt appears when at least one was
            // started and not stopped in this session.
            if (tasks.Count > 0)
            {
                if (MessageBox.Show("当前有任务在运行，您确定要退出程序？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return false;
                }
            }

            foreach (KeyValuePair<string, WebsiteDownloader> kvp in this.tasks)
            {
                kvp.Value.Stop();
            }

            this.tasks.Clear();
            this.notifyIcon1.Visible = false;
            // Environment.Exit ends the process here, background download and history threads
            // included, so this method returns false only when the user cancels the prompt.
            Environment.Exit(Environment.ExitCode);
            Application.Exit();
            return true;
        }
      
        #endregion
        #region 程序事件

        /// <summary>
        ///      退出时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void 退出QToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExitApp();
        }
        private void 退出QToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExitApp();
        }

        /// <summary>
        ///       右键菜单弹出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void treeView1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A right-click also selects the node under the cursor, which raises
            // treeView1_AfterSelect and updates CurrentTaskName before a menu command runs. The
            // task menu is detached first and attached only for root nodes, so right-clicking a
            // child node or empty space shows no menu.
            if (e.Button == MouseButtons.Right)
            {
                treeView1.ContextMenuStrip = null;
                TreeNode node = treeView1.GetNodeAt(e.X, e.Y);
                treeView1.SelectedNode = node;
                if (node != null)
                {
                    if (node.Level == 0)
                    {
                        treeView1.ContextMenuStrip = contextMenuStripTaskName;
                    }
                }

            }
        }

        /// <summary>
        ///     删除所选任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void 删除任务ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only a root node can be deleted, and only when its downloader is absent or not
            // running.
            TreeNode node = treeView1.SelectedNode;
            if ((node != null) && (node.Level == 0))
            {
                string taskDir;

                if (tasks.ContainsKey(node.Text.Trim()))
                {
                    if (tasks[node.Text.Trim()].IsTaskRunning == true)
                    {
                        MessageBox.Show("任务正在运行中,请先停止任务", "提示", MessageBoxButtons.OK);
                        return;
                    }
                }

                if (MessageBox.Show("您确定要删除这项任务？", "删除任务", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        taskDir = UserSettings.GetWorkspaceValue() + "\\" + node.Text.Trim();
                        // The tree node, the live list entry and the current name are cleared
                        // before the folder and its contents are deleted. An exception at any step
                        // is shown and ends the method.
                        treeView1.Nodes.Remove(node);
                        if (tasks.ContainsKey(node.Text))
                        {
                            // Stops it and frees its slot in nCurrentTaskCount as well.
                            StopTaskByName(node.Text);
                        }
                        if (CurrentTaskName == node.Text)
                        {
                            CurrentTaskName = "";
                            toolStripStatusLabel9.Text = "";
                        }
                        Directory.Delete(taskDir, true);
                    }
                    catch (Exception exp)
                    {
                        Helper.MsgBox("删除任务异常" + exp.Message);
                        return;
                    }
                }
            }
        }

        /// <summary>
        ///       选择 指标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (treeView1.SelectedNode != null)
                {
                    TreeNode node = treeView1.SelectedNode;
                    // Walking up to the root turns any selected node, even a file deep in the
                    // downloaded-files branch, into its task's name.
                    while (node.Parent != null)
                    {
                        node = node.Parent;
                    }

                    CurrentTaskName = node.Text;
                    toolStripStatusLabel9.Text = node.Text;
                    // Fills the task figures now, as the timer would, so the child nodes read them
                    timerTaskStatus_Tick(sender, e);
                    // Every cell of the thread grid is blanked and its background set to white, so
                    // figures from the previously selected task do not linger until the next Start
                    // event.
                    using (MyLock myLock = new MyLock(this.listViewThreadsUI))
                    {
                        foreach (ListViewItem lii in listViewThreadsUI.Items)
                        {
                            lii.BackColor = Color.White;
                            for (int i = 0; i < listViewThreadsUI.Columns.Count; i++)
                            {
                                lii.SubItems[i].Text = "";
                            }
                        }
                    }
                    // The status labels are reset to zero here. They are refilled below from
                    // listViewTaskInfo for child nodes, or by timerThreadsState_Tick while the
                    // task runs.
                    toolStripStatusLabelError.Text = "错误个数: 0";
                    toolStripStatusLabel已下载的文件数.Text = "已下载: 0个文件";
                    toolStripStatusLabel3已找到的URl数.Text = "已找到的URl数: 0";
                    toolStripStatusLabelByte.Text = "已下载: 0Byte";

                    // The buttons show Running only for a listed downloader that reports
                    // IsTaskRunning. A listed one that has finished, or a task never started, gets
                    // Stop.
                    if (this.tasks.ContainsKey(CurrentTaskName))
                    {
                        if (tasks[CurrentTaskName].IsTaskRunning == true)
                        {
                            this.SetControlButtonStyle(ButtonStyle.Running);
                        }
                        else
                        {
                            this.SetControlButtonStyle(ButtonStyle.Stop);
                        }
                    }
                    else
                    {
                        this.SetControlButtonStyle(ButtonStyle.Stop);
                    }


                    if (treeView1.SelectedNode.Level == 0)
                    {
                        // Selecting the task node itself always shows the thread monitor tab.
                        tabControl1.SelectedIndex = 0;
                    }
                    else if (treeView1.SelectedNode.Level == 1)
                    {
                        // Rows are read by position, in the order timerTaskStatus_Tick adds them
                        // for a live task: 0 files, 1 bytes, 2 URLs found and 3 invalid URLs, with
                        // the last shown as the error count. If the list has fewer than four rows,
                        // the indexer throws and the outer catch shows the message.
                        toolStripStatusLabelError.Text = "错误个数:" + listViewTaskInfo.Items[3].SubItems[1].Text;
                        toolStripStatusLabel已下载的文件数.Text = "已下载:" + listViewTaskInfo.Items[0].SubItems[1].Text + " 个文件";
                        toolStripStatusLabel3已找到的URl数.Text = "已找到的URl数:" + listViewTaskInfo.Items[2].SubItems[1].Text;
                        toolStripStatusLabelByte.Text = "已下载:" + listViewTaskInfo.Items[1].SubItems[1].Text + " Byte(s)";
                        switch (treeView1.SelectedNode.Text.Trim())
                        {
                            case "下载监控":
                                tabControl1.SelectedIndex = 0;
                                break;
                            case "更新报告":
                                tabControl1.SelectedIndex = 1;
                                break;
                            case "已下载文件":
                                tabControl1.SelectedIndex = 2;
                                // FileTree builds nodes for the task's data folder. The children
                                // of its first node replace this node's children on every
                                // selection, so newly downloaded files appear.
                                TreeNode node1 = new FileTree().LoadTree(UserSettings.GetWorkspaceValue() + "\\" + CurrentTaskName + "\\data");
                                treeView1.SelectedNode.Nodes.Clear();
                                foreach (TreeNode t in node1.Nodes[0].Nodes)
                                {
                                    treeView1.SelectedNode.Nodes.Add(t);
                                }
                                break;
                            case "任务查看":
                                tabControl1.SelectedIndex = 3;
                                break;
                            case "事件查看":
                                tabControl1.SelectedIndex = 4;
                                break;
                        }
                    }
                    else
                    {
                        toolStripStatusLabelError.Text = "错误个数:" + listViewTaskInfo.Items[3].SubItems[1].Text;
                        toolStripStatusLabel已下载的文件数.Text = "已下载:" + listViewTaskInfo.Items[0].SubItems[1].Text + " 个文件";
                        toolStripStatusLabel3已找到的URl数.Text = "已找到的URl数:" + listViewTaskInfo.Items[2].SubItems[1].Text;
                        toolStripStatusLabelByte.Text = "已下载:" + listViewTaskInfo.Items[1].SubItems[1].Text + " Byte(s)";
                        // A node below level 1 is a file in the downloaded-files branch, and its
                        // full path is read from ToolTipText.
                        tabControl1.SelectedIndex = 2;
                        toolStripLabelTxtType.Text = "";
                        string fileName = treeView1.SelectedNode.ToolTipText.Trim();
                        toolStripStatusLabel7.Text = treeView1.SelectedNode.Text.Trim();
                        // The path is also stored in this label's ToolTipText, where the text and
                        // table extraction commands read it.
                        toolStripStatusLabel7.ToolTipText = fileName;
                        richTextBox2.Clear();
                        // Only these extensions are loaded into the text box, read with the system
                        // default code page. Other files just show their name in the status bar.
                        if (File.Exists(fileName) && (fileName.ToLower().EndsWith(".html")
                            || fileName.ToLower().EndsWith(".txt") || fileName.ToLower().EndsWith(".shtml")
                            || fileName.ToLower().EndsWith(".htm") || fileName.ToLower().EndsWith(".php") || fileName.ToLower().EndsWith(".mht")))
                        {
                            StreamReader sr = new StreamReader(fileName, System.Text.Encoding.Default);
                            string r = sr.ReadToEnd();
                            richTextBox2.Text = r;
                            sr.Close();
                            toolStripLabelTxtType.Text = "HTML源文件";
                        }
                    }
                }
            }
            catch (Exception se)
            {
                // Failures anywhere in the selection logic, such as a missing data folder or a
                // short task info list, are shown in a message box instead of being thrown.
                MessageBox.Show("提示信息:" + se.Message);
            }
        }

        /// <summary>
        ///      在状态栏更新任务数及下载数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void timerThreadsState_Tick(object sender, EventArgs e)
        {
            // This runs every 300 ms. Only a live downloader updates the labels, so a stopped task
            // keeps whatever treeView1_AfterSelect last wrote.
            if (tasks.ContainsKey(CurrentTaskName))
            {
                toolStripStatusLabelError.Text = "错误个数:" + tasks[CurrentTaskName].ErrorsOccur;
                toolStripStatusLabel已下载的文件数.Text = "已下载:" + tasks[CurrentTaskName].FilesDownloaded.ToString() + " 个文件";
                toolStripStatusLabel3已找到的URl数.Text = "已找到的URl数:" + tasks[CurrentTaskName].UrlsFounded;
                toolStripStatusLabelByte.Text = "已下载:" + tasks[CurrentTaskName].BytesDownloaded.ToString() + " Byte(s)";
            }
        }

        /// <summary>
        ///      关闭窗口时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            this.notifyIcon1.Visible = false;
            // ExitApp returns false only when the user cancels its prompt, and cancelling the
            // close then keeps the window open. On a confirmed exit, the process ends inside
            // ExitApp.
            if (!ExitApp())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        ///       在条目间切换时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs on every tab switch, including switches made in code by setting
            // SelectedTab or SelectedIndex.
            string taskName = CurrentTaskName;
            if (!string.IsNullOrEmpty(taskName))
            {
                // The error list and its details are emptied on every switch and reloaded only
                // when the events tab, index 4, is shown.
                this.listViewErrors.Items.Clear();
                this.richTextBoxErrorDetails.Clear();
                if (this.tabControl1.SelectedIndex == 4)
                {
                    UserSettings.ShowErrorsInListView(ref this.listViewErrors, taskName);
                }
                else if (tabControl1.SelectedIndex == 1)
                {
                    // The update report tab always loads the last hour first; the toolbar
                    // drop-down chooses the other periods.
                    this.listViewHistories.Items.Clear();
                    this.richTextBoxHistoryDetails.Clear();
                    ShowUpdateInlistView(UpdateInterval.Hour);
                }
                else if (tabControl1.SelectedIndex == 3)
                {
                    UserSettings.ShowTaskUrlsInListView(taskName, ref this.listViewTaskUrls);
                    // When a setting is missing, the labels fall back to 60 minutes and
                    // incremental grabbing.
                    toolStripLabelGrabInterval.Text = string.Format("抓取间隔：{0}（分钟）", UserSettings.GetValue(taskName, OptionsType.IntervalBetweenTwoGrabTasks, "60"));
                    toolStripLabelGrabType.Text = string.Format("抓取类型：{0}", UserSettings.GetValue(taskName, OptionsType.GrapType, "增量抓取"));
                }
            }
        }

        /// <summary>
        ///      错误列表的行被激活时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void listViewErrors_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sub-items 2 and 3 are the topic and detail columns, shown one per line in the box
            // below the list.
            if (listViewErrors.SelectedItems.Count > 0)
            {
                ListViewItem li = listViewErrors.SelectedItems[0];
                richTextBoxErrorDetails.Text = li.SubItems[2].Text + "\r\n" + li.SubItems[3].Text;
            }
        }


        /// <summary>
        ///     清空当前错误列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            if (listViewErrors.Items.Count > 0)
            {
                if (MessageBox.Show("您确定要删除所有事件？", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    string taskName = CurrentTaskName;
                    if (!string.IsNullOrEmpty(taskName))
                    {
                        listViewErrors.Items.Clear();
                        richTextBoxErrorDetails.Clear();
                        UserSettings.ClearErrorFile(taskName);
                    }
                }
            }
        }

        /// <summary>
        ///     历史记录刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewHistories.SelectedItems.Count > 0)
            {
                ListViewItem li = listViewHistories.SelectedItems[0];
                // Sub-items 2 and 3 hold the page address and the update time. The address shown
                // in the box can be clicked, which opens it through
                // richTextBoxHistoryDetails_LinkClicked.
                richTextBoxHistoryDetails.Text = string.Format("网址:{0}\r\n更新时间:{1}", li.SubItems[2].Text, li.SubItems[3].Text);
            }
        }

        private void 关于RosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm af = new AboutForm();
            af.ShowDialog();
        }

        private void 任务设置SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(CurrentTaskName))
            {
                string taskName = CurrentTaskName;
                string taskType;
                string taskPath = UserSettings.GetWorkspaceValue() + "\\" + taskName;
                XmlDocument doc = new XmlDocument();
                // The download type comes from the integer text of settings/downloadType in the
                // task's settings.xml, cast to DownloadType, so that element must exist and hold a
                // number.
                doc.Load(taskPath + "\\settings.xml");
                XmlNode nTaskType = doc.SelectSingleNode("settings/downloadType");
                taskType = nTaskType.InnerText;
                DownloadType dlType = (DownloadType)int.Parse(taskType);
                TaskSettingForm newTask = new TaskSettingForm(TaskSettingForm.SettingsType.Set, dlType, CurrentTaskName);
                newTask.ShowDialog();
            }
        }
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(CurrentTaskName))
            {
                TaskSettingForm newTask = new TaskSettingForm(TaskSettingForm.SettingsType.Set, DownloadType.DownloadSingleWebsite, CurrentTaskName);
                newTask.ShowDialog();
            }
        }

        private void 开始任务SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The context menu's start and stop commands act on the selected root node, which the
            // right-click has selected. The buttons change state before the task call is made.
            if ((treeView1.SelectedNode != null) && (treeView1.SelectedNode.Level == 0))
            {
                if (treeView1.SelectedNode.Text.Trim() != "")
                {
                    this.SetControlButtonStyle(ButtonStyle.Running);
                    StartTaskByName(treeView1.SelectedNode.Text.Trim());
                }
            }
        }

        private void 停止任务ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((treeView1.SelectedNode != null) && (treeView1.SelectedNode.Level == 0))
            {
                if (treeView1.SelectedNode.Text.Trim() != "")
                {
                    this.SetControlButtonStyle(ButtonStyle.Stop);
                    StopTaskByName(treeView1.SelectedNode.Text.Trim());
                }
            }
        }

        private void 使用说明DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // help.chm is expected next to the executable. Process.Start hands it to the
                // shell, and any failure shows a not-found message.
                string tempFile = Application.StartupPath + "\\help.chm";
                System.Diagnostics.Process.Start(tempFile);
            }
            catch (Exception)
            {
                MessageBox.Show("找不到帮助文档", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void 重启任务RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This uses CurrentTaskName, which the right-click selection has already set to this
            // root node's name.
            this.SetControlButtonStyle(ButtonStyle.Running);
            this.ReStartTaskByName(CurrentTaskName);
        }

        private enum ButtonStyle
        {
            Running = 0,
            Stop = 1
        }

        /// <summary>
        /// Keeps the toolbar buttons and the context menu entries in step. Running enables only
        /// stop and restart, and Stop enables only start.
        /// </summary>
        private void SetControlButtonStyle(ButtonStyle bs)
        {
            if (bs == ButtonStyle.Running)
            {
                this.toolStripButtonStart.Enabled = false;
                this.toolStripButtonStop.Enabled = true;
                this.toolStripButtonRestart.Enabled = true;
                this.开始任务SToolStripMenuItem.Enabled = false;
                this.停止任务ToolStripMenuItem.Enabled = true;
                this.重启任务RToolStripMenuItem.Enabled = true;
            }
            else if (bs == ButtonStyle.Stop)
            {
                this.toolStripButtonStart.Enabled = true;
                this.toolStripButtonStop.Enabled = false;
                this.toolStripButtonRestart.Enabled = false;
                this.开始任务SToolStripMenuItem.Enabled = true;
                this.停止任务ToolStripMenuItem.Enabled = false;
                this.重启任务RToolStripMenuItem.Enabled = false;
            }
        }

        private void richTextBoxHistoryDetails_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            OpenLinkPage(e.LinkText);
        }

        private void richTextBoxErrorDetails_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            OpenLinkPage(e.LinkText);
        }

        /// <summary>
        /// Process.Start passes the link to the shell, which opens it with the default handler. Any
        /// exception is reported as a missing browser.
        /// </summary>
        private void OpenLinkPage(string link)
        {
            try
            {
                System.Diagnostics.Process.Start(link);
            }
            catch (Exception e)
            {
                MessageBox.Show("您可能还没有安装浏览器：" + e.Message, "提示", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Period passed to UserSettings.ShowHistoriesInListView to choose which history entries
        /// are listed.
        /// </summary>
        public enum UpdateInterval
        {
            Hour = 0,
            Today = 1,
            Week = 2,
            Month = 3,
            All = 4,
        }
        /// <summary>
        /// Carries the period through the single object argument of ParameterizedThreadStart.
        /// </summary>
        private class UpdateType
        {
            public UpdateInterval upi;
        }

        /// <summary>
        /// The history loader thread; at most one runs at a time.
        /// </summary>
        private Thread updateThread = null;


        private void ShowUpdateInlistView(UpdateInterval upi)
        {
            // A request made while the previous loader is still alive is dropped, not queued.
            if (updateThread != null && updateThread.IsAlive)
            {
                return;
            }
            UpdateType ut = new UpdateType();
            ut.upi = upi;
            updateThread = new Thread(new ParameterizedThreadStart(ShowUpdateRun));
            // As a background thread, it does not keep the process alive after the window closes.
            updateThread.IsBackground = true;
            updateThread.Start(ut);
        }
        private void ShowUpdateRun(Object ut)
        {
            // CurrentTaskName is read when the thread runs, not when it was requested, so the list
            // follows whatever task is selected at that moment. The list view is filled on the UI
            // thread, as the download events are.
            Invoke(new MethodInvoker(delegate
            {
                // Invoke blocks the loader thread until the UI thread has filled the list.
                UserSettings.ShowHistoriesInListView(ref this.listViewHistories, CurrentTaskName, ((UpdateType)ut).upi);
            }));
        }

        #region 状态控制

        /// <summary>
        ///     刷新选定任务状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void timerTaskStatus_Tick(object sender, EventArgs e)
        {
            // This runs every second and on each tree selection. The six rows are rebuilt from
            // scratch in a fixed order that treeView1_AfterSelect relies on: files, bytes, URLs
            // found, invalid URLs, updates and time used.
            string taskName = CurrentTaskName;
            if (!string.IsNullOrEmpty(taskName))
            {
                if (tasks.ContainsKey(taskName))
                {
                    listViewTaskInfo.Items.Clear();
                    ListViewItem li1 = listViewTaskInfo.Items.Add("已下载的文件数");
                    li1.SubItems.Add(string.Format("{0} 个", tasks[taskName].FilesDownloaded.ToString()));
                    ListViewItem li2 = listViewTaskInfo.Items.Add("已下载数据量");
                    li2.SubItems.Add(string.Format("{0} Byte(s)", tasks[taskName].BytesDownloaded.ToString()));
                    ListViewItem li4 = listViewTaskInfo.Items.Add("已经找到的URL数");
                    li4.SubItems.Add(string.Format("{0} 个", tasks[taskName].UrlsFounded.ToString()));
                    ListViewItem li5 = listViewTaskInfo.Items.Add("无效的URL数");
                    li5.SubItems.Add(string.Format("{0} 个", tasks[taskName].InvalidUrl));
                    ListViewItem li6 = listViewTaskInfo.Items.Add("网页更新次数");
                    li6.SubItems.Add(string.Format("{0} 次", tasks[taskName].UpdateTimes));
                    ListViewItem li7 = listViewTaskInfo.Items.Add("任务已用时间");
                    li7.SubItems.Add(string.Format("{0}", tasks[taskName].UsedTime));
                }
                else
                {
                    // A task with no live downloader has its info list filled by
                    // UserSettings.ShowTaskInfoInListView instead.
                    UserSettings.ShowTaskInfoInListView(taskName, ref listViewTaskInfo);
                }
            }
        }


        /// <summary>
        ///       任务启动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            // The toolbar's start, stop and restart buttons act on CurrentTaskName rather than the
            // tree selection, and do nothing when no task is chosen.
            if (!string.IsNullOrEmpty(CurrentTaskName))
            {
                this.SetControlButtonStyle(ButtonStyle.Running);
                StartTaskByName(CurrentTaskName);
            }
        }

        /// <summary>
        ///       任务停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(CurrentTaskName))
            {
                this.SetControlButtonStyle(ButtonStyle.Stop);
                StopTaskByName(CurrentTaskName);
            }
        }

        /// <summary>
        ///      任务重启
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(CurrentTaskName))
            {
                this.SetControlButtonStyle(ButtonStyle.Running);
                ReStartTaskByName(CurrentTaskName);
            }
        }

        #endregion



        #region 查看更新项目


        /// <summary>
        ///       查看最近一小时更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void 最近一小时ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Selecting tabPage2 raises tabControl1_SelectedIndexChanged when another tab was
            // showing, and that starts an hour load. The load for this period then starts only if
            // no loader thread is alive.
            tabControl1.SelectedTab = tabPage2;
            ShowUpdateInlistView(UpdateInterval.Hour);
        }

        /// <summary>
        ///      查看今天更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void 今天ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This follows the same flow as the hour item, with today's period.
            tabControl1.SelectedTab = tabPage2;
            ShowUpdateInlistView(UpdateInterval.Today);
        }

        /// <summary>
        ///       查看一周内的更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void 最近一周ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPage2;
            ShowUpdateInlistView(UpdateInterval.Week);
        }

        /// <summary>
        ///       查看最近一个月更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void 最近一个月ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPage2;
            ShowUpdateInlistView(UpdateInterval.Month);
        }

        /// <summary>
        ///        查看全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void 全部ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPage2;
            ShowUpdateInlistView(UpdateInterval.All);

        }
        #endregion

        #region 工具栏

        /// <summary>
        ///       查看更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
        {
            // The main part of the split button only switches to the update report tab; the period
            // items sit in its drop-down.
            tabControl1.SelectedTab = tabPage2;
        }


        /// <summary>
        ///       文件动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void toolStripSplitButton2_ButtonClick(object sender, EventArgs e)
        {
            // The main part of the split button only switches to the file view tab; the extraction
            // items sit in its drop-down.
            tabControl1.SelectedTab = tabPage3;
        }

        /// <summary>
        ///      抽取网页文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void 抽取网页文本ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the file whose path treeView1_AfterSelect stored in
                // toolStripStatusLabel7's ToolTipText. With no file selected, or a failed read,
                // the catch returns without a message.
                StreamReader sr = new StreamReader(toolStripStatusLabel7.ToolTipText.Trim(), System.Text.Encoding.Default);
                string r = sr.ReadToEnd();
                sr.Close();
                // An empty file leaves the text box as it was.
                if (!string.IsNullOrEmpty(r))
                {
                    ExtractTable etb = new ExtractTable(r);
                    // The extracted page text replaces the source that treeView1_AfterSelect
                    // showed, and the label below records which view is shown.
                    richTextBox2.Text = etb.ExecuteText();
                    toolStripLabelTxtType.Text = "纯文本";
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        ///      抽取表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void 抽取网页表格ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                StreamReader sr = new StreamReader(toolStripStatusLabel7.ToolTipText.Trim(), System.Text.Encoding.Default);
                string r = sr.ReadToEnd();
                sr.Close();
                if (!string.IsNullOrEmpty(r))
                {
                    ExtractTable etb = new ExtractTable(r);
                    // This follows the same flow as text extraction, but ExecuteTable produces the
                    // page's table contents.
                    richTextBox2.Text = etb.ExecuteTable();
                    toolStripLabelTxtType.Text = "表格内容";
                }
            }
            catch
            {
                return;
            }
        }



        /// <summary>
        ///       清空事件数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void 清空ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletes the current task's error file only when the event list has items and the
            // user confirms.
            if (listViewErrors.Items.Count > 0)
            {
                if (MessageBox.Show("您确定要删除所有事件？", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    string taskName = CurrentTaskName;
                    if (!string.IsNullOrEmpty(taskName))
                    {
                        listViewErrors.Items.Clear();
                        richTextBoxErrorDetails.Clear();
                        UserSettings.ClearErrorFile(taskName);
                    }
                }
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            CreateNewTask(DownloadType.DownloadSingleWebsite);
        }
        #endregion

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Goes through OpenLinkPage, which reports a failure in a message box instead of
            // throwing.
            OpenLinkPage("http://webspider.example/");
        }

        #endregion
    }
}
