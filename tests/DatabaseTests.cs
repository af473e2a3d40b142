/*
 * Tests how the list loads, filters, deletes and edits rows in tab_Link. Rows are put in with
 * AddRow or checked with Scalar through SQLite, and the effect is read back from the list or the
 * table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NUnit.Framework;

namespace LinkCheck.Tests
{
    /// <summary>
    /// The list's jobs on the database through the Jet OLE DB stand-in.
    /// </summary>
    [TestFixture]
    public class DatabaseTests : FormTest
    {
        [Test]
        public void RefreshLoadsEveryRowWithItsColumnsInPlace()
        {
            // Row 2 is inserted after the form has loaded, so it shows up only if Refresh rereads
            // the table.
            AddRow("http://a.example/", "a", DateTime.Now);
            Start();
            DateTime added = new DateTime(2026, 3, 4, 5, 6, 7);
            AddRow("http://b.example/", "标题 b", added, "b.example/", "新标题", "gbk");

            Click("BTN_Refresh");

            Assert.AreEqual(2, List.Items.Count);
            // Column order: LinkID, Url, Encoding, Title, AddTime, CurTitle, Baidu, Type. The
            // AddRow arguments map onto these as baidu "b.example/", curTitle "新标题" and encoding
            // "gbk".
            string[] expected = { "2", "http://b.example/", "gbk", "标题 b", added.ToString(), "新标题", "b.example/", "发帖" };
            for (int column = 0; column < expected.Length; column++)
            {
                Assert.AreEqual(expected[column], Cell(1, column));
            }
        }

        [Test]
        public void SearchFindsTextInUrlTitleLastTitleOrIndexResult()
        {
            AddRow("http://needle.example/", "a", DateTime.Now);
            AddRow("http://b.example/", "the needle", DateTime.Now);
            // The match comes from the URL in row 1, the title in row 2, CurTitle in row 3 and the
            // Baidu column in row 4. Row 5 has no match.
            AddRow("http://c.example/", "c", DateTime.Now, "", "needle?");
            AddRow("http://d.example/", "d", DateTime.Now, "needle.example/d");
            AddRow("http://e.example/", "e", DateTime.Now);
            Start();
            // 载入所有 lifts the time range, so the search covers every row and not only recent ones.
            Find<ComboBox>("CB_Time").Text = "载入所有";
            Find<TextBox>("TB_LinkUrl").Text = "needle";

            Click("BTN_Search");

            Assert.AreEqual(4, List.Items.Count);
            Assert.AreEqual("4", Cell(3, 0));
        }

        [Test]
        public void TodayAndThisMonthKeepOnlyTheirRows()
        {
            // The times are: now, 00:00:01 today, 00:00:01 on the 1st of this month, 23:59:59
            // yesterday, and one month ago. On the 1st of a month, yesterday falls in the previous
            // month, and the expected list below allows for that.
            DateTime[] added = { DateTime.Now, DateTime.Today.AddSeconds(1), new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1, 0, 0, 1), DateTime.Today.AddSeconds(-1), DateTime.Today.AddMonths(-1) };
            foreach (DateTime time in added)
            {
                AddRow("http://a.example/" + time.Ticks, "a", time);
            }
            Start();
            foreach (string range in new string[] { "载入今天", "载入本月" })
            {
                Find<ComboBox>("CB_Time").Text = range;
                Click("BTN_Search");

                List<string> expected = new List<string>();
                for (int i = 0; i < added.Length; i++)
                {
                    // Every row passes "this month". Only rows dated today pass "today". LinkID is
                    // i + 1 because the rows were inserted in array order.
                    if (added[i].Month == DateTime.Today.Month && added[i].Year == DateTime.Today.Year && (range == "载入本月" || added[i].Date == DateTime.Today))
                    {
                        expected.Add((i + 1).ToString());
                    }
                }
                List<string> shown = new List<string>();
                foreach (ListViewItem item in List.Items)
                {
                    shown.Add(item.Text);
                }
                // The list is compared in order, so the rows must also appear in ascending LinkID.
                Assert.AreEqual(expected, shown, range);
            }
        }

        [Test]
        public void DeleteRemovesTheSelectedRowsOnlyAfterConfirmation()
        {
            AddRow("http://a.example/", "a", DateTime.Now);
            AddRow("http://b.example/", "b", DateTime.Now);
            AddRow("http://c.example/", "c", DateTime.Now);
            Start();
            Select(1);
            // Answer is queued before the click because the confirmation box is modal and Click
            // does not return until the box closes.
            Answer("Cancel");
            Click("BTN_Del");
            Assert.AreEqual(3L, Scalar("select count(*) from tab_Link"));

            Answer("OK");
            Menu("右键", "删除选中行");
            // Only row b was selected, so a and c stay, both in the table and in the list.
            Assert.AreEqual(0L, Scalar("select count(*) from tab_Link where Url='http://b.example/'"));
            Assert.AreEqual(2, List.Items.Count);

            Click("BTN_SelectAll");
            Answer("OK");
            Menu("数据操作", "删除选中行");
            Assert.AreEqual(0L, Scalar("select count(*) from tab_Link"));
        }

        [Test]
        public void EncodingChangeStoresTheMenuCaption()
        {
            AddRow("http://a.example/", "a", DateTime.Now);
            AddRow("http://b.example/", "b", DateTime.Now);
            Start();
            Select(1);
            Answer("OK");
            // The item caption is stored as the encoding, and only for the selected row.
            Menu("右键", "更改编码方式", "BIG5");
            Assert.AreEqual("BIG5", Scalar("select Encoding from tab_Link where LinkID=2"));
            Assert.AreEqual("BIG5", Cell(1, 2));
            Assert.AreEqual("utf-8", Scalar("select Encoding from tab_Link where LinkID=1"));

            Answer("OK");
            Menu("右键", "更改编码方式", "DEFAULT");
            // DEFAULT stores an empty string, not its caption.
            Assert.AreEqual("", Scalar("select Encoding from tab_Link where LinkID=2"));
        }

        [Test]
        public void StopLoadingKeepsTheRowsLoadedSoFar()
        {
            for (int i = 0; i < 300; i++)
            {
                AddRow("http://a.example/" + i, "a", DateTime.Now);
            }
            Start();
            // This is a Windows Forms timer, so its tick can run only while the UI thread pumps
            // messages. The test therefore depends on the refresh pumping messages as it loads the
            // 300 rows.
            Timer stop = new Timer();
            stop.Interval = 1;
            stop.Tick += delegate { stop.Dispose(); Click("BTN_StopLoad"); };
            stop.Start();

            Menu("数据操作", "刷新");

            // Stopping partway must keep the rows already added. The list neither clears nor
            // finishes.
            Assert.Less(List.Items.Count, 300);
            Assert.Greater(List.Items.Count, 0);
        }
    }
}
