using System.Drawing;
using System.Windows.Forms;
class Avatar : GameObject
{
    static public event DelayWithLabelDelegate Dead;
    int Score;
    public int AvatarHealth
    {
        get
        {
            return Health;
        }
    }
    public int AvatarScore
    {
        get
        {
            return Score;
        }
    }
    Image image = Image.FromFile("avatar.png");
    int Health = 100;

    public void TakeDamage(int damage)
    {
        Health -= damage;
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
    /// Each call raises AvatarScore by 10.
    /// </summary>
    public void AddKill()
    {
        Score += 10;
    }

    public Avatar(Point position,Point speed,Size size) : base(position,speed,size)
    {
    }
    
    public override void Draw()
    {
        DrawImage(Game.Buffer.Graphics,image,new Rectangle(Position.X,Position.Y,Size.Width,
        Size.Height));
        
    }
    public override void Update()
    {
    }
    public int GetPosition()
    {
        return Position.Y+7;
    }
    /// <summary>
    /// W or Up moves up and S or Down moves down, each by Speed.Y. Any other key leaves
    /// the position unchanged.
    /// </summary>
    public void HandleKey(Keys Key)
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
    /// At least one handler must be attached to Dead, or this call throws.
    /// </summary>
    public void Die()
    {
        Dead();
    }
    static void DrawImage(Graphics graphics,Image image,Rectangle rectangle)
    {
        graphics.DrawImage(image, rectangle);
    }
}
