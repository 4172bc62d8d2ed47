/*
 * Exception that carries a numeric code with its message. IsInvalid checks creation arguments and
 * writes a code into the caller's variable when one fails.
 */
using System;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;

[Serializable]
internal class GameException : Exception
{
	private int code;

	private string msg;

	public int Code
	{
		get
		{
			return code;
		}
		set
		{
			code = value;
		}
	}

	public GameException(string message, ref int errorCode)
	{
		Code = errorCode;
		msg = message;
	}

	public override string Message
	{
		get
		{
			return msg;
		}
	}

	/// <summary>
	/// Checks run in order and the first failure wins, so size 0 with speedY 5000 reports the size
	/// code. Valid input is size 1 to 99, speedY -1000 to 1000, and y at most 2000.
	/// </summary>
	public static bool IsInvalid(int size, int speedY, ref int errorCode, int y)
	{
		if (size <= 0 || size >= 100)
		{
			errorCode = 123456789;
			return true;
		}
		if (speedY < -1000 || speedY > 1000)
		{
			errorCode = 987654321;
			return true;
		}
		if (y > 2000)
		{
			errorCode = 10101010;
			return true;
		}
		return false;
	}
}
