// Stand-in for UniObjects for .NET: runs DATE.FORMAT, SELECT, SSELECT and SAVE.LIST
// on the session's account (see UniObjects.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace IBMU2.UODOTNET
{
    public class UniCommand : IDisposable
    {
        private readonly UniSession session;

        internal UniCommand(UniSession session)
        {
            this.session = session;
        }

        public string Command { get; set; }

        public int CommandStatus { get; private set; }

        public int CommandAtSelected { get; private set; }

        public string Response { get; private set; }

        public void Execute()
        {
            List<string> words = Regex.Matches(Command, "\"[^\"]*\"|\\S+").Cast<Match>().Select(m => m.Value.Trim('"')).ToList();
            CommandStatus = CommandAtSelected = 0;
            Response = "";
            try
            {
                switch (words[0])
                {
                    case "DATE.FORMAT":
                        session.DayFirst = true;
                        break;
                    case "SELECT":
                    case "SSELECT":
                        Select(words);
                        Response = CommandAtSelected + " record(s) selected to SELECT list #0.";
                        break;
                    case "SAVE.LIST":
                        File.WriteAllLines(session.SavedList(words[1]), session.ActiveList);
                        CommandAtSelected = session.ActiveList.Count;
                        Response = CommandAtSelected + " record(s) saved to list " + words[1] + ".";
                        break;
                    default:
                        // Any other verb fails here with CommandStatus 1 and the exception text as
                        // Response, while a real UniVerse server runs any TCL verb or VOC command.
                        throw new Exception("Unknown verb " + words[0]);
                }
            }
            catch (Exception e)
            {
                CommandStatus = 1;
                Response = e.Message;
            }
        }

        // file [WITH field EQ "value" [AND|OR field EQ "value"]...]; a trailing ] means "starts with".
        private void Select(List<string> words)
        {
            // Only EQ comparisons joined by WITH, AND or OR are parsed here, whereas a real
            // UniVerse SELECT accepts the full RetrieVe query syntax, such as BY clauses and other
            // operators.
            UniFile file = session.CreateUniFile(words[1]);
            int[] fieldNos = new int[words.Count];
            for (int i = 2; i < words.Count; i += 4)
            {
                if ((i + 3 >= words.Count) || (words[i + 2] != "EQ"))
                    throw new Exception("Syntax error after " + words[i]);
                UniDynArray item = session.CreateUniDictionary(words[1]).Read(words[i + 1]);
                if (item.Extract(1).StringValue.StartsWith("D") == false)
                    throw new Exception(words[i + 1] + " is not a D-type field");
                fieldNos[i] = int.Parse(item.Extract(2).StringValue);
            }

            IEnumerable<string> keys = file.Keys();
            if (words[0] == "SSELECT") keys = keys.OrderBy(k => k, StringComparer.Ordinal);
            session.ActiveList = keys.Where(key =>
            {
                UniDynArray record = file.Read(key);
                bool hit = true;
                for (int i = 2; i < words.Count; i += 4)
                {
                    string value = (fieldNos[i] == 0) ? key : record.Extract(fieldNos[i]).StringValue;
                    string want = words[i + 3];
                    bool match = want.EndsWith("]") ? value.StartsWith(want.TrimEnd(']')) : (value == want);
                    hit = (words[i] == "OR") ? (hit || match) : (hit && match);
                }
                return hit;
            }).ToList();
            CommandAtSelected = session.ActiveList.Count;
        }

        public void Dispose()
        {
        }
    }
}
