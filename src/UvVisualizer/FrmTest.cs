/*
 * Buttons on this test form drive a database server through the IBMU2 UniObjects library and print
 * results into txtMsg via AddText. There are two connection styles. btnConnect opens one
 * long-lived UniSession kept in uv, and the Cmd Response, Get List and DICT handlers require it.
 * Search File, Sample Data and Format each open a fresh Universe wrapper through ConnectUniverse
 * and disconnect it before returning. Get List reads the list named MY.LIST000, which Cmd Response
 * saves when its select succeeds.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IBMU2.UODOTNET;

namespace UvVisualizer
{
    public partial class FrmTest : Form
    {
        #region Members
        
        /// <summary>
        /// This session is shared by the Cmd Response, Get List and DICT handlers. It stays null
        /// until btnConnect succeeds, and each of those handlers checks it and prints "Not
        /// connected" instead of running.
        /// </summary>
        private UniSession uv = null;

        #endregion


        #region Constructor

        public FrmTest()
        {
            InitializeComponent();
        }

        #endregion


        #region Callbacks

        /// <summary>
        /// Prints details of the client process and machine; it needs no connection.
        /// </summary>
        private void btnHostname_Click(object sender, EventArgs e)
        {
            AddText("MachineName : " + Environment.MachineName);
            AddText("UserName : " + Environment.UserName);
            AddText("UserDomainName : " + Environment.UserDomainName);
            AddText("ProcessorCount : " + Environment.ProcessorCount);
            AddText("Is64BitOperatingSystem : " + Environment.Is64BitOperatingSystem);
            AddText("Is64BitProcess : " + Environment.Is64BitProcess);
            AddText("CurrentDirectory : " + Environment.CurrentDirectory);
        }

        /// <summary>
        /// The catch swallows any exception, so uv keeps its previous value: null on a first failed
        /// attempt, or an earlier session after a failed reconnect.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                uv = UniObjects.OpenSession("localhost", "uvuser", "<password>", @"E:\UvAcc\loginsM\");

                AddText("Connected");
                AddText();
            }
            catch
            {
                AddText("Connection failed");
            }
        }

        private void btnResponse_Click(object sender, EventArgs e)
        {
            if (uv == null)
            {
                AddText("Not connected");
                return;
            }

            UniCommand cmd = null;
            try
            {
                // The finally disposes the command even when Execute throws. This handler has no
                // catch, so such exceptions leave the method.
                cmd = uv.CreateUniCommand();
                cmd.Command = "SSELECT VOC WITH TYPE EQ \"F\" AND NAME EQ \"MK]\"";
                cmd.Execute();

                int sts = cmd.CommandStatus;
                int cnt = cmd.CommandAtSelected;
                string s = cmd.Response.Trim();

                AddText("SSELECT VOC WITH TYPE EQ \"F\"");
                AddText(s);
                AddText("Sts : " + sts);
                AddText("Cnt : " + cnt);
                AddText();

                // SAVE.LIST reuses the same command object and runs only after a clean, non-empty
                // select. For example, sts 0 with cnt 3 saves the list, while sts 0 with cnt 0
                // skips it and leaves MY.LIST000 as it was.
                if ((sts == 0) && (cnt > 0))
                {
                    cmd.Command = "SAVE.LIST \"MY.LIST000\"";
                    cmd.Execute();

                    sts = cmd.CommandStatus;
                    cnt = cmd.CommandAtSelected;
                    s = cmd.Response.Trim();

                    AddText("SAVE.LIST \"MY.LIST000\"");
                    AddText(s);
                    AddText("Sts : " + sts);
                    AddText("Cnt : " + cnt);
                    AddText();
                }

            }
            finally
            {
                if (cmd != null) cmd.Dispose();
            }
        }

        private void btnGetList_Click(object sender, EventArgs e)
        {
            if (uv == null)
            {
                AddText("Not connected");
                return;
            }

            // The list is created outside the try, so a failure here is not reported as "Get List
            // failed".
            UniSelectList usl = uv.CreateUniSelectList(0);

            try
            {

                int  i = 0;
                usl.GetList("MY.LIST000");

                // Next is called once before the loop and again at the end of each pass. The loop
                // therefore stops as soon as LastRecordRead turns true, and the id returned by
                // that last call is never printed.
                string id = usl.Next();
                while (usl.LastRecordRead == false)
                {
                    i++;

                    AddText(i + "\tID : " + id);
                    // DoEvents lets the form repaint while a long list is being printed.
                    Application.DoEvents();

                    id = usl.Next();
                }
            }
            catch
            {
                AddText("Get List failed");
            }
            finally
            {
                if (usl != null) usl.Dispose();
            }
        }

        private void btnDICT_Click(object sender, EventArgs e)
        {
            if (uv == null)
            {
                AddText("Not connected");
                return;
            }

            ListViewItem lvwItem;
            // The dictionary is opened before the try. The outer finally disposes it and the inner
            // finally disposes the select list, so both are released when a read throws. Close
            // runs only when every read succeeds.
            UniDictionary ud = uv.CreateUniDictionary("MT.MAIN");
            
            try
            {
                UniSelectList usl = uv.CreateUniSelectList(0);

                try
                {
                    usl.Select(ud);

                    string key = usl.Next();
                    int cnt = 0;

                    while (usl.LastRecordRead == false)
                    {
                        cnt++;

                        UniDynArray ida = ud.Read(key);

                        // Field 2 of each dictionary record fills the Field No column beside its
                        // key. Items are appended to whatever lvwDict already holds.
                        lvwItem = new ListViewItem(new string[] { key, ida.Extract(2).StringValue });
                        lvwDict.Items.Add(lvwItem);

                        AddText(cnt + "\t" + key + "\t" + ida.Extract(2).StringValue);

                        key = usl.Next();
                    }
                }
                finally
                {
                    if (usl != null) usl.Dispose();
                }
                
                ud.Close();
            }
            finally
            {
                if (ud != null) ud.Dispose();
            }
        }

        private void btnSearchFile_Click(object sender, EventArgs e)
        {
            // ConnectUniverse returns null after printing the error, so nothing else runs on a
            // failed connection.
            Universe uni = ConnectUniverse();
            if (uni == null) return;

            // For each VOC key containing the input text, prints VOC fields 1-3 and the file's
            // properties. When a lookup fails, its err flag makes the line show uni.Message, the
            // latest error text.
            foreach (string name in uni.SearchFile(txtInput.Text))
            {
                AddText(name);

                VocInfo vi = uni.GetVOCInfo(name);
                AddText("\t" + (vi.err ? uni.Message : "VOC : " + vi.f1 + ", " + vi.f2 + ", " + vi.f3));

                FileInfo fi = uni.GetFileInfo(name);
                AddText("\t" + (fi.err ? uni.Message : "File : " + fi.name + ", type " + fi.type + ", status " + fi.status + ", encryption " + fi.encType));
            }

            uni.Disconnect();
        }

        private void btnSampleData_Click(object sender, EventArgs e)
        {
            Universe uni = ConnectUniverse();
            if (uni == null) return;

            // Reads at most 10 records. A null result means the file could not be opened, because
            // the table is created only after that step.
            DataTable dt = uni.GetSampleData(txtInput.Text, 10);
            if (dt == null)
            {
                AddText("No data : " + txtInput.Text);
            }
            else
            {
                foreach (DataRow dtr in dt.Rows)
                {
                    // Each cell is split on VM and its parts joined with ", ", then the cells are
                    // joined with tabs. TrimEnd drops the tabs left by empty slack columns. For
                    // example, cells K, a+VM+b, "" and "" print as "K\ta, b".
                    AddText(String.Join("\t", dtr.ItemArray.Select(o => String.Join(", ", uni.ToMultiValue(o.ToString())))).TrimEnd('\t'));
                }
            }

            uni.Disconnect();
        }

        private void btnFormat_Click(object sender, EventArgs e)
        {
            Universe uni = ConnectUniverse();
            if (uni == null) return;

            // The same raw input goes to all three conversions on uni's session, and nothing is
            // validated first.
            AddText("Date : " + uni.ToDate(txtInput.Text));
            AddText("Time : " + uni.ToTime(txtInput.Text));
            AddText("Number : " + uni.ToNumber(txtInput.Text, 2));

            uni.Disconnect();
        }

        #endregion


        #region Misc

        /// <summary>
        /// Returns a connected Universe, or null after printing its Message. The caller owns the
        /// result and calls Disconnect when done.
        /// </summary>
        private Universe ConnectUniverse()
        {
            Universe uni = new Universe();

            if (uni.Connect("localhost", 31438, @"E:\UvAcc\loginsM\", "uvuser", "<password>") == false)
            {
                AddText(uni.Message);
                return null;
            }

            return uni;
        }

        private void AddText()
        {
            txtMsg.AppendText(Environment.NewLine);
        }

        /// <summary>
        /// AppendText adds to the end of the text and scrolls there, so the newest output stays
        /// visible.
        /// </summary>
        private void AddText(String s)
        {
            txtMsg.AppendText(s + Environment.NewLine);
        }

        #endregion
    }

}
