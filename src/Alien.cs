/*
 * Draws a red rectangle outline into Game.Buffer's graphics and, on each Update, moves by its
 * speed, wrapping past the top or left edge to the opposite side.
 */
using System.Drawing;
using System.Windows.Forms;

class Alien : GameObject
{
    public Alien(Point position, Point speed, Size size) : base(position, speed, size)
    {
    }

    public override void Draw()
    { 
        DrawRectangle(Game.Buffer.Graphics,GetBorderPen(), new Rectangle(Position.X,Position.Y,Size.Width,
        Size.Height)); 
    }
    public override void Update()
    {
        Position.X = Position.X+ Speed.X;
        // Y changes by 2 minus Speed.Y each step, so a Speed.Y of 5 moves the
        // frame up 3 pixels.
        Position.Y = Position.Y - Speed.Y + 2;
        // Going above the top puts the frame flush with the bottom, e.g. Game.Height 600 and
        // height 50 give Y 550.
        if (Position.Y<0)
        {
            Position.Y = Game.Height-Size.Height;
        }
        if(Position.X<0) 
        {
            Position.X = Game.Width-Size.Width;
        }
    }
    static Pen GetBorderPen()
    {
        return Pens.Red;
    }
    static void DrawRectangle(Graphics graphics,Pen pen,Rectangle rectangle)
    {
        graphics.DrawRectangle(pen, rectangle);
    }
}
