/*
 * Checks that calling Start fills the list with both stored rows and that the status bar shows the
 * connected text and a pending-link count of one.
 */
using System;
using NUnit.Framework;
using System.Windows.Forms;

namespace LinkCheck.Tests
{
    [TestFixture]
    public class StartTests : FormTest
    {
        [Test]
        public void StartConnectsLoadsTheRowsAndCountsPendingLinks()
        {
            AddRow("http://a.example/", "a", DateTime.Now);
            AddRow("http://b.example/", "b", DateTime.Now);
            // Only one of these two tab_Add rows is expected to count as pending, so the BeInsert
            // values decide the count asserted below.
            Exec("insert into tab_Add (AddUrl,AddTime,Type,BeInsert) values ('http://c.example/',?,'发帖','0'),('http://d.example/',?,'发帖','1')", DateTime.Now, DateTime.Now);

            Start();

            StatusStrip bar = Find<StatusStrip>("SBar");
            Assert.AreEqual("已连接", bar.Items[0].Text);
            Assert.AreEqual("后台未处理链接数：1", bar.Items[1].Text);
            Assert.AreEqual(2, List.Items.Count);
            // The expected value ties the second list row to the second inserted row.
            Assert.AreEqual("http://b.example/", Cell(1, 1));
        }
    }
}
