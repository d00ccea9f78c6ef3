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
        
        private UniSession uv = null;

        #endregion


        #region Constructor

        public FrmTest()
        {
            InitializeComponent();
        }

        #endregion


        #region Callbacks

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
            UniCommand cmd = null;
            try
            {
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
            UniSelectList usl = uv.CreateUniSelectList(0);

            try
            {

                int  i = 0;
                usl.GetList("MY.LIST000");

                string id = usl.Next();
                while (usl.LastRecordRead == false)
                {
                    i++;

                    AddText(i + "\tID : " + id);
                    Application.DoEvents();

                    id = usl.Next();
                }
            }
            finally
            {
                if (usl != null) usl.Dispose();
            }
        }

        private void btnDICT_Click(object sender, EventArgs e)
        {
            ListViewItem lvwItem;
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

        #endregion


        #region Misc

        private void AddText()
        {
            txtMsg.AppendText(Environment.NewLine);
        }

        private void AddText(String s)
        {
            txtMsg.AppendText(s + Environment.NewLine);
        }

        #endregion
    }

}
