/*
 * Runs player input and combat through static members. Each key goes to the player first, and
 * Space, E and Q fire Bullet, DoubleBullet or HeavyBullet through one shared cooldown, so a heavy
 * shot blocks all firing for 1500 ms. CheckHits tests every bullet in World.follows against every
 * enemy in World.mises. It gets the damage by exact bullet type, and when the enemy list empties
 * it builds a wave one enemy larger and raises the level. EnemyAttack rolls fresh damage against
 * the player and calls Die once health reaches zero or below.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

class GameLogic : Game
{
    public static void OnKeyDown(object sender, KeyEventArgs e)
    {
        World.p.HandleKey(e.KeyCode);
        if (e.KeyCode == Keys.Space)
        {
            Fire<Bullet>(500);
            return;
        }
        if (e.KeyCode == Keys.E)
        {
            Fire<DoubleBullet>(200);
            return;
        }
        if (e.KeyCode == Keys.Q)
        {
            Fire<HeavyBullet>(1500);
        }
    }
    /// <summary>
    /// Fires only when no cooldown is running, so the interval passed in sets how long every key
    /// stays blocked after this shot.
    /// </summary>
    static void Fire<T>(int cooldown) where T : Bullet
    {
        if (TryStartCooldown(cooldown))
        {
            World.follows.Add(Create<T>(20, World.p.GetPosition(), 10, 50));
            // Only shots that actually fire are counted, so the collection runs after shots 10,
            // 20, 30 and so on.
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
        // A bullet that hits is set to null in place rather than removed, so indices into follows
        // stay valid and later passes skip that slot.
        for (int b = 0; b < World.follows.Count; b++)
        {
            for (int e = 0; e < World.mises.Count; e++)
            {
                if (World.follows[b] == null || !World.follows[b].HitTest(World.mises[e]) || World.mises[e] == null)
                {
                    continue;
                }
                // Damage is read before the slot is cleared, because GetDamage on null gives
                // Bullet.Power and would undercount a heavy or double bullet.
                int damage = GetDamage(World.follows[b]);
                World.follows[b] = null;
                Logger.Log(string.Format("", World.time, World.follows[b], damage, World.mises[e]));
                // Only an enemy whose Hit returns true is counted as a kill and removed.
                if (!World.mises[e].Hit(damage))
                {
                    continue;
                }
                World.p.AddKill();
                World.mises.Remove(World.mises[e]);
                Logger.Log(string.Format("", World.time, World.mises.Count));
                // Clearing a wave makes the next one one enemy larger. With maxMis at 5, the
                // new wave has 6 enemies.
                if (World.mises.Count != 0)
                {
                    continue;
                }
                Logger.Log(World.time + "");
                World.maxMis++;
                // The capacity is set to maxMis, but the list starts empty.
                World.mises = new List<Enemy>(World.maxMis);
                World.level++;
                for (int i = 0; i < World.maxMis; i++)
                {
                    Logger.Log(string.Format("", World.time, i));
                    // The index is passed by ref, so AddMis can change the loop counter.
                    World.AddMis(ref i);
                }
            }
        }
    }

    /// <summary>
    /// Types are matched exactly. Null or any other type gets Bullet.Power.
    /// </summary>
    public static int GetDamage(object bullet)
    {
        Type type = bullet != null ? bullet.GetType() : null;
        if (type == typeof(HeavyBullet))
        {
            return HeavyBullet.Power;
        }
        if (type == typeof(DoubleBullet))
        {
            return DoubleBullet.Power;
        }
        return Bullet.Power;
    }

    public static int BaseSpeed = 20;
    /// <summary>
    /// Replaced on every shot, so this field holds the latest timer, which CooldownElapsed stops.
    /// </summary>
    static System.Windows.Forms.Timer cooldownTimer = new System.Windows.Forms.Timer();
    /// <summary>
    /// Set false when a shot starts a cooldown and set back to true only by the timer's Tick.
    /// </summary>
    static bool canFire = true;
    static int shotCount = 0;

    /// <summary>
    /// A refused call leaves the running timer alone, so pressing keys during a cooldown never
    /// extends it.
    /// </summary>
    static bool TryStartCooldown(int interval)
    {
        if (canFire)
        {
            cooldownTimer = new System.Windows.Forms.Timer();
            cooldownTimer.Interval = interval;
            cooldownTimer.Start();
            cooldownTimer.Tick += CooldownElapsed;
            canFire = false;
            return true;
        }
        return false;
    }

    static void CooldownElapsed(object sender, EventArgs e)
    {
        // Stopping the timer makes each cooldown end once instead of ticking again every interval.
        cooldownTimer.Stop();
        canFire = true;
    }

    public static int EnemyDamage = Rnd.Next(100, 400);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void HealPlayer()
    {
        World.p.HealthIncrease(10);
        Logger.Log(string.Format("", World.time, World.p, 10));
        World.Draw();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void EnemyAttack(Enemy enemy)
    {
        // Each attack rolls again, so the field holds the last damage dealt, not its starting
        // value.
        EnemyDamage = Rnd.Next(1, 10);
        Logger.Log(string.Format("", World.time, enemy, EnemyDamage, World.p));
        World.p?.TakeDamage(EnemyDamage);
        // Zero counts as dead, so an attack that leaves exactly 0 health kills.
        if (World.p.AvatarHealth <= 0)
        {
            Logger.Log(World.time + "");
            World.p?.Die();
        }
    }
}
