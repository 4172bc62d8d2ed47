using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

class GameLogic : GameBase
{
    /// <summary>
    /// Every key goes to the player first. Space, E and Q then fire with cooldowns of 500, 200 and
    /// 1500 ms.
    /// </summary>
    public static void OnKeyDown(object sender, KeyEventArgs e)
    {
        World.Player.HandleKey(e.KeyCode);
        if (e.KeyCode == Keys.Space)
        {
            Fire<Bullet>(500);
            return;
        }
        if (e.KeyCode == Keys.E)
        {
            Fire<RapidBullet>(200);
            return;
        }
        if (e.KeyCode == Keys.Q)
        {
            Fire<HeavyBullet>(1500);
        }
    }
    /// <summary>
    /// A shot is added only when no cooldown is running. The counter goes back to zero every 10
    /// shots.
    /// </summary>
    static void Fire<T>(int cooldown) where T : Bullet
    {
        if (TryStartCooldown(cooldown))
        {
            World.Bullets.Add((Bullet)Create<T>(20, World.Player.GetPosition(), 10, 50));
            shotCount++;
            if (shotCount == 10)
            {
                GC.Collect();
                shotCount = 0;
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckHits()
    {
        // Spent bullets are set to null rather than removed, so bullet indices stay valid during
        // the scan.
        for (int b = 0; b < World.Bullets.Count; b++)
        {
            for (int e = 0; e < World.Enemies.Count; e++)
            {
                if (World.Bullets[b] == null || !World.Bullets[b].Hits(World.Enemies[e]) || World.Enemies[e] == null)
                {
                    continue;
                }
                int damage = GetDamage(World.Bullets[b]);
                // Nulling the bullet makes the null check skip it for the remaining enemies.
                World.Bullets[b] = null;
                Logger.Add(string.Format("", World.LogPrefix, World.Bullets[b], damage, World.Enemies[e]));
                // Only an enemy whose TakeDamage returns true is counted as a kill and removed.
                if (!World.Enemies[e].TakeDamage(damage))
                {
                    continue;
                }
                World.Player.AddKill();
                World.Enemies.Remove(World.Enemies[e]);
                Logger.Add(string.Format("", World.LogPrefix, World.Enemies.Count));
                // Clearing a wave makes the next one one enemy larger. With EnemyCount at 5, the
                // new wave has 6 enemies.
                if (World.Enemies.Count != 0)
                {
                    continue;
                }
                Logger.Add(World.LogPrefix + "");
                World.EnemyCount++;
                World.Enemies = new List<Enemy>(World.EnemyCount);
                World.Level++;
                for (int i = 0; i < World.EnemyCount; i++)
                {
                    Logger.Add(string.Format("", World.LogPrefix, i));
                    // The index is passed by ref, so SpawnEnemy can change the loop counter.
                    World.SpawnEnemy(ref i);
                }
            }
        }
    }

    /// <summary>
    /// Types are matched exactly. Null or any other type gets Bullet.Damage.
    /// </summary>
    public static int GetDamage(object bullet)
    {
        Type type = bullet != null ? bullet.GetType() : null;
        if (type == typeof(HeavyBullet))
        {
            return HeavyBullet.Damage;
        }
        if (type == typeof(RapidBullet))
        {
            return RapidBullet.Damage;
        }
        return Bullet.Damage;
    }

    public static int BaseSpeed = 20;
    static System.Windows.Forms.Timer cooldownTimer = new System.Windows.Forms.Timer();
    static bool canFire = true;
    static int shotCount = 0;

    static bool TryStartCooldown(int interval)
    {
        if (canFire)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = interval;
            cooldownTimer = timer;
            cooldownTimer.Start();
            cooldownTimer.Tick += CooldownElapsed;
            canFire = false;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Windows Forms timers raise Tick on the UI thread, so this runs between key events.
    /// </summary>
    static void CooldownElapsed(object sender, EventArgs e)
    {
        cooldownTimer.Stop();
        canFire = true;
    }

    #region Dumbed Version

    public static int EnemyDamage = Rng.Next(100, 400);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void HealPlayer()
    {
        World.Player.Heal(10);
        Logger.Add(string.Format("", World.LogPrefix, World.Player, 10));
        World.Screen.Redraw();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void EnemyAttack(Enemy enemy)
    {
        // Next(1, 10) excludes its upper bound, so each attack deals 1 to 9.
        EnemyDamage = Rng.Next(1, 10);
        Logger.Add(string.Format("", World.LogPrefix, enemy, EnemyDamage, World.Player));
        World.Player?.TakeDamage(EnemyDamage);
        if (World.Player.Health <= 0)
        {
            Logger.Add(World.LogPrefix + "");
            World.Player?.Die();
        }
    }
    #endregion
}
