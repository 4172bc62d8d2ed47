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

	public Star(Point ap, Point aq, Size ar) : base(ap, aq, ar)
	{
	}

	public override void Draw()
	{
		Draw(GetPen(true), 5);
	}

	public Pen GetPen(bool ap)
	{
		if (ap)
		{
			// Next's upper bound is exclusive, so the index stays inside the array.
			return mypenOUT[GetRandomValue(myRandom, 0, mypenOUT.Length)];
		}
		return mypenIN[GetRandomValue(myRandom, 0, mypenIN.Length)];
	}

	public void Draw(Pen ap, int aq)
	{
		// Two diagonals of the box form an X: point (10,20), size 4x4 and offset 5 give
		// (15,25)-(19,29) and (19,25)-(15,29).
		DrawLine(GetGraphics(frmMain.ourBufferGraph), ap, Position.X + aq, Position.Y + aq, Position.X + Size.Width + aq, Position.Y + Size.Height + aq);
		DrawLine(GetGraphics(frmMain.ourBufferGraph), ap, Position.X + Size.Width + aq, Position.Y + aq, Position.X + aq, Position.Y + Size.Height + aq);
	}

	public override void Update()
	{
		Position.X = Position.X + Speed.X;
		// The net vertical step is 2 minus speed.Y. Only negative coordinates wrap, to the far
		// edge less the size: with height 300 and size 4, y = -1 becomes 296.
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

	internal static int GetRandomValue(Random ap, int aq, int ar)
	{
		return ap.Next(aq, ar);
	}

	internal static Graphics GetGraphics(BufferedGraphics ap)
	{
		return ap.Graphics;
	}

	internal static void DrawLine(Graphics ap, Pen aq, int ar, int @as, int at, int au)
	{
		ap.DrawLine(aq, ar, @as, at, au);
	}
}
