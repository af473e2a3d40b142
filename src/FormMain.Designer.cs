namespace LinkCheck
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.BtnAdd = new System.Windows.Forms.Button();
            this.TB_LinkUrl = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.GBList = new System.Windows.Forms.GroupBox();
            this.BTN_SelectAll = new System.Windows.Forms.Button();
            this.BTN_Stop = new System.Windows.Forms.Button();
            this.pProcess = new System.Windows.Forms.Panel();
            this.BTN_StopLoad = new System.Windows.Forms.Button();
            this.PBLoading = new System.Windows.Forms.PictureBox();
            this.lbLoading = new System.Windows.Forms.Label();
            this.BTN_Del = new System.Windows.Forms.Button();
            this.BTN_CheckTitle = new System.Windows.Forms.Button();
            this.BTN_Baidu = new System.Windows.Forms.Button();
            this.BTN_Refresh = new System.Windows.Forms.Button();
            this.LB_Log = new System.Windows.Forms.ListBox();
            this.LV_Result = new System.Windows.Forms.ListView();
            this.CH_ID = new System.Windows.Forms.ColumnHeader();
            this.CH_Url = new System.Windows.Forms.ColumnHeader();
            this.CH_Encoding = new System.Windows.Forms.ColumnHeader();
            this.CH_Title = new System.Windows.Forms.ColumnHeader();
            this.CH_Time = new System.Windows.Forms.ColumnHeader();
            this.CH_CurTitle = new System.Windows.Forms.ColumnHeader();
            this.CH_Baidu = new System.Windows.Forms.ColumnHeader();
            this.CH_Type = new System.Windows.Forms.ColumnHeader();
            this.LV_RightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.复制URLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制标题ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.打开网页ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.手工查看百度ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.检测最新标题ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.检查百度收录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.更改编码方式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dEFAULTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gBKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uTF8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gB2312ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bIG5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.更新原始标题ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除选中行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BTN_Search = new System.Windows.Forms.Button();
            this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.常规ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制URLToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.复制标题ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.打开网页ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.查看百度ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.退出程序ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据操作ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.批量入库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除选中ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.导入数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SBar = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.LinkNum = new System.Windows.Forms.ToolStripStatusLabel();
            this.tProcessBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timerLoading = new System.Windows.Forms.Timer(this.components);
            this.CB_Time = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.访问易本地工作室ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GBList.SuspendLayout();
            this.pProcess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBLoading)).BeginInit();
            this.LV_RightMenu.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnAdd
            // 
            this.BtnAdd.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAdd.Location = new System.Drawing.Point(639, 38);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(101, 46);
            this.BtnAdd.TabIndex = 2;
            this.BtnAdd.Text = "入库";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // TB_LinkUrl
            // 
            this.TB_LinkUrl.AllowDrop = true;
            this.TB_LinkUrl.Font = new System.Drawing.Font("宋体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_LinkUrl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.TB_LinkUrl.Location = new System.Drawing.Point(176, 37);
            this.TB_LinkUrl.MaxLength = 255;
            this.TB_LinkUrl.Name = "TB_LinkUrl";
            this.TB_LinkUrl.Size = new System.Drawing.Size(455, 47);
            this.TB_LinkUrl.TabIndex = 1;
            this.TB_LinkUrl.DragDrop += new System.Windows.Forms.DragEventHandler(this.TB_LinkUrl_DragDrop);
            this.TB_LinkUrl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_LinkUrl_KeyPress);
            this.TB_LinkUrl.DragEnter += new System.Windows.Forms.DragEventHandler(this.TB_LinkUrl_DragEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(-1, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 33);
            this.label1.TabIndex = 0;
            this.label1.Text = "连接地址:";
            // 
            // GBList
            // 
            this.GBList.Controls.Add(this.BTN_SelectAll);
            this.GBList.Controls.Add(this.BTN_Stop);
            this.GBList.Controls.Add(this.pProcess);
            this.GBList.Controls.Add(this.BTN_Del);
            this.GBList.Controls.Add(this.BTN_CheckTitle);
            this.GBList.Controls.Add(this.BTN_Baidu);
            this.GBList.Controls.Add(this.BTN_Refresh);
            this.GBList.Controls.Add(this.LB_Log);
            this.GBList.Controls.Add(this.LV_Result);
            this.GBList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GBList.Location = new System.Drawing.Point(5, 90);
            this.GBList.Name = "GBList";
            this.GBList.Size = new System.Drawing.Size(820, 458);
            this.GBList.TabIndex = 6;
            this.GBList.TabStop = false;
            this.GBList.Text = "链接分析";
            // 
            // BTN_SelectAll
            // 
            this.BTN_SelectAll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BTN_SelectAll.Location = new System.Drawing.Point(145, 408);
            this.BTN_SelectAll.Name = "BTN_SelectAll";
            this.BTN_SelectAll.Size = new System.Drawing.Size(92, 27);
            this.BTN_SelectAll.TabIndex = 0;
            this.BTN_SelectAll.Text = "全选";
            this.BTN_SelectAll.UseVisualStyleBackColor = true;
            this.BTN_SelectAll.Click += new System.EventHandler(this.BTN_SelectAll_Click);
            // 
            // BTN_Stop
            // 
            this.BTN_Stop.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BTN_Stop.Location = new System.Drawing.Point(700, 408);
            this.BTN_Stop.Name = "BTN_Stop";
            this.BTN_Stop.Size = new System.Drawing.Size(92, 27);
            this.BTN_Stop.TabIndex = 5;
            this.BTN_Stop.Text = "终止所有查询";
            this.BTN_Stop.UseVisualStyleBackColor = true;
            this.BTN_Stop.Click += new System.EventHandler(this.BTN_Stop_Click);
            // 
            // pProcess
            // 
            this.pProcess.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pProcess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pProcess.Controls.Add(this.BTN_StopLoad);
            this.pProcess.Controls.Add(this.PBLoading);
            this.pProcess.Controls.Add(this.lbLoading);
            this.pProcess.Location = new System.Drawing.Point(209, 23);
            this.pProcess.Name = "pProcess";
            this.pProcess.Size = new System.Drawing.Size(417, 217);
            this.pProcess.TabIndex = 8;
            // 
            // BTN_StopLoad
            // 
            this.BTN_StopLoad.Location = new System.Drawing.Point(168, 184);
            this.BTN_StopLoad.Name = "BTN_StopLoad";
            this.BTN_StopLoad.Size = new System.Drawing.Size(87, 27);
            this.BTN_StopLoad.TabIndex = 0;
            this.BTN_StopLoad.Text = "停止加载";
            this.BTN_StopLoad.UseVisualStyleBackColor = true;
            this.BTN_StopLoad.Click += new System.EventHandler(this.BTN_StopLoad_Click);
            // 
            // PBLoading
            // 
            this.PBLoading.Image = global::LinkCheck.Properties.Resources.Loading;
            this.PBLoading.Location = new System.Drawing.Point(132, 3);
            this.PBLoading.Name = "PBLoading";
            this.PBLoading.Size = new System.Drawing.Size(160, 85);
            this.PBLoading.TabIndex = 1;
            this.PBLoading.TabStop = false;
            // 
            // lbLoading
            // 
            this.lbLoading.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbLoading.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLoading.Location = new System.Drawing.Point(101, 90);
            this.lbLoading.Name = "lbLoading";
            this.lbLoading.Size = new System.Drawing.Size(229, 91);
            this.lbLoading.TabIndex = 0;
            this.lbLoading.Text = "数据加载中  请稍后...";
            this.lbLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BTN_Del
            // 
            this.BTN_Del.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BTN_Del.Location = new System.Drawing.Point(362, 408);
            this.BTN_Del.Name = "BTN_Del";
            this.BTN_Del.Size = new System.Drawing.Size(92, 27);
            this.BTN_Del.TabIndex = 2;
            this.BTN_Del.Text = "删除选中";
            this.BTN_Del.UseVisualStyleBackColor = true;
            this.BTN_Del.Click += new System.EventHandler(this.BTN_Del_Click);
            // 
            // BTN_CheckTitle
            // 
            this.BTN_CheckTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BTN_CheckTitle.Location = new System.Drawing.Point(476, 408);
            this.BTN_CheckTitle.Name = "BTN_CheckTitle";
            this.BTN_CheckTitle.Size = new System.Drawing.Size(92, 27);
            this.BTN_CheckTitle.TabIndex = 3;
            this.BTN_CheckTitle.Text = "检测最新标题";
            this.BTN_CheckTitle.UseVisualStyleBackColor = true;
            this.BTN_CheckTitle.Click += new System.EventHandler(this.BTN_CheckTitle_Click);
            // 
            // BTN_Baidu
            // 
            this.BTN_Baidu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BTN_Baidu.Location = new System.Drawing.Point(591, 408);
            this.BTN_Baidu.Name = "BTN_Baidu";
            this.BTN_Baidu.Size = new System.Drawing.Size(92, 27);
            this.BTN_Baidu.TabIndex = 4;
            this.BTN_Baidu.Text = "检查百度收录";
            this.BTN_Baidu.UseVisualStyleBackColor = true;
            this.BTN_Baidu.Click += new System.EventHandler(this.BTN_Baidu_Click);
            // 
            // BTN_Refresh
            // 
            this.BTN_Refresh.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BTN_Refresh.Location = new System.Drawing.Point(253, 408);
            this.BTN_Refresh.Name = "BTN_Refresh";
            this.BTN_Refresh.Size = new System.Drawing.Size(92, 27);
            this.BTN_Refresh.TabIndex = 1;
            this.BTN_Refresh.Text = "刷新";
            this.BTN_Refresh.UseVisualStyleBackColor = true;
            this.BTN_Refresh.Click += new System.EventHandler(this.BTN_Refresh_Click);
            // 
            // LB_Log
            // 
            this.LB_Log.FormattingEnabled = true;
            this.LB_Log.ItemHeight = 12;
            this.LB_Log.Location = new System.Drawing.Point(9, 23);
            this.LB_Log.Name = "LB_Log";
            this.LB_Log.Size = new System.Drawing.Size(186, 184);
            this.LB_Log.TabIndex = 7;
            this.LB_Log.Visible = false;
            this.LB_Log.DoubleClick += new System.EventHandler(this.LB_Log_DoubleClick);
            // 
            // LV_Result
            // 
            this.LV_Result.AllowDrop = true;
            this.LV_Result.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CH_ID,
            this.CH_Url,
            this.CH_Encoding,
            this.CH_Title,
            this.CH_Time,
            this.CH_CurTitle,
            this.CH_Baidu,
            this.CH_Type});
            this.LV_Result.ContextMenuStrip = this.LV_RightMenu;
            this.LV_Result.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LV_Result.FullRowSelect = true;
            this.LV_Result.GridLines = true;
            this.LV_Result.HideSelection = false;
            this.LV_Result.Location = new System.Drawing.Point(9, 23);
            this.LV_Result.Name = "LV_Result";
            this.LV_Result.ShowItemToolTips = true;
            this.LV_Result.Size = new System.Drawing.Size(783, 377);
            this.LV_Result.TabIndex = 6;
            this.LV_Result.UseCompatibleStateImageBehavior = false;
            this.LV_Result.View = System.Windows.Forms.View.Details;
            this.LV_Result.DragDrop += new System.Windows.Forms.DragEventHandler(this.LV_Result_DragDrop);
            this.LV_Result.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LV_Result_ColumnClick);
            this.LV_Result.DragEnter += new System.Windows.Forms.DragEventHandler(this.LV_Result_DragEnter);
            // 
            // CH_ID
            // 
            this.CH_ID.Text = "序号";
            this.CH_ID.Width = 55;
            // 
            // CH_Url
            // 
            this.CH_Url.Text = "URL";
            // 
            // CH_Encoding
            // 
            this.CH_Encoding.Text = "编码";
            // 
            // CH_Title
            // 
            this.CH_Title.Text = "原始标题";
            this.CH_Title.Width = 109;
            // 
            // CH_Time
            // 
            this.CH_Time.Text = "添加时间";
            this.CH_Time.Width = 106;
            // 
            // CH_CurTitle
            // 
            this.CH_CurTitle.Text = "上次扫描标题";
            this.CH_CurTitle.Width = 115;
            // 
            // CH_Baidu
            // 
            this.CH_Baidu.Text = "百度收录";
            this.CH_Baidu.Width = 106;
            // 
            // CH_Type
            // 
            this.CH_Type.Text = "发帖类型";
            // 
            // LV_RightMenu
            // 
            this.LV_RightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.复制URLToolStripMenuItem,
            this.复制标题ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.打开网页ToolStripMenuItem,
            this.手工查看百度ToolStripMenuItem,
            this.检测最新标题ToolStripMenuItem,
            this.检查百度收录ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.更改编码方式ToolStripMenuItem,
            this.toolStripMenuItem6,
            this.更新原始标题ToolStripMenuItem,
            this.删除选中行ToolStripMenuItem});
            this.LV_RightMenu.Name = "LV_RightMenu";
            this.LV_RightMenu.Size = new System.Drawing.Size(149, 220);
            this.LV_RightMenu.Opening += new System.ComponentModel.CancelEventHandler(this.LV_RightMenu_Opening);
            // 
            // 复制URLToolStripMenuItem
            // 
            this.复制URLToolStripMenuItem.Name = "复制URLToolStripMenuItem";
            this.复制URLToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.复制URLToolStripMenuItem.Text = "复制URL";
            this.复制URLToolStripMenuItem.Click += new System.EventHandler(this.复制URLToolStripMenuItem_Click);
            // 
            // 复制标题ToolStripMenuItem
            // 
            this.复制标题ToolStripMenuItem.Name = "复制标题ToolStripMenuItem";
            this.复制标题ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.复制标题ToolStripMenuItem.Text = "复制标题";
            this.复制标题ToolStripMenuItem.Click += new System.EventHandler(this.复制标题ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
            // 
            // 打开网页ToolStripMenuItem
            // 
            this.打开网页ToolStripMenuItem.Name = "打开网页ToolStripMenuItem";
            this.打开网页ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.打开网页ToolStripMenuItem.Text = "打开网页";
            this.打开网页ToolStripMenuItem.Click += new System.EventHandler(this.打开网页ToolStripMenuItem_Click);
            // 
            // 手工查看百度ToolStripMenuItem
            // 
            this.手工查看百度ToolStripMenuItem.Name = "手工查看百度ToolStripMenuItem";
            this.手工查看百度ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.手工查看百度ToolStripMenuItem.Text = "查看百度";
            this.手工查看百度ToolStripMenuItem.Click += new System.EventHandler(this.手工查看百度ToolStripMenuItem_Click);
            // 
            // 检测最新标题ToolStripMenuItem
            // 
            this.检测最新标题ToolStripMenuItem.Name = "检测最新标题ToolStripMenuItem";
            this.检测最新标题ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.检测最新标题ToolStripMenuItem.Text = "检测最新标题";
            this.检测最新标题ToolStripMenuItem.Click += new System.EventHandler(this.检测最新标题ToolStripMenuItem_Click);
            // 
            // 检查百度收录ToolStripMenuItem
            // 
            this.检查百度收录ToolStripMenuItem.Name = "检查百度收录ToolStripMenuItem";
            this.检查百度收录ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.检查百度收录ToolStripMenuItem.Text = "检查百度收录";
            this.检查百度收录ToolStripMenuItem.Click += new System.EventHandler(this.检查百度收录ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(145, 6);
            // 
            // 更改编码方式ToolStripMenuItem
            // 
            this.更改编码方式ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dEFAULTToolStripMenuItem,
            this.gBKToolStripMenuItem,
            this.uTF8ToolStripMenuItem,
            this.gB2312ToolStripMenuItem,
            this.bIG5ToolStripMenuItem});
            this.更改编码方式ToolStripMenuItem.Name = "更改编码方式ToolStripMenuItem";
            this.更改编码方式ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.更改编码方式ToolStripMenuItem.Text = "更改编码方式";
            // 
            // dEFAULTToolStripMenuItem
            // 
            this.dEFAULTToolStripMenuItem.Name = "dEFAULTToolStripMenuItem";
            this.dEFAULTToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.dEFAULTToolStripMenuItem.Text = "DEFAULT";
            this.dEFAULTToolStripMenuItem.Click += new System.EventHandler(this.dEFAULTToolStripMenuItem_Click);
            // 
            // gBKToolStripMenuItem
            // 
            this.gBKToolStripMenuItem.Name = "gBKToolStripMenuItem";
            this.gBKToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.gBKToolStripMenuItem.Text = "GBK";
            this.gBKToolStripMenuItem.Click += new System.EventHandler(this.gBKToolStripMenuItem_Click);
            // 
            // uTF8ToolStripMenuItem
            // 
            this.uTF8ToolStripMenuItem.Name = "uTF8ToolStripMenuItem";
            this.uTF8ToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.uTF8ToolStripMenuItem.Text = "UTF-8";
            this.uTF8ToolStripMenuItem.Click += new System.EventHandler(this.uTF8ToolStripMenuItem_Click);
            // 
            // gB2312ToolStripMenuItem
            // 
            this.gB2312ToolStripMenuItem.Name = "gB2312ToolStripMenuItem";
            this.gB2312ToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.gB2312ToolStripMenuItem.Text = "GB2312";
            this.gB2312ToolStripMenuItem.Click += new System.EventHandler(this.gB2312ToolStripMenuItem_Click);
            // 
            // bIG5ToolStripMenuItem
            // 
            this.bIG5ToolStripMenuItem.Name = "bIG5ToolStripMenuItem";
            this.bIG5ToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.bIG5ToolStripMenuItem.Text = "BIG5";
            this.bIG5ToolStripMenuItem.Click += new System.EventHandler(this.bIG5ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(145, 6);
            // 
            // 更新原始标题ToolStripMenuItem
            // 
            this.更新原始标题ToolStripMenuItem.Name = "更新原始标题ToolStripMenuItem";
            this.更新原始标题ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.更新原始标题ToolStripMenuItem.Text = "更新原始标题";
            this.更新原始标题ToolStripMenuItem.Click += new System.EventHandler(this.更新原始标题ToolStripMenuItem_Click);
            // 
            // 删除选中行ToolStripMenuItem
            // 
            this.删除选中行ToolStripMenuItem.Name = "删除选中行ToolStripMenuItem";
            this.删除选中行ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.删除选中行ToolStripMenuItem.Text = "删除选中行";
            this.删除选中行ToolStripMenuItem.Click += new System.EventHandler(this.删除选中行ToolStripMenuItem_Click);
            // 
            // BTN_Search
            // 
            this.BTN_Search.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BTN_Search.Location = new System.Drawing.Point(748, 38);
            this.BTN_Search.Name = "BTN_Search";
            this.BTN_Search.Size = new System.Drawing.Size(101, 46);
            this.BTN_Search.TabIndex = 3;
            this.BTN_Search.Text = "搜索";
            this.BTN_Search.UseVisualStyleBackColor = true;
            this.BTN_Search.Click += new System.EventHandler(this.BTN_Search_Click);
            // 
            // TrayIcon
            // 
            this.TrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("TrayIcon.Icon")));
            this.TrayIcon.Text = "连接分析";
            this.TrayIcon.Visible = true;
            this.TrayIcon.DoubleClick += new System.EventHandler(this.TrayIcon_DoubleClick);
            this.TrayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TrayIcon_MouseDoubleClick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.常规ToolStripMenuItem,
            this.数据操作ToolStripMenuItem,
            this.访问易本地工作室ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(984, 25);
            this.menuStrip1.TabIndex = 9;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 常规ToolStripMenuItem
            // 
            this.常规ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.复制URLToolStripMenuItem1,
            this.复制标题ToolStripMenuItem1,
            this.打开网页ToolStripMenuItem1,
            this.查看百度ToolStripMenuItem,
            this.toolStripMenuItem4,
            this.退出程序ToolStripMenuItem});
            this.常规ToolStripMenuItem.Name = "常规ToolStripMenuItem";
            this.常规ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.常规ToolStripMenuItem.Text = "常规选项";
            this.常规ToolStripMenuItem.Click += new System.EventHandler(this.常规ToolStripMenuItem_Click);
            // 
            // 复制URLToolStripMenuItem1
            // 
            this.复制URLToolStripMenuItem1.Name = "复制URLToolStripMenuItem1";
            this.复制URLToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.复制URLToolStripMenuItem1.Text = "复制URL";
            this.复制URLToolStripMenuItem1.Click += new System.EventHandler(this.复制URLToolStripMenuItem1_Click);
            // 
            // 复制标题ToolStripMenuItem1
            // 
            this.复制标题ToolStripMenuItem1.Name = "复制标题ToolStripMenuItem1";
            this.复制标题ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.复制标题ToolStripMenuItem1.Text = "复制标题";
            this.复制标题ToolStripMenuItem1.Click += new System.EventHandler(this.复制标题ToolStripMenuItem1_Click);
            // 
            // 打开网页ToolStripMenuItem1
            // 
            this.打开网页ToolStripMenuItem1.Name = "打开网页ToolStripMenuItem1";
            this.打开网页ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.打开网页ToolStripMenuItem1.Text = "打开网页";
            this.打开网页ToolStripMenuItem1.Click += new System.EventHandler(this.打开网页ToolStripMenuItem1_Click);
            // 
            // 查看百度ToolStripMenuItem
            // 
            this.查看百度ToolStripMenuItem.Name = "查看百度ToolStripMenuItem";
            this.查看百度ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.查看百度ToolStripMenuItem.Text = "查看百度";
            this.查看百度ToolStripMenuItem.Click += new System.EventHandler(this.查看百度ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(121, 6);
            // 
            // 退出程序ToolStripMenuItem
            // 
            this.退出程序ToolStripMenuItem.Name = "退出程序ToolStripMenuItem";
            this.退出程序ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.退出程序ToolStripMenuItem.Text = "退出程序";
            this.退出程序ToolStripMenuItem.Click += new System.EventHandler(this.退出程序ToolStripMenuItem_Click);
            // 
            // 数据操作ToolStripMenuItem
            // 
            this.数据操作ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.批量入库ToolStripMenuItem,
            this.刷新ToolStripMenuItem,
            this.删除选中ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.导入数据ToolStripMenuItem,
            this.导出数据ToolStripMenuItem});
            this.数据操作ToolStripMenuItem.Name = "数据操作ToolStripMenuItem";
            this.数据操作ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.数据操作ToolStripMenuItem.Text = "数据操作";
            // 
            // 批量入库ToolStripMenuItem
            // 
            this.批量入库ToolStripMenuItem.Name = "批量入库ToolStripMenuItem";
            this.批量入库ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.批量入库ToolStripMenuItem.Text = "批量入库";
            this.批量入库ToolStripMenuItem.Click += new System.EventHandler(this.批量入库ToolStripMenuItem_Click);
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.刷新ToolStripMenuItem.Text = "刷新";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // 删除选中ToolStripMenuItem
            // 
            this.删除选中ToolStripMenuItem.Name = "删除选中ToolStripMenuItem";
            this.删除选中ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.删除选中ToolStripMenuItem.Text = "删除选中行";
            this.删除选中ToolStripMenuItem.Click += new System.EventHandler(this.删除选中ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(133, 6);
            // 
            // 导入数据ToolStripMenuItem
            // 
            this.导入数据ToolStripMenuItem.Name = "导入数据ToolStripMenuItem";
            this.导入数据ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.导入数据ToolStripMenuItem.Text = "导入数据";
            this.导入数据ToolStripMenuItem.Click += new System.EventHandler(this.导入数据ToolStripMenuItem_Click);
            // 
            // 导出数据ToolStripMenuItem
            // 
            this.导出数据ToolStripMenuItem.Name = "导出数据ToolStripMenuItem";
            this.导出数据ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.导出数据ToolStripMenuItem.Text = "导出数据";
            this.导出数据ToolStripMenuItem.Click += new System.EventHandler(this.导出数据ToolStripMenuItem_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // SBar
            // 
            this.SBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.LinkNum,
            this.tProcessBar,
            this.toolStripStatusLabel3});
            this.SBar.Location = new System.Drawing.Point(0, 555);
            this.SBar.Name = "SBar";
            this.SBar.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.SBar.Size = new System.Drawing.Size(984, 25);
            this.SBar.TabIndex = 13;
            this.SBar.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(44, 20);
            this.toolStripStatusLabel1.Text = "数据库";
            // 
            // LinkNum
            // 
            this.LinkNum.Name = "LinkNum";
            this.LinkNum.Size = new System.Drawing.Size(104, 20);
            this.LinkNum.Text = "后台未处理连接数";
            // 
            // tProcessBar
            // 
            this.tProcessBar.AutoToolTip = true;
            this.tProcessBar.Name = "tProcessBar";
            this.tProcessBar.Size = new System.Drawing.Size(117, 19);
            this.tProcessBar.Step = 5;
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(222, 20);
            this.toolStripStatusLabel3.Text = "(c) 2012-2013 Powered By Galbera.example";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // timerLoading
            // 
            this.timerLoading.Enabled = true;
            this.timerLoading.Tick += new System.EventHandler(this.timerLoading_Tick);
            // 
            // CB_Time
            // 
            this.CB_Time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Time.FormattingEnabled = true;
            this.CB_Time.Items.AddRange(new object[] {
            "载入所有",
            "载入今天",
            "载入本月"});
            this.CB_Time.Location = new System.Drawing.Point(856, 63);
            this.CB_Time.Name = "CB_Time";
            this.CB_Time.Size = new System.Drawing.Size(121, 22);
            this.CB_Time.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(855, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 14);
            this.label2.TabIndex = 15;
            this.label2.Text = "载入范围选项：";
            // 
            // 访问易本地工作室ToolStripMenuItem
            // 
            this.访问易本地工作室ToolStripMenuItem.Name = "访问易本地工作室ToolStripMenuItem";
            this.访问易本地工作室ToolStripMenuItem.Size = new System.Drawing.Size(124, 21);
            this.访问易本地工作室ToolStripMenuItem.Text = "访问[易本地工作室]";
            this.访问易本地工作室ToolStripMenuItem.Click += new System.EventHandler(this.访问易本地工作室ToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 580);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CB_Time);
            this.Controls.Add(this.SBar);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.BTN_Search);
            this.Controls.Add(this.BtnAdd);
            this.Controls.Add(this.TB_LinkUrl);
            this.Controls.Add(this.GBList);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "百度连接分析 易本地工作室 www.galbera.example";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.GBList.ResumeLayout(false);
            this.pProcess.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PBLoading)).EndInit();
            this.LV_RightMenu.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.SBar.ResumeLayout(false);
            this.SBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.TextBox TB_LinkUrl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox GBList;
        private System.Windows.Forms.ListView LV_Result;
        private System.Windows.Forms.ColumnHeader CH_ID;
        private System.Windows.Forms.ColumnHeader CH_Url;
        private System.Windows.Forms.ColumnHeader CH_Title;
        private System.Windows.Forms.ColumnHeader CH_CurTitle;
        private System.Windows.Forms.ColumnHeader CH_Time;
        private System.Windows.Forms.ColumnHeader CH_Baidu;
        private System.Windows.Forms.ListBox LB_Log;
        private System.Windows.Forms.Button BTN_Refresh;
        private System.Windows.Forms.Button BTN_Baidu;
        private System.Windows.Forms.Button BTN_CheckTitle;
        private System.Windows.Forms.ColumnHeader CH_Encoding;
        private System.Windows.Forms.Button BTN_Del;
        private System.Windows.Forms.Button BTN_Search;
        private System.Windows.Forms.ContextMenuStrip LV_RightMenu;
        private System.Windows.Forms.ToolStripMenuItem 复制URLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 复制标题ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 打开网页ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 手工查看百度ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 检测最新标题ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 检查百度收录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 删除选中行ToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon TrayIcon;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 常规ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据操作ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除选中ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 导入数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出数据ToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.StatusStrip SBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel LinkNum;
        private System.Windows.Forms.ToolStripProgressBar tProcessBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripMenuItem 打开网页ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem 退出程序ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 复制URLToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 复制标题ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 查看百度ToolStripMenuItem;
        private System.Windows.Forms.Panel pProcess;
        private System.Windows.Forms.Button BTN_StopLoad;
        private System.Windows.Forms.PictureBox PBLoading;
        private System.Windows.Forms.Label lbLoading;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button BTN_Stop;
        private System.Windows.Forms.Button BTN_SelectAll;
        private System.Windows.Forms.Timer timerLoading;
        private System.Windows.Forms.ToolStripMenuItem 更改编码方式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dEFAULTToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem gBKToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uTF8ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gB2312ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bIG5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 更新原始标题ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 批量入库ToolStripMenuItem;
        private System.Windows.Forms.ComboBox CB_Time;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader CH_Type;
        private System.Windows.Forms.ToolStripMenuItem 访问易本地工作室ToolStripMenuItem;
    }
}
