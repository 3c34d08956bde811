/*
 * Serializable argument text plus an encrypt flag, which Push passes together to each machine's
 * AddArgument call.
 */
using System;

namespace Push
{
	[Serializable()]
	public class Argument
	{
		public String m_sArgument;
		public bool m_bEncrypt;

		public Argument()
		{
		}

		public Argument( String arg, bool bEncrypt)
		{
			m_sArgument = arg;
			m_bEncrypt = bEncrypt;
		}

		public override String ToString()
		{
			return m_sArgument;
		}
	}
}
