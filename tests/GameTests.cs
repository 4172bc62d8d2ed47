/*
 * Drives the game through its static World state. NewGame initializes World on a KeyedForm and
 * stops the loop, so each test steps World.Update, GameLogic.CheckHits or key presses by hand.
 * Frame renders a BufferedGraphics into a bitmap, and Shows scans it for given colours to check
 * drawing. Pump lets real time pass so the cooldown timers can run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game, through its own classes joined as Program.Main joins them. The images load by
/// relative name, so every test runs from the output folder.
/// </summary>
public class GameTests
{
	public GameTests()
	{
		Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
	}

	[Fact]
	public void StartSetsUpAndDrawsTheGame()
	{
		World.Initialize(new MainForm());
		World.Draw();
		Assert.True(World.gameLoop.Enabled);
		// Initialize starts the loop; stopping it keeps it from ticking into later tests that
		// share World.
		World.gameLoop.Stop();
		Assert.Equal(10, World.mises.Count);
		Assert.IsType<Object>(World.us[0]);
		Assert.IsType<Alien>(World.us[26]);
		Assert.IsType<Opossum>(World.us[99]);
		Assert.IsType<ScrollingSprite>(World.item);
		Assert.Equal(10, World.p.Position.X);
		Bitmap frame = Frame(World.canvas);
		Assert.True(Shows(frame, new Rectangle(20, 40, 310, 14), Color.White));
		Assert.True(Shows(frame, new Rectangle(World.p.Position, World.p.Size), Color.DodgerBlue));
	}

	[Fact]
	public void KeysMoveThePlayerFiveUpOrDown()
	{
		KeyedForm form = NewGame();
		int y = World.p.Position.Y;
		form.Press(Keys.W);
		Assert.Equal(y - 5, World.p.Position.Y);
		form.Press(Keys.Up);
		form.Press(Keys.S);
		// W and Up take 10 off y and S gives 5 back, so y - 5 proves all three moved.
		Assert.Equal(y - 5, World.p.Position.Y);
		form.Press(Keys.Down);
		form.Press(Keys.A);
		Assert.Equal(y, World.p.Position.Y);
	}

	[Fact]
	public void FireKeysShootTheirBulletOnlyOutsideTheCooldown()
	{
		KeyedForm form = NewGame();
		form.Press(Keys.Space);
		Pump(250);
		form.Press(Keys.E);
		Pump(400);
		// This E comes about 400 ms after the first, and only one DoubleBullet is expected, so it
		// must fall inside the cooldown.
		form.Press(Keys.E);
		Pump(400);
		form.Press(Keys.Q);
		Pump(1000);
		// About 2050 ms after the first Space, this one is also expected to be refused.
		form.Press(Keys.Space);
		Pump(700);
		Assert.Equal(new[] { typeof(Bullet), typeof(DoubleBullet), typeof(HeavyBullet) }, World.follows.Select(bullet => bullet.GetType()));
		Assert.Equal(new Point(20, World.p.Position.Y + 7), World.follows[0].Position);
	}

	[Fact]
	public void BulletThatMeetsAnEnemyIsSpentAndAKillScoresTen()
	{
		NewGame();
		Enemy enemy = World.mises[0];
		int enemies = World.mises.Count;
		World.follows.Add(BulletAt(enemy.Position));
		GameLogic.CheckHits();
		// A spent bullet leaves null in its slot instead of being removed.
		Assert.Null(World.follows[0]);
		Assert.Equal(12, enemy.Health);
		Assert.Equal(0, World.p.AvatarScore);
		// Health 3 against a Bullet's 3 damage drops to zero, so this hit kills.
		enemy.Health = 3;
		World.follows.Add(BulletAt(enemy.Position));
		GameLogic.CheckHits();
		Assert.DoesNotContain(enemy, World.mises);
		Assert.Equal(enemies - 1, World.mises.Count);
		Assert.Equal(10, World.p.AvatarScore);
		Assert.False(enemy.Hit(1));
	}

	[Fact]
	public void DamageGoesByTheExactBulletType()
	{
		// All three get the same Create arguments, so only the type decides the damage.
		Assert.Equal(2, GameLogic.GetDamage(Game.Create<HeavyBullet>(20, 0, 10, 50)));
		Assert.Equal(1, GameLogic.GetDamage(Game.Create<DoubleBullet>(20, 0, 10, 50)));
		Assert.Equal(3, GameLogic.GetDamage(Game.Create<Bullet>(20, 0, 10, 50)));
	}

	[Fact]
	public void ClearingTheWaveStartsOneEnemyMoreAtTheNextLevel()
	{
		NewGame();
		int wave = World.maxMis;
		int level = World.level;
		Enemy last = World.mises[0];
		last.Health = 1;
		World.mises = new List<Enemy> { last };
		World.follows.Add(BulletAt(last.Position));
		GameLogic.CheckHits();
		// The new wave is one longer than maxMis read before the kill.
		Assert.Equal(wave + 1, World.mises.Count);
		Assert.Equal(level + 1, World.level);
	}

	[Fact]
	public void OffScreenBulletIsNulledAndSkipped()
	{
		NewGame();
		World.follows.Add(BulletAt(new Point(Game.Width - 5, 0)));
		World.Update();
		Assert.Null(World.follows[0]);
		// The null slot stays in the list, so Update and Draw must skip it without throwing.
		World.Update();
		World.Draw();
	}

	[Fact]
	public void EnemyTouchingThePlayerTakesOneToNineHealth()
	{
		NewGame();
		Enemy enemy = World.mises[0];
		enemy.Size = new Size(20, 20);
		// Offset by 10 with both 20 wide, the enemy overlaps the avatar.
		enemy.Position = new Point(World.p.Position.X + 10, World.p.Position.Y);
		World.Update();
		Assert.InRange(World.p.AvatarHealth, 91, 99);
		// Repeated attacks sample the damage range; HealthIncrease(100) refills to 100 first,
		// since health never goes above it.
		for (int attack = 0; attack < 30; attack++)
		{
			World.p.HealthIncrease(100);
			GameLogic.EnemyAttack(enemy);
			Assert.InRange(World.p.AvatarHealth, 91, 99);
		}
	}

	[Fact]
	public void PlayerAtZeroHealthEndsTheGameWithTheBanner()
	{
		NewGame();
		World.gameLoop.Start();
		// From 100, 99 damage leaves 1, so any attack ends the game.
		World.p.TakeDamage(99);
		GameLogic.EnemyAttack(World.mises[0]);
		Assert.False(World.gameLoop.Enabled);
		// Some yellow pixel in a 300 by 50 box near the centre stands for the banner.
		Assert.True(Shows(Frame(World.canvas), new Rectangle(Game.Width / 2 - 145, Game.Height / 2 - 80, 300, 50), Color.Yellow));
	}

	[Fact]
	public void TouchingTheItemHealsTenButNeverAbove100()
	{
		NewGame();
		World.p.TakeDamage(30);
		World.item.Position = World.p.Position;
		World.Update();
		Assert.Equal(80, World.p.AvatarHealth);
		World.p.TakeDamage(-15);
		// Negative damage lifts health to 95, and the 10 more stops at 100.
		World.p.HealthIncrease(10);
		Assert.Equal(100, World.p.AvatarHealth);
	}

	[Fact]
	public void CreateRefusesBadObjectsWithTheirCode()
	{
		// These pass at the limits: 99 first, 2000 second, 1000 fourth; each call below steps just
		// past a limit.
		Game.Create<Alien>(99, 2000, 0, 1000);
		Assert.Equal(123456789, Assert.Throws<GameException>(() => Game.Create<Alien>(100, 0, 0, 0)).Code);
		Assert.Equal(987654321, Assert.Throws<GameException>(() => Game.Create<Alien>(10, 0, 0, -1001)).Code);
		Assert.Equal(10101010, Assert.Throws<GameException>(() => Game.Create<Alien>(10, 2001, 0, 0)).Code);
		Assert.Throws<NotSupportedException>(() => Game.Create<Avatar>(10, 0, 0, 0));
	}

	[Fact]
	public void HitTestNeedsOverlapAndNeverHitsNull()
	{
		Alien one = Game.Create<Alien>(10, 0, 0, 0);
		Alien other = Game.Create<Alien>(10, 0, 0, 0);
		one.Position = new Point(0, 0);
		other.Position = new Point(9, 9);
		// 9 apart is a hit and 10 apart is not, so shapes that only meet don't count.
		Assert.True(one.HitTest(other));
		other.Position = new Point(10, 0);
		Assert.False(one.HitTest(other));
		Assert.False(one.HitTest(null));
	}

	[Fact]
	public void LogWritesTheMessageToTheConsole()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Logger.Log("enemy down");
		}
		finally
		{
			// Restoring in finally keeps a throwing Log from leaving the console redirected for
			// later tests.
			Console.SetOut(console);
		}
		Assert.Contains("enemy down" + Environment.NewLine, output.ToString());
	}

	[Fact]
	public void OpenShowsTheStarField()
	{
		SecondaryForm form = new SecondaryForm();
		Assert.Equal(form.Width, Game.Width);
		frmMain.MakeStar(null, EventArgs.Empty);
		Assert.True(Shows(Frame(frmMain.ourBufferGraph), new Rectangle(0, 0, Game.Width, Game.Height), Color.White, Color.Wheat, Color.DarkKhaki));
	}

	/// <summary>
	/// A new game as Program.Main starts it, with its loop stopped so that nothing moves by itself.
	/// </summary>
	static KeyedForm NewGame()
	{
		World.p = new Avatar(new Point(10, 400), new Point(5, 5), new Size(20, 20));
		World.follows.Clear();
		KeyedForm form = new KeyedForm();
		World.Initialize(form);
		World.gameLoop.Stop();
		return form;
	}

	static Bullet BulletAt(Point position)
	{
		Bullet bullet = Game.Create<Bullet>(20, 0, 10, 50);
		bullet.Position = position;
		return bullet;
	}

	/// <summary>
	/// Runs the message loop for a while, so the cooldown timers tick.
	/// </summary>
	static void Pump(int milliseconds)
	{
		// DoEvents lets WinForms timers fire on this thread while the test waits.
		DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
		while (DateTime.Now < end)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}

	static Bitmap Frame(BufferedGraphics buffer)
	{
		Bitmap frame = new Bitmap(Game.Width, Game.Height);
		using (Graphics graphics = Graphics.FromImage(frame))
		{
			buffer.Render(graphics);
		}
		return frame;
	}

	static bool Shows(Bitmap frame, Rectangle area, params Color[] colors)
	{
		for (int x = area.Left; x < area.Right; x++)
		{
			for (int y = area.Top; y < area.Bottom; y++)
			{
				int pixel = frame.GetPixel(x, y).ToArgb();
				// Comparing ToArgb values ignores whether a Color is named, which Color equality
				// does not.
				if (colors.Any(color => color.ToArgb() == pixel))
				{
					return true;
				}
			}
		}
		return false;
	}

	class KeyedForm : MainForm
	{
		public void Press(Keys key)
		{
			// OnKeyDown is protected, so this subclass raises it as a real key would.
			OnKeyDown(new KeyEventArgs(key));
		}
	}
}
