/*
 * Keeps each download task's configuration and logs as XML files in one folder per task name,
 * under a workspace path stored in the per-user application registry key. Each task folder holds
 * settings.xml, histories.xml, errors.xml, requests.xml and a data subfolder. CreateNewTask builds
 * that folder and writes the default files. After that, each getter or setter loads settings.xml,
 * reads or changes one node found by a fixed XPath, and saves the file when it changes something.
 * Download threads append to the two log files through LogError and LogHistory while the UI reads
 * and clears them, and all of this file access shares one static lock. The Show methods fill
 * WinForms ListView controls from those files, and most failures end in a message box or a quietly
 * returned default instead of an exception reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace RenroVex.Lib
{
    /// <summary>
    /// Every member is static, so there is no per-instance state. The only shared state is the
    /// static log lock and the registry value behind GetWorkspaceValue. Each public method reads
    /// that value afresh on every call, and the one log lock is shared by all tasks.
    /// </summary>
    class UserSettings
    {
        /// <summary>
        /// Value name under Application.UserAppDataRegistry that holds the workspace folder path;
        /// it is read and written only through GetWorkspaceValue and SetWorkspaceValue.
        /// </summary>
        private const string WORKSPACE_TAG = "app_workspace";

        //下载线程同时写日志文件, 读写日志时持有此锁
        private static object m_logLock = new object();

        /// <summary>
        /// Resolves the root folder for task folders; every path in this class is built by
        /// appending a backslash and the task name to this value.
        /// </summary>
        public static string GetWorkspaceValue()
        {
            // The registry returns null when the value was never set; the string cast throws
            // InvalidCastException if a non-string value was stored under this name.
            string workspace = (string)Application.UserAppDataRegistry.GetValue(WORKSPACE_TAG);
            if (string.IsNullOrEmpty(workspace))
            {
                // Fallback when nothing usable is stored: the process current directory at the
                // moment of the call, so task paths then resolve relative to wherever the process
                // is running.
                workspace = System.Environment.CurrentDirectory;
            }
            return workspace;
        }

        public static void SetWorkspaceValue(string strValue)
        {
            // Takes effect on the very next call, because nothing caches the workspace; task
            // folders under the old path are not moved, so they stop being found by name.
            Application.UserAppDataRegistry.SetValue(WORKSPACE_TAG, strValue);
        }

        /// <summary>
        /// 创建新的Task并创建XML配置文件并保存
        /// </summary>
        public static bool CreateNewTask(string taskName,
            DownloadType downloadType,
            int grabInterval, string grabType,
            List<string> urls)
        {
            // The task name is used directly as a folder name, so it must be a valid Windows path
            // segment; invalid characters make CreateDirectory throw and this method return false.
            string workspace = GetWorkspaceValue();
            string taskPath = workspace + @"\" + taskName;
            // An existing folder is never reused or overwritten; a second task with the same name
            // is refused here before any file is written.
            if (Directory.Exists(taskPath))
            {
                return false; //文件夹已存在
            }
            else
            {
                try
                {
                    Directory.CreateDirectory(taskPath);
                }
                catch
                {
                    return false;
                }
            }
            // Files are written only after the folder exists. Example: workspace C:\Work and task
            // "news" yield C:\Work\news\data plus settings.xml, histories.xml, errors.xml and
            // requests.xml in C:\Work\news.
            CreateDataFolder(taskPath);
            bool bSettingXmlCreated = CreateNewTaskSettingXML(taskName, taskPath,
                            downloadType, grabInterval, grabType, urls);
            bool bHistoryXmlCreated = CreateNewTaskHistoriesInfoXML(taskPath);
            bool bErrorXmlCreated = CreateNewTaskErrorsInfoXML(taskPath);
            bool bRequestXmlCreated = CreateNewTaskRequestXml(taskPath);

            // The task folder stays in place whichever value is returned, so a later call with the
            // same name is refused at the existence check above.
            if (!bSettingXmlCreated || !bHistoryXmlCreated || !bErrorXmlCreated
                || !bRequestXmlCreated)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends the text of every child of settings/Urls to the caller's list without clearing
        /// it first, so a non-empty list grows. Child element names are not checked, so any child's
        /// text counts as a URL.
        /// </summary>
        public static void GetUrlsSpecified(ref List<string> urls, string taskName)
        {
            try
            {
                string workspace = GetWorkspaceValue();
                string fileName = workspace + @"\" + taskName + @"\settings.xml";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(fileName);
                // SelectSingleNode returns null when the Urls element is absent; the loop then
                // throws NullReferenceException, which the catch below turns into a message box
                // instead of passing it to the caller.
                XmlNode xn = xmlDoc.SelectSingleNode("settings/Urls");
                foreach (XmlNode urlNode in xn.ChildNodes)
                {
                    urls.Add(urlNode.InnerText);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("配置文件被非法更改:" + ex.Message, "提示", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Replaces the whole URL list: the Urls element is emptied and one url element is written
        /// per entry in list order, so an empty list leaves an empty Urls element.
        /// </summary>
        public static void SetUrlsSpecified(string taskName, List<string> urls)
        {
            try
            {
                string workspace = GetWorkspaceValue();
                string settingsFile = workspace + @"\" + taskName + @"\settings.xml";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(settingsFile);
                XmlNode xn = xmlDoc.SelectSingleNode("settings/Urls");
                // RemoveAll drops the element's attributes as well as its children.
                xn.RemoveAll();
                foreach (string url in urls)
                {
                    XmlNode newUrlNode = xmlDoc.CreateElement("url");
                    newUrlNode.InnerText = url;
                    xn.AppendChild(newUrlNode);
                }
                // The file is saved only after every step above succeeds, so a failure leaves
                // settings.xml unchanged on disk.
                xmlDoc.Save(settingsFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show("网页地址列表保存失败:" + ex.Message, "提示", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Builds a semicolon-terminated list from the checked entries of settings/allowMIMETypes.
        /// Each entry's text holds tab-separated fields as written by SetAllowMIMETypes. Returns an
        /// empty string when the file is missing, nothing is checked, or any error occurs.
        /// </summary>
        public static string GetMIMETypes(string taskName)
        {
            string types = "";
            try
            {

                string workspace = GetWorkspaceValue();
                string taskPath = workspace + @"\" + taskName;
                if (File.Exists(taskPath + @"\settings.xml"))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(taskPath + @"\settings.xml");
                    XmlNode xn = xmlDoc.SelectSingleNode("settings/allowMIMETypes");
                    if (xn != null)
                    {
                        for (int i = 0; i < xn.ChildNodes.Count; i++)
                        {
                            XmlNode node = xn.ChildNodes[i];
                            // Entries without a Checked attribute are skipped, so items saved
                            // while the list view had no check boxes never appear here. The
                            // comparison ignores case because bool.ToString() writes "True".
                            XmlAttribute checkAtr = node.Attributes["Checked"];
                            if (checkAtr == null ||
                                checkAtr.Value.ToLower() != "true")
                            {
                                continue;
                            }
                            string[] split = node.InnerText.Split('\t');
                            // An entry needs at least two fields to be kept. Example:
                            // "text/html\t0\t100" gives "text/html[0,100];", "image/png\tx" gives
                            // "image/png;", and a lone field "video" is dropped. Fields after the
                            // third are ignored.
                            if (split.Length > 1)
                            {
                                types += split[0];
                                if (split.Length > 2)
                                {
                                    types += "[" + split[1] + "," + split[2] + "]";
                                }
                                types += ";";
                            }
                        }
                    }
                }
            }
            catch { }
            return types;
        }

        /// <summary>
        /// Returns defaultValue when the file or node is missing, because every error is
        /// swallowed. DownloadFolder is always
        /// "&lt;workspace&gt;\&lt;taskName&gt;\data" and does not come from the file. Even so,
        /// settings.xml must still load, or defaultValue is returned.
        /// </summary>
        public static string GetValue(string taskName, OptionsType optionsType, string defaultValue)
        {
            // Starts as the default, so a missing file, a missing node (whose InnerText access
            // throws) or an OptionsType with no case below all fall back to it.
            string value = defaultValue;
            try
            {
                string workspace = GetWorkspaceValue();
                string taskPath = workspace + @"\" + taskName;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(taskPath + @"\settings.xml");
                XmlNode xn;
                // Each value comes back as the raw element text for callers to parse. Booleans
                // read back as "True" or "False" as written at creation, and a node that exists
                // but is empty returns "" rather than the default.
                switch (optionsType)
                {
                    case OptionsType.DownloadFolder:
                        value = taskPath + @"\data";
                        break;
                    case OptionsType.MaxWebDepthGrab:
                        xn = xmlDoc.SelectSingleNode("settings/pageDepth");
                        value = xn.InnerText;
                        break;
                    case OptionsType.RequestTimeOut:
                        xn = xmlDoc.SelectSingleNode("settings/timeRestrictions/connectionTimeout");
                        value = xn.InnerText;
                        break;
                    case OptionsType.SleepTimeWhenNoUrlsInQueue:
                        xn = xmlDoc.SelectSingleNode("settings/timeRestrictions/sleepTimeWhenRefsQueueEmpty");
                        value = xn.InnerText;
                        break;
                    case OptionsType.SleepTimeBeforeLaunchNextConnection:
                        xn = xmlDoc.SelectSingleNode("settings/timeRestrictions/sleepTimeBetweenTwoConnections");
                        value = xn.InnerText;
                        break;
                    case OptionsType.KeepSpiderInSameUrlServer:
                        xn = xmlDoc.SelectSingleNode("settings/keepSameUrlServer");
                        value = xn.InnerText;
                        break;
                    case OptionsType.IsAllMIMETyeps:
                        xn = xmlDoc.SelectSingleNode("settings/isAllowAllMIMETypes");
                        value = xn.InnerText;
                        break;
                    case OptionsType.KeepConnectonAliveAfterGrabOnePage:
                        xn = xmlDoc.SelectSingleNode("settings/keepConnectionAlive");
                        value = xn.InnerText;
                        break;
                    case OptionsType.ExcludeHosts:
                        xn = xmlDoc.SelectSingleNode("settings/exclusions/excludeHosts ");
                        value = xn.InnerText;
                        break;
                    case OptionsType.ExcludeWordsInHtmlContent:
                        xn = xmlDoc.SelectSingleNode("settings/exclusions/excludeWords");
                        value = xn.InnerText;
                        break;
                    case OptionsType.ExcludeFileExtensions:
                        xn = xmlDoc.SelectSingleNode("settings/exclusions/excludeFilesExt");
                        value = xn.InnerText;
                        break;
                    case OptionsType.ThreadsCount:
                        xn = xmlDoc.SelectSingleNode("settings/threadCount");
                        value = xn.InnerText;
                        break;
                    case OptionsType.IntervalBetweenTwoGrabTasks:
                        // Read from inside timeRestrictions; the unit attribute (minute(s) in
                        // newly created files) is not consulted here.
                        xn = xmlDoc.SelectSingleNode("settings/timeRestrictions/grabInterval");
                        value = xn.InnerText;
                        break;
                    case OptionsType.GrapType:
                        xn = xmlDoc.SelectSingleNode("settings/grabType");
                        value = xn.InnerText;
                        break;
                    case OptionsType.DownloadType:
                        xn = xmlDoc.SelectSingleNode("settings/downloadType");
                        value = xn.InnerText;
                        break;
                    case OptionsType.TaskName:
                        xn = xmlDoc.SelectSingleNode("settings/taskName");
                        value = xn.InnerText;
                        break;
                    case OptionsType.IncludeWordsInLink:
                        xn = xmlDoc.SelectSingleNode("settings/exclusions/LinkIncludeWords");
                        value = xn.InnerText;
                        break;
                    case OptionsType.SpecifiedFolder:
                        xn = xmlDoc.SelectSingleNode("settings/specifiedFolder");
                        value = xn.InnerText;
                        break;
                    case OptionsType.MaxLinkLength:
                        xn = xmlDoc.SelectSingleNode("settings/maxLinkLength");
                        value = xn.InnerText;
                        break;
                }
            }
            catch { }
            return value;
        }

        /// <summary>
        /// Overwrites the text of one existing settings node, chosen by the same XPaths GetValue
        /// uses. The two switches must stay in step, or a value written under one path is read back
        /// from another.
        /// </summary>
        public static void SetValue(string taskName, OptionsType name, string value)
        {
            try
            {
                string workspace = GetWorkspaceValue();
                string settingsFile = workspace + @"\" + taskName + @"\settings.xml";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(settingsFile);
                XmlNode xn = null;
                // DownloadFolder has no case here because GetValue derives it from the task path,
                // so passing it leaves xn null and changes nothing.
                switch (name)
                {
                    case OptionsType.MaxWebDepthGrab:
                        xn = xmlDoc.SelectSingleNode("settings/pageDepth");
                        break;
                    case OptionsType.RequestTimeOut:
                        xn = xmlDoc.SelectSingleNode("settings/timeRestrictions/connectionTimeout");
                        break;
                    case OptionsType.SleepTimeWhenNoUrlsInQueue:
                        xn = xmlDoc.SelectSingleNode("settings/timeRestrictions/sleepTimeWhenRefsQueueEmpty");
                        break;
                    case OptionsType.SleepTimeBeforeLaunchNextConnection:
                        xn = xmlDoc.SelectSingleNode("settings/timeRestrictions/sleepTimeBetweenTwoConnections");
                        break;
                    case OptionsType.KeepSpiderInSameUrlServer:
                        xn = xmlDoc.SelectSingleNode("settings/keepSameUrlServer");
                        break;
                    case OptionsType.IsAllMIMETyeps:
                        xn = xmlDoc.SelectSingleNode("settings/isAllowAllMIMETypes");
                        break;
                    case OptionsType.KeepConnectonAliveAfterGrabOnePage:
                        xn = xmlDoc.SelectSingleNode("settings/keepConnectionAlive");
                        break;
                    case OptionsType.ExcludeHosts:
                        xn = xmlDoc.SelectSingleNode("settings/exclusions/excludeHosts ");
                        break;
                    case OptionsType.ExcludeWordsInHtmlContent:
                        xn = xmlDoc.SelectSingleNode("settings/exclusions/excludeWords");
                        break;
                    case OptionsType.ExcludeFileExtensions:
                        xn = xmlDoc.SelectSingleNode("settings/exclusions/excludeFilesExt");
                        break;
                    case OptionsType.ThreadsCount:
                        xn = xmlDoc.SelectSingleNode("settings/threadCount");
                        break;
                    case OptionsType.IntervalBetweenTwoGrabTasks:
                        xn = xmlDoc.SelectSingleNode("settings/timeRestrictions/grabInterval");
                        break;
                    case OptionsType.GrapType:
                        xn = xmlDoc.SelectSingleNode("settings/grabType");
                        break;
                    case OptionsType.DownloadType:
                        xn = xmlDoc.SelectSingleNode("settings/downloadType");
                        break;
                    case OptionsType.TaskName:
                        xn = xmlDoc.SelectSingleNode("settings/taskName");
                        break;
                    case OptionsType.IncludeWordsInLink:
                        xn = xmlDoc.SelectSingleNode("settings/exclusions/LinkIncludeWords");
                        break;
                    case OptionsType.SpecifiedFolder:
                        xn = xmlDoc.SelectSingleNode("settings/specifiedFolder");
                        break;
                    case OptionsType.MaxLinkLength:
                        xn = xmlDoc.SelectSingleNode("settings/maxLinkLength");
                        break;
                }
                // A missing node is not created, and the file is saved only when a node was found,
                // so writing to a settings.xml that lacks the element does nothing and shows no
                // message.
                if (xn != null)
                {
                    // Setting InnerText replaces the element's children but keeps its attributes,
                    // so the unit attribute on the timing nodes survives.
                    xn.InnerText = value;
                    xmlDoc.Save(settingsFile);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("信息保存出错:" + ex.Message, "提示", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 显示错误项目的数据内容
        /// </summary>
        /// <param name="listViewErrors">显示错误项目的列表</param>
        /// <param name="taskName">需要显示错误项目的任务</param>
        /// <returns></returns>
        public static bool ShowErrorsInListView(ref ListView listViewErrors, string taskName)
        {
            try
            {
                // Cleared before the file is read, so a failure leaves the list empty or holding
                // only the rows added before the error.
                listViewErrors.Items.Clear();
                //设置文件目录
                string workspace = GetWorkspaceValue();
                string logFile = workspace + @"\" + taskName + @"\errors.xml";
                XmlDocument xmlDoc = new XmlDocument();
                // Only the load runs under the lock; parsing works on the in-memory copy, so an
                // error logged after the load appears only on the next refresh.
                using (MyLock myLock = new MyLock(m_logLock))
                {
                    xmlDoc.Load(logFile);
                }
                //加载节点
                XmlNode xn = xmlDoc.SelectSingleNode("errors");
                //解析节点
                int i = 0;
                foreach (XmlNode node in xn.ChildNodes)
                {
                    ListViewItem lvi = listViewErrors.Items.Add((i + 1).ToString());
                    // Attributes are read by position, and LogError creates them in the order
                    // time, title, details. Each row shows a 1-based number followed by those
                    // three values. An element with fewer than three attributes throws and sends
                    // control to the catch.
                    string[] errorValues = { node.Attributes[0].Value,
                                      node.Attributes[1].Value,
                                      node.Attributes[2].Value };
                    lvi.SubItems.AddRange(errorValues);
                    i++;
                }
                return true;
            }
            catch (Exception ex)//处理异常，如果文件被非法更改可处理异常，并重新写日志文件
            {
                MessageBox.Show("配置文件被非法更改:" + ex.Message, "提示", MessageBoxButtons.OK);
                //配置文件被非法修改则清除非法内容
                string workspace = GetWorkspaceValue();
                // A parse error, a missing errors root (a null reference above) and a missing file
                // all reach the reset below. The reset rewrites errors.xml as an empty errors
                // root, discarding every entry it held.
                string taskPath = workspace + @"\" + taskName;
                // A file that exists but could not be read, e.g. while another writer holds it,
                // keeps its entries.
                if (!(ex is IOException) || ex is FileNotFoundException)
                    CreateNewTaskErrorsInfoXML(taskPath);
                return false;
            }
        }

        /// <summary>
        /// Fills the history list with the entries whose logged time falls inside the window chosen
        /// by upi, read from histories.xml in file order.
        /// </summary>
        public static void ShowHistoriesInListView(ref ListView listViewHistories,
            string taskName, Form1.UpdateInterval upi)
        {
            try
            {
                listViewHistories.Items.Clear();
                //加载日志
                XmlDocument xmlDoc = new XmlDocument();
                string workspace = GetWorkspaceValue();
                string logFile = workspace + @"\" + taskName + @"\histories.xml";
                using (MyLock myLock = new MyLock(m_logLock))
                {
                    xmlDoc.Load(logFile);
                }
                //加载节点
                XmlNode xn = xmlDoc.SelectSingleNode("histories");
                //解析节点
                int i = 0;
                foreach (XmlNode node in xn.ChildNodes)
                {
                    // Each entry has its own try, so one unreadable entry is skipped without
                    // stopping the rest. One example is a time written under a different culture
                    // setting from the one Convert.ToDateTime now uses.
                    try
                    {
                        // Attribute order as written by LogHistory is title, details, time, so
                        // index 2 is the time the entry was logged. Entries whose time does not
                        // parse as a date throw, and the inner catch skips them.
                        DateTime dt = Convert.ToDateTime(node.Attributes[2].Value);
                        bool bShow = false;
                        #region logic
                        // The windows are rolling spans back from now, not calendar periods: Today
                        // is the last 24 hours and Month the last 30 days. Example with Hour at
                        // 10:30: an entry at 9:45 is shown because 9:30 < 9:45, and one at 9:15 is
                        // not.
                        TimeSpan hour = new TimeSpan(1, 0, 0);
                        TimeSpan day = new TimeSpan(1, 0, 0, 0);
                        TimeSpan week = new TimeSpan(7, 0, 0, 0);
                        TimeSpan month = new TimeSpan(30, 0, 0, 0);
                        // A upi value other than the five tested here leaves bShow false, so no
                        // entry is shown for it.
                        if (upi == Form1.UpdateInterval.All)
                        {
                            bShow = true;
                        }
                        else if (upi == Form1.UpdateInterval.Hour && DateTime.Now.Subtract(hour) < dt)
                        {
                            bShow = true;
                        }
                        else if (upi == Form1.UpdateInterval.Today && DateTime.Now.Subtract(day) < dt)
                        {
                            bShow = true;
                        }
                        else if (upi == Form1.UpdateInterval.Week && DateTime.Now.Subtract(week) < dt)
                        {
                            bShow = true;
                        }
                        else if (upi == Form1.UpdateInterval.Month && DateTime.Now.Subtract(month) < dt)
                        {
                            bShow = true;
                        }
                        #endregion
                        if (bShow)
                        {
                            // i advances only for shown rows, so the numbering has no gaps when
                            // entries are filtered out or skipped.
                            ListViewItem lvi = listViewHistories.Items.Add((i + 1).ToString());
                            // Columns are time, title, details, reordered from the stored
                            // attribute order title, details, time.
                            string[] historyLine = { node.Attributes[2].Value,
                            node.Attributes[0].Value,
                            node.Attributes[1].Value};
                            lvi.SubItems.AddRange(historyLine);
                            i++;
                        }
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("配置文件被非法更改:" + ex.Message, "提示", MessageBoxButtons.OK);
                // A malformed file or a missing histories root also leads to the reset below,
                // which replaces histories.xml with an empty root and discards its entries.
                string workspace = GetWorkspaceValue();
                string taskPath = workspace + @"\" + taskName;
                // As in ShowErrorsInListView, a file that could not be read keeps its entries.
                if (!(ex is IOException) || ex is FileNotFoundException)
                    CreateNewTaskHistoriesInfoXML(taskPath);
            }
        }

        /// <summary>
        /// Shows the task's start URLs, one numbered row each, 1-based.
        /// </summary>
        public static void ShowTaskUrlsInListView(string taskName, ref ListView listViewTaskUrls)
        {
            try
            {
                listViewTaskUrls.Items.Clear();
                XmlDocument xmlDoc = new XmlDocument();
                string workspace = GetWorkspaceValue();
                string settingsFile = workspace + @"\" + taskName + @"\settings.xml";
                // A missing or malformed settings.xml throws at this load and shows this method's
                // message, so GetUrlsSpecified, which loads the file again for the actual read, is
                // not reached.
                xmlDoc.Load(settingsFile);
                List<string> urls = new List<string>();
                GetUrlsSpecified(ref urls, taskName);
                for (int i = 0; i < urls.Count; i++)
                {
                    ListViewItem lvi = listViewTaskUrls.Items.Add((i + 1).ToString());
                    lvi.SubItems.Add(urls[i]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("配置文件被非法更改:" + ex.Message, "提示", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Shows the task's running totals as label and value rows, loaded through
        /// MyTaskInfo.LoadClassFromFile from the task folder. Any failure is swallowed with no
        /// message, leaving the list empty or partly filled.
        /// </summary>
        public static void ShowTaskInfoInListView(string taskName, ref ListView listViewTaskInfo)
        {
            try
            {
                listViewTaskInfo.Items.Clear();
                string workspace = GetWorkspaceValue();
                string taskPath = workspace + @"\" + taskName;
                DownloaderInformationStorage.MyTaskInfo taskinfo
                    = (new DownloaderInformationStorage.MyTaskInfo()).LoadClassFromFile(taskPath);
                ListViewItem lvi1 = listViewTaskInfo.Items.Add("已下载的文件数");
                lvi1.SubItems.Add(string.Format("{0} 个", taskinfo.NFilesDownloaded.ToString()));
                ListViewItem lvi2 = listViewTaskInfo.Items.Add("已下载数据量");
                lvi2.SubItems.Add(string.Format("{0} Byte(s)", taskinfo.NBytesDownloaded.ToString()));
                ListViewItem lvi3 = listViewTaskInfo.Items.Add("已经找到的URL数");
                lvi3.SubItems.Add(string.Format("{0} 个", taskinfo.NUrlsFound.ToString()));
                ListViewItem lvi4 = listViewTaskInfo.Items.Add("无效的URL数");
                lvi4.SubItems.Add(string.Format("{0} 个", taskinfo.NInvalidUrl));
                ListViewItem lvi5 = listViewTaskInfo.Items.Add("网页更新次数");
                lvi5.SubItems.Add(string.Format("{0} 次", taskinfo.NUpdateTimes));
                ListViewItem lvi6 = listViewTaskInfo.Items.Add("任务已用时间");
                lvi6.SubItems.Add(string.Format("{0}", Helper.ConvertSecondsToDateTimeString(taskinfo.NUsedTime)));
            }
            catch { }
        }

        /// <summary>
        /// Shows every allowMIMETypes entry, checked or not, splitting its tab-separated text into
        /// the first column and its subitems, which reverses the join done in SetAllowMIMETypes.
        /// </summary>
        public static void ShowFileTypeInListView(string taskName, ref ListView listViewFileTypes)
        {
            try
            {
                string workspace = GetWorkspaceValue();
                string settingsFile = workspace + @"\" + taskName + @"\settings.xml";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(settingsFile);
                // Only XmlException is caught, so a missing file, or a missing allowMIMETypes
                // element that makes the loop throw on null, propagates to the caller.
                XmlNode xn = xmlDoc.SelectSingleNode("settings/allowMIMETypes");
                listViewFileTypes.Items.Clear();
                foreach (XmlNode node in xn.ChildNodes)
                {
                    string[] subItems = node.InnerText.Split('\t');
                    //create first subitem
                    ListViewItem lvi = listViewFileTypes.Items.Add(subItems[0]);
                    for (int i = 1; i < subItems.Length; i++)
                    {
                        lvi.SubItems.Add(subItems[i]);
                    }
                    // Check state is applied only when the list view has check boxes; an entry
                    // without a Checked attribute keeps the item's default unchecked state.
                    if (listViewFileTypes.CheckBoxes)
                    {
                        XmlAttribute checkAtr = node.Attributes["Checked"];
                        if (checkAtr != null)
                            lvi.Checked = checkAtr.Value.ToLower() == "true";
                    }
                }
            }
            catch (XmlException ex)
            {
                MessageBox.Show("配置文件被非法更改:" + ex.Message, "提示", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Rewrites allowMIMETypes from the list view, with one Item element per row in display
        /// order, replacing every earlier entry.
        /// </summary>
        public static void SetAllowMIMETypes(string taskName, ListView listViewFileMatches)
        {
            try
            {
                string workspace = GetWorkspaceValue();
                string settingsFile = workspace + @"\" + taskName + @"\settings.xml";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(settingsFile);
                XmlNode xn = xmlDoc.SelectSingleNode("settings/allowMIMETypes");
                xn.RemoveAll();
                foreach (ListViewItem lvi in listViewFileMatches.Items)
                {
                    XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "Item", "");
                    if (listViewFileMatches.CheckBoxes)
                    {
                        XmlAttribute attribute = xmlDoc.CreateAttribute("Checked");
                        // bool.ToString() writes "True" or "False", which GetMIMETypes and
                        // ShowFileTypeInListView compare to "true" ignoring case.
                        attribute.Value = lvi.Checked.ToString();
                        node.Attributes.Append(attribute);
                    }
                    string line = "";
                    foreach (ListViewItem.ListViewSubItem lvsi in lvi.SubItems)
                    {
                        // Joins the first column and every subitem with tabs, and the trailing tab
                        // is trimmed below. Example: columns text/html, 0, 100 become
                        // "text/html\t0\t100". Column text that itself contains a tab splits into
                        // extra fields when read back.
                        line += lvsi.Text + '\t';
                    }
                    node.InnerText = line.TrimEnd('\t');
                    xn.AppendChild(node);
                }
                // Only XmlException is caught around this method, so a missing file or another I/O
                // error on load or save propagates to the caller.
                xmlDoc.Save(settingsFile);
            }
            catch (XmlException)
            {

            }
        }

        /// <summary>
        /// Empties errors.xml but keeps its errors root, so LogError can go on appending
        /// afterwards.
        /// </summary>
        public static void ClearErrorFile(string taskName)
        {
            // An empty name would point the path at errors.xml directly inside the workspace, so
            // it is rejected before any file access.
            if (string.IsNullOrEmpty(taskName))
            {
                return;
            }
            try
            {
                string workspace = GetWorkspaceValue();
                string logFile = workspace + @"\" + taskName + @"\errors.xml";
                XmlDocument xmlDoc = new XmlDocument();
                // Download threads that were just stopped may still be logging to the same file.
                using (MyLock myLock = new MyLock(m_logLock))
                {
                    // Load, clear and save all sit inside one lock, so a LogError cannot append
                    // between the load and the save and then be overwritten by the save.
                    xmlDoc.Load(logFile);
                    XmlNode xn = xmlDoc.SelectSingleNode("errors");
                    xn.RemoveAll();
                    xmlDoc.Save(logFile);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("提示信息:" + ex.Message);
            }
        }

        /// <summary>
        /// Same as ClearErrorFile, but for histories.xml and its histories root.
        /// </summary>
        public static void ClearHistoryFile(string taskName)
        {
            if (string.IsNullOrEmpty(taskName))
            {
                return;
            }
            try
            {
                string workspace = GetWorkspaceValue();
                string logFile = workspace + @"\" + taskName + @"\histories.xml";
                XmlDocument xmlDoc = new XmlDocument();
                // Download threads that were just stopped may still be logging to the same file.
                using (MyLock myLock = new MyLock(m_logLock))
                {
                    // The same single lock spans load, clear and save, so a concurrent LogHistory
                    // entry is never written and then lost to this save.
                    xmlDoc.Load(logFile);
                    XmlNode xn = xmlDoc.SelectSingleNode("histories");
                    xn.RemoveAll();
                    xmlDoc.Save(logFile);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("提示信息:" + ex.Message);
            }
        }

        /// <summary>
        /// Appends one error element to the task's errors.xml. The whole read-modify-write runs
        /// under the log lock; without it, two threads could each load the same file and the later
        /// save would drop the other's entry.
        /// </summary>
        public static void LogError(string strTitle, string strDetails, string taskName)
        {
            try
            {
                using (MyLock myLock = new MyLock(m_logLock))
                {
                    string workspace = GetWorkspaceValue();
                    string logFile = workspace + @"\" + taskName + @"\errors.xml";
                    XmlDocument xmlDoc = new XmlDocument();
                    // A missing or malformed file throws here and the entry is dropped without any
                    // message; this method does not recreate the file.
                    xmlDoc.Load(logFile);
                    XmlNode xn = xmlDoc.SelectSingleNode("errors");
                    XmlElement newError = xmlDoc.CreateElement("error");
                    // Attributes go in the order time, title, details, which ShowErrorsInListView
                    // reads by index 0 to 2, so reordering these calls changes the displayed
                    // columns.
                    newError.SetAttribute("time", DateTime.Now.ToString());
                    newError.SetAttribute("title", strTitle);
                    newError.SetAttribute("details", strDetails);
                    xn.AppendChild(newError);
                    xmlDoc.Save(logFile);
                }
            }
            catch { }
        }

        /// <summary>
        /// Appends one history element to histories.xml, under the same lock and with the same
        /// silent drop on failure as LogError.
        /// </summary>
        public static void LogHistory(string title, string details, string taskName)
        {
            try
            {
                using (MyLock myLock = new MyLock(m_logLock))
                {
                    string workspace = GetWorkspaceValue();
                    string logFile = workspace + @"\" + taskName + @"\histories.xml";
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(logFile);
                    XmlNode xn = xmlDoc.SelectSingleNode("histories");
                    XmlElement newHistory = xmlDoc.CreateElement("history");
                    // The order title, details, time must be kept, because ShowHistoriesInListView
                    // reads the time by index 2.
                    newHistory.SetAttribute("title", title);
                    newHistory.SetAttribute("details", details);
                    // Written with DateTime.Now.ToString() in the current culture;
                    // Convert.ToDateTime later parses it for the time-window filter.
                    newHistory.SetAttribute("time", DateTime.Now.ToString());
                    xn.AppendChild(newHistory);
                    xmlDoc.Save(logFile);
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the initial settings.xml from the given values plus fixed defaults. The element
        /// names and nesting here are what the XPaths in GetValue, SetValue, the URL methods and
        /// the MIME type methods expect. Renaming an element here without changing those XPaths
        /// makes their reads fall back to defaults or fail.
        /// </summary>
        private static bool CreateNewTaskSettingXML(string taskName, string taskPath,
            DownloadType downloadType, int grabInterval, string grabType, List<string> urls)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // The declaration's encoding comes from PublicConst.encodingType, as in every XML
                // file this class creates.
                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", PublicConst.encodingType, null);
                xmlDoc.AppendChild(xmldecl);
                XmlElement root = xmlDoc.CreateElement("settings");
                xmlDoc.AppendChild(root);
                //task name
                XmlNode taskNameNode = xmlDoc.CreateElement("taskName");
                taskNameNode.InnerText = taskName;
                root.AppendChild(taskNameNode);
                //spider download type
                XmlNode downloadTypeNode = xmlDoc.CreateElement("downloadType");
                // Stored as the enum's integer value, so GetValue returns a digit string for
                // DownloadType, not the member name.
                downloadTypeNode.InnerText = ((int)downloadType).ToString();
                root.AppendChild(downloadTypeNode);
                //specified folder
                XmlNode specifiedFolderNode = xmlDoc.CreateElement("specifiedFolder");
                // Starts empty, so GetValue returns "" for SpecifiedFolder, not its default, until
                // SetValue writes a folder.
                specifiedFolderNode.InnerText = "";
                root.AppendChild(specifiedFolderNode);
                //grab typy
                XmlNode grabTypeNode = xmlDoc.CreateElement("grabType");
                grabTypeNode.InnerText = grabType;
                root.AppendChild(grabTypeNode);
                //urls
                XmlNode urlsNode = xmlDoc.CreateElement("Urls");
                root.AppendChild(urlsNode);
                for (int i = 0; i < urls.Count; i++)
                {
                    XmlNode urlNode = xmlDoc.CreateElement("url");
                    urlNode.InnerText = urls[i];
                    urlsNode.AppendChild(urlNode);
                }
                //max page depth
                XmlNode pageDepthNode = xmlDoc.CreateElement("pageDepth");
                // Defaults: page depth 100, maximum link length 150 and 10 threads, all stored as
                // text.
                pageDepthNode.InnerText = "100";
                root.AppendChild(pageDepthNode);
                //max length of url
                XmlNode maxLinkLengthNode = xmlDoc.CreateElement("maxLinkLength");
                maxLinkLengthNode.InnerText = "150";
                root.AppendChild(maxLinkLengthNode);
                //thread count
                XmlNode threadCountNode = xmlDoc.CreateElement("threadCount");
                threadCountNode.InnerText = "10";
                root.AppendChild(threadCountNode);
                XmlNode timeRestrictionsNode = xmlDoc.CreateElement("timeRestrictions");
                root.AppendChild(timeRestrictionsNode);
                XmlElement grabIntervalNode = xmlDoc.CreateElement("grabInterval");
                grabIntervalNode.InnerText = Convert.ToString(grabInterval);
                // The unit attributes describe the stored numbers: grabInterval is in minutes, and
                // the other three are in seconds (2 when the queue is empty, 1 between
                // connections, 20 for the timeout).
                grabIntervalNode.SetAttribute("unit", "minute(s)");
                timeRestrictionsNode.AppendChild(grabIntervalNode);
                XmlElement queueEmptyNode = xmlDoc.CreateElement("sleepTimeWhenRefsQueueEmpty");
                queueEmptyNode.InnerText = "2";
                queueEmptyNode.SetAttribute("unit", "second(s)");
                timeRestrictionsNode.AppendChild(queueEmptyNode);
                XmlElement twoConnectionNode = xmlDoc.CreateElement("sleepTimeBetweenTwoConnections");
                twoConnectionNode.InnerText = "1";
                twoConnectionNode.SetAttribute("unit", "second(s)");
                timeRestrictionsNode.AppendChild(twoConnectionNode);
                XmlElement connectionTimeout = xmlDoc.CreateElement("connectionTimeout");
                connectionTimeout.InnerText = "20";
                connectionTimeout.SetAttribute("unit", "second(s)");
                timeRestrictionsNode.AppendChild(connectionTimeout);
                //exclusions
                XmlNode exclusionsNode = xmlDoc.CreateElement("exclusions");
                root.AppendChild(exclusionsNode);
                //exclude words
                XmlNode excludeWordsNode = xmlDoc.CreateElement("excludeWords");
                exclusionsNode.AppendChild(excludeWordsNode);
                //exclude hosts
                XmlNode excludeHostsNode = xmlDoc.CreateElement("excludeHosts");
                exclusionsNode.AppendChild(excludeHostsNode);
                //excude files extension
                XmlNode excludeFilesExtNode = xmlDoc.CreateElement("excludeFilesExt");
                exclusionsNode.AppendChild(excludeFilesExtNode);
                XmlNode linkIncludeWordsNode = xmlDoc.CreateElement("LinkIncludeWords");
                exclusionsNode.AppendChild(linkIncludeWordsNode);
                XmlNode keepSameUrlServerNode = xmlDoc.CreateElement("keepSameUrlServer");
                // Same-server crawling and allowing all MIME types start enabled and keep-alive
                // starts disabled. allowMIMETypes starts with no entries, so GetMIMETypes returns
                // "" for a new task.
                keepSameUrlServerNode.InnerText = "True";
                root.AppendChild(keepSameUrlServerNode);
                XmlNode keepConnectionAliveNode = xmlDoc.CreateElement("keepConnectionAlive");
                keepConnectionAliveNode.InnerText = "False";
                root.AppendChild(keepConnectionAliveNode);
                XmlNode isAllowAllMIMETypesNode = xmlDoc.CreateElement("isAllowAllMIMETypes");
                isAllowAllMIMETypesNode.InnerText = "True";
                root.AppendChild(isAllowAllMIMETypesNode);
                XmlNode allowMIMETypesNode = xmlDoc.CreateElement("allowMIMETypes");
                root.AppendChild(allowMIMETypesNode);

                // Save creates or overwrites settings.xml; CreateNewTask reaches this only after
                // refusing an existing folder.
                xmlDoc.Save(taskPath + @"\settings.xml");
            }
            catch (Exception ex)
            {
                // The failure is passed to Helper.MsgBox and not rethrown; the two log-file and
                // request-file creators below handle failures the same way.
                Helper.MsgBox(ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Writes histories.xml as a lone histories root, overwriting any existing file. Besides
        /// task creation, ShowHistoriesInListView calls it to reset a file that failed to parse.
        /// </summary>
        public static bool CreateNewTaskHistoriesInfoXML(string taskPath)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", PublicConst.encodingType, null);
                xmlDoc.AppendChild(xmldecl);
                XmlElement root = xmlDoc.CreateElement("histories");
                xmlDoc.AppendChild(root);
                xmlDoc.Save(taskPath + @"\histories.xml");
            }
            catch (Exception ex)
            {
                Helper.MsgBox(ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Writes errors.xml as a lone errors root, overwriting any existing file;
        /// ShowErrorsInListView also calls it to reset a file that failed to parse.
        /// </summary>
        public static bool CreateNewTaskErrorsInfoXML(string taskPath)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                //创建类型声明节点
                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", PublicConst.encodingType, null);
                xmlDoc.AppendChild(xmldecl);
                XmlElement root = xmlDoc.CreateElement("errors");
                xmlDoc.AppendChild(root);
                xmlDoc.Save(taskPath + @"\errors.xml");
            }
            catch (Exception ex)
            {
                Helper.MsgBox(ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Writes requests.xml with an empty requests root, overwriting any existing file at that
        /// path.
        /// </summary>
        public static bool CreateNewTaskRequestXml(string taskPath)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", PublicConst.encodingType, null);
                xmlDoc.AppendChild(xmldecl);
                XmlElement root = xmlDoc.CreateElement("requests");
                xmlDoc.AppendChild(root);
                xmlDoc.Save(taskPath + @"\requests.xml");
            }
            catch (Exception ex)
            {
                Helper.MsgBox(ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Creates the data subfolder whose path GetValue reports for DownloadFolder;
        /// Directory.CreateDirectory does nothing when the folder already exists.
        /// </summary>
        private static bool CreateDataFolder(string taskPath)
        {
            try
            {
                Directory.CreateDirectory(taskPath + @"\data");
            }
            catch (Exception ex)
            {
                Helper.MsgBox(ex.Message);
            }
            return true;
        }
    }
}
