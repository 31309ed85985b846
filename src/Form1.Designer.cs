namespace RenroVex
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("下载状态");
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("最近一小时");
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("今天");
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("最近一周");
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("最近一个月");
            System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("全部");
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("更新报告", new System.Windows.Forms.TreeNode[] {
            treeNode43,
            treeNode44,
            treeNode45,
            treeNode46,
            treeNode47});
            System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("HTML");
            System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("TEXT");
            System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("TABLE");
            System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode("已下载文件夹", new System.Windows.Forms.TreeNode[] {
            treeNode49,
            treeNode50,
            treeNode51});
            System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode("任务设置");
            System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode("事件查看");
            System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode("下载任务一", new System.Windows.Forms.TreeNode[] {
            treeNode42,
            treeNode48,
            treeNode52,
            treeNode53,
            treeNode54});
            System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode("下载任务二");
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建任务NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出QToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.使用说明DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于RosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRestart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.最近一小时ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.今天ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最近一周ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最近一个月ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSplitButton2 = new System.Windows.Forms.ToolStripSplitButton();
            this.抽取网页文本ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.抽取网页表格ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清空ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel任务状态 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel9 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3已找到的URl数 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel10 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel已下载的文件数 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel已下载 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelByte = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelError = new System.Windows.Forms.ToolStripStatusLabel();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.退出QToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerInternetState = new System.Windows.Forms.Timer(this.components);
            this.timerCPUAndMemory = new System.Windows.Forms.Timer(this.components);
            this.imageListPercentage = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageListFile = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.listViewThreadsUI = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.imageListThreads = new System.Windows.Forms.ImageList(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.listViewHistories = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.richTextBoxHistoryDetails = new System.Windows.Forms.RichTextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.toolStrip11 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelTxtType = new System.Windows.Forms.ToolStripLabel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.listViewTaskUrls = new System.Windows.Forms.ListView();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.listViewTaskInfo = new System.Windows.Forms.ListView();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.toolStrip12 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelGrabInterval = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelGrabType = new System.Windows.Forms.ToolStripLabel();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.listViewErrors = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.richTextBoxErrorDetails = new System.Windows.Forms.RichTextBox();
            this.contextMenuStripTaskName = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.任务控制CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.开始任务SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.停止任务ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重启任务RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.任务设置SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除任务ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerThreadsState = new System.Windows.Forms.Timer(this.components);
            this.timerTaskStatus = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStripNotify.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.toolStrip11.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.toolStrip12.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.contextMenuStripTaskName.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件FToolStripMenuItem,
            this.帮助HToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(849, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件FToolStripMenuItem
            // 
            this.文件FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建任务NToolStripMenuItem,
            this.退出QToolStripMenuItem1});
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            this.文件FToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.文件FToolStripMenuItem.Text = "文件(&F)";
            // 
            // 新建任务NToolStripMenuItem
            // 
            this.新建任务NToolStripMenuItem.Name = "新建任务NToolStripMenuItem";
            this.新建任务NToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.新建任务NToolStripMenuItem.Text = "新建任务(&N)";
            this.新建任务NToolStripMenuItem.Click += new System.EventHandler(this.新建任务NToolStripMenuItem_Click);
            // 
            // 退出QToolStripMenuItem1
            // 
            this.退出QToolStripMenuItem1.Name = "退出QToolStripMenuItem1";
            this.退出QToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.退出QToolStripMenuItem1.Text = "退出(&Q)";
            this.退出QToolStripMenuItem1.Click += new System.EventHandler(this.退出QToolStripMenuItem1_Click);
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.使用说明DToolStripMenuItem,
            this.toolStripMenuItem1,
            this.关于RosToolStripMenuItem});
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            // 
            // 使用说明DToolStripMenuItem
            // 
            this.使用说明DToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("使用说明DToolStripMenuItem.Image")));
            this.使用说明DToolStripMenuItem.Name = "使用说明DToolStripMenuItem";
            this.使用说明DToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.使用说明DToolStripMenuItem.Text = "使用说明书(&D)";
            this.使用说明DToolStripMenuItem.Click += new System.EventHandler(this.使用说明DToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(190, 22);
            this.toolStripMenuItem1.Text = "官方网站";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // 关于RosToolStripMenuItem
            // 
            this.关于RosToolStripMenuItem.Name = "关于RosToolStripMenuItem";
            this.关于RosToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.关于RosToolStripMenuItem.Text = "关于RenroVex(&A)";
            this.关于RosToolStripMenuItem.Click += new System.EventHandler(this.关于RosToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.toolStripButtonStart,
            this.toolStripButtonStop,
            this.toolStripButtonRestart,
            this.toolStripSeparator3,
            this.toolStripSplitButton1,
            this.toolStripSplitButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(849, 34);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(49, 31);
            this.toolStripButton1.Text = "新建";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            // 
            // toolStripButtonStart
            // 
            this.toolStripButtonStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStart.Image = global::RenroVex.Properties.Resources.Run;
            this.toolStripButtonStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStart.Name = "toolStripButtonStart";
            this.toolStripButtonStart.Size = new System.Drawing.Size(23, 31);
            this.toolStripButtonStart.Tag = "";
            this.toolStripButtonStart.Text = "启动任务";
            this.toolStripButtonStart.Click += new System.EventHandler(this.toolStripButton12_Click);
            // 
            // toolStripButtonStop
            // 
            this.toolStripButtonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStop.Image = global::RenroVex.Properties.Resources.Stop;
            this.toolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStop.Name = "toolStripButtonStop";
            this.toolStripButtonStop.Size = new System.Drawing.Size(23, 31);
            this.toolStripButtonStop.Text = "停止任务";
            this.toolStripButtonStop.Click += new System.EventHandler(this.toolStripButton13_Click);
            // 
            // toolStripButtonRestart
            // 
            this.toolStripButtonRestart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRestart.Image = global::RenroVex.Properties.Resources.continue5;
            this.toolStripButtonRestart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRestart.Name = "toolStripButtonRestart";
            this.toolStripButtonRestart.Size = new System.Drawing.Size(23, 31);
            this.toolStripButtonRestart.Text = "重启任务";
            this.toolStripButtonRestart.Click += new System.EventHandler(this.toolStripButton14_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 34);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.最近一小时ToolStripMenuItem,
            this.今天ToolStripMenuItem,
            this.最近一周ToolStripMenuItem,
            this.最近一个月ToolStripMenuItem,
            this.全部ToolStripMenuItem});
            this.toolStripSplitButton1.Image = global::RenroVex.Properties.Resources.transaction_logfile;
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(85, 31);
            this.toolStripSplitButton1.Text = "查看更新";
            this.toolStripSplitButton1.ButtonClick += new System.EventHandler(this.toolStripSplitButton1_ButtonClick);
            // 
            // 最近一小时ToolStripMenuItem
            // 
            this.最近一小时ToolStripMenuItem.Name = "最近一小时ToolStripMenuItem";
            this.最近一小时ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.最近一小时ToolStripMenuItem.Text = "最近一小时";
            this.最近一小时ToolStripMenuItem.Click += new System.EventHandler(this.最近一小时ToolStripMenuItem_Click);
            // 
            // 今天ToolStripMenuItem
            // 
            this.今天ToolStripMenuItem.Name = "今天ToolStripMenuItem";
            this.今天ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.今天ToolStripMenuItem.Text = "今天";
            this.今天ToolStripMenuItem.Click += new System.EventHandler(this.今天ToolStripMenuItem_Click);
            // 
            // 最近一周ToolStripMenuItem
            // 
            this.最近一周ToolStripMenuItem.Name = "最近一周ToolStripMenuItem";
            this.最近一周ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.最近一周ToolStripMenuItem.Text = "最近一周";
            this.最近一周ToolStripMenuItem.Click += new System.EventHandler(this.最近一周ToolStripMenuItem_Click);
            // 
            // 最近一个月ToolStripMenuItem
            // 
            this.最近一个月ToolStripMenuItem.Name = "最近一个月ToolStripMenuItem";
            this.最近一个月ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.最近一个月ToolStripMenuItem.Text = "最近一个月";
            this.最近一个月ToolStripMenuItem.Click += new System.EventHandler(this.最近一个月ToolStripMenuItem_Click);
            // 
            // 全部ToolStripMenuItem
            // 
            this.全部ToolStripMenuItem.Name = "全部ToolStripMenuItem";
            this.全部ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.全部ToolStripMenuItem.Text = "全部";
            this.全部ToolStripMenuItem.Click += new System.EventHandler(this.全部ToolStripMenuItem_Click);
            // 
            // toolStripSplitButton2
            // 
            this.toolStripSplitButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.抽取网页文本ToolStripMenuItem1,
            this.抽取网页表格ToolStripMenuItem,
            this.清空ToolStripMenuItem});
            this.toolStripSplitButton2.Image = global::RenroVex.Properties.Resources.Shell32_071;
            this.toolStripSplitButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton2.Name = "toolStripSplitButton2";
            this.toolStripSplitButton2.Size = new System.Drawing.Size(85, 31);
            this.toolStripSplitButton2.Text = "文件处理";
            this.toolStripSplitButton2.ButtonClick += new System.EventHandler(this.toolStripSplitButton2_ButtonClick);
            // 
            // 抽取网页文本ToolStripMenuItem1
            // 
            this.抽取网页文本ToolStripMenuItem1.Name = "抽取网页文本ToolStripMenuItem1";
            this.抽取网页文本ToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.抽取网页文本ToolStripMenuItem1.Text = "抽取网页文本";
            this.抽取网页文本ToolStripMenuItem1.ToolTipText = "抽取网页文本";
            this.抽取网页文本ToolStripMenuItem1.Click += new System.EventHandler(this.抽取网页文本ToolStripMenuItem1_Click);
            // 
            // 抽取网页表格ToolStripMenuItem
            // 
            this.抽取网页表格ToolStripMenuItem.Name = "抽取网页表格ToolStripMenuItem";
            this.抽取网页表格ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.抽取网页表格ToolStripMenuItem.Text = "抽取网页表格";
            this.抽取网页表格ToolStripMenuItem.ToolTipText = "抽取表格内容";
            this.抽取网页表格ToolStripMenuItem.Click += new System.EventHandler(this.抽取网页表格ToolStripMenuItem_Click);
            // 
            // 清空ToolStripMenuItem
            // 
            this.清空ToolStripMenuItem.Name = "清空ToolStripMenuItem";
            this.清空ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.清空ToolStripMenuItem.Text = "清空事件";
            this.清空ToolStripMenuItem.ToolTipText = "清空记录";
            this.清空ToolStripMenuItem.Click += new System.EventHandler(this.清空ToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel任务状态,
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel9,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel7,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel3已找到的URl数,
            this.toolStripStatusLabel10,
            this.toolStripStatusLabel已下载的文件数,
            this.toolStripStatusLabel已下载,
            this.toolStripStatusLabelByte,
            this.toolStripStatusLabelError});
            this.statusStrip1.Location = new System.Drawing.Point(0, 563);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(849, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel任务状态
            // 
            this.toolStripStatusLabel任务状态.Name = "toolStripStatusLabel任务状态";
            this.toolStripStatusLabel任务状态.Size = new System.Drawing.Size(53, 17);
            this.toolStripStatusLabel任务状态.Text = "任务状态";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(17, 17);
            this.toolStripStatusLabel5.Text = "  ";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(47, 17);
            this.toolStripStatusLabel2.Text = "任务名:";
            // 
            // toolStripStatusLabel9
            // 
            this.toolStripStatusLabel9.Name = "toolStripStatusLabel9";
            this.toolStripStatusLabel9.Size = new System.Drawing.Size(41, 17);
            this.toolStripStatusLabel9.Text = "无任务";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(23, 17);
            this.toolStripStatusLabel3.Text = "   ";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(47, 17);
            this.toolStripStatusLabel1.Text = "文件名:";
            // 
            // toolStripStatusLabel7
            // 
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            this.toolStripStatusLabel7.Size = new System.Drawing.Size(89, 17);
            this.toolStripStatusLabel7.Text = "还没有选择文件";
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Size = new System.Drawing.Size(23, 17);
            this.toolStripStatusLabel6.Text = "   ";
            // 
            // toolStripStatusLabel3已找到的URl数
            // 
            this.toolStripStatusLabel3已找到的URl数.Name = "toolStripStatusLabel3已找到的URl数";
            this.toolStripStatusLabel3已找到的URl数.Size = new System.Drawing.Size(89, 17);
            this.toolStripStatusLabel3已找到的URl数.Text = "已找到的URl数:";
            // 
            // toolStripStatusLabel10
            // 
            this.toolStripStatusLabel10.Name = "toolStripStatusLabel10";
            this.toolStripStatusLabel10.Size = new System.Drawing.Size(17, 17);
            this.toolStripStatusLabel10.Text = "  ";
            // 
            // toolStripStatusLabel已下载的文件数
            // 
            this.toolStripStatusLabel已下载的文件数.Name = "toolStripStatusLabel已下载的文件数";
            this.toolStripStatusLabel已下载的文件数.Size = new System.Drawing.Size(89, 17);
            this.toolStripStatusLabel已下载的文件数.Text = "已下载: 个文件";
            // 
            // toolStripStatusLabel已下载
            // 
            this.toolStripStatusLabel已下载.Name = "toolStripStatusLabel已下载";
            this.toolStripStatusLabel已下载.Size = new System.Drawing.Size(17, 17);
            this.toolStripStatusLabel已下载.Text = "  ";
            // 
            // toolStripStatusLabelByte
            // 
            this.toolStripStatusLabelByte.Name = "toolStripStatusLabelByte";
            this.toolStripStatusLabelByte.Size = new System.Drawing.Size(77, 17);
            this.toolStripStatusLabelByte.Text = "已下载: Byte";
            // 
            // toolStripStatusLabelError
            // 
            this.toolStripStatusLabelError.Name = "toolStripStatusLabelError";
            this.toolStripStatusLabelError.Size = new System.Drawing.Size(59, 17);
            this.toolStripStatusLabelError.Text = "错误个数:";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStripNotify;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "RenroVex";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStripNotify
            // 
            this.contextMenuStripNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.退出QToolStripMenuItem});
            this.contextMenuStripNotify.Name = "contextMenuStripNotify";
            this.contextMenuStripNotify.Size = new System.Drawing.Size(113, 26);
            // 
            // 退出QToolStripMenuItem
            // 
            this.退出QToolStripMenuItem.Name = "退出QToolStripMenuItem";
            this.退出QToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.退出QToolStripMenuItem.Text = "退出(&Q)";
            this.退出QToolStripMenuItem.Click += new System.EventHandler(this.退出QToolStripMenuItem_Click);
            // 
            // timerInternetState
            // 
            this.timerInternetState.Enabled = true;
            this.timerInternetState.Interval = 5000;
            // 
            // timerCPUAndMemory
            // 
            this.timerCPUAndMemory.Enabled = true;
            this.timerCPUAndMemory.Interval = 1000;
            // 
            // imageListPercentage
            // 
            this.imageListPercentage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPercentage.ImageStream")));
            this.imageListPercentage.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPercentage.Images.SetKeyName(0, "Mem1.ICO");
            this.imageListPercentage.Images.SetKeyName(1, "Mem2.ICO");
            this.imageListPercentage.Images.SetKeyName(2, "Mem3.ICO");
            this.imageListPercentage.Images.SetKeyName(3, "Mem4.ICO");
            this.imageListPercentage.Images.SetKeyName(4, "Mem5.ICO");
            this.imageListPercentage.Images.SetKeyName(5, "Mem6.ICO");
            this.imageListPercentage.Images.SetKeyName(6, "Mem7.ICO");
            this.imageListPercentage.Images.SetKeyName(7, "Mem8.ICO");
            this.imageListPercentage.Images.SetKeyName(8, "Mem9.ICO");
            this.imageListPercentage.Images.SetKeyName(9, "Mem10.ICO");
            this.imageListPercentage.Images.SetKeyName(10, "Mem11.ICO");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 58);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(849, 505);
            this.splitContainer1.SplitterDistance = 177;
            this.splitContainer1.TabIndex = 4;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageListFile;
            this.treeView1.ItemHeight = 22;
            this.treeView1.Location = new System.Drawing.Point(0, 25);
            this.treeView1.Name = "treeView1";
            treeNode42.Name = "节点2";
            treeNode42.Text = "下载状态";
            treeNode43.Name = "节点0";
            treeNode43.Text = "最近一小时";
            treeNode44.Name = "节点1";
            treeNode44.Text = "今天";
            treeNode45.Name = "节点2";
            treeNode45.Text = "最近一周";
            treeNode46.Name = "节点3";
            treeNode46.Text = "最近一个月";
            treeNode47.Name = "节点4";
            treeNode47.Text = "全部";
            treeNode48.Name = "节点2";
            treeNode48.Text = "更新报告";
            treeNode49.Name = "节点12";
            treeNode49.Text = "HTML";
            treeNode50.Name = "节点13";
            treeNode50.Text = "TEXT";
            treeNode51.Name = "节点14";
            treeNode51.Text = "TABLE";
            treeNode52.Name = "节点3";
            treeNode52.Text = "已下载文件夹";
            treeNode53.Name = "节点4";
            treeNode53.Text = "任务设置";
            treeNode54.Name = "节点5";
            treeNode54.Text = "事件查看";
            treeNode55.Name = "节点0";
            treeNode55.Text = "下载任务一";
            treeNode56.Name = "节点1";
            treeNode56.Text = "下载任务二";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode55,
            treeNode56});
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(177, 480);
            this.treeView1.TabIndex = 2;
            this.treeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // imageListFile
            // 
            this.imageListFile.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFile.ImageStream")));
            this.imageListFile.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFile.Images.SetKeyName(0, "Shell32 004.ico");
            this.imageListFile.Images.SetKeyName(1, "Shell32 005.ico");
            this.imageListFile.Images.SetKeyName(2, "makefileappwiz.ico");
            this.imageListFile.Images.SetKeyName(3, "Shell32 166.ico");
            this.imageListFile.Images.SetKeyName(4, "Shell32 222.ico");
            this.imageListFile.Images.SetKeyName(5, "Request.ico");
            this.imageListFile.Images.SetKeyName(6, "transaction_logfile.ico");
            this.imageListFile.Images.SetKeyName(7, "Shell32 156.ico");
            this.imageListFile.Images.SetKeyName(8, "Shell32 071.ico");
            this.imageListFile.Images.SetKeyName(9, "Internet Explorer.ico");
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(177, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(65, 22);
            this.toolStripLabel1.Text = "任务管理器";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(668, 505);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listViewThreadsUI);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(660, 480);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "下载监控";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // listViewThreadsUI
            // 
            this.listViewThreadsUI.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listViewThreadsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewThreadsUI.FullRowSelect = true;
            this.listViewThreadsUI.GridLines = true;
            this.listViewThreadsUI.Location = new System.Drawing.Point(3, 3);
            this.listViewThreadsUI.MultiSelect = false;
            this.listViewThreadsUI.Name = "listViewThreadsUI";
            this.listViewThreadsUI.Size = new System.Drawing.Size(654, 474);
            this.listViewThreadsUI.SmallImageList = this.imageListThreads;
            this.listViewThreadsUI.TabIndex = 2;
            this.listViewThreadsUI.UseCompatibleStateImageBehavior = false;
            this.listViewThreadsUI.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "线程编号";
            this.columnHeader1.Width = 75;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "网页深度";
            this.columnHeader2.Width = 83;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "状态";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "网页地址";
            this.columnHeader4.Width = 228;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "BYTES";
            this.columnHeader5.Width = 70;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "进度";
            // 
            // imageListThreads
            // 
            this.imageListThreads.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListThreads.ImageStream")));
            this.imageListThreads.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListThreads.Images.SetKeyName(0, "pause.bmp");
            this.imageListThreads.Images.SetKeyName(1, "downloading.bmp");
            this.imageListThreads.Images.SetKeyName(2, "downloaded.bmp");
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer2);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(660, 480);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "更新报告";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.listViewHistories);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.richTextBoxHistoryDetails);
            this.splitContainer2.Size = new System.Drawing.Size(654, 474);
            this.splitContainer2.SplitterDistance = 296;
            this.splitContainer2.TabIndex = 0;
            // 
            // listViewHistories
            // 
            this.listViewHistories.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
            this.listViewHistories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewHistories.FullRowSelect = true;
            this.listViewHistories.GridLines = true;
            this.listViewHistories.Location = new System.Drawing.Point(0, 0);
            this.listViewHistories.MultiSelect = false;
            this.listViewHistories.Name = "listViewHistories";
            this.listViewHistories.Size = new System.Drawing.Size(654, 296);
            this.listViewHistories.SmallImageList = this.imageListFile;
            this.listViewHistories.TabIndex = 2;
            this.listViewHistories.UseCompatibleStateImageBehavior = false;
            this.listViewHistories.View = System.Windows.Forms.View.Details;
            this.listViewHistories.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "编号";
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "时间";
            this.columnHeader12.Width = 125;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "网页地址";
            this.columnHeader13.Width = 256;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "更新时间";
            this.columnHeader14.Width = 130;
            // 
            // richTextBoxHistoryDetails
            // 
            this.richTextBoxHistoryDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxHistoryDetails.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxHistoryDetails.Name = "richTextBoxHistoryDetails";
            this.richTextBoxHistoryDetails.Size = new System.Drawing.Size(654, 174);
            this.richTextBoxHistoryDetails.TabIndex = 0;
            this.richTextBoxHistoryDetails.Text = "";
            this.richTextBoxHistoryDetails.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBoxHistoryDetails_LinkClicked);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.richTextBox2);
            this.tabPage3.Controls.Add(this.toolStrip11);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(660, 480);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "文件查看";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // richTextBox2
            // 
            this.richTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox2.Location = new System.Drawing.Point(3, 3);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new System.Drawing.Size(654, 474);
            this.richTextBox2.TabIndex = 3;
            this.richTextBox2.Text = "";
            // 
            // toolStrip11
            // 
            this.toolStrip11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip11.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel5,
            this.toolStripLabelTxtType});
            this.toolStrip11.Location = new System.Drawing.Point(3, 363);
            this.toolStrip11.Name = "toolStrip11";
            this.toolStrip11.Size = new System.Drawing.Size(523, 25);
            this.toolStrip11.TabIndex = 2;
            this.toolStrip11.Text = "toolStrip11";
            this.toolStrip11.Visible = false;
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(29, 22);
            this.toolStripLabel5.Text = "状态";
            // 
            // toolStripLabelTxtType
            // 
            this.toolStripLabelTxtType.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelTxtType.Name = "toolStripLabelTxtType";
            this.toolStripLabelTxtType.Size = new System.Drawing.Size(53, 22);
            this.toolStripLabelTxtType.Text = "文件格式";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.splitContainer4);
            this.tabPage4.Controls.Add(this.toolStrip12);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(660, 480);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "任务查看";
            this.tabPage4.UseVisualStyleBackColor = true;
            //
            // splitContainer4
            //
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(3, 3);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // splitContainer4.Panel1
            //
            this.splitContainer4.Panel1.Controls.Add(this.listViewTaskUrls);
            //
            // splitContainer4.Panel2
            //
            this.splitContainer4.Panel2.Controls.Add(this.listViewTaskInfo);
            this.splitContainer4.Size = new System.Drawing.Size(654, 474);
            this.splitContainer4.SplitterDistance = 252;
            this.splitContainer4.TabIndex = 2;
            // 
            // listViewTaskUrls
            // 
            this.listViewTaskUrls.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15,
            this.columnHeader16});
            this.listViewTaskUrls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewTaskUrls.FullRowSelect = true;
            this.listViewTaskUrls.GridLines = true;
            this.listViewTaskUrls.Location = new System.Drawing.Point(0, 0);
            this.listViewTaskUrls.Name = "listViewTaskUrls";
            this.listViewTaskUrls.Size = new System.Drawing.Size(654, 252);
            this.listViewTaskUrls.SmallImageList = this.imageListFile;
            this.listViewTaskUrls.TabIndex = 2;
            this.listViewTaskUrls.UseCompatibleStateImageBehavior = false;
            this.listViewTaskUrls.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "编号";
            this.columnHeader15.Width = 75;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "要下载网页的URL";
            this.columnHeader16.Width = 492;
            // 
            // listViewTaskInfo
            // 
            this.listViewTaskInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19});
            this.listViewTaskInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewTaskInfo.GridLines = true;
            this.listViewTaskInfo.Location = new System.Drawing.Point(0, 0);
            this.listViewTaskInfo.Name = "listViewTaskInfo";
            this.listViewTaskInfo.Size = new System.Drawing.Size(654, 218);
            this.listViewTaskInfo.SmallImageList = this.imageListFile;
            this.listViewTaskInfo.TabIndex = 0;
            this.listViewTaskInfo.UseCompatibleStateImageBehavior = false;
            this.listViewTaskInfo.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "名称";
            this.columnHeader17.Width = 200;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "值";
            this.columnHeader18.Width = 200;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "备注";
            // 
            // toolStrip12
            // 
            this.toolStrip12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip12.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelGrabInterval,
            this.toolStripLabelGrabType});
            this.toolStrip12.Location = new System.Drawing.Point(3, 363);
            this.toolStrip12.Name = "toolStrip12";
            this.toolStrip12.Size = new System.Drawing.Size(523, 25);
            this.toolStrip12.TabIndex = 1;
            this.toolStrip12.Text = "toolStrip12";
            // 
            // toolStripLabelGrabInterval
            // 
            this.toolStripLabelGrabInterval.Name = "toolStripLabelGrabInterval";
            this.toolStripLabelGrabInterval.Size = new System.Drawing.Size(65, 22);
            this.toolStripLabelGrabInterval.Text = "抓取间隔：";
            // 
            // toolStripLabelGrabType
            // 
            this.toolStripLabelGrabType.Name = "toolStripLabelGrabType";
            this.toolStripLabelGrabType.Size = new System.Drawing.Size(65, 22);
            this.toolStripLabelGrabType.Text = "抓取类型：";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.splitContainer3);
            this.tabPage5.Location = new System.Drawing.Point(4, 21);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(660, 480);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "事件查看";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.listViewErrors);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.richTextBoxErrorDetails);
            this.splitContainer3.Size = new System.Drawing.Size(654, 474);
            this.splitContainer3.SplitterDistance = 280;
            this.splitContainer3.TabIndex = 0;
            // 
            // listViewErrors
            // 
            this.listViewErrors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.listViewErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewErrors.FullRowSelect = true;
            this.listViewErrors.GridLines = true;
            this.listViewErrors.Location = new System.Drawing.Point(0, 0);
            this.listViewErrors.MultiSelect = false;
            this.listViewErrors.Name = "listViewErrors";
            this.listViewErrors.Size = new System.Drawing.Size(654, 280);
            this.listViewErrors.SmallImageList = this.imageListFile;
            this.listViewErrors.TabIndex = 1;
            this.listViewErrors.UseCompatibleStateImageBehavior = false;
            this.listViewErrors.View = System.Windows.Forms.View.Details;
            this.listViewErrors.SelectedIndexChanged += new System.EventHandler(this.listViewErrors_SelectedIndexChanged);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "编号";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "时间";
            this.columnHeader8.Width = 120;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "主题";
            this.columnHeader9.Width = 254;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "详情";
            this.columnHeader10.Width = 139;
            // 
            // richTextBoxErrorDetails
            // 
            this.richTextBoxErrorDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxErrorDetails.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxErrorDetails.Name = "richTextBoxErrorDetails";
            this.richTextBoxErrorDetails.Size = new System.Drawing.Size(654, 190);
            this.richTextBoxErrorDetails.TabIndex = 0;
            this.richTextBoxErrorDetails.Text = "";
            this.richTextBoxErrorDetails.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBoxErrorDetails_LinkClicked);
            // 
            // contextMenuStripTaskName
            // 
            this.contextMenuStripTaskName.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.任务控制CToolStripMenuItem,
            this.toolStripSeparator1,
            this.任务设置SToolStripMenuItem,
            this.删除任务ToolStripMenuItem});
            this.contextMenuStripTaskName.Name = "contextMenuStripTaskName";
            this.contextMenuStripTaskName.Size = new System.Drawing.Size(137, 76);
            // 
            // 任务控制CToolStripMenuItem
            // 
            this.任务控制CToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.开始任务SToolStripMenuItem,
            this.停止任务ToolStripMenuItem,
            this.重启任务RToolStripMenuItem});
            this.任务控制CToolStripMenuItem.Name = "任务控制CToolStripMenuItem";
            this.任务控制CToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.任务控制CToolStripMenuItem.Text = "任务控制(&C)";
            // 
            // 开始任务SToolStripMenuItem
            // 
            this.开始任务SToolStripMenuItem.Image = global::RenroVex.Properties.Resources.Run;
            this.开始任务SToolStripMenuItem.Name = "开始任务SToolStripMenuItem";
            this.开始任务SToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.开始任务SToolStripMenuItem.Text = "启动任务(&S)";
            this.开始任务SToolStripMenuItem.Click += new System.EventHandler(this.开始任务SToolStripMenuItem_Click);
            // 
            // 停止任务ToolStripMenuItem
            // 
            this.停止任务ToolStripMenuItem.Image = global::RenroVex.Properties.Resources.Stop;
            this.停止任务ToolStripMenuItem.Name = "停止任务ToolStripMenuItem";
            this.停止任务ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.停止任务ToolStripMenuItem.Text = "停止任务(&U)";
            this.停止任务ToolStripMenuItem.Click += new System.EventHandler(this.停止任务ToolStripMenuItem_Click);
            // 
            // 重启任务RToolStripMenuItem
            // 
            this.重启任务RToolStripMenuItem.Image = global::RenroVex.Properties.Resources.continue81;
            this.重启任务RToolStripMenuItem.Name = "重启任务RToolStripMenuItem";
            this.重启任务RToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.重启任务RToolStripMenuItem.Text = "重启任务(&R)";
            this.重启任务RToolStripMenuItem.Click += new System.EventHandler(this.重启任务RToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // 任务设置SToolStripMenuItem
            // 
            this.任务设置SToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("任务设置SToolStripMenuItem.Image")));
            this.任务设置SToolStripMenuItem.Name = "任务设置SToolStripMenuItem";
            this.任务设置SToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.任务设置SToolStripMenuItem.Text = "任务设置(&S)";
            this.任务设置SToolStripMenuItem.Click += new System.EventHandler(this.任务设置SToolStripMenuItem_Click);
            // 
            // 删除任务ToolStripMenuItem
            // 
            this.删除任务ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("删除任务ToolStripMenuItem.Image")));
            this.删除任务ToolStripMenuItem.Name = "删除任务ToolStripMenuItem";
            this.删除任务ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.删除任务ToolStripMenuItem.Text = "删除任务(&R)";
            this.删除任务ToolStripMenuItem.Click += new System.EventHandler(this.删除任务ToolStripMenuItem_Click);
            // 
            // timerThreadsState
            // 
            this.timerThreadsState.Enabled = true;
            this.timerThreadsState.Interval = 300;
            this.timerThreadsState.Tick += new System.EventHandler(this.timerThreadsState_Tick);
            // 
            // timerTaskStatus
            // 
            this.timerTaskStatus.Enabled = true;
            this.timerTaskStatus.Interval = 1000;
            this.timerTaskStatus.Tick += new System.EventHandler(this.timerTaskStatus_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 585);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evvilin WebSpider";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStripNotify.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.toolStrip11.ResumeLayout(false);
            this.toolStrip11.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.toolStrip12.ResumeLayout(false);
            this.toolStrip12.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.contextMenuStripTaskName.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件FToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助HToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNotify;
        private System.Windows.Forms.ToolStripMenuItem 退出QToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出QToolStripMenuItem1;
        private System.Windows.Forms.Timer timerInternetState;
        private System.Windows.Forms.Timer timerCPUAndMemory;
        private System.Windows.Forms.ImageList imageListPercentage;
        private System.Windows.Forms.ToolStripMenuItem 关于RosToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripMenuItem 新建任务NToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListView listViewHistories;
        private System.Windows.Forms.RichTextBox richTextBoxHistoryDetails;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.ListView listViewErrors;
        private System.Windows.Forms.RichTextBox richTextBoxErrorDetails;
        public System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTaskName;
        private System.Windows.Forms.ToolStripMenuItem 删除任务ToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        public System.Windows.Forms.ListView listViewThreadsUI;
        private System.Windows.Forms.Timer timerThreadsState;
        private System.Windows.Forms.ImageList imageListFile;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ToolStrip toolStrip11;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.ImageList imageListThreads;
        private System.Windows.Forms.ToolStripMenuItem 任务设置SToolStripMenuItem;
        private System.Windows.Forms.ListView listViewTaskUrls;
        private System.Windows.Forms.ToolStrip toolStrip12;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ToolStripLabel toolStripLabelGrabInterval;
        private System.Windows.Forms.ToolStripLabel toolStripLabelGrabType;
        private System.Windows.Forms.ToolStripMenuItem 使用说明DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 任务控制CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 开始任务SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 停止任务ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel toolStripLabelTxtType;
        private System.Windows.Forms.ToolStripMenuItem 重启任务RToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.ListView listViewTaskInfo;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.Timer timerTaskStatus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonStart;
        private System.Windows.Forms.ToolStripButton toolStripButtonStop;
        private System.Windows.Forms.ToolStripButton toolStripButtonRestart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel任务状态;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3已找到的URl数;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel已下载的文件数;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel已下载;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelByte;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelError;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem 最近一小时ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 今天ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 最近一周ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 最近一个月ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton2;
        private System.Windows.Forms.ToolStripMenuItem 抽取网页文本ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 抽取网页表格ToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
        private System.Windows.Forms.ToolStripMenuItem 清空ToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel9;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel10;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    }
}
