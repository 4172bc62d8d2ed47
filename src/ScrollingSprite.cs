/*
 * A sprite drifts five pixels left on each update and, once its X drops below -30, respawns at a
 * random point just beyond the right edge. Draw stretches one file-loaded image over the sprite's
 * position and size on the game's back buffer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Runtime.CompilerServices;

internal class ScrollingSprite : GameObject
{
	/// <summary>
	/// Each instance loads its own copy of the image when it is constructed; Image.FromFile throws
	/// if the file cannot be read.
	/// </summary>
	private Image image = LoadImage(Module.GetString<string>(1982113985));
	[MethodImpl(MethodImplOptions.NoInlining)]
	public ScrollingSprite(Point position, Point speed, Size size) : base(position, speed, size)
	{
	}
	public override void Draw()
	{
		DrawImage(GetGraphics(Game.Buffer), image, new Rectangle(Position.X, Position.Y, Size.Width, Size.Height));
	}
	public override void Update()
	{
		Position.X -= 5;
		// For example, X = -28 becomes -33 after an update, which is below -30, so the sprite
		// resets.
		if (Position.X < -30)
		{
			Reset();
		}
	}
	public void Reset()
	{
		// Random.Next excludes its upper bound, so X falls in [Width, Width + 199],
		// just past the right edge.
		Position.X = NextRandom(GameObject.Rand, Game.Width, Game.Width + 200);
		// The upper bound is exclusive here as well, so Y falls in [0, Height - 1].
		Position.Y = NextRandom(GameObject.Rand, 0, Game.Height);
	}
	internal static Image LoadImage(string path)
	{
		return Image.FromFile(path);
	}
	internal static Graphics GetGraphics(BufferedGraphics buffer)
	{
		return buffer.Graphics;
	}
	internal static void DrawImage(Graphics graphics, Image image, Rectangle bounds)
	{
		graphics.DrawImage(image, bounds);
	}
	internal static int NextRandom(Random random, int minValue, int maxValue)
	{
		return random.Next(minValue, maxValue);
	}
}
