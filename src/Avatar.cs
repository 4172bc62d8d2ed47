using System.Drawing;
using System.Windows.Forms;
class Avatar : GameObject
{
    static public event DelayWithLabelDelegate eventChanging;
    int HealthScore;
    public int AvatarHealth
    {
        get
        {
            return Health;
        }
    }
    public int AvatarPower
    {
        get
        {
            return HealthScore;
        }
    }
    Image image = Image.FromFile("avatar.png");
    int Health = 100;

    public void ChangingHealth(int ChangingPower)
    {
        Health -= ChangingPower;
    }
    public void HealthIncrease(int HealthPoints)
    {
        // Adds first, then clamps at 100: health 95 plus 20 gives 115, which is then set to 100.
        if (AvatarHealth<100)
        {
            Health+=HealthPoints;
        }
        if(AvatarHealth>=100)
        { 
            Health=100;
        }
    }
    /// <summary>
    /// Each call raises AvatarPower by 10.
    /// </summary>
    public void PowerImprove()
    {
        HealthScore += 10;
    }

    public Avatar(Point position,Point difference,Size size) : base(position,difference,size)
    {
    }
    
    public override void Draw()
    {
        ImageObject(Game.Buffer.Graphics,image,new Rectangle(Position.X,Position.Y,Size.Width,
        Size.Height));
        
    }
    public override void Update()
    {
    }
    public int ControlPosition()
    {
        return Position.Y+7;
    }
    /// <summary>
    /// W or Up moves up and S or Down moves down, each by Speed.Y. Any other key leaves
    /// the position unchanged.
    /// </summary>
    public void PlaceStaticObject(Keys Key)
    {
        if(Key==Keys.W || Key==Keys.Up)
        {
            Position.Y -= Speed.Y;
        }
        if(Key==Keys.Down || Key==Keys.S)
        {
            Position.Y += Speed.Y;
        }
    }
    /// <summary>
    /// At least one handler must be attached to eventChanging, or this call throws.
    /// </summary>
    public void eventChange()
    {
        eventChanging();
    }
    static void ImageObject(Graphics graphics,Image image,Rectangle rectangle)
    {
        graphics.DrawImage(image, rectangle);
    }
}
