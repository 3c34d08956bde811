// Stand-in for the agent's scheduler type library (PQSCHEDULERLib): a job's schedule, with its
// next run worked out from the start time, the interval and the days it repeats on.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace PQSCHEDULERLib
{
	public interface IPQTask
	{
		DateTime NextRunTime { get; }
		DateTime StartDateTime { get; set; }
		eINTERVAL RepeatInterval { get; set; }
		int RepeatOn { get; }
		void AddRepeatDay(short day);
		DateTime RepeatHourEndTime { get; set; }
		void GetRepeatHourInterval(ref short hours);
		void SetRepeatHourInterval(short hours);
		string Description { get; set; }
		string DisplayName { get; }
		string ExpandedDisplayName { get; }
		void Validate();
	}

	[ComImport, Guid("5B3B2F10-6E1C-4C57-9A11-0C5B6A1D3E30"), CoClass(typeof(TaskClass))]
	public interface Task : IPQTask
	{
	}

	public class TaskClass : Task
	{
		private const int LastDayOfMonth = 31;
		private short m_repeatHours;

		public TaskClass()
		{
			StartDateTime = DateTime.UtcNow;
			RepeatHourEndTime = DateTime.UtcNow;
			Description = "";
		}

		public DateTime StartDateTime { get; set; }
		public eINTERVAL RepeatInterval { get; set; }
		public int RepeatOn { get; private set; }
		public DateTime RepeatHourEndTime { get; set; }
		public string Description { get; set; }

		/// <summary>Weekly: day 0 (Sunday) to 6. Monthly: day 0 (the 1st) to 30, or 31 for the last day.</summary>
		public void AddRepeatDay(short day)
		{
			RepeatOn |= 1 << day;
		}

		public void GetRepeatHourInterval(ref short hours)
		{
			hours = m_repeatHours;
		}

		public void SetRepeatHourInterval(short hours)
		{
			m_repeatHours = hours;
		}

		private bool RunsOn(DateTime day)
		{
			switch (RepeatInterval)
			{
				case eINTERVAL.WEEKLY:
					return (RepeatOn & (1 << (int)day.DayOfWeek)) != 0;
				case eINTERVAL.MONTHLY:
					return (RepeatOn & (1 << (day.Day - 1))) != 0
						|| ((RepeatOn & (1 << LastDayOfMonth)) != 0 && day.AddDays(1).Month != day.Month);
				default:
					return true;
			}
		}

		/// <summary>In UTC; throws when the schedule has no run to come.</summary>
		public DateTime NextRunTime
		{
			get
			{
				DateTime now = DateTime.UtcNow;
				if (RepeatInterval == eINTERVAL.ONCE)
				{
					if (StartDateTime > now)
						return StartDateTime;
				}
				else
				{
					DateTime start = StartDateTime.ToLocalTime();
					DateTime local = now.ToLocalTime().Date.Add(start.TimeOfDay);
					for (int day = 0; day < 400; day++, local = local.AddDays(1))
					{
						if (RunsOn(local) && local.ToUniversalTime() > now && local.ToUniversalTime() >= StartDateTime.Date)
							return local.ToUniversalTime();
					}
				}
				throw new COMException("The schedule has no run to come.", unchecked((int)0x80041318));
			}
		}

		public void Validate()
		{
			if ((RepeatInterval == eINTERVAL.WEEKLY || RepeatInterval == eINTERVAL.MONTHLY) && RepeatOn == 0)
				throw new COMException("Choose at least one day for the schedule.", unchecked((int)0x80070057));
		}

		public string DisplayName
		{
			get
			{
				string time = StartDateTime.ToLocalTime().ToShortTimeString();
				StringBuilder days = new StringBuilder();
				switch (RepeatInterval)
				{
					case eINTERVAL.WEEKLY:
						for (int day = 0; day < 7; day++)
						{
							if ((RepeatOn & (1 << day)) != 0)
								days.Append(days.Length > 0 ? ", " : "").Append(((DayOfWeek)day).ToString().Substring(0, 3));
						}
						return string.Format("Weekly on {0} at {1}{2}", days, time,
							m_repeatHours > 0 ? string.Format(", every {0} hours until {1}", m_repeatHours, RepeatHourEndTime.ToLocalTime().ToShortTimeString()) : "");
					case eINTERVAL.MONTHLY:
						for (int day = 0; day <= LastDayOfMonth; day++)
						{
							if ((RepeatOn & (1 << day)) != 0)
								days.Append(days.Length > 0 ? ", " : "").Append(day == LastDayOfMonth ? "last" : (day + 1).ToString());
						}
						return string.Format("Monthly on day {0} at {1}", days, time);
					case eINTERVAL.ONCE:
						return "Once at " + StartDateTime.ToLocalTime().ToString("g");
					default:
						return RepeatInterval + " from " + StartDateTime.ToLocalTime().ToString("g");
				}
			}
		}

		public string ExpandedDisplayName
		{
			get
			{
				try
				{
					return DisplayName + "; next run " + NextRunTime.ToLocalTime().ToString("g");
				}
				catch (COMException)
				{
					return DisplayName + "; no run to come";
				}
			}
		}
	}
}
