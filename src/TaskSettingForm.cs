/*
 * Shows one dialog both for creating a crawl task and for editing the options of an existing task,
 * with the mode fixed by the constructor. In Set mode LoadSettings copies every stored option of
 * the named task into the controls; in Create mode the controls keep their designer defaults. On
 * OK, buttonOK_Click either registers the new task through UserSettings.CreateNewTask and then
 * writes all options with SaveSettings, or rewrites the options of the fixed task name, and then
 * closes. Cancel closes without writing anything, so stored values change only through OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenroVex.Lib;

namespace RenroVex
{
    /// <summary>
    /// 新建任务或修改任务设置
    /// </summary>
    public partial class TaskSettingForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Create registers a new task on OK; Set loads an existing task and rewrites it.
        /// </summary>
        public enum SettingsType
        {
            Create,
            Set
        }

        private SettingsType m_settingsType;

        /// <summary>
        /// Task name given by the caller. In Set mode it is the key for every read and write; in
        /// Create mode the typed name is used instead.
        /// </summary>
        private string m_taskName;

        public TaskSettingForm(SettingsType settingsType, DownloadType downloadType, string taskName)
        {
            InitializeComponent();
            m_settingsType = settingsType;
            m_taskName = taskName;
            // The enum value is used directly as the list position, so the DownloadType members
            // must keep the order of the combo box items, and an index outside the list throws.
            // LoadSettings reads no stored download type, so in Set mode this caller-supplied
            // value is what SaveSettings writes back.
            comboBoxDownloadType.SelectedIndex = (int)downloadType;
            if (settingsType == SettingsType.Create)
            {
                this.Text = "新建任务";
            }
            else
            {
                LoadSettings();
            }
        }

        /// <summary>
        /// 显示已保存的设置
        /// </summary>
        private void LoadSettings()
        {
            // The name is the stored key and cannot be edited here, so a save always goes to the
            // task that was loaded.
            textBoxTaskName.Text = m_taskName;
            textBoxTaskName.ReadOnly = true;
            List<string> urls = new List<string>();
            UserSettings.GetUrlsSpecified(ref urls, m_taskName);
            textBoxUrls.Lines = urls.ToArray();
            // Each read passes a fallback string. decimal.Parse throws on text that is not a
            // number, and a NumericUpDown throws if the value lies outside its Minimum and
            // Maximum.
            numericUpDownGrabInterval.Value = decimal.Parse(UserSettings.GetValue(m_taskName, OptionsType.IntervalBetweenTwoGrabTasks, "60"));
            comboBoxGrabType.Text = UserSettings.GetValue(m_taskName, OptionsType.GrapType, "增量抓取");
            numericUpDownDepth.Value = decimal.Parse(UserSettings.GetValue(m_taskName, OptionsType.MaxWebDepthGrab, "100"));
            numericUpDownLinkLength.Value = decimal.Parse(UserSettings.GetValue(m_taskName, OptionsType.MaxLinkLength, "150"));
            numericUpDownThreads.Value = decimal.Parse(UserSettings.GetValue(m_taskName, OptionsType.ThreadsCount, "10"));
            numericUpDownTimeout.Value = decimal.Parse(UserSettings.GetValue(m_taskName, OptionsType.RequestTimeOut, "20"));
            numericUpDownSleepConnect.Value = decimal.Parse(UserSettings.GetValue(m_taskName, OptionsType.SleepTimeBeforeLaunchNextConnection, "1"));
            numericUpDownSleepFetch.Value = decimal.Parse(UserSettings.GetValue(m_taskName, OptionsType.SleepTimeWhenNoUrlsInQueue, "2"));
            // bool.Parse accepts only True or False, in any letter case, which is the form that
            // Checked.ToString() writes in SaveSettings.
            checkBoxKeepSameServer.Checked = bool.Parse(UserSettings.GetValue(m_taskName, OptionsType.KeepSpiderInSameUrlServer, "True"));
            textBoxSpecifiedFolder.Text = UserSettings.GetValue(m_taskName, OptionsType.SpecifiedFolder, "");
            textBoxIncludeWords.Text = UserSettings.GetValue(m_taskName, OptionsType.IncludeWordsInLink, "");
            textBoxExcludeExt.Text = UserSettings.GetValue(m_taskName, OptionsType.ExcludeFileExtensions, "");
            checkBoxAllMIME.Checked = bool.Parse(UserSettings.GetValue(m_taskName, OptionsType.IsAllMIMETyeps, "True"));
            // The counterpart of SetAllowMIMETypes in SaveSettings.
            UserSettings.ShowFileTypeInListView(m_taskName, ref listViewMIMETypes);
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        private void SaveSettings(string taskName)
        {
            // The download type is stored as the combo index, so the first item is written as 0.
            UserSettings.SetValue(taskName, OptionsType.DownloadType, comboBoxDownloadType.SelectedIndex.ToString());
            UserSettings.SetUrlsSpecified(taskName, GetUrls());
            UserSettings.SetValue(taskName, OptionsType.IntervalBetweenTwoGrabTasks, numericUpDownGrabInterval.Value.ToString());
            UserSettings.SetValue(taskName, OptionsType.GrapType, comboBoxGrabType.Text);
            UserSettings.SetValue(taskName, OptionsType.MaxWebDepthGrab, numericUpDownDepth.Value.ToString());
            UserSettings.SetValue(taskName, OptionsType.MaxLinkLength, numericUpDownLinkLength.Value.ToString());
            UserSettings.SetValue(taskName, OptionsType.ThreadsCount, numericUpDownThreads.Value.ToString());
            UserSettings.SetValue(taskName, OptionsType.RequestTimeOut, numericUpDownTimeout.Value.ToString());
            UserSettings.SetValue(taskName, OptionsType.SleepTimeBeforeLaunchNextConnection, numericUpDownSleepConnect.Value.ToString());
            UserSettings.SetValue(taskName, OptionsType.SleepTimeWhenNoUrlsInQueue, numericUpDownSleepFetch.Value.ToString());
            UserSettings.SetValue(taskName, OptionsType.KeepSpiderInSameUrlServer, checkBoxKeepSameServer.Checked.ToString());
            // Free-text options are trimmed before storing, so a blank box stores an empty string.
            UserSettings.SetValue(taskName, OptionsType.SpecifiedFolder, textBoxSpecifiedFolder.Text.Trim());
            UserSettings.SetValue(taskName, OptionsType.IncludeWordsInLink, textBoxIncludeWords.Text.Trim());
            UserSettings.SetValue(taskName, OptionsType.ExcludeFileExtensions, textBoxExcludeExt.Text.Trim());
            UserSettings.SetValue(taskName, OptionsType.IsAllMIMETyeps, checkBoxAllMIME.Checked.ToString());
            // Each list row holds a type and its minimum and maximum KB, in the layout built by
            // buttonAddMIME_Click.
            UserSettings.SetAllowMIMETypes(taskName, listViewMIMETypes);
        }

        /// <summary>
        /// 入口网址, 每行一个
        /// </summary>
        private List<string> GetUrls()
        {
            List<string> urls = new List<string>();
            foreach (string line in textBoxUrls.Lines)
            {
                if (line.Trim() != "")
                    urls.Add(line.Trim());
            }
            return urls;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (m_settingsType == SettingsType.Create)
            {
                // The typed name is trimmed, so a name made only of spaces reaches CreateNewTask
                // as an empty string and is refused there.
                string taskName = textBoxTaskName.Text.Trim();
                if (!UserSettings.CreateNewTask(taskName, Helper.ConvertToDownloadType(comboBoxDownloadType.SelectedIndex),
                    (int)numericUpDownGrabInterval.Value, comboBoxGrabType.Text, GetUrls()))
                {
                    // Returning here leaves the dialog open and nothing written, so another name
                    // can be tried.
                    Helper.MsgBox("任务名称为空或已经存在，无法创建任务");
                    return;
                }
                // CreateNewTask gets only the basic options. SaveSettings then writes the full
                // set, including the MIME list, before the owner loads the task. The Owner must be
                // a Form1, or the cast fails after the settings are already written.
                SaveSettings(taskName);
                ((Form1)this.Owner).LoadTaskByName(taskName);
            }
            else
            {
                // In Set mode the stored name picks the task, not the read-only text box.
                SaveSettings(m_taskName);
            }
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonAddMIME_Click(object sender, EventArgs e)
        {
            if (textBoxMIMEType.Text.Trim() != "")
            {
                // The type is trimmed and lower-cased, and its row gets the minimum and maximum KB
                // as sub-items and starts checked. For example, text/html with 0 and 100 becomes
                // one allowed type.
                ListViewItem lvi = listViewMIMETypes.Items.Add(textBoxMIMEType.Text.Trim().ToLower());
                lvi.SubItems.Add(numericUpDownMinKB.Value.ToString());
                lvi.SubItems.Add(numericUpDownMaxKB.Value.ToString());
                lvi.Checked = true;
                textBoxMIMEType.Clear();
            }
        }

        /// <summary>
        /// Removes the first selected row until none is left selected. Each removal changes
        /// SelectedItems, so a foreach over it that removed rows would throw.
        /// </summary>
        private void buttonRemoveMIME_Click(object sender, EventArgs e)
        {
            while (listViewMIMETypes.SelectedItems.Count > 0)
            {
                listViewMIMETypes.Items.Remove(listViewMIMETypes.SelectedItems[0]);
            }
        }
    }
}
