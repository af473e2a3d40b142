/*
 * Tests column sorting, the export to a tab-separated file, copying to the clipboard and restoring
 * the form from the tray icon. Protected and private members are reached by reflection where no
 * public way exists.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace LinkCheck.Tests
{
    /// <summary>
    /// Sorting, export, copying and the tray.
    /// </summary>
    [TestFixture]
    public class ListTests : FormTest
    {
        private void ClickHeader(int column)
        {
            // Calls the protected OnColumnClick by reflection. This raises ColumnClick as a click
            // on that header would.
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(List, new object[] { new ColumnClickEventArgs(column) });
        }

        [Test]
        public void WithoutAChosenSortTheListKeepsTableOrderAndAFirstClickOnNumberSorts()
        {
            for (int i = 1; i <= 30; i++)
            {
                AddRow("http://" + i + ".example/", "t" + i, DateTime.Now);
            }
            Start();
            Click("BTN_Refresh");

            Assert.AreEqual(30, List.Items.Count);
            for (int i = 0; i < 30; i++)
            {
                Assert.AreEqual((i + 1).ToString(), Cell(i, 0));
            }
            ClickHeader(0);
            // The numbers sort as text, so after the first click "10" and "11" come right after
            // "1".
            Assert.AreEqual("1 10 11", Cell(0, 0) + " " + Cell(1, 0) + " " + Cell(2, 0));
        }

        [Test]
        public void RefreshAfterSortingByAnotherColumnLoadsTheWholeListSorted()
        {
            AddRow("http://b.example/", "b", DateTime.Now);
            AddRow("http://c.example/", "c", DateTime.Now);
            AddRow("http://a.example/", "a", DateTime.Now);
            Start();
            ClickHeader(1);
            AddRow("http://0.example/", "0", DateTime.Now);
            // This OK is queued only to catch an error box. With Answered still empty afterwards,
            // no dialog appeared.
            Answer("OK");

            Click("BTN_Refresh");

            Assert.AreEqual(0, Answered.Count, "no error box");
            Assert.AreEqual(4, List.Items.Count);
            // The rows are ordered by URL, including row 4, which was inserted after the sort was
            // chosen. That shows the refresh applies the sort to everything it loads.
            string[] expected = { "4 http://0.example/ 0", "3 http://a.example/ a", "1 http://b.example/ b", "2 http://c.example/ c" };
            for (int i = 0; i < 4; i++)
            {
                Assert.AreEqual(expected[i], Cell(i, 0) + " " + Cell(i, 1) + " " + Cell(i, 3));
            }
        }

        [Test]
        public void AddedTimeSortsAsDates()
        {
            AddRow("http://new.example/", "new", new DateTime(2026, 1, 5));
            AddRow("http://old.example/", "old", new DateTime(2025, 12, 20));
            Start();

            // Under a month-first culture, text order would put 1/5/2026 ahead of 12/20/2025. The
            // expected "old" first proves they are compared as dates. The second click reverses
            // the order.
            ClickHeader(4);
            Assert.AreEqual("old", Cell(0, 3));
            ClickHeader(4);
            Assert.AreEqual("new", Cell(0, 3));
        }

        [Test]
        public void ExportAfterSearchWritesTheHeadersAndTheRowsShown()
        {
            AddRow("http://a.example/", "found", new DateTime(2026, 5, 6, 7, 8, 9), "a.example/");
            AddRow("http://b.example/", "other", DateTime.Now);
            Start();
            Find<ComboBox>("CB_Time").Text = "载入所有";
            Find<TextBox>("TB_LinkUrl").Text = "found";
            Click("BTN_Search");
            string file = Path.Combine(WorkDir, "links.xls");

            // The first Answer types the full path into the save dialog. The second one clicks OK
            // on the box that confirms the export.
            Answer("Save", file);
            Answer("OK");
            Menu("数据操作", "导出数据");

            // Answered[1] is the caption of the confirmation box, clicked after the save dialog.
            Assert.AreEqual("恭喜，导出成功", Answered[1]);
            // Only the searched row is written, after a header line of column captions. The empty
            // CurTitle leaves two tabs side by side.
            Assert.AreEqual(new string[] {
                "序号\tURL\t编码\t原始标题\t添加时间\t上次扫描标题\t百度收录\t发帖类型",
                "1\thttp://a.example/\tutf-8\tfound\t" + new DateTime(2026, 5, 6, 7, 8, 9) + "\t\ta.example/\t发帖" }, File.ReadAllLines(file));
        }

        [Test]
        public void CopyPutsTheUrlOrTitleOfTheSelectedRowOnTheClipboard()
        {
            AddRow("http://a.example/", "title a", DateTime.Now);
            AddRow("http://b.example/", "title b", DateTime.Now);
            Start();
            Select(1);

            // Both the context menu and the menu bar copy from the selected row.
            Menu("右键", "复制URL");
            Assert.AreEqual("http://b.example/", Clipboard.GetText());
            Menu("常规选项", "复制标题");
            Assert.AreEqual("title b", Clipboard.GetText());
        }

        [Test]
        public void TrayIconDoubleClickBringsTheHiddenWindowBack()
        {
            Start();
            Main.Visible = false;

            // TrayIcon is private, so it is read by reflection. OnDoubleClick is invoked the same
            // way to raise the icon's DoubleClick event.
            NotifyIcon tray = (NotifyIcon)typeof(FormMain).GetField("TrayIcon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main);
            typeof(NotifyIcon).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tray, new object[] { EventArgs.Empty });

            Assert.IsTrue(Main.Visible);
        }
    }
}
