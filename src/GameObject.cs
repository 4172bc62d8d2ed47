using System;
using System.Drawing;

/// <summary>
/// Base of everything on the field: a position, a speed and a size, drawn and updated each tick.
/// </summary>
internal abstract class GameObject
{
	public Point Position;
	public Point Speed;
	public Size Size;

	public static Random Rand = new Random();

	protected GameObject(Point position, Point speed, Size size)
	{
		Position = position;
		Speed = speed;
		Size = size;
	}

	public abstract void Draw();

	public abstract void Update();

	/// <summary>
	/// True when the two rectangles overlap; edges that only touch do not, and null never hits.
	/// </summary>
	public bool HitTest(GameObject other)
	{
		return other != null && new Rectangle(Position, Size).IntersectsWith(new Rectangle(other.Position, other.Size));
	}
}
