/*
 * Draws a game object as an X of two diagonal lines and moves it with wraparound, picking a random
 * pen each frame so stars flicker. Drawing targets frmMain.ourBufferGraph, so frmMain.Initialize
 * must allocate that buffer before any Draw.
 */
using System;
using System.Drawing;

internal class Star : GameObject
{
	private Pen[] mypenOUT = new Pen[]
	{
		GetWhitePen(),
		GetWheatPen(),
		GetKhakiPen()
	};

	private Pen[] mypenIN = new Pen[]
	{
		GetWhitePen(),
		GetWheatPen(),
		GetCyanPen()
	};

	private Random myRandom = GetRandom();

	public Star(Point position, Point speed, Size size) : base(position, speed, size)
	{
	}

	public override void Draw()
	{
		Draw(GetPen(true), 5);
	}

	/// <summary>
	/// Random.Next excludes its upper bound, so the index runs from 0 to Length-1 and is always
	/// valid.
	/// </summary>
	public Pen GetPen(bool outer)
	{
		if (outer)
		{
			return mypenOUT[GetRandomValue(myRandom, 0, mypenOUT.Length)];
		}
		return mypenIN[GetRandomValue(myRandom, 0, mypenIN.Length)];
	}

	/// <summary>
	/// Draws the bounding box's diagonals shifted by offset; Position (10,20), Size 4x4, offset 5
	/// gives (15,25)-(19,29) and (19,25)-(15,29).
	/// </summary>
	public void Draw(Pen pen, int offset)
	{
		DrawLine(GetGraphics(frmMain.ourBufferGraph), pen, Position.X + offset, Position.Y + offset, Position.X + Size.Width + offset, Position.Y + Size.Height + offset);
		DrawLine(GetGraphics(frmMain.ourBufferGraph), pen, Position.X + Size.Width + offset, Position.Y + offset, Position.X + offset, Position.Y + Size.Height + offset);
	}

	public override void Update()
	{
		Position.X = Position.X + Speed.X;
		// With Speed.Y of 5, Y=3 becomes 0, then -3, which wraps to Game.Height - Size.Height.
		Position.Y = Position.Y - Speed.Y + 2;
		if (Position.Y < 0)
		{
			Position.Y = Game.Height - Size.Height;
		}
		if (Position.X < 0)
		{
			Position.X = Game.Width - Size.Width;
		}
	}

	internal static Pen GetWhitePen()
	{
		return Pens.White;
	}

	internal static Pen GetWheatPen()
	{
		return Pens.Wheat;
	}

	internal static Pen GetKhakiPen()
	{
		return Pens.DarkKhaki;
	}

	internal static Pen GetCyanPen()
	{
		return Pens.Cyan;
	}

	internal static Random GetRandom()
	{
		return new Random();
	}

	internal static int GetRandomValue(Random random, int min, int max)
	{
		return random.Next(min, max);
	}

	internal static Graphics GetGraphics(BufferedGraphics buffer)
	{
		return buffer.Graphics;
	}

	internal static void DrawLine(Graphics graphics, Pen pen, int x1, int y1, int x2, int y2)
	{
		graphics.DrawLine(pen, x1, y1, x2, y2);
	}
}
