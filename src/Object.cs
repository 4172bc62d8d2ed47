/*
 * Draws the Geometrys.png image scaled into its rectangle on Game.Buffer and, on each Update,
 * moves by its speed and bounces off the game-area edges by negating the matching speed component.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
class Object : GameObject
{
    Image image = Image.FromFile("Geometrys.png");
    
    public Object(Point position,Point speed,Size size) : base (position,speed,size)
    {
    
    }
   public override void Draw()
    {
        DrawImage(Game.Buffer.Graphics,image,new Rectangle(Position.X,Position.Y,Size.Width,
        Size.Height));
    }
    
    public override void Update()
    {
        Position.X = Position.X + Speed.X;
        Position.Y = Position.Y + Speed.Y;
        // Bounds are tested after moving and ignore Size, so the image can overrun the right or
        // bottom edge before turning.
        if(Position.X<0) 
        {
            Speed.X = -Speed.X;
        }
        if(Position.X>Game.Width)
        {
            Speed.X = -Speed.X;
        }
        if(Position.Y<0)
        {
            Speed.Y = -Speed.Y;
        }
        if(Position.Y>Game.Height)
        {
            Speed.Y = -Speed.Y;
        }
    }
    static void DrawImage(Graphics graphics,Image image,Rectangle rectangle)
    {
        graphics.DrawImage(image, rectangle);
    }
}
