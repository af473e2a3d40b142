/*
 * Tests the jobs that fetch pages from Servers: adding one URL, batch adding from tab_Add,
 * importing a text file, checking the latest titles, and updating original titles. Each job runs
 * on one of FormMain's static threads. Tests wait for that thread to end before checking the list,
 * tab_Link or the log.
 */
using System;
using System.IO;
using NUnit.Framework;

namespace LinkCheck.Tests
{
    /// <summary>
    /// Jobs that fetch pages: add, batch add, import, latest title, original title.
    /// </summary>
    [TestFixture]
    public class PageTests : FormTest
    {
        private void Add(string url)
        {
            Find<System.Windows.Forms.TextBox>("TB_LinkUrl").Text = url;
            Click("BtnAdd");
            // Waits for the add thread to end, so the database and log are final before the caller
            // asserts.
            WaitFor(() => !FormMain.pAddLink.IsAlive);
        }

        [Test]
        public void AddStoresTitleAndEncodingOfUtf8AndGbkPages()
        {
            string utf8 = Page("/utf8.html", "中文 UTF 页面", "utf-8");
            string gbk = Page("/gbk.html", "国标 GBK 页面", "gbk");
            Start();

            Add(utf8);
            Add(gbk);

            // The encoding is taken from each page's meta charset, and the title is stored in
            // lower case, with "UTF" becoming "utf".
            Assert.AreEqual("中文 utf 页面", Scalar("select Title from tab_Link where Url=? and Encoding='utf-8'", utf8));
            Assert.AreEqual("国标 gbk 页面", Scalar("select Title from tab_Link where Url=? and Encoding='gbk'", gbk));
            StringAssert.Contains("入库成功！", Log);
        }

        [Test]
        public void AddOfAStoredUrlWithoutHttpLogsDuplicateAndStoresNothing()
        {
            string url = Page("/dup.html", "dup", "utf-8");
            Start();
            Add(url);

            Add(url.Substring("http://".Length));

            StringAssert.Contains("数据重复", Log);
            Assert.AreEqual(1L, Scalar("select count(*) from tab_Link"));
        }

        [Test]
        public void AddOfAnUnreachablePageLogsTheFetchErrorAndStoresNothing()
        {
            Start();

            // Serve answers this path with a 404, so the fetch fails.
            Add(Servers.PageRoot + "/missing.html");

            StringAssert.Contains("获取时出现错误，无法入库", Log);
            Assert.AreEqual(0L, Scalar("select count(*) from tab_Link"));
        }

        [Test]
        public void BatchAddTakesPendingRowsAndMarksThemDone()
        {
            string stored = Page("/stored.html", "stored", "utf-8");
            string fresh = Page("/fresh.html", "fresh", "gbk");
            DateTime added = new DateTime(2026, 1, 2, 3, 4, 5);
            AddRow(stored, "stored", DateTime.Now);
            // The tab_Add rows are: a pending URL already in tab_Link, a pending URL without a
            // scheme, and one already marked done with BeInsert '1'.
            Exec("insert into tab_Add (AddUrl,AddTime,Type,BeInsert) values (?,?,'论坛','0'),(?,?,'论坛','0'),('http://done.example/',?,'论坛','1')", stored, added, fresh.Substring("http://".Length), added, added);
            Start();

            Menu("数据操作", "批量入库");
            WaitFor(() => !FormMain.pAddLinkFromDB.IsAlive);

            Assert.AreEqual(2L, Scalar("select count(*) from tab_Link"));
            Assert.AreEqual("fresh", Scalar("select Title from tab_Link where Url=? and Encoding='gbk' and Type='论坛' and AddTime=?", fresh, added));
            Assert.AreEqual(0L, Scalar("select count(*) from tab_Add where BeInsert='0'"));
            // The row already marked done is skipped, and both pending rows are marked done,
            // including the duplicate.
            Assert.AreEqual(0L, Scalar("select count(*) from tab_Link where Url='http://done.example/'"));
        }

        [Test]
        public void ImportAddsEachUrlOfTheFileAndSkipsShortAndCommentLines()
        {
            string url = Page("/import.html", "import", "utf-8");
            string file = Path.Combine(WorkDir, "links.txt");
            // Lines starting with "#" or "//" are skipped, and so is the short "abc". Only the
            // last line is a usable URL.
            File.WriteAllLines(file, new string[] { "# " + url + "/1", "// " + url + "/2", "abc", url });
            Start();

            Answer("Open", file);
            Menu("数据操作", "导入数据");

            // group_concat over a single row returns exactly that URL, so the table holds only the
            // imported one.
            Assert.AreEqual(url, Scalar("select group_concat(Url) from tab_Link"));
        }

        [Test]
        public void LatestTitleMarksAChangeAndStoresIt()
        {
            string same = Page("/same.html", "same", "utf-8");
            string changed = Page("/changed.html", "new title", "gbk");
            AddRow(same, "same", DateTime.Now);
            AddRow(changed, "old title", DateTime.Now, "", "", "gbk");
            Start();

            Click("BTN_CheckTitle");
            WaitFor(() => !FormMain.pTitle.IsAlive);

            Assert.AreEqual("same", Cell(0, 5));
            // The grid marks a changed title with [标题变动]. CurTitle stores the plain title, and
            // Title is left unchanged.
            Assert.AreEqual("[标题变动]new title", Cell(1, 5));
            Assert.AreEqual("new title", Scalar("select CurTitle from tab_Link where Url=?", changed));
            Assert.AreEqual("old title", Scalar("select Title from tab_Link where Url=?", changed));
        }

        [Test]
        public void UpdateOriginalTitleRewritesTheTitle()
        {
            string url = Page("/retitled.html", "new title", "utf-8");
            AddRow(url, "old title", DateTime.Now);
            AddRow("http://other.example/", "other", DateTime.Now);
            Start();
            Select(0);

            Menu("右键", "更新原始标题");
            WaitFor(() => !FormMain.pTitleNew.IsAlive);

            Assert.AreEqual("new title", Cell(0, 3));
            Assert.AreEqual("new title", Scalar("select Title from tab_Link where Url=?", url));
            // Only the selected row is refetched, so row 2 keeps its title.
            Assert.AreEqual("other", Scalar("select Title from tab_Link where LinkID=2"));
        }

        [Test]
        public void UpdateOriginalTitleDuringALatestTitleCheckLeavesThatCheckWhole()
        {
            string first = Page("/first.html", "first new", "utf-8");
            string second = Page("/second.html", "second new", "utf-8");
            AddRow(first, "first", DateTime.Now);
            AddRow(second, "second", DateTime.Now);
            Start();

            Click("BTN_CheckTitle");
            // Selection is cleared first because Select adds to it, which leaves only row 0
            // selected.
            List.SelectedItems.Clear();
            Select(0);
            Menu("右键", "更新原始标题");
            WaitFor(() => !FormMain.pTitle.IsAlive && !FormMain.pTitleNew.IsAlive);

            // Both threads run at the same time. The title check still has to store row 2's new
            // title while the other thread rewrites row 1's original title.
            Assert.AreEqual("second new", Scalar("select CurTitle from tab_Link where Url=?", second));
            Assert.AreEqual("first new", Scalar("select Title from tab_Link where Url=?", first));
        }
    }
}
