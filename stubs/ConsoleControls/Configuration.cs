// Stand-in for the console shell's configuration object (COMCONFIGLib): named settings whose
// values are texts; an "enabled"/"disabled" setting reads as a boolean.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace COMCONFIGLib
{
	public enum ComValidatorType
	{
		ComValidatorEnabledDisabled
	}

	public interface IInstance
	{
		bool GetValueBoolean(string key);
	}

	[ComImport, Guid("6C4D3E21-7F2D-4D68-8B22-1D6C7B2E4F01"), CoClass(typeof(InstanceClass))]
	public interface Instance : IInstance
	{
	}

	public class InstanceClass : Instance
	{
		private readonly Hashtable m_values = new Hashtable(StringComparer.OrdinalIgnoreCase);

		public void SetValue(string key, string value)
		{
			m_values[key] = value;
		}

		/// <summary>True for "enabled", false for "disabled"; any other value or no value throws.</summary>
		public bool GetValueBoolean(string key)
		{
			string value = (string)m_values[key];
			if (string.Compare(value, "enabled", true) == 0)
				return true;
			if (string.Compare(value, "disabled", true) == 0)
				return false;
			throw new ArgumentException(string.Format("The setting {0} is not enabled or disabled.", key));
		}
	}
}
