using System;
using System.Drawing;
using System.Windows.Forms;
class Object : GameObject
{
    Image image = Image.FromFile(@"C:\Users\Mibevio\Source\Repos\NewProject\Packets\Geometrys.png");
    
    public Object(Point position,Point difference,Size size) : base (position,difference,size)
    {
    
    }
   public override void Paint()
    {
        ImageObject(DoubleBuffer.Graphics.Graphics,image,new Rectangle(positionObject.X,positionObject.Y,System.Width,
        System.Height));
    }
    
    public override void positionCalculat()
    {
        positionObject.X = positionObject.X + differenceObject.X;
        positionObject.Y = positionObject.Y + differenceObject.Y;
        // The edge checks run after the move, so the picture can stand one step past an edge for
        // one frame before it turns back.
        if(positionObject.X<0) 
        {
            differenceObject.X = -differenceObject.X;
        }
        if(positionObject.X>DoubleBufferGraphics.Width)
        {
            differenceObject.X = -differenceObject.X;
        }
        if(positionObject.Y<0)
        {
            differenceObject.Y = -differenceObject.Y;
        }
        if(positionObject.Y>DoubleBufferGraphics.Height)
        {
            differenceObject.Y = -differenceObject.Y;
        }
    }
    static void ImageObject(Graphics graphics,Image image,Rectangle rectangle)
    {
        graphics.DrawImage(image, rectangle);
    }
}
