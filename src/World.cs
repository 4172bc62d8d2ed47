/*
 * Runs a timer-driven game on a Windows Forms form. Initialize links the avatar's death to
 * GameOver, allocates a double buffer the size of the form, fills the object slots and the enemy
 * list, and then on each timer tick draws the frame and updates the objects. All state lives in
 * static fields: the buffer, timer, object array, enemy and follower lists, item and player
 * avatar. Every method therefore works on one shared world. Update moves the objects and passes
 * player collisions with the item and enemies to GameLogic, which also receives key presses.
 * GameOver stops the timer and paints a final banner.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// ゲーム本体：初期化・描画・更新
/// </summary>
internal class World : Game
{
    public static BufferedGraphics canvas;
    public static System.Windows.Forms.Timer gameLoop;
    public static string time;
    public static int level;
    public static int missState;
    public static int z;
    public static GameObject[] us;
    public static List<Enemy> mises;
    public static List<Bullet> follows;
    public static GameObject item;
    public static Avatar p;
    public static int maxMis;
    public static int size;

    static World()
    {
        // A 35 ms interval gives roughly 28 ticks per second.
        gameLoop = new System.Windows.Forms.Timer();
        gameLoop.Interval = 35;

        level = 1;
        missState = 0;
        z = 1;
        follows = new List<Bullet>();
        // The player starts near the left edge at (10, 400) as a 20 by 20 box.
        p = new Avatar(new Point(10, 400), new Point(5, 5), new Size(20, 20));
        // Only the starting capacity of the enemy list in Setup; it does not cap how many enemies
        // are added.
        maxMis = 10;
    }

    public static void init(Form form)
    {
        Game.Width = form.Width;
        Game.Height = form.Height;
        // The buffer covers the whole form, and Game.Buffer points at it so Game.DrawAll paints
        // into the same surface.
        canvas = BufferedGraphicsManager.Current.Allocate(form.CreateGraphics(), new Rectangle(0, 0, Game.Width, Game.Height));
        Game.Buffer = canvas;
    }

    /// <summary>
    /// ゲームオーバー表示
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void GameOver()
    {
        string s;
        // Stopping the timer first keeps later ticks from clearing the banner.
        gameLoop.Stop();

        // Level and score are joined with no separator, so level 2 with score 30 gives
        // "Defence230".
        s = "Defence" + string.Format("{0}", level) + string.Format("{0}", p.AvatarScore);

        canvas.Graphics.DrawString(s,
                                   new Font(FontFamily.GenericSansSerif, 30f, FontStyle.Bold),
                                   Brushes.Yellow,
                                   Game.Width / 2 - 145,
                                   Game.Height / 2 - 80);

        canvas.Render();
    }

    /// <summary>
    /// イベント接続とゲーム開始
    /// </summary>
    public static void Initialize(Form form)
    {
        Avatar.Dead += new DelayWithLabelDelegate(GameOver);

        init(form);

        // Setup must run before the first tick, because Draw reads mises.Count and Update walks
        // us.
        Setup();
        gameLoop.Start();

        gameLoop.Tick += new System.EventHandler(Tick);
        form.KeyDown += new System.Windows.Forms.KeyEventHandler(GameLogic.OnKeyDown);
    }

    private static void Tick(object sender, EventArgs e)
    {
        // Drawing comes before updating, so each frame shows positions from the previous tick.
        Draw();
        Update();
    }

    /// <summary>
    /// 背景と状態表示の描画
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Draw()
    {
        canvas.Graphics.Clear(Color.Black);
        Game.DrawAll();

        // The status row sits at y=40: health at x=20, score at 100, enemy count at 160 and level
        // at 300.
        canvas?.Graphics.DrawString(p.AvatarHealth.ToString(), SystemFonts.DefaultFont, Brushes.White, 20f, 40f);
        canvas?.Graphics.DrawString(p.AvatarScore.ToString(), SystemFonts.DefaultFont, Brushes.White, 100f, 40f);
        canvas?.Graphics.DrawString(mises.Count.ToString(), SystemFonts.DefaultFont, Brushes.White, 160f, 40f);
        canvas?.Graphics.DrawString(level.ToString(), SystemFonts.DefaultFont, Brushes.White, 300f, 40f);

        canvas.Render();
    }

    /// <summary>
    /// 全オブジェクトの更新
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Update()
    {
        time = DateTime.Now.ToString();

        // 背景更新
        Game.CheckBounds(Game.Width, Game.Height);

        // 全UFOを更新
        foreach (GameObject ufo in us)
        {
            ufo?.Update();
        }

        // 追従ユニットの更新
        for (int i = 0; i < follows.Count; i++)
        {
            follows[i]?.Update();
            if (follows[i] != null && follows[i].IsOffScreen())
            {
                // The slot is set to null instead of removed, so the indexes and Count stay
                // unchanged during the loop.
                follows[i] = null;
            }
        }

        // アイテムの更新
        item?.Update();
        if (p.HitTest(item))
        {
            GameLogic.HealPlayer();
        }

        // ミサイルの更新
        foreach (Enemy m in mises)
        {
            m?.Update();
            if (p.HitTest(m))
            {
                // Every enemy touching the player is passed on, so several hits can land in one
                // tick.
                GameLogic.EnemyAttack(m);
            }
        }

        GameLogic.CheckHits();
    }

    public static void AddMis(ref int count)
    {
        // Next(5, 50) gives 5 to 49. For size 23 the call is Create(23, 800, -4, 23), because
        // integer division gives -23/5 = -4.
        World.size = Game.Rnd.Next(5, 50);
        mises.Add(Game.Create<Enemy>(World.size, 800, -World.size / 5, World.size));
    }

    /// <summary>
    /// UFO・ミサイル・アイテムの配置
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Setup()
    {
        us = new GameObject[100];
        mises = new List<Enemy>(maxMis);
        item = Game.Create<ScrollingSprite>(15, 800, -10, 2);

        try
        {
            int count = 0;
            int a = 0;
            int b = 0;
            // Of 100 slots: 0-25 UFOA, 26-50 UFOB, 51-60 UFOC, 61-70 add ten missiles and stay
            // null, 71-98 UFOB with a continuing from 25, 99 the boss.
            for (int i = 0; i < us.Length; i++)
            {
                // The thresholds come from the array length: 100/2/2 = 25, 100/2 = 50, then 60, 70
                // and 98. Slot 3, for example, gets Create(2, 60, 2, 12).
                if (i <= us.Length / 2 / 2)
                {
                    us[i] = Game.Create<Object>(2, i * 20, 5 - i, 15 - i);
                }
                else if (i <= us.Length / 2)
                {
                    us[i] = Game.Create<Alien>(1, a * 20, -a, 2);
                    a++;
                }
                else if (i <= us.Length / 2 + 10)
                {
                    us[i] = Game.Create<Alien>(1, b * 50, -b, 2);
                    b++;
                }
                else if (i <= us.Length / 2 + 20)
                {
                    AddMis(ref count);
                }
                else if (i <= us.Length - 2)
                {
                    us[i] = Game.Create<Alien>(1, a * 20, -a, 2);
                    a++;
                }
                else if (i == us.Length - 1)
                {
                    b = 5;
                    // Setting b to 5 places the last object at x=250 with a value of -5, whatever
                    // b counted up to before.
                    us[i] = Game.Create<Opossum>(50, b * 50, -b, 2);
                }
            }
        }
        catch (GameException e) when (e.Code == 123456789)
        {
            MessageBox.Show(string.Format("{0} {1}", e.Message, e.Code));
            Application.Exit();
        }
        catch (GameException e) when (e.Code == 987654321)
        {
            MessageBox.Show(string.Format("{0} {1}", e.Message, e.Code));
            Application.Exit();
        }
        catch (GameException e) when (e.Code == 10101010)
        {
            MessageBox.Show(string.Format("{0} {1}", e.Message, e.Code));
            Application.Exit();
        }
    }
}
