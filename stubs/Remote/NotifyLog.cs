// Stand-in for the notification handler library (NOTIFICATIONHANDLERLib): its log component
// writes each notification that passes its type and priority filters as one line to a file.
using System;
using System.IO;

namespace NOTIFICATIONHANDLERLib
{
	[Flags]
	public enum ePQ_NOTIFY_PRIORITY
	{
		ePQNFY_HIGH = 1,
		ePQNFY_MEDIUM = 2,
		ePQNFY_LOW = 4
	}

	/// <summary>The priority type that Notify takes; values match ePQ_NOTIFY_PRIORITY.</summary>
	public enum PQ_NOTIFY_PRIORITY
	{
		ePQNFY_MEDIUM = ePQ_NOTIFY_PRIORITY.ePQNFY_MEDIUM
	}

	[Flags]
	public enum ePQ_NOTIFY_TYPE
	{
		ePQNTY_ERROR = 1,
		ePQNTY_WARNING = 2,
		ePQNTY_LOG = 4
	}

	public class NotifyLogClass
	{
		private static readonly object s_lock = new object();

		public ePQ_NOTIFY_PRIORITY INotifyHandler_PriorityFilter;
		public ePQ_NOTIFY_TYPE INotifyHandler_TypeFilter;
		public string FileName = "";
		public string FilePath = "";

		/// <summary>
		/// Appends "time	type	source	message" to FilePath/FileName when type and priority pass
		/// the filters. Safe to call from several threads.
		/// </summary>
		public void Notify(string source, ePQ_NOTIFY_TYPE type, PQ_NOTIFY_PRIORITY priority, int code,
			string message, string function, DateTime time)
		{
			if ((type & INotifyHandler_TypeFilter) == 0 || ((int)priority & (int)INotifyHandler_PriorityFilter) == 0)
				return;
			string line = string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}\t{3}{4}", time,
				type.ToString().Substring("ePQNTY_".Length), source, message, Environment.NewLine);
			lock (s_lock)
			{
				File.AppendAllText(Path.Combine(FilePath, FileName), line);
			}
		}
	}
}
