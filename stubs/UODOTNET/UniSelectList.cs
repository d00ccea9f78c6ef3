// Stand-in for UniObjects for .NET: a select list of record keys (see UniObjects.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IBMU2.UODOTNET
{
    public class UniSelectList : IDisposable
    {
        private readonly UniSession session;
        private Queue<string> keys = new Queue<string>();

        internal UniSelectList(UniSession session)
        {
            this.session = session;
        }

        public bool LastRecordRead { get; private set; }

        public void Select(UniFile file)
        {
            Load(file.Keys());
        }

        /// <summary>
        /// The index name is ignored and all keys come back in ordinal order, whereas UniVerse
        /// selects through the named secondary index.
        /// </summary>
        public void SelectAlternateKey(UniFile file, string index)
        {
            Load(file.Keys().OrderBy(k => k, StringComparer.Ordinal));
        }

        public void GetList(string name)
        {
            Load(File.ReadAllLines(session.SavedList(name)));
        }

        public string Next()
        {
            LastRecordRead = (keys.Count == 0);
            return LastRecordRead ? "" : keys.Dequeue();
        }

        public void Dispose()
        {
        }

        private void Load(IEnumerable<string> ids)
        {
            keys = new Queue<string>(ids);
            LastRecordRead = false;
        }
    }
}
