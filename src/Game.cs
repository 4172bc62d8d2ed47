/*
 * Holds shared game state (screen size, one random generator and the drawing buffer) and builds
 * and draws game objects. Create checks its arguments with GameException.IsInvalid, which stores
 * any rejection code in the static errorCode field. Create then picks a start position and speed
 * based on the exact requested type. DrawAll paints World's collections and single objects into
 * Buffer, so Buffer must be set before DrawAll runs.
 */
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

	public static BufferedGraphics Buffer;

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
	/// Accepts x and y only in the range 0 to 999 inclusive. For example, (999, 0) returns, while
	/// (1000, 5) or (-1, 5) throws.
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

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static T Create<T>(int size, int y, int speedX, int speedY) where T: GameObject
	{
		Type type = typeof(T);
		// On failure the thrown exception carries the code that IsInvalid just wrote into
		// errorCode. For example, a size of 0 fails the first check.
		if (GameException.IsInvalid(size, speedY, ref errorCode, y))
		{
			throw new GameException("Unreadable message", ref errorCode);
		}
		// ScrollingSprite and Enemy ignore y. They spawn just past the right edge, at x from Width to
		// Width+69 and y from 0 to 799, because Random.Next excludes its upper bound.
		if (type == typeof(ScrollingSprite))
		{
			return (T)(object) new ScrollingSprite(new Point(Game.Rnd.Next(Game.Width, Game.Width + 70), Game.Rnd.Next(0, 800)), new Point(speedX, speedY), new Size(size, size));
		}
		// Star, Alien and Object keep the given y and take a random x from 0 to 799.
		if (type == typeof(Star))
		{
			return (T)(object) new Star(new Point(Game.Rnd.Next(0, 800), y), new Point(speedX, speedY), new Size(size, size));
		}
		if (type == typeof(Alien))
		{
			return (T)(object) new Alien(new Point(Game.Rnd.Next(0, 800), y), new Point(speedX, speedY), new Size(size, size));
		}
		if (type == typeof(Object))
		{
			return (T)(object) new Object(new Point(Game.Rnd.Next(0, 800), y), new Point(speedX, speedY), new Size(size, size));
		}
		if (type == typeof(Enemy))
		{
			return (T)(object) new Enemy(new Point(Game.Rnd.Next(Game.Width, Game.Width + 70), Game.Rnd.Next(0, 800)), new Point(speedX, speedY), new Size(size, size));
		}
		// Opossum starts exactly on the right edge, at x equal to Width, with a random y.
		if (type == typeof(Opossum))
		{
			return (T)(object) new Opossum(new Point(Game.Width, Game.Rnd.Next(0, 800)), new Point(speedX, speedY), new Size(size, size));
		}
		// Bullet types start at x = 20 with a height of 4. Their horizontal speed is -speedX / 5
		// using integer division, so speedX 12 gives -2 and speedX 4 gives 0.
		if (type == typeof(DoubleBullet))
		{
			return (T)(object) new DoubleBullet(new Point(20, y), new Point(-speedX / 5, speedY), new Size(size, 4));
		}
		if (type == typeof(Bullet))
		{
			return (T)(object) new Bullet(new Point(20, y), new Point(-speedX / 5, speedY), new Size(size, 4));
		}
		if (type == typeof(HeavyBullet))
		{
			return (T)(object) new HeavyBullet(new Point(20, y), new Point(-speedX / 5, speedY), new Size(size, 4));
		}
		// Types are compared exactly, so any T not listed, including a subclass of a listed type,
		// ends up here.
		throw new NotSupportedException();
	}

	/// <summary>
	/// Draw order is us, mises, follows, item, then p, so later objects paint over earlier ones.
	/// Null entries are skipped.
	/// </summary>
	public static void DrawAll()
	{
		foreach (GameObject item in World.us)
		{
			if (item != null)
			{
				item.Draw();
			}
		}
		foreach (Enemy item2 in World.mises)
		{
			if (item2 != null)
			{
				item2.Draw();
			}
		}
		foreach (Bullet item3 in World.follows)
		{
			if (item3 != null)
			{
				item3.Draw();
			}
		}
		if (World.item != null)
		{
			World.item.Draw();
		}
		if (World.p != null)
		{
			World.p.Draw();
		}
	}
}
