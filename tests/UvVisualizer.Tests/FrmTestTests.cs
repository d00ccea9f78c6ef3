/*
 * Drives FrmTest through its own controls. Each test shows a fresh form, fills txtInput, presses
 * named buttons in order and asserts on substrings of txtMsg. Click is Type with empty input. The
 * expected counts, keys and formats follow from the sample account as read by the stub UniObjects
 * layer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace UvVisualizer.Tests
{
    // Each test clicks FrmTest's own buttons on the sample account that UVSERVER_ROOT points at.
    public class FrmTestTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts on an unconnected form,
        /// which the Not connected checks depend on.
        /// </summary>
        private readonly FrmTest form = new FrmTest();

        public FrmTestTests()
        {
            // Shown so the buttons can be selected; PerformClick raises no Click on a control that
            // cannot be selected.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            // A missing name throws IndexOutOfRangeException and a control of another type throws
            // InvalidCastException, failing the test.
            return (T)form.Controls.Find(name, true)[0];
        }

        private string Click(params string[] buttons)
        {
            return Type("", buttons);
        }

        private string Type(string input, params string[] buttons)
        {
            Find<TextBox>("txtInput").Text = input;
            foreach (string name in buttons)
                Find<Button>(name).PerformClick();
            return Find<TextBox>("txtMsg").Text;
        }

        [Fact]
        public void Hostname_PrintsMachineFacts()
        {
            Assert.Contains("MachineName : " + Environment.MachineName, Click("btnHostname"));
        }

        [Fact]
        public void Connect_OpensSampleAccount_FailsElsewhere()
        {
            Assert.Contains("Connected", Click("btnConnect"));

            string root = Environment.GetEnvironmentVariable("UVSERVER_ROOT");
            // The working directory is not expected to hold the account's VOC folder, so the stub
            // UniSession constructor throws.
            Environment.SetEnvironmentVariable("UVSERVER_ROOT", Environment.CurrentDirectory);
            try
            {
                Assert.Contains("Connection failed", Click("btnConnect"));
            }
            finally
            {
                // Environment variables are process-wide, so the root is put back even when the
                // assert fails.
                Environment.SetEnvironmentVariable("UVSERVER_ROOT", root);
            }
        }

        [Fact]
        public void Response_SelectsMkFilesAndSavesList()
        {
            Assert.Contains("Not connected", Click("btnResponse"));

            string text = Click("btnConnect", "btnResponse");
            Assert.Contains("2 record(s) selected", text);
            Assert.Contains("Sts : 0" + Environment.NewLine + "Cnt : 2", text);
            Assert.Contains("2 record(s) saved to list MY.LIST000", text);
        }

        [Fact]
        public void GetList_PrintsSavedKeysNumbered()
        {
            Assert.Contains("Not connected", Click("btnGetList"));

            string list = Environment.GetEnvironmentVariable("UVSERVER_ROOT") + "/UvAcc/loginsM/&SAVEDLISTS&/MY.LIST000";
            // Without this file, the stub's GetList throws from File.ReadAllLines, and the form is
            // expected to report that as a failure.
            if (File.Exists(list)) File.Delete(list);
            Assert.Contains("Get List failed", Click("btnConnect", "btnGetList"));

            // btnResponse saves MY.LIST000 again, so this GetList succeeds and prints the saved
            // keys numbered from 1.
            string text = Click("btnConnect", "btnResponse", "btnGetList");
            Assert.Contains("1\tID : MK.CUST" + Environment.NewLine + "2\tID : MK.ITEM", text);
        }

        [Fact]
        public void Dict_ListsItemsWithFieldNumbers()
        {
            Assert.Contains("Not connected", Click("btnDICT"));

            string text = Click("btnConnect", "btnDICT");
            ListView lvw = Find<ListView>("lvwDict");
            Assert.Equal(5, lvw.Items.Count);
            foreach (ListViewItem item in lvw.Items)
                Assert.Contains(item.Text + "\t" + item.SubItems[1].Text, text);
            Assert.Contains("PHONE\t2", text);
        }
    
        [Fact]
        public void SearchFile_ListsMkEntries_ShowsErrorForNonFile()
        {
            string text = Type("MK", "btnSearchFile");
            Assert.Contains("MK.CUST" + Environment.NewLine + "\tVOC : F, MK.CUST, D_MK.CUST" + Environment.NewLine + "\tFile : MK.CUST, type 19, status 0", text);
            Assert.Contains("MK.ITEM" + Environment.NewLine, text);
            // MK.MENU's VOC entry has type M, so the stub's FilePath throws; its empty third field
            // leaves the trailing ", ".
            Assert.Contains("MK.MENU" + Environment.NewLine + "\tVOC : M, Marketing menu, " + Environment.NewLine + "\tError -->MK.MENU is not a file", text);
        }

        [Fact]
        public void SampleData_SplitsMultiValues_SaysWhenNoData()
        {
            Assert.Contains("1001\tAlice Martin\t555-0101, 555-0102\t20000\t20000\t12550" + Environment.NewLine, Type("MT.MAIN", "btnSampleData"));
            Assert.Contains("No data : NO.SUCH.FILE", Type("NO.SUCH.FILE", "btnSampleData"));
        }

        [Fact]
        public void Format_ShowsDateDayFirstTimeAndNumber()
        {
            string text = Type("20000", "btnFormat");
            // Day 20000 after 31 Dec 1967 is 3 Oct 2022, shown day-first. 20000 seconds is 5 h 33
            // min 20 s, giving 05:33:20AM. 20000 scaled by two decimals gives 200.00.
            Assert.Contains("Date : 03/10/2022" + Environment.NewLine + "Time : 05:33:20AM" + Environment.NewLine + "Number : 200.00", text);
        }
    }
}
