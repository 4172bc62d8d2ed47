/// <summary>
/// Bullet is a game object that moves right by a fixed step on each Update and draws its image,
/// scaled to its Size, into the shared Game.Buffer. IsOffScreen reports when it has passed the
/// right edge and disposes the image at that moment. Power is static, so one value is shared by
/// every Bullet.
/// </summary>
internal class Bullet : GameObject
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
    /// Pixels added to X on each Update.
    /// </summary>
    private int speed = 10;

    private System.Drawing.Image image = LoadImage(Module.tʃBʂзʭɔɼуqмкFɕЦwEуrɗF<string>(1920859960));

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Bullet(System.Drawing.Point pos, System.Drawing.Point dir, System.Drawing.Size size) : base(pos, dir, size)
    {
        // This runs for subclasses too, through their base call, so every new bullet of any kind
        // sets Bullet.Power back to 3.
        Power = 3;
    }

    public override void Draw()
    {
        DrawImage(GetGraphics(Game.Buffer), image, new System.Drawing.Rectangle(Position.X, Position.Y, Size.Width, Size.Height));
    }

    public override void Update()
    {
        Position.X += speed;
    }

    public bool IsOffScreen()
    {
        // The test is strict, so a bullet with X equal to Game.Width still counts as on screen.
        if (Position.X > Game.Width)
        {
            // Once this returns true the image is disposed, so Draw must not be called on this
            // bullet afterwards.
            DisposeImage(image);
            return true;
        }
        return false;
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

    internal static void DisposeImage(System.Drawing.Image img)
    {
        img.Dispose();
    }
}
