/*
 * Runs a starfield animation on a form: an off-screen buffer sized to the form is redrawn by a 35
 * ms Windows Forms timer. Each tick clears the buffer to black, draws every non-null star, renders
 * it to the form, then checks bounds and updates each star, so the frame shown is one step behind.
 * SetupGraphics must run first, since Initialize sets the buffer and Game size that Star drawing
 * and wrapping read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal class frmMain : Game
{
	public static BufferedGraphics ourBufferGraph;
	static GameObject[] ourStars;
	
	public static void Initialize(Form form)
	{
		Game.Width = GetWidth(form);
		Game.Height = GetHeight(form);
		// The buffer keeps the form's size from this moment; Game.Width and Game.Height are set
		// first because they bound it.
		ourBufferGraph = Allocate(GetContext(), CreateGraphics(form), new Rectangle(0, 0, Game.Width, Game.Height));
	}

	public static void SetupGraphics(Form form)
	{
		Initialize(form);
		// Tick is raised through the UI message loop, so when this runs on the UI thread no tick
		// fires before the star array exists.
		Timer mobjTimer = CreateTimer();
		SetInterval(mobjTimer, 35);
		Start(mobjTimer);
		AddHandler(mobjTimer, new EventHandler(MakeStar));
		MakeStaticStarField();
	}

	public static void MakeStar(object sender, EventArgs e)
	{
		CopyBitBetter();
		MakePointList();
	}

	public static void CopyBitBetter()
	{
		Clear(GetGraphics(ourBufferGraph), Color.Black);
		for (int i = 0; i < ourStars.Length; i++)
		{
			GameObject star = ourStars[i];
			if (star != null)
			{
				star.Draw();
			}
		}
		Render(ourBufferGraph);
	}

	public static void MakePointList()
	{
		Game.CheckBounds(Game.Width, Game.Height);
		for (int i = 0; i < ourStars.Length; i++)
		{
			ourStars[i].Update();
		}
	}

	public static void MakeStaticStarField()
	{
		ourStars = new GameObject[50];
		for (int i = 0; i < ourStars.Length; i++)
		{
			// Arguments vary with the index; for i=3 the call passes (10, 60, -3, 2).
			ourStars[i] = Game.Create<Star>(10, i * 20, -i, 2);
		}
	}

	internal static int GetWidth(Control control)
	{
		return control.Width;
	}

	internal static int GetHeight(Control control)
	{
		return control.Height;
	}

	internal static BufferedGraphicsContext GetContext()
	{
		return BufferedGraphicsManager.Current;
	}

	internal static Graphics CreateGraphics(Control control)
	{
		return control.CreateGraphics();
	}

	internal static BufferedGraphics Allocate(BufferedGraphicsContext context, Graphics graphics, Rectangle bounds)
	{
		return context.Allocate(graphics, bounds);
	}

	internal static Timer CreateTimer()
	{
		return new System.Windows.Forms.Timer();
	}

	internal static void SetInterval(Timer timer, int interval)
	{
		timer.Interval = interval;
	}

	internal static void Start(Timer timer)
	{
		timer.Start();
	}

	internal static void AddHandler(Timer timer, EventHandler handler)
	{
		timer.Tick += handler;
	}

	internal static Graphics GetGraphics(BufferedGraphics buffer)
	{
		return buffer.Graphics;
	}

	internal static void Clear(Graphics graphics, Color color)
	{
		graphics.Clear(color);
	}

	internal static void Render(BufferedGraphics buffer)
	{
		buffer.Render();
	}
}
