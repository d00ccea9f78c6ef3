// Stand-in for UniObjects for .NET: a session on an account folder (see UniObjects.cs).
// An account holds a VOC; each file is a folder, each record a text file named by its key.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace IBMU2.UODOTNET
{
    public class UniSession
    {
        internal string AccountPath;
        internal bool DayFirst;
        internal List<string> ActiveList = new List<string>();

        internal UniSession(string account)
        {
            string path = Regex.Replace(account, "^[A-Za-z]:", "").Replace('\\', '/');
            string root = Environment.GetEnvironmentVariable("UVSERVER_ROOT");
            AccountPath = (root == null) ? path : Path.Combine(root, path.TrimStart('/'));
            if (Directory.Exists(Path.Combine(AccountPath, "VOC")) == false)
                throw new Exception("Account " + account + " not found");
        }

        public UniCommand CreateUniCommand()
        {
            return new UniCommand(this);
        }

        public UniFile CreateUniFile(string name)
        {
            return new UniFile(name, FilePath(name, 2));
        }

        public UniDictionary CreateUniDictionary(string name)
        {
            return new UniDictionary(name, FilePath(name, 3));
        }

        /// <summary>
        /// The number is ignored here; on UniVerse it picks which numbered select list the object
        /// works on.
        /// </summary>
        public UniSelectList CreateUniSelectList(int number)
        {
            return new UniSelectList(this);
        }

        // Dn/ dates (day 0 is 31 Dec 1967), MT[H][S] times, MRn and MDn numbers.
        public string Oconv(string value, string code)
        {
            // Only these code families are converted in this stub; other codes, and values that do
            // not parse, come back unchanged, while UniVerse applies its full set of conversions.
            code = code.ToUpperInvariant();
            int n;
            decimal x;
            if (code.StartsWith("D") && int.TryParse(value, out n))
            {
                DateTime d = new DateTime(1967, 12, 31).AddDays(n);
                string sep = code.Substring(2, 1);
                string year = d.Year.ToString("0000").Substring(4 - (code[1] - '0'));
                string dm = DayFirst ? d.Day.ToString("00") + sep + d.Month.ToString("00") : d.Month.ToString("00") + sep + d.Day.ToString("00");
                return dm + sep + year;
            }
            if (code.StartsWith("MT") && int.TryParse(value, out n))
            {
                int h = n / 3600 % 24;
                bool h12 = code.Contains("H");
                string t = (h12 ? (h + 11) % 12 + 1 : h).ToString("00") + ":" + (n / 60 % 60).ToString("00");
                if (code.Contains("S")) t += ":" + (n % 60).ToString("00");
                return h12 ? t + (h < 12 ? "AM" : "PM") : t;
            }
            if ((code.StartsWith("MR") || code.StartsWith("MD")) && decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out x))
            {
                int scale = (code.Length > 2) ? code[2] - '0' : 0;
                return (x / (decimal)Math.Pow(10, scale)).ToString("F" + scale, CultureInfo.InvariantCulture);
            }
            return value;
        }

        // The folder of a file's data (field 2) or dictionary (field 3), from its F entry in the VOC.
        private string FilePath(string name, int field)
        {
            UniDynArray entry = new UniFile("VOC", Path.Combine(AccountPath, "VOC")).Read(name);
            if (entry.Extract(1).StringValue.StartsWith("F") == false)
                throw new Exception(name + " is not a file");
            return Path.Combine(AccountPath, entry.Extract(field).StringValue);
        }

        internal string SavedList(string name)
        {
            return Path.Combine(Directory.CreateDirectory(Path.Combine(AccountPath, "&SAVEDLISTS&")).FullName, name);
        }
    }
}
