// Stand-in for the configuration script generator (PqConfigGenerator): writes a template with
// every [NAME] replaced by the value of NAME=VALUE lines from a variable file.
using System.IO;

namespace PqConfigGenerator
{
	public class ConfigGenerator
	{
		private readonly string m_variableFile;
		private readonly string m_templateFile;

		public ConfigGenerator(string variableFile, string templateFile)
		{
			m_variableFile = variableFile;
			m_templateFile = templateFile;
		}

		public void Generate(string path)
		{
			string text = File.ReadAllText(m_templateFile);
			foreach (string line in File.ReadAllLines(m_variableFile))
			{
				int eq = line.IndexOf('=');
				if (eq > 0)
					text = text.Replace("[" + line.Substring(0, eq).Trim() + "]", line.Substring(eq + 1));
			}
			File.WriteAllText(path, text);
		}
	}
}
