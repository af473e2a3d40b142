/*
 * Tests that window and column sizes are saved to Config.ini in the working folder and read back
 * at the next start, and how the file is rewritten when a value is missing.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace LinkCheck.Tests
{
    /// <summary>
    /// Config.ini: sizes saved on exit come back at the next start.
    /// </summary>
    [TestFixture]
    public class IniTests : FormTest
    {
        [Test]
        public void ColumnWidthAndWindowSizeComeBackAfterExit()
        {
            Start();
            List.Columns[1].Width = 234;
            Main.Size = new System.Drawing.Size(900, 640);

            // Opening the site on close throws under Mono, after SaveIni has written the file.
            Assert.Throws<Win32Exception>(() => Menu("常规选项", "退出程序"));
            // The form is disposed and its static connection closed before Start, so a fresh
            // FormMain reads the file again.
            Main.Dispose();
            FormMain.Conn.Close();
            Start();

            Assert.AreEqual(234, List.Columns[1].Width);
            Assert.AreEqual(900, Main.Width);
            Assert.AreEqual(640, Main.Height);
        }

        [Test]
        public void MissingValueRewritesTheWholeFileFromTheCurrentSizes()
        {
            // The [Setting] section lacks most of the column widths. The asserts below expect the
            // form to write it back from its current sizes, while [Other] stays first and
            // untouched.
            File.WriteAllText("Config.ini", "[Other]\nkeep=1\n[Setting]\nthisWidth=700\nthisHeight=500\nLV_ResultWidth0=40\n");

            Start();

            string ini = File.ReadAllText("Config.ini");
            StringAssert.StartsWith("[Other]\nkeep=1\n[Setting]\nthisWidth=" + Main.Width + "\nthisHeight=" + Main.Height + "\n", ini);
            for (int i = 0; i < List.Columns.Count; i++)
            {
                StringAssert.Contains("\nLV_ResultWidth" + i + "=" + List.Columns[i].Width + "\n", ini);
            }
        }
    }
}
