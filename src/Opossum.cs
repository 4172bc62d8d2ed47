/*
 * Game object drawn from an image file at its position and size. On each update it moves by its
 * speed and reverses the speed on any axis where it has passed the screen edge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;

internal class Opossum : GameObject
{
	private System.Drawing.Image image = Image.FromFile("oposum.jpg");

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Opossum(Point position, Point speed, Size size)
		: base(position, speed, size)
	{
	}

	public override void Draw()
	{
		Game.Buffer.Graphics.DrawImage(image, new Rectangle(Position.X, Position.Y, Size.Width, Size.Height));
	}

	public override void Update()
	{
		// The move happens before the edge test, so the object can sit one step outside the screen
		// before heading back. For example, with Width 800, X 795 and speed 10, X becomes 805 and
		// the speed becomes -10.
		Position.X = Position.X + Speed.X;
		if (Position.X > Game.Width)
		{
			Speed.X = -Speed.X;
		}
		if (Position.X < 0)
		{
			Speed.X = -Speed.X;
		}
		Position.Y = Position.Y + Speed.Y;
		if (Position.Y > Game.Height)
		{
			Speed.Y = -Speed.Y;
		}
		if (Position.Y < 0)
		{
			Speed.Y = -Speed.Y;
		}
	}
}
