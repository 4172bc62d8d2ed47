using System.Drawing;
using System.Windows.Forms;

class Alien : GameObject
{
    public Alien(Point position, Point difference, Size size) : base(position, difference, size)
    {
    }

    public override void Draw()
    { 
        DrawRectange(Game.Buffer.Graphics,GetBorderPrinter(), new Rectangle(Position.X,Position.Y,Size.Width,
        Size.Height)); 
    }
    public override void Update()
    {
        Position.X = Position.X+ Speed.X;
        // Y changes by 2 minus Speed.Y each step, so a difference Y of 5 moves the
        // frame up 3 pixels.
        Position.Y = Position.Y - Speed.Y + 2;
        // Past the top or left edge, the frame re-enters at the opposite edge, inset by its own
        // size.
        if (Position.Y<0)
        {
            Position.Y = Game.Height-Size.Height;
        }
        if(Position.X<0) 
        {
            Position.X = Game.Width-Size.Width;
        }
    }
    static Pen GetBorderPrinter()
    {
        return Pens.Red;
    }
    static void DrawRectange(Graphics graphics,Pen pen,Rectangle rectangle)
    {
        graphics.DrawRectangle(pen, rectangle);
    }
}
