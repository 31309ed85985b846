namespace RenroVex
{
    partial class TaskSettingForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  设计器支持所需的方法 - 不要
        ///  使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxBasic = new System.Windows.Forms.GroupBox();
            this.groupBoxLimits = new System.Windows.Forms.GroupBox();
            this.groupBoxMIME = new System.Windows.Forms.GroupBox();
            this.labelTaskName = new System.Windows.Forms.Label();
            this.textBoxTaskName = new System.Windows.Forms.TextBox();
            this.labelDownloadType = new System.Windows.Forms.Label();
            this.comboBoxDownloadType = new System.Windows.Forms.ComboBox();
            this.labelUrls = new System.Windows.Forms.Label();
            this.textBoxUrls = new System.Windows.Forms.TextBox();
            this.labelGrabInterval = new System.Windows.Forms.Label();
            this.numericUpDownGrabInterval = new System.Windows.Forms.NumericUpDown();
            this.labelGrabType = new System.Windows.Forms.Label();
            this.comboBoxGrabType = new System.Windows.Forms.ComboBox();
            this.labelDepth = new System.Windows.Forms.Label();
            this.numericUpDownDepth = new System.Windows.Forms.NumericUpDown();
            this.labelLinkLength = new System.Windows.Forms.Label();
            this.numericUpDownLinkLength = new System.Windows.Forms.NumericUpDown();
            this.labelThreads = new System.Windows.Forms.Label();
            this.numericUpDownThreads = new System.Windows.Forms.NumericUpDown();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.numericUpDownTimeout = new System.Windows.Forms.NumericUpDown();
            this.labelSleepConnect = new System.Windows.Forms.Label();
            this.numericUpDownSleepConnect = new System.Windows.Forms.NumericUpDown();
            this.labelSleepFetch = new System.Windows.Forms.Label();
            this.numericUpDownSleepFetch = new System.Windows.Forms.NumericUpDown();
            this.checkBoxKeepSameServer = new System.Windows.Forms.CheckBox();
            this.labelSpecifiedFolder = new System.Windows.Forms.Label();
            this.textBoxSpecifiedFolder = new System.Windows.Forms.TextBox();
            this.labelIncludeWords = new System.Windows.Forms.Label();
            this.textBoxIncludeWords = new System.Windows.Forms.TextBox();
            this.labelExcludeExt = new System.Windows.Forms.Label();
            this.textBoxExcludeExt = new System.Windows.Forms.TextBox();
            this.checkBoxAllMIME = new System.Windows.Forms.CheckBox();
            this.listViewMIMETypes = new System.Windows.Forms.ListView();
            this.textBoxMIMEType = new System.Windows.Forms.TextBox();
            this.numericUpDownMinKB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaxKB = new System.Windows.Forms.NumericUpDown();
            this.buttonAddMIME = new System.Windows.Forms.Button();
            this.buttonRemoveMIME = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMin = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMax = new System.Windows.Forms.ColumnHeader();
            this.groupBoxBasic.SuspendLayout();
            this.groupBoxLimits.SuspendLayout();
            this.groupBoxMIME.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGrabInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLinkLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSleepConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSleepFetch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinKB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxKB)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxBasic
            // 
            this.groupBoxBasic.Controls.Add(this.labelTaskName);
            this.groupBoxBasic.Controls.Add(this.textBoxTaskName);
            this.groupBoxBasic.Controls.Add(this.labelDownloadType);
            this.groupBoxBasic.Controls.Add(this.comboBoxDownloadType);
            this.groupBoxBasic.Controls.Add(this.labelUrls);
            this.groupBoxBasic.Controls.Add(this.textBoxUrls);
            this.groupBoxBasic.Controls.Add(this.labelGrabInterval);
            this.groupBoxBasic.Controls.Add(this.numericUpDownGrabInterval);
            this.groupBoxBasic.Controls.Add(this.labelGrabType);
            this.groupBoxBasic.Controls.Add(this.comboBoxGrabType);
            this.groupBoxBasic.Location = new System.Drawing.Point(12, 12);
            this.groupBoxBasic.Name = "groupBoxBasic";
            this.groupBoxBasic.Size = new System.Drawing.Size(496, 200);
            this.groupBoxBasic.TabIndex = 0;
            this.groupBoxBasic.TabStop = false;
            this.groupBoxBasic.Text = "基本设置";
            // 
            // labelTaskName
            // 
            this.labelTaskName.AutoSize = true;
            this.labelTaskName.Location = new System.Drawing.Point(15, 25);
            this.labelTaskName.Name = "labelTaskName";
            this.labelTaskName.TabIndex = 0;
            this.labelTaskName.Text = "任务名称:";
            // 
            // textBoxTaskName
            // 
            this.textBoxTaskName.Location = new System.Drawing.Point(120, 22);
            this.textBoxTaskName.Name = "textBoxTaskName";
            this.textBoxTaskName.Size = new System.Drawing.Size(360, 21);
            this.textBoxTaskName.TabIndex = 1;
            // 
            // labelDownloadType
            // 
            this.labelDownloadType.AutoSize = true;
            this.labelDownloadType.Location = new System.Drawing.Point(15, 52);
            this.labelDownloadType.Name = "labelDownloadType";
            this.labelDownloadType.TabIndex = 2;
            this.labelDownloadType.Text = "下载类型:";
            // 
            // comboBoxDownloadType
            // 
            this.comboBoxDownloadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDownloadType.FormattingEnabled = true;
            this.comboBoxDownloadType.Items.AddRange(new object[] {
            "下载单个网站",
            "下载指定网址",
            "下载指定文件夹",
            "下载所有网站"});
            this.comboBoxDownloadType.Location = new System.Drawing.Point(120, 49);
            this.comboBoxDownloadType.Name = "comboBoxDownloadType";
            this.comboBoxDownloadType.Size = new System.Drawing.Size(200, 20);
            this.comboBoxDownloadType.TabIndex = 3;
            // 
            // labelUrls
            // 
            this.labelUrls.AutoSize = true;
            this.labelUrls.Location = new System.Drawing.Point(15, 79);
            this.labelUrls.Name = "labelUrls";
            this.labelUrls.TabIndex = 4;
            this.labelUrls.Text = "入口网址(每行一个):";
            // 
            // textBoxUrls
            // 
            this.textBoxUrls.AcceptsReturn = true;
            this.textBoxUrls.Location = new System.Drawing.Point(120, 76);
            this.textBoxUrls.Multiline = true;
            this.textBoxUrls.Name = "textBoxUrls";
            this.textBoxUrls.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxUrls.Size = new System.Drawing.Size(360, 80);
            this.textBoxUrls.TabIndex = 5;
            // 
            // labelGrabInterval
            // 
            this.labelGrabInterval.AutoSize = true;
            this.labelGrabInterval.Location = new System.Drawing.Point(15, 167);
            this.labelGrabInterval.Name = "labelGrabInterval";
            this.labelGrabInterval.TabIndex = 6;
            this.labelGrabInterval.Text = "抓取间隔(分钟):";
            // 
            // numericUpDownGrabInterval
            // 
            this.numericUpDownGrabInterval.Location = new System.Drawing.Point(120, 164);
            this.numericUpDownGrabInterval.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownGrabInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownGrabInterval.Name = "numericUpDownGrabInterval";
            this.numericUpDownGrabInterval.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownGrabInterval.TabIndex = 7;
            this.numericUpDownGrabInterval.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // labelGrabType
            // 
            this.labelGrabType.AutoSize = true;
            this.labelGrabType.Location = new System.Drawing.Point(250, 167);
            this.labelGrabType.Name = "labelGrabType";
            this.labelGrabType.TabIndex = 8;
            this.labelGrabType.Text = "抓取类型:";
            // 
            // comboBoxGrabType
            // 
            this.comboBoxGrabType.FormattingEnabled = true;
            this.comboBoxGrabType.Items.AddRange(new object[] {
            "增量抓取"});
            this.comboBoxGrabType.Location = new System.Drawing.Point(360, 164);
            this.comboBoxGrabType.Name = "comboBoxGrabType";
            this.comboBoxGrabType.Size = new System.Drawing.Size(120, 20);
            this.comboBoxGrabType.TabIndex = 9;
            this.comboBoxGrabType.Text = "增量抓取";
            // 
            // groupBoxLimits
            // 
            this.groupBoxLimits.Controls.Add(this.labelDepth);
            this.groupBoxLimits.Controls.Add(this.numericUpDownDepth);
            this.groupBoxLimits.Controls.Add(this.labelLinkLength);
            this.groupBoxLimits.Controls.Add(this.numericUpDownLinkLength);
            this.groupBoxLimits.Controls.Add(this.labelThreads);
            this.groupBoxLimits.Controls.Add(this.numericUpDownThreads);
            this.groupBoxLimits.Controls.Add(this.labelTimeout);
            this.groupBoxLimits.Controls.Add(this.numericUpDownTimeout);
            this.groupBoxLimits.Controls.Add(this.labelSleepConnect);
            this.groupBoxLimits.Controls.Add(this.numericUpDownSleepConnect);
            this.groupBoxLimits.Controls.Add(this.labelSleepFetch);
            this.groupBoxLimits.Controls.Add(this.numericUpDownSleepFetch);
            this.groupBoxLimits.Controls.Add(this.checkBoxKeepSameServer);
            this.groupBoxLimits.Controls.Add(this.labelSpecifiedFolder);
            this.groupBoxLimits.Controls.Add(this.textBoxSpecifiedFolder);
            this.groupBoxLimits.Controls.Add(this.labelIncludeWords);
            this.groupBoxLimits.Controls.Add(this.textBoxIncludeWords);
            this.groupBoxLimits.Controls.Add(this.labelExcludeExt);
            this.groupBoxLimits.Controls.Add(this.textBoxExcludeExt);
            this.groupBoxLimits.Location = new System.Drawing.Point(12, 218);
            this.groupBoxLimits.Name = "groupBoxLimits";
            this.groupBoxLimits.Size = new System.Drawing.Size(496, 170);
            this.groupBoxLimits.TabIndex = 1;
            this.groupBoxLimits.TabStop = false;
            this.groupBoxLimits.Text = "抓取限制";
            // 
            // labelDepth
            // 
            this.labelDepth.AutoSize = true;
            this.labelDepth.Location = new System.Drawing.Point(15, 25);
            this.labelDepth.Name = "labelDepth";
            this.labelDepth.TabIndex = 0;
            this.labelDepth.Text = "网页深度:";
            // 
            // numericUpDownDepth
            // 
            this.numericUpDownDepth.Location = new System.Drawing.Point(120, 22);
            this.numericUpDownDepth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownDepth.Name = "numericUpDownDepth";
            this.numericUpDownDepth.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownDepth.TabIndex = 1;
            this.numericUpDownDepth.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // labelLinkLength
            // 
            this.labelLinkLength.AutoSize = true;
            this.labelLinkLength.Location = new System.Drawing.Point(250, 25);
            this.labelLinkLength.Name = "labelLinkLength";
            this.labelLinkLength.TabIndex = 2;
            this.labelLinkLength.Text = "链接最大长度:";
            // 
            // numericUpDownLinkLength
            // 
            this.numericUpDownLinkLength.Location = new System.Drawing.Point(360, 22);
            this.numericUpDownLinkLength.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownLinkLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLinkLength.Name = "numericUpDownLinkLength";
            this.numericUpDownLinkLength.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownLinkLength.TabIndex = 3;
            this.numericUpDownLinkLength.Value = new decimal(new int[] {
            150,
            0,
            0,
            0});
            // 
            // labelThreads
            // 
            this.labelThreads.AutoSize = true;
            this.labelThreads.Location = new System.Drawing.Point(15, 52);
            this.labelThreads.Name = "labelThreads";
            this.labelThreads.TabIndex = 4;
            this.labelThreads.Text = "线程数:";
            // 
            // numericUpDownThreads
            // 
            this.numericUpDownThreads.Location = new System.Drawing.Point(120, 49);
            this.numericUpDownThreads.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownThreads.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownThreads.Name = "numericUpDownThreads";
            this.numericUpDownThreads.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownThreads.TabIndex = 5;
            this.numericUpDownThreads.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // labelTimeout
            // 
            this.labelTimeout.AutoSize = true;
            this.labelTimeout.Location = new System.Drawing.Point(250, 52);
            this.labelTimeout.Name = "labelTimeout";
            this.labelTimeout.TabIndex = 6;
            this.labelTimeout.Text = "连接超时(秒):";
            // 
            // numericUpDownTimeout
            // 
            this.numericUpDownTimeout.Location = new System.Drawing.Point(360, 49);
            this.numericUpDownTimeout.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericUpDownTimeout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTimeout.Name = "numericUpDownTimeout";
            this.numericUpDownTimeout.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownTimeout.TabIndex = 7;
            this.numericUpDownTimeout.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // labelSleepConnect
            // 
            this.labelSleepConnect.AutoSize = true;
            this.labelSleepConnect.Location = new System.Drawing.Point(15, 79);
            this.labelSleepConnect.Name = "labelSleepConnect";
            this.labelSleepConnect.TabIndex = 8;
            this.labelSleepConnect.Text = "连接间隔(秒):";
            // 
            // numericUpDownSleepConnect
            // 
            this.numericUpDownSleepConnect.Location = new System.Drawing.Point(120, 76);
            this.numericUpDownSleepConnect.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericUpDownSleepConnect.Name = "numericUpDownSleepConnect";
            this.numericUpDownSleepConnect.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownSleepConnect.TabIndex = 9;
            this.numericUpDownSleepConnect.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelSleepFetch
            // 
            this.labelSleepFetch.AutoSize = true;
            this.labelSleepFetch.Location = new System.Drawing.Point(250, 79);
            this.labelSleepFetch.Name = "labelSleepFetch";
            this.labelSleepFetch.TabIndex = 10;
            this.labelSleepFetch.Text = "队列空时等待(秒):";
            // 
            // numericUpDownSleepFetch
            // 
            this.numericUpDownSleepFetch.Location = new System.Drawing.Point(360, 76);
            this.numericUpDownSleepFetch.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericUpDownSleepFetch.Name = "numericUpDownSleepFetch";
            this.numericUpDownSleepFetch.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownSleepFetch.TabIndex = 11;
            this.numericUpDownSleepFetch.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // checkBoxKeepSameServer
            // 
            this.checkBoxKeepSameServer.AutoSize = true;
            this.checkBoxKeepSameServer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxKeepSameServer.Checked = true;
            this.checkBoxKeepSameServer.Location = new System.Drawing.Point(17, 106);
            this.checkBoxKeepSameServer.Name = "checkBoxKeepSameServer";
            this.checkBoxKeepSameServer.TabIndex = 12;
            this.checkBoxKeepSameServer.Text = "只抓取同一服务器";
            this.checkBoxKeepSameServer.UseVisualStyleBackColor = true;
            // 
            // labelSpecifiedFolder
            // 
            this.labelSpecifiedFolder.AutoSize = true;
            this.labelSpecifiedFolder.Location = new System.Drawing.Point(250, 106);
            this.labelSpecifiedFolder.Name = "labelSpecifiedFolder";
            this.labelSpecifiedFolder.TabIndex = 13;
            this.labelSpecifiedFolder.Text = "指定文件夹:";
            // 
            // textBoxSpecifiedFolder
            // 
            this.textBoxSpecifiedFolder.Location = new System.Drawing.Point(360, 103);
            this.textBoxSpecifiedFolder.Name = "textBoxSpecifiedFolder";
            this.textBoxSpecifiedFolder.Size = new System.Drawing.Size(120, 21);
            this.textBoxSpecifiedFolder.TabIndex = 14;
            // 
            // labelIncludeWords
            // 
            this.labelIncludeWords.AutoSize = true;
            this.labelIncludeWords.Location = new System.Drawing.Point(15, 133);
            this.labelIncludeWords.Name = "labelIncludeWords";
            this.labelIncludeWords.TabIndex = 15;
            this.labelIncludeWords.Text = "链接须含(;分隔):";
            // 
            // textBoxIncludeWords
            // 
            this.textBoxIncludeWords.Location = new System.Drawing.Point(120, 130);
            this.textBoxIncludeWords.Name = "textBoxIncludeWords";
            this.textBoxIncludeWords.Size = new System.Drawing.Size(120, 21);
            this.textBoxIncludeWords.TabIndex = 16;
            // 
            // labelExcludeExt
            // 
            this.labelExcludeExt.AutoSize = true;
            this.labelExcludeExt.Location = new System.Drawing.Point(250, 133);
            this.labelExcludeExt.Name = "labelExcludeExt";
            this.labelExcludeExt.TabIndex = 17;
            this.labelExcludeExt.Text = "排除扩展名(;分隔):";
            // 
            // textBoxExcludeExt
            // 
            this.textBoxExcludeExt.Location = new System.Drawing.Point(360, 130);
            this.textBoxExcludeExt.Name = "textBoxExcludeExt";
            this.textBoxExcludeExt.Size = new System.Drawing.Size(120, 21);
            this.textBoxExcludeExt.TabIndex = 18;
            // 
            // groupBoxMIME
            // 
            this.groupBoxMIME.Controls.Add(this.checkBoxAllMIME);
            this.groupBoxMIME.Controls.Add(this.listViewMIMETypes);
            this.groupBoxMIME.Controls.Add(this.textBoxMIMEType);
            this.groupBoxMIME.Controls.Add(this.numericUpDownMinKB);
            this.groupBoxMIME.Controls.Add(this.numericUpDownMaxKB);
            this.groupBoxMIME.Controls.Add(this.buttonAddMIME);
            this.groupBoxMIME.Controls.Add(this.buttonRemoveMIME);
            this.groupBoxMIME.Location = new System.Drawing.Point(12, 394);
            this.groupBoxMIME.Name = "groupBoxMIME";
            this.groupBoxMIME.Size = new System.Drawing.Size(496, 196);
            this.groupBoxMIME.TabIndex = 2;
            this.groupBoxMIME.TabStop = false;
            this.groupBoxMIME.Text = "MIME类型";
            // 
            // checkBoxAllMIME
            // 
            this.checkBoxAllMIME.AutoSize = true;
            this.checkBoxAllMIME.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAllMIME.Checked = true;
            this.checkBoxAllMIME.Location = new System.Drawing.Point(17, 20);
            this.checkBoxAllMIME.Name = "checkBoxAllMIME";
            this.checkBoxAllMIME.TabIndex = 0;
            this.checkBoxAllMIME.Text = "允许所有MIME类型";
            this.checkBoxAllMIME.UseVisualStyleBackColor = true;
            // 
            // listViewMIMETypes
            // 
            this.listViewMIMETypes.CheckBoxes = true;
            this.listViewMIMETypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderType,
            this.columnHeaderMin,
            this.columnHeaderMax});
            this.listViewMIMETypes.FullRowSelect = true;
            this.listViewMIMETypes.GridLines = true;
            this.listViewMIMETypes.Location = new System.Drawing.Point(15, 44);
            this.listViewMIMETypes.Name = "listViewMIMETypes";
            this.listViewMIMETypes.Size = new System.Drawing.Size(466, 110);
            this.listViewMIMETypes.TabIndex = 1;
            this.listViewMIMETypes.UseCompatibleStateImageBehavior = false;
            this.listViewMIMETypes.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "类型";
            this.columnHeaderType.Width = 200;
            // 
            // columnHeaderMin
            // 
            this.columnHeaderMin.Text = "最小(KB)";
            this.columnHeaderMin.Width = 100;
            // 
            // columnHeaderMax
            // 
            this.columnHeaderMax.Text = "最大(KB)";
            this.columnHeaderMax.Width = 100;
            // 
            // textBoxMIMEType
            // 
            this.textBoxMIMEType.Location = new System.Drawing.Point(15, 163);
            this.textBoxMIMEType.Name = "textBoxMIMEType";
            this.textBoxMIMEType.Size = new System.Drawing.Size(150, 21);
            this.textBoxMIMEType.TabIndex = 2;
            // 
            // numericUpDownMinKB
            // 
            this.numericUpDownMinKB.Location = new System.Drawing.Point(175, 163);
            this.numericUpDownMinKB.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownMinKB.Name = "numericUpDownMinKB";
            this.numericUpDownMinKB.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownMinKB.TabIndex = 3;
            this.numericUpDownMinKB.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // numericUpDownMaxKB
            // 
            this.numericUpDownMaxKB.Location = new System.Drawing.Point(255, 163);
            this.numericUpDownMaxKB.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownMaxKB.Name = "numericUpDownMaxKB";
            this.numericUpDownMaxKB.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownMaxKB.TabIndex = 4;
            this.numericUpDownMaxKB.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // buttonAddMIME
            // 
            this.buttonAddMIME.Location = new System.Drawing.Point(335, 161);
            this.buttonAddMIME.Name = "buttonAddMIME";
            this.buttonAddMIME.Size = new System.Drawing.Size(70, 23);
            this.buttonAddMIME.TabIndex = 5;
            this.buttonAddMIME.Text = "添加";
            this.buttonAddMIME.UseVisualStyleBackColor = true;
            this.buttonAddMIME.Click += new System.EventHandler(this.buttonAddMIME_Click);
            // 
            // buttonRemoveMIME
            // 
            this.buttonRemoveMIME.Location = new System.Drawing.Point(411, 161);
            this.buttonRemoveMIME.Name = "buttonRemoveMIME";
            this.buttonRemoveMIME.Size = new System.Drawing.Size(70, 23);
            this.buttonRemoveMIME.TabIndex = 6;
            this.buttonRemoveMIME.Text = "删除";
            this.buttonRemoveMIME.UseVisualStyleBackColor = true;
            this.buttonRemoveMIME.Click += new System.EventHandler(this.buttonRemoveMIME_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(352, 600);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(433, 600);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // TaskSettingForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(520, 635);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxMIME);
            this.Controls.Add(this.groupBoxLimits);
            this.Controls.Add(this.groupBoxBasic);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskSettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "任务设置";
            this.groupBoxBasic.ResumeLayout(false);
            this.groupBoxBasic.PerformLayout();
            this.groupBoxLimits.ResumeLayout(false);
            this.groupBoxLimits.PerformLayout();
            this.groupBoxMIME.ResumeLayout(false);
            this.groupBoxMIME.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGrabInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLinkLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSleepConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSleepFetch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinKB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxKB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxBasic;
        private System.Windows.Forms.GroupBox groupBoxLimits;
        private System.Windows.Forms.GroupBox groupBoxMIME;
        private System.Windows.Forms.Label labelTaskName;
        private System.Windows.Forms.TextBox textBoxTaskName;
        private System.Windows.Forms.Label labelDownloadType;
        private System.Windows.Forms.ComboBox comboBoxDownloadType;
        private System.Windows.Forms.Label labelUrls;
        private System.Windows.Forms.TextBox textBoxUrls;
        private System.Windows.Forms.Label labelGrabInterval;
        private System.Windows.Forms.NumericUpDown numericUpDownGrabInterval;
        private System.Windows.Forms.Label labelGrabType;
        private System.Windows.Forms.ComboBox comboBoxGrabType;
        private System.Windows.Forms.Label labelDepth;
        private System.Windows.Forms.NumericUpDown numericUpDownDepth;
        private System.Windows.Forms.Label labelLinkLength;
        private System.Windows.Forms.NumericUpDown numericUpDownLinkLength;
        private System.Windows.Forms.Label labelThreads;
        private System.Windows.Forms.NumericUpDown numericUpDownThreads;
        private System.Windows.Forms.Label labelTimeout;
        private System.Windows.Forms.NumericUpDown numericUpDownTimeout;
        private System.Windows.Forms.Label labelSleepConnect;
        private System.Windows.Forms.NumericUpDown numericUpDownSleepConnect;
        private System.Windows.Forms.Label labelSleepFetch;
        private System.Windows.Forms.NumericUpDown numericUpDownSleepFetch;
        private System.Windows.Forms.CheckBox checkBoxKeepSameServer;
        private System.Windows.Forms.Label labelSpecifiedFolder;
        private System.Windows.Forms.TextBox textBoxSpecifiedFolder;
        private System.Windows.Forms.Label labelIncludeWords;
        private System.Windows.Forms.TextBox textBoxIncludeWords;
        private System.Windows.Forms.Label labelExcludeExt;
        private System.Windows.Forms.TextBox textBoxExcludeExt;
        private System.Windows.Forms.CheckBox checkBoxAllMIME;
        private System.Windows.Forms.ListView listViewMIMETypes;
        private System.Windows.Forms.TextBox textBoxMIMEType;
        private System.Windows.Forms.NumericUpDown numericUpDownMinKB;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxKB;
        private System.Windows.Forms.Button buttonAddMIME;
        private System.Windows.Forms.Button buttonRemoveMIME;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ColumnHeader columnHeaderMin;
        private System.Windows.Forms.ColumnHeader columnHeaderMax;
    }
}
