/*
 * Looks up localized messages. Each Str member's name is the resource key in this assembly's
 * Push.Strings resources, read for the current thread's culture, and the Format helpers fill the
 * fetched pattern.
 */
using System;
using System.Resources;
using System.Threading;
using System.Reflection;

namespace Push
{
    internal enum Str
    {
		MSG_PACKAGE_EXECUTED_SUCCESSFULLY,
		MSG_PROGRESS_MACHINES_PROCESSED,
		MSG_PROGRESS_PERCENT_COMPLETED,
		MSG_PUSH_TASK_STARTED,
		MSG_PUSH_TASK_FINISHED,
		MSG_PUSH_TASK_STATS,
		ERR_MSG_EXCEPTION,
		MSG_CANCEL_REQUESTED,
		MSG_PROGRESS_MACHINES_COMPLETED
    }

    internal class StringTable
    {
        private static readonly ResourceManager resources =
            new ResourceManager("Push.Strings", typeof(StringTable).Assembly);

        public static String GetString(Str ID)
        {
            // ResourceManager returns null for a missing key, and the Format helpers then throw on
            // the null pattern.
            return (resources.GetString(ID.ToString(), Thread.CurrentThread.CurrentCulture));
        }

        public static String Format(Str ID, Object param)
        {
            return String.Format(GetString(ID), param);
        }

        public static String Format(Str ID, Object param1, Object param2)
        {
            return String.Format(GetString(ID), param1, param2);
        }

        public static String Format(Str ID, Object[] parameters)
        {
            return String.Format(GetString(ID), parameters);
        }

        /// <summary>
        /// Instance form of GetString for indexer syntax.
        /// </summary>
        public String this[Str ID]
        {
            get
            {
                return StringTable.GetString(ID);
            }
        }
    }
}
