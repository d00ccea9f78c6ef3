// Stand-in for UniObjects for .NET: a UniVerse file as a folder, one text file a record,
// one line a field (see UniObjects.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IBMU2.UODOTNET
{
    public class UniFile : IDisposable
    {
        private readonly string path;

        internal UniFile(string name, string path)
        {
            FileName = name;
            this.path = path;
        }

        public string RecordID { get; set; }

        public string FileName { get; private set; }

        /// <summary>
        /// Always 19 in this stub, whatever the folder holds; the real property reports the file's
        /// actual UniVerse type.
        /// </summary>
        public int FileType { get { return 19; } }

        public int EncryptionType { get { return 0; } }

        public int FileStatus { get; private set; }

        public UniDynArray Read()
        {
            string file = Path.Combine(path, RecordID);
            FileStatus = File.Exists(file) ? 0 : 30001;
            if (FileStatus != 0)
                throw new Exception("Record " + RecordID + " not found in " + FileName);
            return new UniDynArray(string.Join(UniDynArray.FM, File.ReadAllLines(file)));
        }

        public UniDynArray Read(string id)
        {
            RecordID = id;
            return Read();
        }

        internal IEnumerable<string> Keys()
        {
            return Directory.GetFiles(path).Select(Path.GetFileName);
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }

    public class UniDictionary : UniFile
    {
        internal UniDictionary(string name, string path) : base(name, path)
        {
        }
    }
}
