/*
 * GameObject is the base for moving sprites. It stores position, velocity and size, builds a
 * bounding rectangle from position and size, and tests overlap through that rectangle. Drawing and
 * movement are left to subclasses.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DatabindExprRegex
{
    abstract class GameObject : IGameObject
    {
        protected System.Drawing.Point position;
        protected System.Drawing.Point velocity;
        protected System.Drawing.Size size;

        /// <summary>
        /// A single generator shared by every instance of every subclass.
        /// </summary>
        protected static Random random = new Random();

        public abstract void Draw();

        public abstract void Move();

        public Rectangle Bounds { get { return new System.Drawing.Rectangle(this.position, this.size); } }

        public bool CollidesWith(IGameObject other) { return other.Bounds.IntersectsWith(this.Bounds); }

        protected GameObject(Point position, Point velocity, Size size)
        {
            this.position = position;
            this.velocity = velocity;
            this.size = size;
        }
    }
}
