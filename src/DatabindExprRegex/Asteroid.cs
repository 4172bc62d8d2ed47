/*
 * Asteroid is a drawable game object that scrolls left by a fixed 10 pixels per move. It reappears
 * past the right edge whenever it leaves the screen or its health runs out, and it logs a message
 * when destroyed. Health, position and size are all rerolled from the shared random generator.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace DatabindExprRegex
{
    class Asteroid : GameObject
    {
        private int health;
        public int Health
        {
            get { return this.health; }
            set { this.health = value; }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public bool TakeDamage(int damage) { this.Health -= damage; if (this.Health <= 0) { Logger.Log(World.time + Module.GetDestroyedText<string>(-1822458497)); this.Health = random.Next(4, 9); this.Respawn(); return true; } return false; }
        private Image image = Image.FromFile(Module.GetAsteroidImagePath<string>(387172863));
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Asteroid(Point position, Point velocity, Size size)
            : base(position, velocity, size) { this.Health = random.Next(4, 9); }

        public override void Draw()
        {
            Game.Buffer.Graphics.DrawImage(image, new Rectangle(this.position.X, this.position.Y, this.size.Width, this.size.Height)); }

        public override void Move()
        {
            // Speed is fixed here and ignores the velocity field.
            this.position.X -= 10;
            if (this.position.X < -30)
                this.Respawn();
        }

        public void Respawn()
        {
            // X lands in [Game.Width, Game.Width + 69], so a respawned asteroid starts off-screen
            // to the right. Width is 10–39 and height copies it, keeping the asteroid square.
            this.position.X = random.Next(Game.Width, Game.Width + 70);
            this.position.Y = random.Next(0, Game.Height);
            this.size.Width = random.Next(10, 40);
            this.size.Height = this.size.Width;
        }
    }
}
