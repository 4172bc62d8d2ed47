/*
 * Star draws an image and drifts by its velocity, adding X and subtracting Y. It wraps back toward
 * the far edge once it passes 200 pixels beyond the left or top.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace DatabindExprRegex
{
    class Star : GameObject
    {
        private Image image = Image.FromFile(Module.GetStarImagePath<string>(178829196));
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Star(Point position, Point velocity, Size size)
            : base(position, velocity, size) { }
        public override void Draw()
        {
            Game.Buffer.Graphics.DrawImage(image, new Rectangle(this.position.X, this.position.Y, this.size.Width, this.size.Height));
        }
        public override void Move()
        {
            this.position.X = this.position.X + this.velocity.X;
            // For example, velocity.X = -5 takes X from -198 to -203, so the star jumps to
            // Game.Width minus its width.
            if (this.position.X < -200)
                this.position.X = Game.Width - this.size.Width;
            this.position.Y = this.position.Y - this.velocity.Y;
            if (this.position.Y < -200)
                this.position.Y = Game.Height - this.size.Height;
        }
    }
}
