// Stand-in for UniObjects for .NET (IBMU2.UODOTNET) and the UniVerse server behind it:
// sessions run against an account folder on this machine; sign-in is not rebuilt.
using System;

namespace IBMU2.UODOTNET
{
    public static class UniObjects
    {
        public static UniSession OpenSession(string host, string user, string password, string account)
        {
            // This stub ignores host, user and password; the real call signs in with them.
            return new UniSession(account);
        }

        public static UniSession OpenSession(string host, int port, string user, string password, string account)
        {
            return new UniSession(account);
        }

        public static void CloseSession(UniSession session)
        {
        }
    }
}
