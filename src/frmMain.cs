using System;
using System.Drawing;
using System.Windows.Forms;

internal class frmMain : GlobalVariables
{
	public static BufferedGraphics ourBufferGraph;
	static JustaPoint[] ourStars;
	
	public static void Initialize(Form ap)
	{
		GlobalVariables.ourBackBufferWidth = GetWidth(ap);
		GlobalVariables.ourBackBufferHeight = GetHeight(ap);
		// Sized once from the form's current size; nothing here reallocates the buffer on resize.
		ourBufferGraph = Allocate(GetContext(), CreateGraphics(ap), new Rectangle(0, 0, GlobalVariables.ourBackBufferWidth, GlobalVariables.ourBackBufferHeight));
	}

	public static void SetupGraphics(Form ap)
	{
		Initialize(ap);
		Timer mobjTimer = CreateTimer();
		SetInterval(mobjTimer, 35);
		// A Forms timer ticks through the message loop, so when this runs on the UI thread no tick
		// fires before the star array below exists.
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
		JustaPoint[] array = ourStars;
		for (int i = 0; i < array.Length; i++)
		{
			JustaPoint star = array[i];
			if (star != null)
			{
				star.DrawStarStuff();
			}
		}
		// Copies the finished frame to the window in one step, so partial drawing never shows.
		Render(ourBufferGraph);
	}

	public static void MakePointList()
	{
		GlobalVariables.Movestar(GlobalVariables.ourBackBufferWidth, GlobalVariables.ourBackBufferHeight);
		JustaPoint[] array = ourStars;
		for (int i = 0; i < array.Length; i++)
		{
			// No null check: every slot must be filled by MakeStaticStarField.
			array[i].Move();
		}
	}

	public static void MakeStaticStarField()
	{
		ourStars = new JustaPoint[50];
		for (int i = 0; i < ourStars.Length; i++)
		{
			// Star i = 3 gets 60 and -3 as its second and third arguments.
			ourStars[i] = GlobalVariables.CreateStar<FieldStar>(10, i * 20, -i, 2);
		}
	}

	internal static int GetWidth(Control ap)
	{
		return ap.Width;
	}

	internal static int GetHeight(Control ap)
	{
		return ap.Height;
	}

	internal static BufferedGraphicsContext GetContext()
	{
		return BufferedGraphicsManager.Current;
	}

	internal static Graphics CreateGraphics(Control ap)
	{
		return ap.CreateGraphics();
	}

	internal static BufferedGraphics Allocate(BufferedGraphicsContext ap, Graphics aq, Rectangle ar)
	{
		return ap.Allocate(aq, ar);
	}

	internal static Timer CreateTimer()
	{
		return new System.Windows.Forms.Timer();
	}

	internal static void SetInterval(Timer ap, int aq)
	{
		ap.Interval = aq;
	}

	internal static void Start(Timer ap)
	{
		ap.Start();
	}

	internal static void AddHandler(Timer ap, EventHandler aq)
	{
		ap.Tick += aq;
	}

	internal static Graphics GetGraphics(BufferedGraphics ap)
	{
		return ap.Graphics;
	}

	internal static void Clear(Graphics ap, Color aq)
	{
		ap.Clear(aq);
	}

	internal static void Render(BufferedGraphics ap)
	{
		ap.Render();
	}
}
