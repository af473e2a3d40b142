/*
 * Sets up the test environment. Servers is a setup fixture for the whole namespace. Before any
 * test it starts an HttpListener on a free loopback port that serves the pages registered in
 * Pages, and it launches stubs/baidu.py on another port as the default web proxy. FormTest is the
 * base of every fixture. Before each test it rebuilds Link.mdb from Link.sql, moves into a new
 * working folder and resets the proxy and index file. Tests then add rows with AddRow, call Start
 * to show FormMain, and drive it with Click, Menu, Select and Answer, reading results through
 * Cell, Scalar and Log. StopForm then aborts FormMain's static worker threads and closes its
 * static connection.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using NUnit.Framework;

namespace LinkCheck.Tests
{
    /// <summary>
    /// Serves the test pages on 127.0.0.1 and starts the Baidu stand-in once for the whole run.
    /// </summary>
    [SetUpFixture]
    public class Servers
    {
        /// <summary>
        /// This maps a request's absolute path, such as "/utf8.html", to the bytes to send back. It
        /// is synchronized because tests write to it while the Serve thread reads it.
        /// </summary>
        public static readonly Hashtable Pages = Hashtable.Synchronized(new Hashtable());
        public static string PageRoot;
        public static string IndexFile;
        public static WebProxy Baidu;
        private static HttpListener listener;
        private static Process baidu;

        [SetUp]
        public void Start()
        {
            listener = new HttpListener();
            // PageRoot has no trailing slash, because Page appends a path that already starts with
            // "/".
            PageRoot = "http://127.0.0.1:" + FreePort();
            listener.Prefixes.Add(PageRoot + "/");
            listener.Start();
            // The thread is a background thread, so it never keeps the test process alive after
            // the run.
            Thread serve = new Thread(Serve);
            serve.IsBackground = true;
            serve.Start();

            IndexFile = Path.GetTempFileName();
            int port = FreePort();
            // Runs python3 directly, without the shell, passing the script path, the port and the
            // index file path as arguments.
            baidu = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(FormTest.Root, "stubs/baidu.py") + "\" " + port + " \"" + IndexFile + "\"") { UseShellExecute = false });
            Baidu = new WebProxy("http://127.0.0.1:" + port + "/", true);
            FormTest.WaitFor(() => new ClassWebClient().GetWebClient("http://127.0.0.1:" + port + "/s?wd=x", Encoding.UTF8) != "");
        }

        [TearDown]
        public void Stop()
        {
            baidu.Kill();
            listener.Close();
        }

        public static int FreePort()
        {
            // Binding to port 0 lets the system pick a free port. The listener is stopped right
            // away, so only the number is kept.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static void Serve()
        {
            try
            {
                while (true)
                {
                    // This blocks until a request arrives. Close in Stop makes it throw one of the
                    // two exceptions caught below, which ends the loop quietly.
                    HttpListenerContext context = listener.GetContext();
                    byte[] page = (byte[])Pages[context.Request.Url.AbsolutePath];
                    // An unregistered path gets a 404 with an empty body, which PageTests uses as
                    // an unreachable page.
                    if (page == null)
                    {
                        context.Response.StatusCode = 404;
                    }
                    else
                    {
                        context.Response.OutputStream.Write(page, 0, page.Length);
                    }
                    context.Response.Close();
                }
            }
            catch (HttpListenerException) { }
            catch (ObjectDisposedException) { }
        }
    }

    /// <summary>
    /// Drives the real FormMain, shown as Program shows it, on a fresh Link.mdb made from
    /// Link.sql, with Config.ini in a new working folder and the Baidu stand-in as the proxy.
    /// </summary>
    public abstract class FormTest
    {
        /// <summary>
        /// Three folders up from the test binaries is the folder holding src and stubs.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../.."));
        protected static readonly string Db = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Link.mdb");
        protected FormMain Main;
        protected string WorkDir;
        /// <summary>
        /// Holds the caption of each dialog that Answer clicked, in the order they were clicked.
        /// </summary>
        protected ArrayList Answered = new ArrayList();
        /// <summary>
        /// Pending Answer timers. They are disposed in teardown so that an unused one cannot click
        /// a dialog in the next test.
        /// </summary>
        private ArrayList answers = new ArrayList();

        [SetUp]
        public void FreshDatabase()
        {
            // The database is rebuilt for every test. Tests rely on the first row they insert
            // getting LinkID 1.
            File.Delete(Db);
            Exec(File.ReadAllText(Path.Combine(Root, "src/Link.sql")));
            WorkDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(WorkDir);
            // Config.ini and other relative paths the form uses now land in this per-test folder.
            Directory.SetCurrentDirectory(WorkDir);
            // This resets the proxy, because a Baidu test may have replaced it with an unreachable
            // one.
            WebRequest.DefaultWebProxy = Servers.Baidu;
            Answered.Clear();
            // The index file starts empty, so no URL counts as indexed unless a test writes it in.
            File.WriteAllText(Servers.IndexFile, "");
        }

        [TearDown]
        public void StopForm()
        {
            foreach (System.Windows.Forms.Timer answer in answers)
            {
                answer.Dispose();
            }
            answers.Clear();
            // The worker threads are static fields of FormMain and would outlive the form. Each
            // live one is aborted and waited on so that it cannot touch the next test's database.
            foreach (Thread worker in new Thread[] { FormMain.pBaidu, FormMain.pTitle, FormMain.pTitleNew, FormMain.pAddLink, FormMain.pAddLinkFromDB })
            {
                if (worker != null && worker.IsAlive)
                {
                    worker.Abort();
                    WaitFor(() => !worker.IsAlive);
                }
            }
            if (Main != null)
            {
                // Conn is static, so it is closed here to keep it from carrying over into the next
                // FormMain.
                FormMain.Conn.Close();
                Main.Dispose();
                Main = null;
            }
        }

        protected void Start()
        {
            Main = new FormMain();
            Main.Show();
            // The caption of GBList gains 共载入 once the first load is done, so tests start from a
            // fully loaded list.
            WaitFor(() => Find<GroupBox>("GBList").Text.Contains("共载入"));
        }

        /// <summary>
        /// Polls every 20 ms and calls DoEvents in between. Timers, Invoke calls from worker
        /// threads and other UI-thread work keep running while the test waits. The test fails after
        /// 20 seconds. It is static so that Servers can use it too.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.Less(watch.ElapsedMilliseconds, 20000, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        protected T Find<T>(string name) where T : Control
        {
            // This searches all nested controls. A missing name throws when index 0 is read.
            return (T)Main.Controls.Find(name, true)[0];
        }

        protected ListView List
        {
            get { return Find<ListView>("LV_Result"); }
        }

        protected void Click(string button)
        {
            Find<Button>(button).PerformClick();
        }

        // A menu item by its captions, from the menu bar or, after "右键", from the list's menu.
        protected void Menu(params string[] path)
        {
            // A path starting with 右键 uses the list's context menu and skips that word. For
            // example, ("右键", "更改编码方式", "BIG5") opens the submenu, then clicks BIG5. Any other
            // path starts from the menu bar.
            ToolStripItemCollection items = path[0] == "右键" ? List.ContextMenuStrip.Items : Find<MenuStrip>("menuStrip1").Items;
            ToolStripMenuItem item = null;
            for (int i = path[0] == "右键" ? 1 : 0; i < path.Length; i++)
            {
                foreach (ToolStripItem candidate in items)
                {
                    // If two siblings share a caption, the last one wins.
                    if (candidate.Text == path[i])
                    {
                        item = (ToolStripMenuItem)candidate;
                    }
                }
                // If the first caption matches nothing, item is still null here and this line
                // throws.
                items = item.DropDownItems;
            }
            item.PerformClick();
        }

        protected void Select(params int[] rows)
        {
            foreach (int row in rows)
            {
                // This adds to the current selection without clearing rows that are already
                // selected.
                List.Items[row].Selected = true;
            }
        }

        protected string Cell(int row, int column)
        {
            return List.Items[row].SubItems[column].Text;
        }

        // Answers the next dialog that has the button as a user would: types the file name, if
        // one is given, and clicks the button. The dialog's caption goes into Answered.
        protected void Answer(string button, string fileName = null)
        {
            // A Windows Forms timer ticks inside the message loop of the modal dialog, so Answer
            // must be called before the action that opens the dialog. Each tick scans every open
            // form except Main. When several Answers are pending, each one clicks only a dialog
            // that has its button. After one click its timer is disposed, so each call answers
            // exactly one dialog.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            answers.Add(timer);
            timer.Tick += delegate
            {
                foreach (Form dialog in new ArrayList(Application.OpenForms))
                {
                    if (dialog == Main)
                    {
                        continue;
                    }
                    foreach (Control control in dialog.Controls)
                    {
                        // Only an exact ComboBox with the DropDown style is filled, which is the
                        // editable file-name box of the file dialogs.
                        if (fileName != null && control.GetType() == typeof(ComboBox) && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                        {
                            control.Text = fileName;
                        }
                    }
                    foreach (Control control in dialog.Controls)
                    {
                        if (control is Button && control.Text == button)
                        {
                            timer.Dispose();
                            // The caption is recorded before the click, because clicking closes
                            // the dialog.
                            Answered.Add(dialog.Text);
                            ((Button)control).PerformClick();
                            return;
                        }
                    }
                }
            };
            timer.Start();
        }

        protected static object Scalar(string sql, params object[] values)
        {
            // Each call opens its own connection. The values fill the "?" placeholders in order.
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + Db))
            {
                conn.Open();
                SqliteCommand command = new SqliteCommand(sql, conn);
                foreach (object value in values)
                {
                    command.Parameters.Add(new SqliteParameter { Value = value });
                }
                // This returns the first column of the first row. Counts come back as long, which
                // is why tests compare them with 3L and 0L.
                return command.ExecuteScalar();
            }
        }

        protected static void Exec(string sql, params object[] values)
        {
            Scalar(sql, values);
        }

        protected static void AddRow(string url, string title, DateTime added, string baidu = "", string curTitle = "", string encoding = "utf-8")
        {
            // Type is always 发帖. Omitted arguments give an empty Baidu value, an empty CurTitle
            // and utf-8. LinkIDs follow insertion order.
            Exec("insert into tab_Link (Url,Encoding,Title,AddTime,CurTitle,Baidu,Type) values (?,?,?,?,?,?,'发帖')", url, encoding, title, added, curTitle, baidu);
        }

        protected static string Page(string path, string title, string charset)
        {
            // The whole page, including the title, is encoded in the declared charset, so a page
            // marked gbk really is sent in GBK.
            Servers.Pages[path] = Encoding.GetEncoding(charset).GetBytes("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + charset + "\" /><title>" + title + "</title></head><body>" + title + "</body></html>");
            return Servers.PageRoot + path;
        }

        protected string Log
        {
            // Joins the LB_Log lines with "\n" for use in substring checks.
            get { return string.Join("\n", (string[])new ArrayList(Find<ListBox>("LB_Log").Items).ToArray(typeof(string))); }
        }
    }
}
