using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;

internal class Game
{

	static int errorCode;

	static int width;

	static int height;

	public static Random Rnd = new Random();

	public static int Width
	{
		get
		{
			return width;
		}
		set
		{
			width = value;
		}
	}

	public static int Height
	{
		get
		{
			return height;
		}
		set
		{
			height = value;
		}
	}

	/// <summary>
	/// Only 0 to 999 on each axis passes. Anything else, including exactly 1000, throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public static void CheckBounds(int x, int y)
	{
		if (x < 1000)
		{
			if (y < 1000 && x >= 0 && y >= 0)
			{
				return;
			}
		}
		throw new ArgumentOutOfRangeException();
	}

	/// <summary>
	/// Validates size, speedY and y before building anything, and speedX is not checked. An
	/// unlisted T throws NotSupportedException.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static T Create<T>(int size, int y, int speedX, int speedY) where T: GameObject
	{
		Type type = typeof(T);
		if (GameException.IsInvalid(size, speedY, ref errorCode, y))
		{
			throw new GameException("Unreadable message", ref errorCode);
		}
		// Boss and Enemy ignore y. They spawn just past the right edge, at x from Width to
		// Width+69 and y from 0 to 799, because Random.Next excludes its upper bound.
		if (type == typeof(Boss))
		{
			return (T)(object) new Boss(new Point(Game.Rnd.Next(Game.Width, Game.Width + 70), Game.Rnd.Next(0, 800)), new Point(speedX, speedY), new Size(size, size));
		}
		// Falling objects use the given y and a random x from 0 to 799.
		if (type == typeof(FallingObject3))
		{
			return (T)(object) new FallingObject3(new Point(Game.Rnd.Next(0, 800), y), new Point(speedX, speedY), new Size(size, size));
		}
		if (type == typeof(FallingObject4))
		{
			return (T)(object) new FallingObject4(new Point(Game.Rnd.Next(0, 800), y), new Point(speedX, speedY), new Size(size, size));
		}
		if (type == typeof(FallingObject1))
		{
			return (T)(object) new FallingObject1(new Point(Game.Rnd.Next(0, 800), y), new Point(speedX, speedY), new Size(size, size));
		}
		if (type == typeof(FallingObject2))
		{
			return (T)(object) new FallingObject2(new Point(Game.Rnd.Next(0, 800), y), new Point(speedX, speedY), new Size(size, size));
		}
		if (type == typeof(Enemy))
		{
			return (T)(object) new Enemy(new Point(Game.Rnd.Next(Game.Width, Game.Width + 70), Game.Rnd.Next(0, 800)), new Point(speedX, speedY), new Size(size, size));
		}
		if (type == typeof(Opossum))
		{
			return (T)(object) new Opossum(new Point(Game.Width, Game.Rnd.Next(0, 800)), new Point(speedX, speedY), new Size(size, size));
		}
		// Bullets start at x 20 with height 4. Horizontal speed is -speedX/5 in integer division,
		// so speedX 12 gives -2 and speedX 4 gives 0.
		if (type == typeof(Bullet1))
		{
			return (T)(object) new Bullet1(new Point(20, y), new Point(-speedX / 5, speedY), new Size(size, 4));
		}
		if (type == typeof(Bullet2))
		{
			return (T)(object) new Bullet2(new Point(20, y), new Point(-speedX / 5, speedY), new Size(size, 4));
		}
		if (type == typeof(Bullet3))
		{
			return (T)(object) new Bullet3(new Point(20, y), new Point(-speedX / 5, speedY), new Size(size, 4));
		}
		throw new NotSupportedException();
	}

	/// <summary>
	/// Drawing order is items, enemies, bullets, boss, then player, so later groups paint over
	/// earlier ones. Null entries are skipped.
	/// </summary>
	public static void DrawAll()
	{
		foreach (GameObject item in World.Items)
		{
			if (item != null)
			{
				item.Draw();
			}
		}
		foreach (Enemy item2 in World.Enemies)
		{
			if (item2 != null)
			{
				item2.Draw();
			}
		}
		foreach (Bullet2 item3 in World.Bullets)
		{
			if (item3 != null)
			{
				item3.Draw();
			}
		}
		if (World.Boss != null)
		{
			World.Boss.Draw();
		}
		if (World.Player != null)
		{
			World.Player.Draw();
		}
	}
}
