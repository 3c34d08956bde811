using System;
using System.Resources;
using System.Threading;

namespace V2iProtectorView
{
    /// <summary>
    /// Looks up the texts of the Str keys in V2iProtectorView.Strings; a key's name is its
    /// resource name.
    /// </summary>
    internal class StringTable
    {
        private static readonly ResourceManager resources =
            new ResourceManager("V2iProtectorView.Strings", typeof(StringTable).Assembly);

        public static String GetString(Str ID)
        {
            return (resources.GetString(ID.ToString(), Thread.CurrentThread.CurrentCulture));
        }

        public static String Format(Str ID, params Object[] parameters)
        {
            return String.Format(GetString(ID), parameters);
        }
    }
}
