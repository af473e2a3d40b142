/*
 * Tests the Baidu index check on every row and stopping its thread. Requests go to stubs/baidu.py
 * set up as the proxy, or to a port where nothing listens.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using NUnit.Framework;

namespace LinkCheck.Tests
{
    /// <summary>
    /// 检查百度收录 against the Baidu stand-in, and 终止所有查询.
    /// </summary>
    [TestFixture]
    public class BaiduTests : FormTest
    {
        [Test]
        public void CheckWithNothingSelectedShowsAndStoresTheIndexResultOfEveryRow()
        {
            // The URL written to the index file is the one this test expects to be reported as
            // indexed.
            File.WriteAllText(Servers.IndexFile, "http://indexed.example/page\n");
            AddRow("http://indexed.example/page", "a", DateTime.Now);
            AddRow("http://unknown.example/", "b", DateTime.Now);
            Start();

            Click("BTN_Baidu");
            WaitFor(() => !FormMain.pBaidu.IsAlive);

            Assert.AreEqual("indexed.example/page", Cell(0, 6));
            Assert.AreEqual("未收录", Cell(1, 6));
            Assert.AreEqual("indexed.example/page", Scalar("select Baidu from tab_Link where LinkID=1"));
            Assert.AreEqual("未收录", Scalar("select Baidu from tab_Link where LinkID=2"));
        }

        [Test]
        public void WithoutSearchServerTheRowShowsTheRetryTextUntilStopped()
        {
            // FreePort hands back a port it has just released, so nothing listens there and every
            // search request through this proxy fails.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Servers.FreePort() + "/", true);
            AddRow("http://a.example/", "a", DateTime.Now);
            AddRow("http://b.example/", "b", DateTime.Now);
            Start();
            Select(1);

            Menu("右键", "检查百度收录");
            WaitFor(() => Cell(1, 6) == "打开百度错误,暂停30秒后重试");
            // Stop is clicked only once the thread is asleep in its 30-second pause, so the test
            // covers aborting a sleeping search.
            WaitFor(() => FormMain.pBaidu.ThreadState == ThreadState.WaitSleepJoin);
            Click("BTN_Stop");

            Assert.IsFalse(FormMain.pBaidu.IsAlive);
            Assert.AreEqual("终止百度查询线程成功", Find<System.Windows.Forms.StatusStrip>("SBar").Items[1].Text);
            // Row 2 was the one being checked, and its failed attempts leave its Baidu column
            // empty.
            Assert.AreEqual("", Scalar("select Baidu from tab_Link where LinkID=2"));
        }
    }
}
