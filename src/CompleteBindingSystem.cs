using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// ゲーム本体：初期化・描画・更新
/// </summary>
internal class CompleteBindingSystem : GameBase
{
    public static BufferedGraphics canvas;
    public static System.Windows.Forms.Timer gameLoop;
    public static string time;
    public static int level;
    public static int missState;
    public static int z;
    public static UFO[] us;
    public static List<mis> mises;
    public static List<Follow> follows;
    public static Item item;
    public static Player p;
    public static int maxMis;

    static CompleteBindingSystem()
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 35;
        gameLoop = timer;

        level = 1;
        missState = 0;
        z = 1;
        follows = new List<Follow>();
        p = new Player(new Point(10, 400), new Point(5, 5), new Size(20, 20));
        maxMis = 10;
    }

    public static void init(Form ap)
    {
        Field.width = ap.Width;
        Field.height = ap.Height;
        canvas = BufferedGraphicsManager.Current.Allocate(ap.CreateGraphics(), new Rectangle(0, 0, Field.width, Field.height));
    }

    /// <summary>
    /// ゲームオーバー表示
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void GameOver()
    {
        string s;
        // Stopping the loop first keeps the next tick's Clear from wiping the banner before it is
        // seen.
        gameLoop.Stop();

        // Level and score are joined with no separator, so level 2 and score 150 give
        // "Defence2150".
        s = "Defence" + string.Format("{0}", level) + string.Format("{0}", p.score);

        canvas.Graphics.DrawString(s,
                                   new Font(FontFamily.GenericSansSerif, 30f, FontStyle.Bold),
                                   Brushes.Yellow,
                                   Field.width / 2 - 145,
                                   Field.height / 2 - 80);

        canvas.Render();
    }

    /// <summary>
    /// イベント接続とゲーム開始
    /// </summary>
    public static void Initialize(Form ap)
    {
        // This handler is attached before the loop starts, so a death on the first tick still
        // reaches GameOver.
        Player.Dead += new DeadEventHandler(GameOver);

        init(ap);

        Setup();
        gameLoop.Start();

        // Timer ticks arrive through the UI message loop, so attaching the handler just after
        // Start still catches the first tick.
        gameLoop.Tick += new System.EventHandler(Tick);
        ap.KeyDown += new System.Windows.Forms.KeyEventHandler(GameBase.OnKeyDown);
    }

    private static void Tick(object sender, EventArgs e)
    {
        // Draw runs before Update, so each frame shows the state from the previous tick.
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
        Field.DrawBackground();

        canvas?.Graphics.DrawString(p.life.ToString(), SystemFonts.DefaultFont, Brushes.White, 20f, 40f);
        canvas?.Graphics.DrawString(p.score.ToString(), SystemFonts.DefaultFont, Brushes.White, 100f, 40f);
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
        DateTime now = DateTime.Now;
        time = now.ToString();

        // 背景更新
        Field.MoveBackground(Field.width, Field.height);

        // 全UFOを更新
        foreach (UFO ufo in us)
        {
            ufo?.Update();
        }

        // 追従ユニットの更新
        for (int i = 0; i < follows.Count; i++)
        {
            follows[i]?.Update();
            if (follows[i] != null && follows[i].IsDead())
            {
                // The slot is nulled instead of removed, which keeps the indexes stable while the
                // loop runs; the null checks above skip it later.
                follows[i] = null;
            }
        }

        // アイテムの更新
        item?.Update();
        if (p.HitTest(item))
        {
            GameBase.TakeItem();
        }

        // ミサイルの更新
        foreach (mis m in mises)
        {
            m?.Update();
            if (p.HitTest(m))
            {
                GameBase.HitMis(m);
            }
        }

        GameBase.Clean();
    }

    public static void AddMis(ref int count)
    {
        // Next excludes its upper bound, so size is 5 to 49; with integer division, size 49 gives
        // -9.
        GameBase.size = Field.rand.Next(5, 50);
        mises.Add(Field.Create<mis>(GameBase.size, 800, -GameBase.size / 5, GameBase.size));
    }

    /// <summary>
    /// UFO・ミサイル・アイテムの配置
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Setup()
    {
        us = new UFO[100];
        mises = new List<mis>(maxMis);
        item = Field.Create<Item>(15, 800, -10, 2);

        try
        {
            int count = 0;
            int a = 0;
            int b = 0;
            // Of 100 slots: 0-25 UFOA, 26-50 UFOB, 51-60 UFOC, 61-70 add eleven missiles and stay
            // null, 71-98 UFOB with a continuing from 25, 99 the boss.
            for (int i = 0; i < us.Length; i++)
            {
                if (i <= us.Length / 2 / 2)
                {
                    // At i = 25 the last two arguments become -20 and -10.
                    us[i] = Field.Create<UFOA>(2, i * 20, 5 - i, 15 - i);
                }
                else if (i <= us.Length / 2)
                {
                    us[i] = Field.Create<UFOB>(1, a * 20, -a, 2);
                    a++;
                }
                else if (i <= us.Length / 2 + 10)
                {
                    us[i] = Field.Create<UFOC>(1, b * 50, -b, 2);
                    b++;
                }
                else if (i <= us.Length / 2 + 20)
                {
                    AddMis(ref count);
                }
                else if (i <= us.Length - 2)
                {
                    us[i] = Field.Create<UFOB>(1, a * 20, -a, 2);
                    a++;
                }
                else if (i == us.Length - 1)
                {
                    b = 5;
                    us[i] = Field.Create<BossUFO>(50, b * 50, -b, 2);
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
