/// <summary>
/// HeavyBullet is a slow bullet with its own static power and its own image. Its speed and image
/// fields hide Bullet's fields of the same names.
/// </summary>
internal class HeavyBullet : Bullet
{
    private static int power;

    public static int Power
    {
        get
        {
            return power;
        }
        set
        {
            power = value;
        }
    }

    /// <summary>
    /// 5 pixels per Update, half of Bullet's step.
    /// </summary>
    private int speed = 5;

    private System.Drawing.Image image = LoadImage(Module.tʃBʂзʭɔɼуqмкFɕЦwEуrɗF<string>(-1695484506));

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public HeavyBullet(System.Drawing.Point pos, System.Drawing.Point dir, System.Drawing.Size size) : base(pos, dir, size)
    {
        // The base constructor sets Bullet.Power to 3 first. This line then sets
        // HeavyBullet.Power, a separate static, to 2.
        Power = 2;
    }

    public override void Draw()
    {
        DrawImage(GetGraphics(Game.Buffer), image, new System.Drawing.Rectangle(Position.X, Position.Y, Size.Width, Size.Height));
    }

    public override void Update()
    {
        Position.X += speed;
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
}
