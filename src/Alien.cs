using System.Drawing;
using System.Windows.Forms;

class Alien : GameObject
{
    public Alien(Point position, Point difference, Size size) : base(position, difference, size)
    {
    }

    public override void Paint()
    { 
        DrawRectange(DoubleBuffer.Graphics.Graphics,GetBorderPrinter(), new Rectangle(positionObject.X,positionObject.Y,System.Width,
        System.Height)); 
    }
    public override void positionCalculat()
    {
        positionObject.X = positionObject.X+ differenceObject.X;
        // Y changes by 2 minus differenceObject.Y each step, so a difference Y of 5 moves the
        // frame up 3 pixels.
        positionObject.Y = positionObject.Y - differenceObject.Y + 2;
        // Past the top or left edge, the frame re-enters at the opposite edge, inset by its own
        // size.
        if (positionObject.Y<0)
        {
            positionObject.Y = DoubleBufferGraphics.Height-System.Height;
        }
        if(positionObject.X<0) 
        {
            positionObject.X = DoubleBufferGraphics.Width-System.Width;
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
