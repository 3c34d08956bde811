using System;
using PQV2IOBJLib;

namespace V2iProtectorView
{
	/// <summary>
	/// One entry of the compression list: its text and the compression it stands for.
	/// </summary>
	public class CompressionOption
	{
		private string m_sText;
		private eIMAGE_COMPRESSION m_Compression;

		public CompressionOption(string text, eIMAGE_COMPRESSION compression)
		{
			m_sText = text;
			m_Compression = compression;
		}

		public eIMAGE_COMPRESSION Compression
		{
			get { return m_Compression; }
		}

		public override string ToString()
		{
			return m_sText;
		}
	}
}
