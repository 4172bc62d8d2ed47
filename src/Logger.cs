/*
 * Log sends each message to two LogOutput writers, routing both calls through Invoke, which only
 * applies the action to the value, and Concat, which appends a suffix string to the copy.
 */
using System;
using System.Runtime.CompilerServices;
using XD;

public static class Logger
	{
		[MethodImpl(MethodImplOptions.NoInlining)] public static void Log(string message)
		{
			// The suffixed copy reaches WriteRaw before WriteMessage gets the plain message.
			Invoke(Concat(message, Module.GetString<string>(-1481004765)), new Action<string>(LogOutput.WriteRaw));
			Invoke(message, new Action<string>(LogOutput.WriteMessage));
		}
		public static void Invoke(string value, Action<string> action)
		{
			action(value);
		}
		internal static string Concat(string first, string second)
		{
			return first + second;
		}
		}
