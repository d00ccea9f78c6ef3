/*
 * Wraps a UniObjects session behind simple calls. Connect opens the session stored in uvs. The
 * lookup methods open files on that session and return plain structs or a DataTable, the Oconv
 * helpers convert strings, and Disconnect closes the session. Every method after Connect uses uvs,
 * so Connect must succeed first. The lookup methods catch their own exceptions: GetVOCInfo and
 * GetFileInfo set err and record the text in Message, while SearchFile and GetSampleData write to
 * the console and return what they gathered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IBMU2.UODOTNET;

namespace UvVisualizer
{
    /// <summary>
    /// Result of GetVOCInfo: the first three fields of a VOC record, with err set when the read
    /// failed.
    /// </summary>
    internal struct VocInfo
    {
        public string f1;
        public string f2;
        public string f3;
        public bool err;

        /// <summary>
        /// A new struct starts with null strings. Reset makes a failed lookup report empty strings
        /// instead of null.
        /// </summary>
        public void Reset()
        {
            f1 = f2 = f3 = "";
            err = false;
        }
    }

    /// <summary>
    /// Result of GetFileInfo, copied from the properties of the opened UniFile; err marks a
    /// failure.
    /// </summary>
    internal struct FileInfo
    {
        public int encType;
        public string name;
        public int status;
        public int type;
        public bool err;

        public void Reset()
        {
            name = "";
            type = status = encType = 0;
            err = false;
        }
    }

    internal class Universe
    {
        #region Delimiters

        /// <summary>
        /// Single-character delimiter strings; ToMultiValue splits on VM.
        /// </summary>
        public static string IM = ((char)0xFF).ToString();
        public static string FM = ((char)0xFE).ToString();
        public static string VM = ((char)0xFD).ToString();
        public static string SM = ((char)0xFC).ToString();
        public static string TM = ((char)0xFC).ToString();

        #endregion


        #region Special Delimiters

        public static string BS = ((char)0x08).ToString();
        public static string TB = ((char)0x09).ToString();
        public static string LF = ((char)0x0A).ToString();
        public static string CR = ((char)0x0D).ToString();
        public static string ES = ((char)0x1B).ToString();

        #endregion


        #region Members

        /// <summary>
        /// Set by Connect, used by every other instance method and closed by Disconnect.
        /// </summary>
        private UniSession uvs;

        /// <summary>
        /// Holds the latest error text. It is written only on failures and never cleared, so after
        /// a later success it can still show an old error.
        /// </summary>
        private string message;

        #endregion


        #region Execution

        public bool Connect(string host, int port, string path, string user, string pass)
        {
            bool flg = true;

            try
            {
                // uvs is assigned before DATE.FORMAT runs. If that command throws, the session is
                // already open even though Connect returns false.
                uvs = UniObjects.OpenSession(host, port, user, pass, path);

                using (UniCommand ucmd = uvs.CreateUniCommand())
                {
                    ucmd.Command = "DATE.FORMAT";
                    ucmd.Execute();
                }
            }
            catch (Exception e)
            {
                Message = "Error -->" + e.Message;
                flg = false;
            }

            return flg;
        }

        public void Disconnect()
        {
            // FrmTest calls this once after each successful Connect.
            UniObjects.CloseSession(uvs);
        }

        public List<string> SearchFile(string filename)
        {
            List<string> ret = new List<string>();

            try
            {
                UniFile ufh = uvs.CreateUniFile("VOC");

                string key = "";

                using (UniSelectList usl = uvs.CreateUniSelectList(0))
                {
                    // Selects every VOC key and keeps those containing filename as an ordinal,
                    // case-sensitive substring, so an empty filename matches every key. The key
                    // returned when LastRecordRead turns true is not tested.
                    usl.SelectAlternateKey(ufh, "@ID");
                    key = usl.Next();

                    while (usl.LastRecordRead == false)
                    {
                        if (key.Contains(filename) == true)
                        {
                            ret.Add(key);
                        }

                        key = usl.Next();
                    }
                }

                ufh.Close();
            }
            catch (Exception e)
            {
                // On any error the keys collected so far are still returned.
                Console.WriteLine(e.Message);
            }

            return ret;
        }

        public VocInfo GetVOCInfo(string filename)
        {
            VocInfo vi = new VocInfo();
            vi.Reset();

            try
            {
                UniFile ufh = uvs.CreateUniFile("VOC");
                // Reads the VOC record whose id is filename, and its fields 1 to 3 are copied as
                // they stand.
                ufh.RecordID = filename;

                UniDynArray ida = ufh.Read();
                vi.f1 = ida.Extract(1).StringValue;
                vi.f2 = ida.Extract(2).StringValue;
                vi.f3 = ida.Extract(3).StringValue;

                ufh.Close();
            }
            catch (Exception e)
            {
                Message = "Error -->" + e.Message;
                vi.err = true;
            }

            return vi;
        }

        public FileInfo GetFileInfo(string filename)
        {
            FileInfo ret = new FileInfo();

            ret.Reset();

            try
            {
                UniFile ufh = uvs.CreateUniFile(filename);

                ret.encType = ufh.EncryptionType;
                ret.name = ufh.FileName;
                ret.status = ufh.FileStatus;
                ret.type = ufh.FileType;

                ufh.Close();
            }
            catch (Exception e)
            {
                // On any exception, ret keeps Reset's empty values apart from err.
                Message = "Error -->" + e.Message;
                ret.err = true;
            }

            return ret;
        }

        public DataTable GetSampleData(string name, int max)
        {
            DataTable dt = null;

            string key = "";

            try
            {
                // dt stays null if opening the file throws; btnSampleData reports that case as "No
                // data".
                UniFile ufh = uvs.CreateUniFile(name);
                dt = new DataTable();

                DataRow dtr;

                int maxFieldCount = 0;
                // cnt counts rows added, starting at 1, so with max 10 the loop stops once cnt
                // reaches 11.
                int cnt = 1;

                UniSelectList usl;

                usl = uvs.CreateUniSelectList(0);

                try
                {
                    usl.SelectAlternateKey(ufh, "@ID");
                    key = usl.Next();

                    while ((usl.LastRecordRead == false) && (cnt <= max))
                    {
                        dtr = dt.NewRow();

                        try
                        {

                            UniDynArray ida = ufh.Read(key);

                            int fieldCount;

                            // The first good record creates its field count plus 20 columns;
                            // column 0 holds the key, so n fields need n+1 columns. Later records
                            // add only the shortfall. For example, a first record with 5 fields
                            // gives 25 columns, and a later record with 8 fields adds 3 for 28 and
                            // raises maxFieldCount to 8.
                            if (cnt == 1)
                            {
                                fieldCount = ida.Count();

                                for (int i = 0; i < (fieldCount + 20); i++)
                                {
                                    dt.Columns.Add();
                                }

                                maxFieldCount = fieldCount;
                            }
                            else
                            {
                                fieldCount = ida.Count();

                                if (fieldCount > maxFieldCount)
                                {
                                    for (int i = 0; i < (fieldCount - maxFieldCount); i++)
                                    {
                                        dt.Columns.Add();
                                    }

                                    maxFieldCount = fieldCount;
                                }
                            }

                            dtr[0] = key;

                            for (int i = 1; i <= fieldCount; i++)
                            {
                                dtr[i] = ida.Extract(i).StringValue;
                            }

                            dt.Rows.Add(dtr);

                            key = usl.Next();
                            cnt++;
                        }
                        catch (Exception e)
                        {
                            // A failed read advances the key without incrementing cnt, so skipped
                            // records do not count toward max. If the first record fails, the next
                            // good one still takes the cnt == 1 path and creates the columns.
                            Console.WriteLine(e.Message);
                            key = usl.Next();
                        }
                    }

                    dt.AcceptChanges();

                    Console.WriteLine("dt rows : " + dt.Rows.Count);
                }
                finally
                {
                    if (usl != null) usl.Dispose();
                }

                ufh.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("id : " + key);
                Console.WriteLine(e.Message);
            }

            return dt;
        }

        #endregion


        #region Formatting

        public string ToDate(string s)
        {
            return uvs.Oconv(s, "d4/");
        }

        public string ToTime(string s)
        {
            return uvs.Oconv(s, "mths");
        }

        /// <summary>
        /// Each helper passes s to the session's Oconv with a fixed conversion code. ToNumber
        /// appends the precision, so a precision of 2 gives "mr2".
        /// </summary>
        public string ToNumber(string s, int precision)
        {
            return uvs.Oconv(s, "mr" + precision);
        }

        public string[] ToSingleValue(string data)
        {
            return new string[] { data };
        }

        public string[] ToMultiValue(string data)
        {
            // StringSplitOptions.None keeps empty parts: "a"+VM+VM+"b" gives "a", "" and "b", and
            // text without VM gives a single element.
            return data.Split(new string[] { VM }, StringSplitOptions.None);
        }

        #endregion

        #region Properties

        public string Message
        {
            get { return this.message; }
            set { this.message = value; }
        }

        #endregion
    }
}
