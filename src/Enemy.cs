/// <summary>
/// Enemy moves left 10 pixels per Update and keeps a health count. Hit subtracts damage from that
/// count. When health reaches zero or less, Hit logs the time, restores full health and respawns
/// the enemy at a random height just past the right edge.
/// </summary>
internal class Enemy : GameObject
{
    private int health;

    public int Health
    {
        get
        {
            return health;
        }
        set
        {
            health = value;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool Hit(int damage)
    {
        // Example: starting at 15, five Hit(3) calls leave 12, 9, 6, 3 and then 0, so only the
        // fifth call returns true.
        Health -= damage;
        if (Health <= 0)
        {
            Logger.Log(Concat(World.time, Module.MɠʖcЬʫ3AJɄWʋʫʪОɼxanɫG<string>(-63153689)));
            // Health is reset to the constructor's value, so a respawned enemy takes the same
            // damage to destroy again.
            Health = 15;
            Respawn();
            return true;
        }
        return false;
    }

    private System.Drawing.Image image = LoadImage(Module.tʃBʂзʭɔɼуqмкFɕЦwEуrɗF<string>(-447711687));

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Enemy(System.Drawing.Point pos, System.Drawing.Point dir, System.Drawing.Size size) : base(pos, dir, size)
    {
        Health = 15;
    }

    public override void Draw()
    {
        DrawImage(GetGraphics(Game.Buffer), image, new System.Drawing.Rectangle(Position.X, Position.Y, Size.Width, Size.Height));
    }

    public void MoveToCenter()
    {
        // Only X changes. Y stays where it was.
        Position.X = Game.Width / 2;
    }

    public override void Update()
    {
        Position.X -= 10;
    }

    public void Respawn()
    {
        // Random.Next excludes its upper bound, so X falls in Game.Width to Game.Width+69, just
        // off the right edge.
        Position.X = NextRandom(GameObject.Rand, Game.Width, Game.Width + 70);
        // Y falls in 0 to Game.Height-1.
        Position.Y = NextRandom(GameObject.Rand, 0, Game.Height);
    }

    internal static string Concat(string first, string second)
    {
        return first + second;
    }

    internal static System.Drawing.Image LoadImage(string path)
    {
        return System.Drawing.Image.FromFile(path);
    }

    internal static System.Drawing.Graphics GetGraphics(System.Drawing.BufferedGraphics buffer)
    {
        return buffer.Graphics;
    }

    internal static void DrawImage(System.Drawing.Graphics g, System.Drawing.Image img, System.Drawing.Rectangle rect)
    {
        g.DrawImage(img, rect);
    }

    internal static int NextRandom(System.Random random, int min, int max)
    {
        return random.Next(min, max);
    }
}
