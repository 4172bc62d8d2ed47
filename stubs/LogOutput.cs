// Stand-in for the XD logging library, which did not come with the sources: it writes to the console.
using System;

namespace XD
{
	public static class LogOutput
	{
		public static void WriteRaw(string text)
		{
			Console.Write(text);
		}

		public static void WriteMessage(string message)
		{
			Console.WriteLine(message);
		}
	}
}
