/*
 * Reaches the view assembly's Str enum and StringTable type by reflection and checks that every
 * Str name has non-empty text and that Format fills its slots in argument order.
 */
using System;
using System.Reflection;
using Xunit;

namespace Tests
{
	/// <summary>The view's texts through its own StringTable and Strings.resx.</summary>
	public class StringTableTests
	{
		private static readonly Assembly View = Assembly.Load("V2iProtectorView");
		private static readonly Type Str = View.GetType("V2iProtectorView.Str");
		private static readonly Type Table = View.GetType("V2iProtectorView.StringTable");

		private static string Text(string key)
		{
			// Parses the key name into a Str value and passes it to the static GetString.
			return (string)Table.GetMethod("GetString").Invoke(null, new object[] { Enum.Parse(Str, key) });
		}

		[Fact]
		public void EveryKeyHasAText()
		{
			foreach (string key in Enum.GetNames(Str))
				Assert.False(string.IsNullOrEmpty(Text(key)), key + " has no text");
		}

		[Fact]
		public void FormatFillsTheSlotsInOrder()
		{
			// Example: "C:\, D:\", "HOST" and 2 fill slots 0, 1 and 2, giving "C:\, D:\ on HOST
			// Containing 2 Volume(s)".
			object text = Table.GetMethod("Format").Invoke(null, new object[] { Enum.Parse(Str, "IMAGEJOB_DISPLAYNAME_FORMAT"), new object[] { "C:\\, D:\\", "HOST", 2 } });
			Assert.Equal("C:\\, D:\\ on HOST Containing 2 Volume(s)", text);
		}
	}
}
