// Stand-in for UniObjects for .NET: a record, its fields split by the field mark (see UniObjects.cs).
namespace IBMU2.UODOTNET
{
    public class UniDynArray
    {
        internal const string FM = "\u00FE";

        internal UniDynArray(string value)
        {
            StringValue = value;
        }

        public string StringValue { get; private set; }

        public UniDynArray Extract(int field)
        {
            string[] fields = StringValue.Split(FM[0]);
            return new UniDynArray((field >= 1 && field <= fields.Length) ? fields[field - 1] : "");
        }

        public int Count()
        {
            return (StringValue.Length == 0) ? 0 : StringValue.Split(FM[0]).Length;
        }
    }
}
