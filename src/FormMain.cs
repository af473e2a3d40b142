/*
 * Keeps a list of web links in the Jet database Link.mdb and shows it in a list view. It checks
 * each link's page title and whether a Baidu search for the URL finds it. One static OLE DB
 * connection serves the UI thread and the worker threads; ExecuteSql runs single commands and the
 * adapters fill DataSets, each under a lock on Conn. Adding a link, the batch import from tab_Add
 * and the title and index checks each run on their own Thread, held in a static field. Workers
 * fetch pages with ClassWebClient, store results by URL and hand text to the window through
 * Invoke, using delegates created in Load. Load must run first, because it opens Conn and creates
 * those delegates; the timer's one tick then fills the list. The search box and the time combo
 * build one SQL filter, which both the refresh and the Excel export use.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;

namespace LinkCheck
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The one connection for the whole program. TestMDB opens it for a probe and closes it
        /// again, then Load opens it and it stays open. It is static because the static ExecuteSql
        /// uses it.
        /// </summary>
        public static OleDbConnection Conn = null;
        /// <summary>
        /// The working directory at load time. Config.ini is read from and written to this
        /// directory, while the database path comes from the application base directory, and the
        /// two can differ.
        /// </summary>
        public static string sCurrentDir;

        /// <summary>
        /// One field per kind of check: pBaidu runs ShowBaidu, pTitle runs ShowTitle and pTitleNew
        /// runs ShowTitleNew. Each start replaces the field, so BTN_Stop_Click and the close
        /// handler can reach only the latest thread of each kind. A field is null until its first
        /// start.
        /// </summary>
        public static Thread pBaidu;
        public static Thread pTitle;
        public static Thread pTitleNew;

        /// <summary>
        /// pAddLink runs AddLink for the URL in sAddLink, and pAddLinkFromDB runs AddLinkFromDB.
        /// Unlike the check threads, their start handlers wait for the previous thread to end
        /// instead of aborting it.
        /// </summary>
        public static Thread pAddLink;
        public static Thread pAddLinkFromDB;

        /// <summary>
        /// Parallel lists for the index check: aI[i] is the list row whose URL is aUrl[i].
        /// BTN_Baidu_Click replaces both on each click, and ShowBaidu copies the references when it
        /// starts.
        /// </summary>
        private ArrayList aI = new ArrayList();
        private ArrayList aUrl = new ArrayList();

        /// <summary>
        /// Parallel lists for both title checks: row index, URL and stored encoding of each picked
        /// row. BTN_CheckTitle_Click and the original-title menu both fill them, so a thread reads
        /// the lists from the handler that ran just before it started.
        /// </summary>
        private ArrayList aITitle = new ArrayList();
        private ArrayList aUrlTitle = new ArrayList();
        private ArrayList aEncoding = new ArrayList();

        /// <summary>
        /// Set to true by the stop-load button and read by the fill loop of LV_Result_Refresh
        /// before each row. The refresh sets it back to false at its start, so a stop affects only
        /// the load that is running.
        /// </summary>
        public bool bLoadFlag = false;

        /// <summary>
        /// Current sort state. It starts with Order None, so the list stays in table order until a
        /// column header is clicked. LV_Result_ColumnClick replaces it with a new instance for each
        /// newly clicked column.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter = new ListViewColumnSorter();
        /// <summary>
        /// Lets a worker hand one log line to the UI thread. Load points Set_LB_Log at Add_LB_Log,
        /// and AddLog invokes it.
        /// </summary>
        public delegate void set_LB_Log(string s);
        private set_LB_Log Set_LB_Log;

        /// <summary>
        /// Writes text into one list row from a worker: i is the row index and s the text. Load
        /// creates three instances, one each for UpdateBaidu, UpdateTitle and UpdateTitleNew, and
        /// those differ in the column they write.
        /// </summary>
        public delegate void set_Text(int i, string s);
        private set_Text Set_TextBaidu;
        private set_Text Set_TextTitle;
        private set_Text Set_TextTitleNew;

        /// <summary>
        /// The constructor only builds the controls. The database and the delegates are set up in
        /// FormMain_Load, which must run before any worker starts.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
        }

        //加载处理
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Taken before LoadIni, because the Config.ini path is built from it.
            sCurrentDir = System.IO.Directory.GetCurrentDirectory();
            // Restores the window size and column widths from the ini file before the first layout
            // pass below.
            LoadIni();

            // Creates the connection without opening it; TestMDB opens and closes it for its
            // probe.
            Conn = OleConn();
            // On failure TestMDB has already shown the error and asked the form to close, so Load
            // stops here and the delegates stay unset.
            if (TestMDB() == false) //检查数据库是否有效
            {
                return;
            }

            // Opened for the rest of the form's life; ExecuteSql and the data adapters use it in
            // this open state.
            Conn.Open();
            TrayIcon.Visible = true;
            // LV_Result_Refresh detaches this sorter for each fill and attaches it again only once
            // a sort order is chosen.
            LV_Result.ListViewItemSorter = lvwColumnSorter;
            LV_Result.AllowDrop = true;
            // Lays the controls out for the size that LoadIni restored; the handler does not read
            // its arguments.
            FormMain_Resize(null, null);

            // Every worker calls Invoke with one of these delegates, so they must exist before any
            // worker can start. All start paths are user actions or the timer, which come after
            // Load.
            Set_TextBaidu = new set_Text(UpdateBaidu);
            Set_TextTitle = new set_Text(UpdateTitle);
            Set_TextTitleNew = new set_Text(UpdateTitleNew);
            Set_LB_Log = new set_LB_Log(Add_LB_Log);
            // Starts with an empty filter, so the first load by the timer reads every row of
            // tab_Link.
            sSearchSql = "";

            // Sets only the choice the combo shows. The date range reaches the SQL only when
            // BTN_Search_Click next builds the filter, so the first load is not limited to today.
            this.CB_Time.Text = "载入今天";
        }

        //连接数据库
        public static OleDbConnection OleConn()
        {
            // Jet 4.0 provider with an empty database password. Link.mdb is read from the
            // application base directory, not from sCurrentDir.
            string connString = "Provider=Microsoft.Jet.OleDb.4.0;Jet OLEDB:Database Password=;Data Source=" + System.AppDomain.CurrentDomain.BaseDirectory + "\\Link.mdb";
            // Returned closed; the caller decides when to open it.
            OleDbConnection conn = new OleDbConnection(connString);
            return conn;
        }

        //执行带参数的SQL语句
        private static object ExecuteSql(string sSql, params object[] aParams)
        {
            // The parameters are bound in the order given. OLE DB matches ? placeholders by
            // position and ignores the names, so aParams must follow the order of the ? marks in
            // sSql. Example: "update tab_Link set Baidu=? where url=?" takes the values in the
            // order result, then url.
            OleDbCommand myCmd = new OleDbCommand(sSql, Conn);
            foreach (object oParam in aParams)
            {
                // DateTime values are added with the type OleDbType.Date, so dates such as AddTime
                // are bound as OLE DB dates instead of the type AddWithValue would infer.
                if (oParam is DateTime)
                {
                    myCmd.Parameters.Add("?", OleDbType.Date).Value = oParam;
                }
                else
                {
                    // Other values take the type that AddWithValue infers from their .NET type,
                    // for example text for a string and integer for an int.
                    myCmd.Parameters.AddWithValue("?", oParam);
                }
            }
            // ExecuteScalar returns the first column of the first row, or null when there are no
            // rows. The duplicate checks rely on that null, and inserts, updates and deletes
            // return null.
            // The UI thread and the workers share the one connection, which is not thread-safe, so
            // each command and each fill runs on it under a lock on Conn.
            lock (Conn)
            {
                return myCmd.ExecuteScalar();
            }
        }

        //检查数据库连接是否成功
        public bool TestMDB()
        {
            // The connection is open only for this probe; the finally closes it whether the probe
            // works or fails, and Load opens it again afterwards.
            try
            {
                Conn.Open();
                // Counting LinkID in tab_Link checks that the file opens and that the table and
                // column exist. A missing table or column throws into the catch below.
                object myObj = new OleDbCommand("select count(LinkID) as ff from tab_Link", Conn).ExecuteScalar();
                // A count query returns one row, so a working probe reaches this branch and marks
                // the status bar as connected.
                if (myObj != null)
                {
                    // Items[0] is the first label of the status strip; it stands to the left of
                    // the pending-link count.
                    this.SBar.Items[0].Text = "已连接";
                }
            }
            catch (Exception ex)
            {
                // The message box handles messages, so the loading timer is stopped first: it
                // would load the list from the broken database.
                this.timerLoading.Enabled = false;
                MessageBox.Show("尝试打开数据库时发生错误，程序即将退出\n错误描述:" + ex.Message, "错误,程序无法运行", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // If the probe fails the form closes, and Load stops on the false result, so no
                // other code runs against a broken database.
                this.Close();
                Application.Exit();
                return false;
            }
            finally
            {
                // Runs after a successful probe and after the catch alike, so TestMDB leaves the
                // connection closed in both cases.
                Conn.Close();
            }
            // Load opens the connection again only after this true result.
            return true;
        }

        //读取Ini文件
        public void LoadIni()
        {
            //初始化列表大小
            try
            {
                // Values are read from the Setting section of Config.ini in the working directory.
                Ini ini = new Ini(sCurrentDir + "/Config.ini");
                // A value that Convert.ToInt32 cannot parse throws, and the catch then writes the
                // current sizes back. So the first run without stored values creates the entries.
                this.Width = Convert.ToInt32(ini.ReadValue("Setting", "thisWidth"));
                this.Height = Convert.ToInt32(ini.ReadValue("Setting", "thisHeight"));
                // The keys LV_ResultWidth0 to LV_ResultWidth7 follow the positions of the eight
                // list columns, from the id column to the type column.
                for (int i = 0; i < LV_Result.Columns.Count; i++)
                {
                    LV_Result.Columns[i].Width = Convert.ToInt32(ini.ReadValue("Setting", "LV_ResultWidth" + i.ToString()));
                }
            }
            catch
            {
                //如果失败则重新储存
                SaveIni();
            }
        }

        //保存Ini文件
        public void SaveIni()
        {
            // Writes to the same file and section that LoadIni reads.
            Ini ini = new Ini(sCurrentDir + "/Config.ini");
            // The window size is stored only in the normal state, so a maximized or minimized size
            // never becomes the saved size; the file keeps the earlier values in that case.
            if (this.WindowState == FormWindowState.Normal)
            {
                ini.WriteValue("Setting", "thisWidth", this.Width.ToString());
                ini.WriteValue("Setting", "thisHeight", this.Height.ToString());
            }

            // Column widths are saved in every window state.
            for (int i = 0; i < LV_Result.Columns.Count; i++)
            {
                ini.WriteValue("Setting", "LV_ResultWidth" + i.ToString(), LV_Result.Columns[i].Width.ToString());
            }
        }

        //加载界面大小改变时的组件排版
        private void FormMain_Resize(object sender, EventArgs e)
        {
            // The group box and the list follow the window width, with fixed allowances for
            // borders. Example: Width 1000 gives GBList 980 and LV_Result 966.
            GBList.Width = this.Width - 20;
            LV_Result.Width = GBList.Width - 14;


            // Height example: with GBList.Top at 90 and a window Height of 640, the group gets 640
            // - 90 - 75 = 475 and the list 475 - 65 = 410.
            GBList.Height = this.Height - GBList.Top - 75;
            LV_Result.Height = GBList.Height - 65;

            // The log box covers the same area as the list, so while it is visible it hides the
            // list.
            LB_Log.Width = LV_Result.Width;
            LB_Log.Height = LV_Result.Height;

            // The buttons are placed from the window size. The first is at Height - 200 from the
            // top and Width - 620 from the left of the group; each of the others sits 100 pixels
            // to the right of the one before.
            BTN_SelectAll.Top = this.Height - 200;
            BTN_SelectAll.Left = this.Width - 620;

            BTN_Refresh.Top = BTN_SelectAll.Top;
            BTN_Refresh.Left = BTN_SelectAll.Left + 100;
            BTN_Del.Top = BTN_Refresh.Top;

            BTN_Baidu.Top = BTN_Refresh.Top;
            BTN_CheckTitle.Top = BTN_Refresh.Top;

            BTN_Del.Left = BTN_Refresh.Left + 100;
            BTN_CheckTitle.Left = BTN_Del.Left + 100;
            BTN_Baidu.Left = BTN_CheckTitle.Left + 100;
            BTN_Stop.Left = BTN_Baidu.Left + 100;
            BTN_Stop.Top = BTN_SelectAll.Top;
 

            // The loading panel lies exactly over the list, so it hides the rows while
            // LV_Result_Refresh fills them.
            pProcess.Left = LV_Result.Left;
            pProcess.Height = LV_Result.Height;
            pProcess.Width = LV_Result.Width;

            // Centres the picture, the label and the stop button as one stack inside the panel.
            // Example with a list 377 high, a picture 85 high, a label 91 high and a button 27
            // high: label top (377 - 91 + 85 - 27) / 2 = 172, picture top (377 - 85 - 91 - 27) / 2
            // = 87, button top (377 + 85 + 91) / 2 = 276.
            lbLoading.Top = (LV_Result.Height - lbLoading.Height + PBLoading.Height - BTN_StopLoad.Height ) / 2;
            lbLoading.Left = (LV_Result.Width - lbLoading.Width) / 2;
            PBLoading.Top = (LV_Result.Height - PBLoading.Height - lbLoading.Height-BTN_StopLoad.Height) / 2;
            PBLoading.Left = (LV_Result.Width - PBLoading.Width) / 2;
            BTN_StopLoad.Top =( LV_Result.Height + PBLoading.Height + lbLoading.Height ) / 2 ;
            BTN_StopLoad.Left = (LV_Result.Width - BTN_StopLoad.Width ) / 2;

            // Minimizing hides the window so that only the tray icon is left; TrayIcon_DoubleClick
            // shows it again.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Visible = false;
            }
        }

        //加载数据
        private String sSearchSql;
        /// <summary>
        /// Values for the ? marks in sSearchSql, in the same order. BTN_Search_Click rebuilds the
        /// filter and this list together, and both the refresh and the Excel export bind them the
        /// same way.
        /// </summary>
        private ArrayList aSearchParams = new ArrayList();
        /// <summary>
        /// Reloads every matching row of tab_Link into the list on the UI thread, calling DoEvents
        /// once per row so the window stays responsive. The query is "where 1=1" followed by
        /// sSearchSql, so an empty filter loads all rows and each condition can begin with "and".
        /// </summary>
        public void LV_Result_Refresh()
        {
            // The list is cleared first, so a stopped or failed load leaves only the rows read up
            // to that point.
            LV_Result.Items.Clear();
            this.bLoadFlag = false ;

            // The panel shows for the whole fill. It is hidden again at the end even after an
            // error, because the catch does not return.
            this.pProcess.Visible = true;

            try
            {
                OleDbDataAdapter myAda = new OleDbDataAdapter("select * from tab_Link where 1=1 "+sSearchSql, Conn);
                foreach (object oParam in aSearchParams)
                {
                    // Binds the search values in the order their ? marks appear in sSearchSql.
                    myAda.SelectCommand.Parameters.AddWithValue("?", oParam);
                }
                DataSet myds = new DataSet();
                lock (Conn)
                {
                    myAda.Fill(myds, "LV_Result");
                }
                // The ListView sorts on every Add while a sorter is set, so the sorter is detached
                // while the list is filled and attached again afterwards, which sorts once. Until a
                // sort is chosen it stays detached: every row would compare equal, and the sort
                // would scramble the table order.
                LV_Result.ListViewItemSorter = null;
                //填充列表
                for (int iRow = 0; iRow < myds.Tables["LV_Result"].Rows.Count;iRow++ )
                {
                    // Checked before each row. The DoEvents call below is what lets the stop
                    // button's click run and set the flag.
                    if (bLoadFlag == true)
                    {
                        break;
                    }

                    // The first table column becomes the item text. Deleting and the encoding
                    // menus read this text back as the linkid.
                    LV_Result.Items.Add(myds.Tables["LV_Result"].Rows[iRow].ItemArray[0].ToString());
                    // Lets clicks, including the stop button, be handled between rows.
                    Application.DoEvents();
                    //填充子列
                    for (int iColumn = 1; iColumn < myds.Tables["LV_Result"].Columns.Count; iColumn++)
                    {
                        // The row is addressed by iRow: with the sorter detached, items stay in the
                        // order in which they are added.
                        LV_Result.Items[iRow].SubItems.Add(myds.Tables["LV_Result"].Rows[iRow].ItemArray[iColumn].ToString());
                    }
                }
                // Shows the number of rows actually loaded, which is smaller than the number
                // matched when the load was stopped.
                this.GBList.Text = "链接分析[共载入" + this.LV_Result.Items.Count.ToString() + "个链接数据]" ;
            }
            catch (Exception ex)
            {
                MessageBox.Show("从数据库中加载数据时发生错误:\n" + ex.Message, "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (lvwColumnSorter.Order != SortOrder.None)
            {
                LV_Result.ListViewItemSorter = lvwColumnSorter;
            }

            //检查在增加表中记录数
            object oPendingCount = ExecuteSql("select count(*) as ff from tab_Add where BeInsert='0'");
            // Null means the count query returned nothing and is shown as a failure; an empty
            // result text is shown as 0.
            if (oPendingCount != null)
            {
                if (oPendingCount.ToString() == "")
                {
                    this.LinkNum.Text = "后台未处理链接数：0";
                }
                else
                {
                    this.LinkNum.Text = "后台未处理链接数：" + oPendingCount.ToString();
                }
            }
            else
            {
                this.LinkNum.Text = "后台未处理链接数：查询失败";
            }


            // Hidden here rather than inside the try, so a failed load does not leave the panel
            // over the list.
            this.pProcess.Visible = false;
        }

        //加入到后台数据库表
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // With an empty box the button only moves the focus back to the box.
            if (this.TB_LinkUrl.Text != "")
            {
                // Shows the log over the list and clears it. AddLink writes its progress there,
                // and the user closes it with a double click.
                LB_Log.Visible = true;
                LB_Log.Items.Clear();

                // Waits, handling messages, until an earlier add has ended, because AddLink reads
                // the shared sAddLink. On the first add pAddLink is null, and the exception ends
                // the wait.
                try
                {
                    while (pAddLink.IsAlive)
                        Application.DoEvents();
                }
                catch { }

                // The URL goes through a field, because a ThreadStart delegate takes no argument.
                sAddLink = this.TB_LinkUrl.Text;
                pAddLink = new Thread(new ThreadStart(AddLink));
                pAddLink.Start();          
                // The box is cleared at once; the worker already has its URL in sAddLink.
                this.TB_LinkUrl.Text = "";
             }
            else
            {
                this.TB_LinkUrl.Focus();
            }
        }

        /// <summary>
        /// 检查百度收录情况
        /// </summary>
        /// <param name="sLinkUrl">URL</param>
        /// <returns>返回百度搜索关键词</returns>
        public string CheckBaidu(string sLinkUrl)
        {
            // Searches Baidu for the URL itself and sorts the result page by markers in the
            // lowercased HTML. It returns a status word, a snippet from the result, or the retry
            // text that ShowBaidu watches for.
            ClassWebClient myWebClient = new ClassWebClient();
            //执行检测
            string sSource = myWebClient.GetWebClient("http://www.baidu.com/s?wd=" + Uri.EscapeDataString(sLinkUrl), System.Text.Encoding.GetEncoding("utf-8"));

            //什么都没找到则已经被搜索引擎删除或从未收录
            System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex("<title>百度搜索(.+?)</title>",System.Text.RegularExpressions.RegexOptions.Compiled);

            // A page without the search-result title counts as a failed fetch, and the method
            // falls through to the retry text at its end.
            System.Text.RegularExpressions.Match m1 = reg1.Match(sSource.ToLower());
            if (m1.Success == true)
            {
                // The "no results for" notice means the URL is not indexed.
                reg1 = new System.Text.RegularExpressions.Regex("<p>抱歉，没有找到与<span style=\"font-family:宋体\">“</span><em>(.+?)</em><span style=\"font-family:宋体\">”</span>相关的网页。",System.Text.RegularExpressions.RegexOptions.Compiled);
                m1 = reg1.Match(sSource.ToLower());
                if (m1.Success == true)
                {
                    return "未收录";
                }

                // A second form of the not-found notice, shown for URL queries, also means not
                // indexed.
                reg1 = new System.Text.RegularExpressions.Regex("<p><strong class=f14>抱歉，没有找到该url，您可以直接访问",System.Text.RegularExpressions.RegexOptions.Compiled);
                m1 = reg1.Match(sSource.ToLower());
                if (m1.Success == true)
                {
                    return "未收录";
                }

                //方案一，检查是否有内容相关页面
                reg1 = new System.Text.RegularExpressions.Regex("<span class=\"nums\".+?>找到相关结果(.+?)个</span></p>",System.Text.RegularExpressions.RegexOptions.Compiled);
                // When a result count appears, the snippet pattern is tried. Its group 2 is the
                // text between the closing bold tag and the snapshot link, and that text is
                // returned as the result.
                m1 = reg1.Match(sSource.ToLower());
                if (m1.Success == true)
                {
                    reg1 = new System.Text.RegularExpressions.Regex("(</b>/|</b>) (.+?)  </span> - <a href=\".+?\"  target=\"_blank\"  class=\"m\"> 百度快照</a>",System.Text.RegularExpressions.RegexOptions.Compiled);
                    m1 = reg1.Match(sSource.ToLower());
                    if (m1.Success == true)
                    {

                        return m1.Groups[2].Value;
                    }

                    // A result count without a matching snippet still counts as indexed.
                    return "已收录";
                }

                //方案二，检查是否有内容相关页面
                reg1 = new System.Text.RegularExpressions.Regex("<span class=\"nums\".+?>百度为您找到相关结果(.+?)个</span></p>",System.Text.RegularExpressions.RegexOptions.Compiled|System.Text.RegularExpressions.RegexOptions.IgnoreCase|System.Text.RegularExpressions.RegexOptions.Multiline);
                // The second scheme matches the other wording of the result count, then runs the
                // same snippet test.
                m1 = reg1.Match(sSource.ToLower());
                if (m1.Success == true)
                {
                    reg1 = new System.Text.RegularExpressions.Regex("(</b>/|</b>) (.+?)  </span> - <a href=\".+?\"  target=\"_blank\"  class=\"m\"> 百度快照</a>",System.Text.RegularExpressions.RegexOptions.Compiled);
                    m1 = reg1.Match(sSource.ToLower());
                    if (m1.Success == true)
                    {
                        return m1.Groups[2].Value;
                    }

                    return "已收录";
                }

                // A search page that shows neither a notice nor a count is treated as not indexed.
                return "未收录";
            }

            // Reached only when the search title is missing. ShowBaidu compares against this exact
            // text, so the two strings must change together.
            return "打开百度错误,暂停30秒后重试";
        }

        /// <summary>
        /// 获取链接标题
        /// </summary>
        /// <param name="sLinkUrl">URL</param>
        /// <param name="sEncoding">URL的读取编码格式</param>
        /// <returns>返回网页标题</returns>
        public string GetTitle(string sLinkUrl, string sEncoding)
        {
            // Starts empty, so a failed fetch or a page without a title yields an empty string.
            string sTitle = "";
            
            if (sLinkUrl.StartsWith("http://") == false)
            {
                sLinkUrl = "http://" + sLinkUrl;
            }

            ClassWebClient myWebClient = new ClassWebClient();
            string sSource;
            
            try
            {
                // An empty stored encoding means none was found when the link was added, or it was
                // reset through the menu.
                if (sEncoding == "")
                {
                    sSource = myWebClient.GetWebClient(sLinkUrl, null);
                }
                else
                {
                    // Any exception in this first fetch, including GetEncoding rejecting an
                    // unknown name, leads to a second fetch with Encoding.Default. An exception in
                    // that second fetch goes to the caller's catch.
                    sSource = myWebClient.GetWebClient(sLinkUrl, System.Text.Encoding.GetEncoding(sEncoding));
                } 
            } 
            catch
            {
                //如果编码格式异常，则采用默认编码格式
                sSource = myWebClient.GetWebClient(sLinkUrl, System.Text.Encoding.Default);

            }

            // The title is searched only in a non-empty page.
            if (sSource.Length > 0)
            {
                // (.|\n)*? spans line breaks and stops at the first closing tag. Because the match
                // runs on the lowercased source, the title comes back in lowercase.
                System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex("<title>((.|\n)*?)</title>",System.Text.RegularExpressions.RegexOptions.Compiled);
                System.Text.RegularExpressions.Match m1 = reg1.Match(sSource.ToLower());

                if (m1.Success == true)
                {
                    sTitle = m1.Groups[1].Value;
                }
            }

            // Cut to at most 255 characters before it is stored; a 300-character title keeps its
            // first 255.
            if (sTitle.Length > 255)
            {
                sTitle = sTitle.Substring(0,255);
            }
            return sTitle;
        }
        /// <summary>
        /// Hands the URL from the caller to AddLink. BtnAdd_Click sets it only after the earlier
        /// add thread has ended, and InputDataTxt sets it before each direct call.
        /// </summary>
        public string sAddLink;  //入库中的URL
        /// <summary>
        /// Adds one URL to tab_Link. It normalizes the URL and rejects a duplicate, then fetches
        /// the page and fetches it again if a charset is declared. It takes the title, runs the
        /// Baidu check and inserts the row. It reports each step through AddLog, which uses Invoke,
        /// so it works on pAddLink and also when InputDataTxt calls it on the UI thread.
        /// </summary>
        public void AddLink()
        {
            string sTitle, sEncoding, sBaidu;
            string sLinkUrl = this.sAddLink;
            // Lowercased, so the stored URL is lowercase and the duplicate check below ignores
            // case.
            sLinkUrl = sLinkUrl.ToLower();
            sTitle = "";

            object myObj;

            // The URL is checked in the form in which it is stored, with "http://".
            if (sLinkUrl.StartsWith("http://") == false)
            {
                sLinkUrl = "http://" + sLinkUrl;
            }
            
            //判断数据库中是否已经存在本URL
            myObj = ExecuteSql("select * from tab_Link  where url=?", sLinkUrl);
            if (myObj != null)
            {
                AddLog("错误，数据重复：该URL[" + sLinkUrl + "]已存在库中...入库失败");
                AddLog("-----------------------双击关闭日志界面--------------------------------");
                return;
            }
            
            AddLog("开始获取源码:" + sLinkUrl  );
            ClassWebClient myWebClient = new ClassWebClient();
            //用默认编码方式获取源码
            string sSource = myWebClient.GetWebClient(sLinkUrl, null);
            AddLog("获取到源码长度:" + sSource.Length.ToString());
            // An empty page counts as a failed fetch: nothing is inserted and the URL is not
            // recorded anywhere.
            if (sSource.Length > 0)
            {
                //获取源码编码
                AddLog("分析编码方式...");
                // Spaces are removed before matching, so "charset = gbk" still matches. Group 2
                // runs from after "charset=" to the last double quote before the next "<".
                // Example: <meta charset="utf-8"> gives group 2 "utf-8 with its opening quote, and
                // the Replace below strips the quote.
                System.Text.RegularExpressions.Regex reg2 = new System.Text.RegularExpressions.Regex("<meta([^<]*)charset=([^<]*)\"",System.Text.RegularExpressions.RegexOptions.Compiled|System.Text.RegularExpressions.RegexOptions.IgnoreCase|System.Text.RegularExpressions.RegexOptions.Multiline);
                System.Text.RegularExpressions.Match m2 = reg2.Match(sSource.ToLower().Replace(" ", ""));
                if (m2.Success == true)
                {
                    sEncoding = m2.Groups[2].Value.Replace("\"", "");
                    AddLog("网页编码方式为:" + sEncoding);

                    //用分析到的方式重新获取源码
                    try
                    {
                        // Fetches again so that the title is decoded with the page's own charset.
                        // If GetEncoding rejects the name, the first fetch is kept, but sEncoding
                        // still holds that name and is stored with the row.
                        sSource = myWebClient.GetWebClient(sLinkUrl, System.Text.Encoding.GetEncoding(sEncoding));
                    }
                    catch
                    { //失败则依然使用默认编码
                    }
                }
                else
                {
                    // An empty encoding is stored, and GetTitle later reads that as "use the
                    // default decoding".
                    sEncoding = "";
                    AddLog("分析编码方式失败，采用默认编码");
                }

                //获取标题
                AddLog("获取网页标题...");

                // Same title pattern as GetTitle, so the stored title is lowercase as well.
                reg2 = new System.Text.RegularExpressions.Regex("<title>((.|\n)*?)</title>",System.Text.RegularExpressions.RegexOptions.Compiled);
                m2 = reg2.Match(sSource.ToLower());
                if (m2.Success == true)
                {
                    sTitle = m2.Groups[1].Value;
                    AddLog("获取到网页标题为:" + sTitle);
                }
                else
                {
                    AddLog("获取标题失败!");
                }

                AddLog("检查百度收录...");
                // This path does not retry, so if CheckBaidu returns its retry text, that text is
                // stored as the index result.
                sBaidu = CheckBaidu(sLinkUrl);
                AddLog("百度收录情况:" + sBaidu);

                AddLog("开始入库操作:" + sLinkUrl );
                //入库
                try
                {
                    // A single add always stores the type 发帖. AddTime is the current time, which
                    // ExecuteSql binds as a date.
                    ExecuteSql("insert into tab_Link (Url,Title,AddTime,Baidu,Encoding,Type) values (?,?,?,?,?,'发帖')", sLinkUrl, sTitle, System.DateTime.Now, sBaidu, sEncoding);
                    AddLog("入库成功！");
                }
                catch (Exception ex)
                {
                    // Insert errors are logged instead of thrown, so the end-of-log line below is
                    // still written.
                    AddLog("入库失败:"+ex.Message);
                }
            }
            else
            {
                AddLog("获取时出现错误，无法入库...");
            }
            AddLog("-----------------------双击关闭日志界面--------------------------------");
        }

        //从数据库表批量入库
        public void AddLinkFromDB()
        {
            // Works through every pending tab_Add row, where BeInsert is '0', with the same steps
            // as AddLink, but keeps the queued add time and type. A row is marked '1' when it is
            // inserted or when its URL is already stored. Rows whose fetch or insert fails stay
            // '0' and are tried again on the next batch run.
            string sTitle, sEncoding, sBaidu;
            string sLinkUrl;
          
            object myObj;

            //获取需要处理的链接
            OleDbDataAdapter myAda = new OleDbDataAdapter("select addid,addurl,addtime,type from tab_Add where BeInsert='0'", Conn);
            DataSet myds = new DataSet();
            lock (Conn)
            {
                // All pending rows are read into memory first, so the loop's own updates to
                // tab_Add do not change which rows it visits.
                myAda.Fill(myds, "tab_Add");
            }

            AddLog("后台共载入[" + myds.Tables["tab_Add"].Rows.Count.ToString() + "]个数据待处理入库...");

            for (int i = 0; i < myds.Tables["tab_Add"].Rows.Count; i++)
            {
                // The columns follow the select list: 0 addid, 1 addurl, 2 addtime, 3 type.
                sLinkUrl = myds.Tables["tab_Add"].Rows[i].ItemArray[1].ToString();
                sLinkUrl = sLinkUrl.ToLower();
                sTitle = "";

                if (sLinkUrl.StartsWith("http://") == false)
                {
                    sLinkUrl = "http://" + sLinkUrl;
                }

                //判断数据库中是否已经存在本URL
                myObj = ExecuteSql("select * from tab_Link  where url=?", sLinkUrl);
                if (myObj != null)
                {
                    AddLog("错误，数据重复：该URL[" + sLinkUrl + "]已存在库中...入库失败");
                    //标记Add数据库中数据为已处理
                    ExecuteSql("update tab_add set beinsert='1' where addid=?", myds.Tables["tab_Add"].Rows[i].ItemArray[0]);
                    // A duplicate was marked as handled above, so it drops out of the pending
                    // count and is not tried again.
                    continue;                    
                }

                AddLog("开始获取源码:" + sLinkUrl );
                ClassWebClient myWebClient = new ClassWebClient();
                //用默认编码方式获取源码
                string sSource = myWebClient.GetWebClient(sLinkUrl, null);
                AddLog("获取到源码长度:" + sSource.Length.ToString());
                // As in AddLink, an empty page stops the work for this row.
                if (sSource.Length > 0)
                {
                    //获取源码编码
                    AddLog("分析编码方式...");
                    System.Text.RegularExpressions.Regex reg2 = new System.Text.RegularExpressions.Regex("<meta([^<]*)charset=([^<]*)\"" ,System.Text.RegularExpressions.RegexOptions.IgnoreCase|System.Text.RegularExpressions.RegexOptions.Multiline|System.Text.RegularExpressions.RegexOptions.Compiled);
                    System.Text.RegularExpressions.Match m2 = reg2.Match(sSource.ToLower().Replace(" ", ""));
                    if (m2.Success == true)
                    {
                        sEncoding = m2.Groups[2].Value.Replace("\"", "");
                        AddLog("网页编码方式为:" + sEncoding);

                        //用分析到的方式重新获取源码
                        try
                        {
                            sSource = myWebClient.GetWebClient(sLinkUrl, System.Text.Encoding.GetEncoding(sEncoding));
                        }
                        catch
                        { //失败则依然使用默认编码
                        }
                    }
                    else
                    {
                        sEncoding = "";
                        AddLog("分析编码方式失败，采用默认编码");
                    }

                    //获取标题
                    AddLog("获取网页标题...");


                    reg2 = new System.Text.RegularExpressions.Regex("<title>((.|\n)*?)</title>",System.Text.RegularExpressions.RegexOptions.Compiled);
                    m2 = reg2.Match(sSource.ToLower());
                    if (m2.Success == true)
                    {
                        sTitle = m2.Groups[1].Value;
                        AddLog("获取到网页标题为:" + sTitle);
                    }
                    else
                    {
                        AddLog("获取标题失败!");
                    }

                    AddLog("检查百度收录...");
                    sBaidu = CheckBaidu(sLinkUrl);
                    AddLog("百度收录情况:" + sBaidu);

                    AddLog("开始入库操作:" + sLinkUrl );
                    //入库
                    try
                    {
                        // AddTime and Type come from the queued row, not from the current time and
                        // the fixed type. The row is marked as handled only after the insert; if
                        // the insert throws, the mark is skipped and the row stays pending.
                        ExecuteSql("insert into tab_Link (Url,Title,AddTime,Baidu,Encoding,Type) values (?,?,?,?,?,?)", sLinkUrl, sTitle, myds.Tables["tab_Add"].Rows[i].ItemArray[2], sBaidu, sEncoding, myds.Tables["tab_Add"].Rows[i].ItemArray[3].ToString());
                        //标记Add数据库中数据为已处理
                        ExecuteSql("update tab_add set beinsert='1' where addid=?", myds.Tables["tab_Add"].Rows[i].ItemArray[0]);
                        // Reached only when both the insert and the mark have succeeded.
                        AddLog("入库成功！");
                    }
                    catch (Exception ex)
                    {
                        AddLog("入库失败:"+ex.Message);
                    }
                }
                else
                {
                    // A failed fetch leaves the row pending for the next batch run.
                    AddLog("获取时出现错误，无法入库...");
                    
                }
            }

            AddLog("-----------------------双击关闭日志界面--------------------------------");
        }

        /// <summary>
        /// 添加日志方法，本方法影响主界面主窗口
        /// </summary>
        /// <param name="sLog">要添加的日志内容</param>
        public void Add_LB_Log(string sLog)
        {
            // Runs on the UI thread; each line is prefixed with the current local time.
            this.LB_Log.Items.Add("[" + System.DateTime.Now.ToString() + "] " + sLog);
            // Selecting the newest line scrolls the box so that it stays visible.
            this.LB_Log.SelectedIndex = LB_Log.Items.Count - 1;
        }

        /// <summary>
        /// 添加日志方法，本方法执行时不影响主界面
        /// </summary>
        /// <param name="sLog">要添加的日志内容</param>
        public void AddLog(string sLog)
        {
            //放置在线程中执行
            this.LB_Log.Invoke(this.Set_LB_Log, new object[] { sLog });
        }

        //按键检查
        private void TB_LinkUrl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the URL box adds the link in the same way as the add button.
            if (e.KeyChar == (char)Keys.Enter)
            {
                //调用添加
                BtnAdd_Click(null, null);
            }
        }

        //窗体关闭处理
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sizes are saved first, while the form still reports its final size and column
            // widths.
            SaveIni();

            // Hides the tray icon so that it does not stay in the tray after the window is gone.
            this.TrayIcon.Visible = false;
            // Opens a web page in the default browser every time the form closes.
            System.Diagnostics.Process.Start("http://www.renrero.example/?AppName=LinkChecker");
            try
            {
                // Each thread is aborted in a loop until it reports that it is no longer alive. A
                // thread that was never started is null and is skipped. Messages are handled in
                // each loop, because a worker reports an abort that lands in its try block through
                // Invoke.
                if (pTitleNew != null)
                {
                    do
                    {
                        pTitleNew.Abort();
                        Application.DoEvents();
                    }
                    while (pTitleNew.IsAlive);
                }

                if (pTitle != null)
                {
                    do
                    {
                        pTitle.Abort();
                        Application.DoEvents();
                    }
                    while (pTitle.IsAlive);
                }
                if (pBaidu != null)
                {
                    do
                    {
                        pBaidu.Abort();
                        Application.DoEvents();
                    }
                    while (pBaidu.IsAlive);
                }
                if (pAddLink != null)
                {
                    do
                    {
                        pAddLink.Abort();
                        Application.DoEvents();
                    }
                    while (pAddLink.IsAlive);
                }
                if (pAddLinkFromDB != null)
                {
                    do
                    {
                        pAddLinkFromDB.Abort();
                        Application.DoEvents();
                    }
                    while (pAddLinkFromDB.IsAlive);
                }

            }
            catch { }

        }

        //列表双击关闭AddLink日志框
        private void LB_Log_DoubleClick(object sender, EventArgs e)
        {
            // Hiding the box shows the list again. The log keeps its lines until BtnAdd_Click or a
            // batch run clears it.
            this.LB_Log.Visible = false;
        }

        //按钮操作->刷新列表
        private void BTN_Refresh_Click(object sender, EventArgs e)
        {
            //刷新列表
            LV_Result_Refresh();
        }

        //检查百度收录
        private void BTN_Baidu_Click(object sender, EventArgs e)
        {
            //检查是否有选中
            if (LV_Result.SelectedItems.Count == 0)
            {
                // With nothing selected, every row is selected, so the check covers the whole
                // list.
                for (int j = 0; j < LV_Result.Items.Count ; j++)
                {
                    LV_Result.Items[j].Selected = true;
                }
            }

            // The lists are replaced, not cleared, so a ShowBaidu that is still running keeps the
            // lists it copied.
            aI = new ArrayList();
            aUrl = new ArrayList();
            for (int i = 0; i < LV_Result.SelectedItems.Count; i++)
            {
                // The row index is kept with the URL, and the worker writes its results to
                // whatever row has that index at the time.
                aI.Add(LV_Result.SelectedItems[i].Index);
                aUrl.Add(LV_Result.SelectedItems[i].SubItems[1].Text);
                // Keeps the window painting while a long selection is read.
                Application.DoEvents();
            }

            try
            {
                do
                {
                    // Any earlier index check is aborted before a new one starts. On the first run
                    // pBaidu is null and the exception is swallowed.
                    pBaidu.Abort();
                }
                while (pBaidu.ThreadState == System.Threading.ThreadState.Running);
            }
            catch { }
            // ShowBaidu copies this.aI and this.aUrl when it starts, and both were just replaced
            // above.
            pBaidu = new Thread(new ThreadStart(ShowBaidu));

            pBaidu.Start();
        }

        //以线程方式执行方法
        public void UpdateBaidu(int iRow, string sStr)
        {
            //更新百度检查结果
            LV_Result.Items[iRow].SubItems[6].Text = sStr;
        
        }
        /// <summary>
        /// On the worker thread, for each picked URL: marks the row as being checked, queries
        /// Baidu, then shows the result and stores it by URL. The retry text makes it sleep 30
        /// seconds and repeat the same entry. Other errors are shown in the row, and the loop moves
        /// on.
        /// </summary>
        public void ShowBaidu()
        {
            // A new check puts new lists in the fields while this one may still run, so this one
            // keeps the lists that it was started with.
            ArrayList aI = this.aI;
            ArrayList aUrl = this.aUrl;
            //以百度结果更新结果集
            for (int i = 0; i < aI.Count; i++)
            {
                string sBaidu;

                try
                {
                    // Column 6 is the Baidu column, which UpdateBaidu writes.
                    LV_Result.Invoke(Set_TextBaidu, new object[] { Convert.ToInt32(aI[i].ToString()), "正在检查..."});
                   
                    sBaidu = CheckBaidu(aUrl[i].ToString());
                    // Cut to at most 255 characters before it is shown and stored; a 300-character
                    // snippet keeps characters 0 to 254.
                    if (sBaidu.Length > 254)
                    {
                        sBaidu = sBaidu.Substring(0,255);
                    }
                    LV_Result.Invoke(Set_TextBaidu, new object[] { Convert.ToInt32(aI[i].ToString()), sBaidu });

                    //进行更新操作
                    if (sBaidu == "打开百度错误,暂停30秒后重试")
                    {
                        //暂停30秒后重试
                        Thread.Sleep(30000);
                        // i-- together with continue repeats the same URL after the pause.
                        // Meanwhile the retry text stays in the cell, and this loop does not store
                        // it.
                        i--;
                        continue;
                    }
                    else
                    {
                        // The row is matched by URL, which the add paths keep unique.
                        ExecuteSql("update tab_Link set Baidu=? where url=?", sBaidu, aUrl[i].ToString());
                    }

                }
                catch (Exception ex)
                {
                    // The error text replaces the cell, and the database keeps its old value.
                    LV_Result.Invoke(Set_TextBaidu, new object[] { Convert.ToInt32(aI[i].ToString()), ex.Message});
                }
            }
        }

        //按钮操作->检查最新Title
        private void BTN_CheckTitle_Click(object sender, EventArgs e)
        {
            //检查是否有选中
            if (LV_Result.SelectedItems.Count == 0)
            {
                // With nothing selected, every row is selected, as in the index check.
                for (int j = 0; j < LV_Result.Items.Count; j++)
                {
                    LV_Result.Items[j].Selected = true;
                }
            }

            // Fresh lists, so a title thread that is still running keeps the lists it copied.
            // SubItems[2] holds the stored encoding, which GetTitle uses.
            aITitle = new ArrayList();
            aUrlTitle = new ArrayList();
            aEncoding = new ArrayList();
            for (int i = 0; i < LV_Result.SelectedItems.Count; i++)
            {
                aITitle.Add(LV_Result.SelectedItems[i].Index);
                aUrlTitle.Add(LV_Result.SelectedItems[i].SubItems[1].Text);
                aEncoding.Add(LV_Result.SelectedItems[i].SubItems[2].Text);
                Application.DoEvents();
            }

            try
            {
                do
                {
                    // Aborts an earlier current-title check, waiting 500 ms between tries. On the
                    // first run pTitle is null, and the exception skips the wait.
                    pTitle.Abort();
                    System.Threading.Thread.Sleep(500);
                }
                while (pTitle.ThreadState == System.Threading.ThreadState.Running);
            }
            catch { }
            // ShowTitle copies the three lists filled above when it starts.
            pTitle = new Thread(new ThreadStart(ShowTitle));

            pTitle.Start();
        }

        //以线程方式执行方法
        public void UpdateTitle(int iRow, string sStr)
        {
            // Shows a title from ShowTitle in column 5, the last scanned title. The in-progress
            // text resets the cell. A finished title is compared with column 3, the original
            // title, and gets the prefix [标题变动] when it differs. Example: original "abc" and
            // fetched "abd" give "[标题变动]abd". An error message from the worker also differs from
            // the title and is prefixed too.
            if (sStr == "正在检查...")
            {
                //更新标题检查结果
                LV_Result.Items[iRow].SubItems[5].Text = sStr;
                //改变底色
                LV_Result.Items[iRow].UseItemStyleForSubItems = false;
                // With the item style turned off, the sub item keeps its own colour; Color.Empty
                // restores the default.
                LV_Result.Items[iRow].SubItems[5].BackColor = Color.Empty;
            }
            else
            {
                // An exact, case-sensitive string comparison; both titles come from lowercased
                // page sources.
                if (LV_Result.Items[iRow].SubItems[3].Text == sStr)
                {
                    //更新标题检查结果
                    LV_Result.Items[iRow].SubItems[5].Text = sStr;
                    LV_Result.Items[iRow].UseItemStyleForSubItems = false;
                    LV_Result.Items[iRow].SubItems[5].BackColor = Color.Empty;
                }
                else
                {
                    //更新标题检查结果
                    LV_Result.Items[iRow].SubItems[5].Text = "[标题变动]" + sStr;
                    LV_Result.Items[iRow].UseItemStyleForSubItems = false;
                }
            }
        }
        /// <summary>
        /// Writes into column 3, the original title, in both branches. ShowTitleNew has already
        /// stored the title in the Title field before a finished title arrives here.
        /// </summary>
        public void UpdateTitleNew(int iRow, string sStr)
        {
            if (sStr == "正在检查...")
            {
                //更新标题检查结果
                LV_Result.Items[iRow].SubItems[3].Text = sStr;
                //改变底色
                LV_Result.Items[iRow].UseItemStyleForSubItems = false;
                LV_Result.Items[iRow].SubItems[3].BackColor = Color.Empty;
            }
            else
            {
                //更新标题检查结果
                LV_Result.Items[iRow].SubItems[3].Text = sStr;
                //改变底色
                LV_Result.Items[iRow].UseItemStyleForSubItems = false;
                LV_Result.Items[iRow].SubItems[3].BackColor = Color.Empty;
            }
        }
        /// <summary>
        /// Fetches the title of each picked row again and stores it as the new original Title. On
        /// an error the message appears in the cell, and the database keeps its title.
        /// </summary>
        public void ShowTitleNew()
        {
            // As in ShowBaidu, the lists are the ones that this check was started with.
            ArrayList aITitle = this.aITitle;
            ArrayList aUrlTitle = this.aUrlTitle;
            ArrayList aEncoding = this.aEncoding;
            //检查当前具体Title
            for (int i = 0; i < aITitle.Count; i++)
            {
                string sTitle;

                try
                {
                    LV_Result.Invoke(Set_TextTitleNew, new object[] { Convert.ToInt32(aITitle[i].ToString()), "正在检查..." });
                    sTitle = GetTitle(aUrlTitle[i].ToString(), aEncoding[i].ToString());

                    // The database is updated before the cell, so if the update throws, the cell
                    // shows the error in place of the in-progress text.
                    ExecuteSql("update tab_Link set Title=? where url=?", sTitle, aUrlTitle[i].ToString());

                    LV_Result.Invoke(Set_TextTitleNew, new object[] { Convert.ToInt32(aITitle[i].ToString()), sTitle });
                }
                catch (Exception ex)
                {
                    LV_Result.Invoke(Set_TextTitleNew, new object[] { Convert.ToInt32(aITitle[i].ToString()), ex.Message });
                }
            }
        }
        /// <summary>
        /// Same loop as ShowTitleNew, but it stores into CurTitle, so the original Title stays for
        /// UpdateTitle to compare against.
        /// </summary>
        public void ShowTitle()
        {
            // As in ShowBaidu, the lists are the ones that this check was started with.
            ArrayList aITitle = this.aITitle;
            ArrayList aUrlTitle = this.aUrlTitle;
            ArrayList aEncoding = this.aEncoding;
            //检查当前具体Title
            for (int i = 0; i < aITitle.Count; i++)
            {
                string sTitle;

                try
                {
                    LV_Result.Invoke(Set_TextTitle, new object[] { Convert.ToInt32(aITitle[i].ToString()), "正在检查..."});
                    sTitle = GetTitle(aUrlTitle[i].ToString(), aEncoding[i].ToString());

                    // Only CurTitle changes; the Title shown in column 3 stays as the reference.
                    ExecuteSql("update tab_Link set CurTitle=? where url=?", sTitle, aUrlTitle[i].ToString());

                    LV_Result.Invoke(Set_TextTitle, new object[] { Convert.ToInt32(aITitle[i].ToString()), sTitle });
                }
                catch (Exception ex)
                {
                    LV_Result.Invoke(Set_TextTitle, new object[] { Convert.ToInt32(aITitle[i].ToString()), ex.Message });
                }
            }
        }

        //按钮操作->删除选中行
        private void BTN_Del_Click(object sender, EventArgs e)
        {
            // Deletes by the linkid read from each selected item's text, then reloads the list
            // once. A row that fails shows a message, and the other rows are still deleted.
            if (MessageBox.Show("该操作是不可逆的，删除数据后您将无法恢复这些数据！", "确定删除?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                for (int i = 0; i < LV_Result.SelectedItems.Count; i++)
                {
                    try
                    {
                        // The item text is the first table column. Convert throws for text that is
                        // not a number, and that row is reported in the catch.
                        ExecuteSql("delete  from tab_Link where linkid=?", Convert.ToInt32(LV_Result.SelectedItems[i].Text));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("删除数据ID:" + LV_Result.SelectedItems[i].Text + " 时出现错误！\n" + ex.Message, "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // One reload after all the deletes removes the deleted rows from the list.
                LV_Result_Refresh();
          }
        }

        //自定义排序
        private void LV_Result_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the sorted column again reverses the order; a newly clicked column starts
            // ascending. Example: two clicks on the added-time column sort the newest rows first.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending. 添加时间 holds
                // dates, so that column is compared in the sorter's date mode.
                lvwColumnSorter = new ListViewColumnSorter(e.Column == CH_Time.Index);
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }
            // Perform the sort with these new sort options. The sorter may not be attached yet.
            LV_Result.ListViewItemSorter = lvwColumnSorter;
            LV_Result.Sort();
        }

        //搜索过滤
        private void BTN_Search_Click(object sender, EventArgs e)
        {
            // Rebuilds the whole filter from the text box and the time combo, then reloads. An
            // empty box with 载入所有 leaves no filter at all.
            sSearchSql = "";
            aSearchParams.Clear();
            if (this.TB_LinkUrl.Text == "")
            {
                sSearchSql = "";
            }
            else
            {
                // The text is searched in four columns, and each ? gets its own copy of the
                // pattern below, in the same order.
                sSearchSql = " and (url like ?";
                sSearchSql = sSearchSql + " or Title like ?";
                sSearchSql = sSearchSql + " or CurTitle like ?";
                sSearchSql = sSearchSql + " or Baidu like ?)";
                for (int i = 0; i < 4; i++)
                {
                    // Surrounding the text with % lets like match it anywhere in the column.
                    // Example: "news" becomes "%news%".
                    aSearchParams.Add("%" + this.TB_LinkUrl.Text + "%");
                }
            }

            switch (CB_Time.Text)
            {
                case "载入所有":
                    break;
                case "载入今天":
                    // The dates go into the SQL as literals between # signs, in the current
                    // culture's short date format, and cover today from 00:00:00 to 23:59:59.
                    this.sSearchSql = sSearchSql + "and (addtime>=#" + System.DateTime.Today.ToShortDateString() + " 00:00:00# and addtime<=#" + System.DateTime.Today.ToShortDateString() + " 23:59:59#)";
                    break;
                case "载入本月":
                    // Starts at midnight on the first day of the current month, with no upper
                    // bound.
                    this.sSearchSql = sSearchSql + "and (addtime>=#" + System.DateTime.Today.Year.ToString()
                        +"/"+ System.DateTime.Today.Month.ToString()+"/1 00:00:00#)";
                    break;
                default:
                    break;
            }
      

            LV_Result_Refresh();
        }

        //右键菜单
        private void 删除选中行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BTN_Del_Click(null, null);
        }

        private void 检查百度收录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BTN_Baidu_Click(null, null);
        }

        private void 检测最新标题ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BTN_CheckTitle_Click(null, null);
        }

        private void 手工查看百度ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only on the first selected row; SubItems[1] is the URL column.
            if (LV_Result.SelectedItems.Count > 0)
            {
                // Opens the same search that CheckBaidu runs, in the default browser.
                System.Diagnostics.Process.Start("http://www.baidu.com/s?wd=" + Uri.EscapeDataString(LV_Result.SelectedItems[0].SubItems[1].Text));
            }
        }

        private void 打开网页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LV_Result.SelectedItems.Count > 0)
            {
                // Hands the stored URL to the shell, which opens it with the default program.
                System.Diagnostics.Process.Start(LV_Result.SelectedItems[0].SubItems[1].Text);
            }
        }

        private void 复制URLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LV_Result.SelectedItems.Count > 0)
            {
                try
                {
                    // Clipboard errors are ignored, for example when another program holds the
                    // clipboard.
                    Clipboard.SetText(LV_Result.SelectedItems[0].SubItems[1].Text);
                }
                catch { }
            }
        }

        private void 复制标题ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LV_Result.SelectedItems.Count > 0)
            {
                try
                {
                    // Copies column 3, the original title.
                    Clipboard.SetText(LV_Result.SelectedItems[0].SubItems[3].Text);
                }
                catch { }
            }
        }

        private void TrayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        //托盘图标双击显示主界面
        private void TrayIcon_DoubleClick(object sender, EventArgs e)
        {
            // Shows the window that FormMain_Resize hid on minimize and brings back its normal
            // size.
            try
            {
                this.Visible = true;
                this.WindowState = FormWindowState.Normal;
                this.Focus();
            }
            catch { }
        }

        private void 常规ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 导出数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OutputDataExcel();
        }

        //导出数据库为EXCEL格式
        public  void OutputDataExcel()
        {
            // Exports the rows that match the current filter to an .xls file through a hidden
            // Excel instance. Row 1 holds the list's column headers, each table row follows from
            // row 2, and a copy of the workbook is saved under the chosen name. FormOutput shows
            // the progress.
            saveFileDialog1.Title = "请选择导出的EXCEL文件存放路径";
            saveFileDialog1.FileName = "链接数据-" + System.DateTime.Now.ToShortDateString();
            saveFileDialog1.Filter = "Excel文档(*.xls)|*.xls";
          

            // The dialog's result is not read. saveFileDialog1_FileOk sets Tag to OK only for a
            // confirmed file, and the check below relies on that.
            saveFileDialog1.ShowDialog();

            System.Threading.Thread.Sleep(100);
        
            if ((saveFileDialog1.FileName != "") && (Convert.ToString(saveFileDialog1.Tag) == "OK"))
            {
                // Tag is cleared at once, so a later cancelled dialog does not reuse this OK.
                saveFileDialog1.Tag = "";

                Application.DoEvents();

                FormOutput myfrm = new FormOutput();
                myfrm.Show();

                myfrm.PB.Value = 0;

                //将表数据写入EXCEL
                string fileName = saveFileDialog1.FileName;

                //获取表字段名（EXCEL首行）
                Excel.Application xla = null;
                try
                {
                    xla = new Excel.ApplicationClass();
                    xla.Visible = false;
                    Excel.Workbook xlw = xla.Workbooks.Add(true);
                    // The headers are the list view's column texts in their display order; the
                    // data below comes in table column order.
                    for (int j = 0; j <= LV_Result.Columns.Count-1; j++)
                    {
                        xla.Cells[1, j + 1] = LV_Result.Columns[j].Text;
                    }

                    //根据查询条件查询
                    string sql = "select * from tab_Link where 1=1 " + sSearchSql;
                    // Same query and parameters as LV_Result_Refresh, so the file holds every row
                    // the filter matches, including rows that a stopped load did not show.
                    OleDbDataAdapter myAda = new OleDbDataAdapter(sql, Conn);
                    foreach (object oParam in aSearchParams)
                    {
                        myAda.SelectCommand.Parameters.AddWithValue("?", oParam);
                    }
                    DataSet myds = new DataSet();
                    lock (Conn)
                    {
                        myAda.Fill(myds, "LV_Result");
                    }

                    for (int i = 0; i < myds.Tables["LV_Result"].Rows.Count; i++)
                    {
                        for (int j = 0; j < myds.Tables["LV_Result"].Columns.Count; j++)
                        {
                            // A leading apostrophe makes Excel keep each value as text, so ids,
                            // dates and URLs are not converted.
                            xla.Cells[i + 2, j + 1] = "'" + myds.Tables["LV_Result"].Rows[i].ItemArray[j].ToString();
                        }
                        // The percentage done before this row. Example: row 50 of 200 shows 25.
                        // The bar stays below 100, because the last row gives (n - 1) * 100 / n.
                        myfrm.PB.Value = i * 100 / myds.Tables["LV_Result"].Rows.Count;
                        myfrm.LB_Process.Text = "正在执行导出[" + myfrm.PB.Value + "%]";
                        Application.DoEvents();
                    }
                    // SaveCopyAs writes the workbook to the chosen path; the open workbook in the
                    // hidden instance stays unsaved.
                    xlw.SaveCopyAs(fileName);
                    myfrm.Close();
                    MessageBox.Show("已导出数据到" + fileName, "恭喜，导出成功");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // The hidden Excel is ended after every export, also after a failed one. Its
                    // workbook was only the source of the copy, so it goes without the question to
                    // save it.
                    if (xla != null)
                    {
                        xla.DisplayAlerts = false;
                        xla.Quit();
                    }
                }
            }
        }

        /// <summary>
        /// Reads a text file line by line and adds each URL through AddLink, called directly on the
        /// calling thread, so the window waits for each page fetch and Baidu check. Lines shorter
        /// than 5 characters are skipped, and so are lines that begin with // or #.
        /// </summary>
        public void InputDataTxt(string sFilePath)
        {
            StreamReader objReader = null;
            try
            {
                // Shows the log without clearing it, so the lines of several dropped files follow
                // one another.
                LB_Log.Visible = true;
                objReader = new StreamReader(sFilePath);
                while ((!objReader.EndOfStream))
                {
                    // The length test below comes first, so the Substring calls never see a line
                    // shorter than 5 characters.
                    string sUrl = objReader.ReadLine();

                    //跳过过短的行与注释行
                    if ((sUrl.Length < 5) || (sUrl.Substring(0,2) == "//") || (sUrl.Substring(0,1) == "#"))
                    {
                        continue;
                    }

                    // AddLink takes its URL from sAddLink; no thread is started here.
                    sAddLink = sUrl;
                    this.AddLink();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("从文件:" + sFilePath + " 读取并导入数据时出现错误！\n" + ex.Message, "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // The file is closed also when a line fails to import.
                if (objReader != null)
                {
                    objReader.Close();
                }
            }
        }

        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only a confirmed choice raises FileOk. OutputDataExcel reads this tag and clears it.
            this.saveFileDialog1.Tag = "OK";
        }

   

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.BTN_Refresh_Click(null,null);
        }

        private void 删除选中ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.BTN_Del_Click(null,null);
        }

        private void LV_RightMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void 复制URLToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.复制URLToolStripMenuItem_Click(null,null);
        }

        private void 复制标题ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.复制标题ToolStripMenuItem_Click(null,null);
        }

        private void 打开网页ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.打开网页ToolStripMenuItem_Click(null,null);
        }

        private void 查看百度ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.手工查看百度ToolStripMenuItem_Click(null, null);
        }

        private void 退出程序ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing, so the sizes are saved and the workers aborted
            // there.
            Application.Exit();
        }

        private void 导入数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            openFileDialog1.Title = "请选择将导入的TXT文件存放路径";
            openFileDialog1.Filter = "文本文档(*.txt)|*.txt";

            // Cleared first, so an empty name after the dialog means it was cancelled.
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog();

            if (openFileDialog1.FileName != "")
            {
                InputDataTxt(openFileDialog1.FileName);
            }
        }

        private void BTN_StopLoad_Click(object sender, EventArgs e)
        {
            // Takes effect only while the fill loop of LV_Result_Refresh runs and handles
            // messages; the next refresh resets the flag.
            bLoadFlag = true;
        }

        //拖拽
        private void LV_Result_DragDrop(object sender, DragEventArgs e)
        {
            // Each dropped file is imported in turn as a list of URLs through InputDataTxt, on the
            // UI thread.
            Array myarray = (Array)e.Data.GetData(DataFormats.FileDrop);
            for(int i = 0; i<myarray.Length; i++)
            {
                this.InputDataTxt(myarray.GetValue(i).ToString());
            }
        }

        private void TB_LinkUrl_DragDrop(object sender, DragEventArgs e)
        {
            // Works the same as a drop on the list.
            Array myarray = (Array)e.Data.GetData(DataFormats.FileDrop);
            for (int i = 0; i < myarray.Length; i++)
            {
                this.InputDataTxt(myarray.GetValue(i).ToString());
            }
        }

        private void LV_Result_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; anything else shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void TB_LinkUrl_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Aborts every kind of worker that is still alive, one kind after another, and reports
        /// each in the status bar. A field that was never started is null; the exception ends that
        /// block, and the next one runs.
        /// </summary>
        private void BTN_Stop_Click(object sender, EventArgs e)
        {
            //停止所有进程

            try
            {
                // Every thread that is still alive is aborted, also one that is sleeping or
                // waiting, for example during the 30-second retry pause.
                while (pBaidu.IsAlive)
                {
                    pBaidu.Abort();
                    // Gives the thread a second to end before IsAlive is tested again.
                    System.Threading.Thread.Sleep(1000);
                    // A worker that reports the abort through Invoke ends only once the messages
                    // are handled.
                    Application.DoEvents();
                    // Items[1] is the pending-count label, used here for the stop message; the
                    // next refresh writes the count there again.
                    this.SBar.Items[1].Text = "终止百度查询线程成功";
                }
            }
            catch { }
            try
            {
                while (pTitle.IsAlive)
                {
                    pTitle.Abort();
                    System.Threading.Thread.Sleep(1000);
                    Application.DoEvents();
                    this.SBar.Items[1].Text = "终止标题查询线程成功";
                }
            }
            catch { }
            try
            {
                while (pTitleNew.IsAlive)
                {
                    pTitleNew.Abort();
                    System.Threading.Thread.Sleep(1000);
                    Application.DoEvents();
                    this.SBar.Items[1].Text = "终止标题查询线程成功";
                }
            }
            catch { }


            try
            {
                while (pAddLink.IsAlive)
                {
                    pAddLink.Abort();
                    System.Threading.Thread.Sleep(1000);
                    Application.DoEvents();
                    this.SBar.Items[1].Text = "终止添加链接线程成功";
                }
            }
            catch { }
            try
            {
                while (pAddLinkFromDB.IsAlive)
                {
                    pAddLinkFromDB.Abort();
                    System.Threading.Thread.Sleep(1000);
                    Application.DoEvents();
                    this.SBar.Items[1].Text = "终止批量添加链接线程成功";
                }
            }
            catch { }

        }

        private void BTN_SelectAll_Click(object sender, EventArgs e)
        {
           // The check handlers select every row in the same way when nothing is selected.
           for (int i = 0; i < LV_Result.Items.Count; i++)
           {
               LV_Result.Items[i].Selected = true;
           }
       }

        private void timerLoading_Tick(object sender, EventArgs e)
        {
            // The timer is turned off at its first tick, so the list loads once on the UI thread
            // after the form has come up.
            timerLoading.Enabled = false;
            LV_Result_Refresh();
        }

        private void dEFAULTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the stored encoding of each selected row, so GetTitle falls back to the
            // default decoding. The cell changes together with the database, without a reload.
            if (MessageBox.Show("该操作是不可逆的，更改数据编码后可能导致获取标题失败！", "确定更改编码方式?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                for (int i = 0; i < LV_Result.SelectedItems.Count; i++)
                {
                    try
                    {
                        // The linkid comes from the item text; a failing row is reported, and the
                        // rest go on.
                        ExecuteSql("update tab_Link set Encoding='' where linkid=?", Convert.ToInt32(LV_Result.SelectedItems[i].Text));
                        LV_Result.SelectedItems[i].SubItems[2].Text = "";
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("更改ID:" + LV_Result.SelectedItems[i].Text + " 的编码方式时出现错误！\n" + ex.Message, "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        private void gBKToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("该操作是不可逆的，更改数据编码后可能导致获取标题失败！", "确定更改编码方式?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                for (int i = 0; i < LV_Result.SelectedItems.Count; i++)
                {
                    try
                    {
                        // Stores the menu item's own text, GBK, as the encoding name, which
                        // GetTitle later passes to Encoding.GetEncoding.
                        ExecuteSql("update tab_Link set Encoding=? where linkid=?", this.gBKToolStripMenuItem.Text, Convert.ToInt32(LV_Result.SelectedItems[i].Text));
                        LV_Result.SelectedItems[i].SubItems[2].Text = this.gBKToolStripMenuItem.Text;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("更改ID:" + LV_Result.SelectedItems[i].Text + " 的编码方式时出现错误！\n" + ex.Message, "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        private void uTF8ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("该操作是不可逆的，更改数据编码后可能导致获取标题失败！", "确定更改编码方式?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                for (int i = 0; i < LV_Result.SelectedItems.Count; i++)
                {
                    try
                    {
                        // Same as the GBK item, with the name UTF-8.
                        ExecuteSql("update tab_Link set Encoding=? where linkid=?", this.uTF8ToolStripMenuItem.Text, Convert.ToInt32(LV_Result.SelectedItems[i].Text));
                        LV_Result.SelectedItems[i].SubItems[2].Text = this.uTF8ToolStripMenuItem.Text;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("更改ID:" + LV_Result.SelectedItems[i].Text + " 的编码方式时出现错误！\n" + ex.Message, "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            } 
        }

        private void gB2312ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("该操作是不可逆的，更改数据编码后可能导致获取标题失败！", "确定更改编码方式?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                for (int i = 0; i < LV_Result.SelectedItems.Count; i++)
                {
                    try
                    {
                        // Same as the GBK item, with the name GB2312.
                        ExecuteSql("update tab_Link set Encoding=? where linkid=?", this.gB2312ToolStripMenuItem.Text, Convert.ToInt32(LV_Result.SelectedItems[i].Text));
                        LV_Result.SelectedItems[i].SubItems[2].Text = this.gB2312ToolStripMenuItem.Text;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("更改ID:" + LV_Result.SelectedItems[i].Text + " 的编码方式时出现错误！\n" + ex.Message, "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        private void bIG5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("该操作是不可逆的，更改数据编码后可能导致获取标题失败！", "确定更改编码方式?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                for (int i = 0; i < LV_Result.SelectedItems.Count; i++)
                {
                    try
                    {
                        // Same as the GBK item, with the name BIG5.
                        ExecuteSql("update tab_Link set Encoding=? where linkid=?", this.bIG5ToolStripMenuItem.Text, Convert.ToInt32(LV_Result.SelectedItems[i].Text));
                        LV_Result.SelectedItems[i].SubItems[2].Text = this.bIG5ToolStripMenuItem.Text;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("更改ID:" + LV_Result.SelectedItems[i].Text + " 的编码方式时出现错误！\n" + ex.Message, "发生错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        //重新获取原始标题
        private void 更新原始标题ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //检查是否有选中
            if (LV_Result.SelectedItems.Count == 0)
            {
                for (int j = 0; j < LV_Result.Items.Count; j++)
                {
                    LV_Result.Items[j].Selected = true;
                }
            }

            // Fills the same shared lists as BTN_CheckTitle_Click, then starts ShowTitleNew, which
            // writes the fetched titles into the original-title column and the Title field.
            aITitle = new ArrayList();
            aUrlTitle = new ArrayList();
            aEncoding = new ArrayList();
            for (int i = 0; i < LV_Result.SelectedItems.Count; i++)
            {
                aITitle.Add(LV_Result.SelectedItems[i].Index);
                aUrlTitle.Add(LV_Result.SelectedItems[i].SubItems[1].Text);
                aEncoding.Add(LV_Result.SelectedItems[i].SubItems[2].Text);
                Application.DoEvents();
            }

            try
            {
                do
                {
                    // Aborts only an earlier original-title refresh, waiting 500 ms between tries.
                    // A running ShowTitle keeps its own copy of the lists.
                    pTitleNew.Abort();
                    System.Threading.Thread.Sleep(500);
                }
                while (pTitleNew.ThreadState == System.Threading.ThreadState.Running);
            }
            catch { }
            pTitleNew = new Thread(new ThreadStart(ShowTitleNew));


            pTitleNew.Start();
        }

        private void 批量入库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows and clears the log, waits for an earlier batch to end, then runs AddLinkFromDB
            // on its own thread.
            LB_Log.Visible = true;
            LB_Log.Items.Clear();

            try
            {
                // On the first run the field is null, and the exception ends the wait.
                while (pAddLinkFromDB.IsAlive)
                    Application.DoEvents();
            }
            catch { }
         

            pAddLinkFromDB = new Thread(new ThreadStart(AddLinkFromDB));
            pAddLinkFromDB.Start();
        }

        private void 访问易本地工作室ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a web page in the default browser.
            System.Diagnostics.Process.Start("http://www.galbera.example");
        }
    }

    /// <summary>
    /// Compares two list items by the text of one column for ListView sorting, either as text
    /// without regard to case or as parsed dates. The form makes a new instance for each newly
    /// clicked column, so the mode, the column and the order are set together.
    /// </summary>
    class ListViewColumnSorter : System.Collections.IComparer
    {

        #region 构造函数
        /// <summary>
        /// 构造函数  type:排序类型,false:Text,true:DateTime
        /// </summary>
        public ListViewColumnSorter(bool type)
        {
            // The form builds it in date mode for the added-time column, in text mode otherwise.
            isDateTime = type;
            // Initialize the column to '0'
            SortColumn = 0;
            // Initialize the sort order to 'none'
            Order = SortOrder.None;
            // Initialize the CaseInsensitiveComparer object
            ObjectCompare = new System.Collections.CaseInsensitiveComparer();
        }

        /// <summary>
        /// 构造函数 默认按照Text排序
        /// </summary>
        public ListViewColumnSorter()
            : this(false)
        {

        }
        #endregion

        #region 比较

        /// <summary>
        /// 实现IComparer接口方法
        /// 比较ListView里面的两个列大小
        /// 返回-1 表示x小于y
        /// 返回0 表示x等于y
        /// 返回1 表示x大于y
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public int Compare(object x, object y)
        {
            // Returns the comparison of the two cells in SortColumn, reversed for Descending. With
            // Order None every pair compares equal.
            int compareResult;
            ListViewItem listviewX, listviewY;

            // Cast the objects to be compared to ListViewItem objects
            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            /*
             * 添加时间(2)、最后扫描(7)的列为时间类型 只需判断该列信息是否是时间类型的就可以了
             * 需要一个Boolean类型的标志 初始化时确定列的信息是否为时间类型
             * 例如：添加时间列 列信息为2015/6/8 19:31:48 按照Text类型比较 2015小于99 所有不符合 
             * 类型转换后为时间类型   2015/6/8 19:21:59 大于 2015/6/8 19:31:48 符合要求
             */
            if (isDateTime)
            {
                if (Order == SortOrder.Ascending)
                {
                    // Parses both cells with DateTime.Parse in the current culture. For two times
                    // on the same day, 9:05:00 comes before 19:05:00 here, while as text "9" is
                    // greater than "1" and would put it after.
                    compareResult = DateTime.Parse((listviewX.SubItems[SortColumn].Text)).CompareTo(DateTime.Parse((listviewY.SubItems[SortColumn].Text)));
                }
                else if (Order == SortOrder.Descending)
                {
                    // Descending swaps the two operands instead of negating the result.
                    compareResult = DateTime.Parse((listviewY.SubItems[SortColumn].Text)).CompareTo(DateTime.Parse((listviewX.SubItems[SortColumn].Text)));
                }
                else
                {
                    compareResult = 0;
                }
                return compareResult;
            }
            // CaseInsensitiveComparer compares the strings in the current culture and ignores
            // case. Numbers kept as text sort as text, so id 10 comes before 9.
            compareResult = ObjectCompare.Compare(listviewX.SubItems[SortColumn].Text, listviewY.SubItems[SortColumn].Text);

            // Calculate correct return value based on object comparison
            if (Order == SortOrder.Ascending)
            {
                // Ascending sort is selected, return normal result of compare operation
                return compareResult;
            }
            else if (Order == SortOrder.Descending)
            {
                // Descending sort is selected, return negative result of compare operation
                return (-compareResult);
            }
            else
            {
                // Return '0' to indicate they are equal
                return 0;
            }
        }
        #endregion


        /// <summary>
        /// * 获取或设置ListView的列的排序类型
        /// </summary>
        public SortOrder Order
        {
            set
            {
                order = value;
            }
            get
            {
                return order;
            }
        }

        /// <summary>
        /// * 获取或设置ListView要排序的列
        /// </summary>
        public int SortColumn
        {
            set
            {
                sortColumn = value;
            }
            get
            {
                return sortColumn;
            }
        }

        #region 字段
        //存储要排序的ListView列
        private int sortColumn;
        //存储当前列的排序类型（升序/倒序）
        private SortOrder order;
        //存储并实现基于Object的比较
        private CaseInsensitiveComparer ObjectCompare;
        //判断列类型是否是时间类型的标志
        private bool isDateTime;
        #endregion

    }

}
