/// <summary>
/// DoubleBullet is a faster bullet drawn as two images, one above and one below its position. Its
/// power, speed and image fields hide Bullet's fields of the same names, and its Draw and Update
/// overrides use these versions.
/// </summary>
internal class DoubleBullet : Bullet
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
    /// 15 pixels per Update, against Bullet's 10.
    /// </summary>
    private int speed = 15;

    private System.Drawing.Image image = LoadImage(Module.ʁɫɿɥɎRfОʋɮɴ8ʘЁD7ɝCCыB<string>(-342144657));

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DoubleBullet(System.Drawing.Point pos, System.Drawing.Point dir, System.Drawing.Size size) : base(pos, dir, size)
    {
        // Bullet's constructor runs first and sets Bullet.Power to 3. This line then sets
        // DoubleBullet.Power, a separate static, to 1.
        Power = 1;
    }

    public override void Draw()
    {
        // The two copies sit 3 pixels below and 3 pixels above Position.Y, so they are drawn 6
        // pixels apart.
        DrawImage(GetGraphics(Game.Buffer), image, new System.Drawing.Rectangle(Position.X, Position.Y + 3, Size.Width, Size.Height));
        DrawImage(GetGraphics(Game.Buffer), image, new System.Drawing.Rectangle(Position.X, Position.Y - 3, Size.Width, Size.Height));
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
