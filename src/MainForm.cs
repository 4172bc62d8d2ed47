/*
 * A window whose only interaction is one dropdown menu that restarts the application, exits it, or
 * hides this window and shows a SecondaryForm in its place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public class MainForm : Form
{
	private IContainer components;

	private MenuStrip mainMenuStrip;

	private ToolStripMenuItem menuMenuItem;

	private ToolStripMenuItem restartMenuItem;

	private ToolStripMenuItem openMenuItem;

	private ToolStripMenuItem exitMenuItem;

	public MainForm()
	{
		InitializeComponent();
	}

	private void restartMenuItem_Click(object sender, EventArgs e)
	{
		// Hiding first takes the window off screen before Restart closes the application and
		// starts it again.
		Hide();
		Application.Restart();
	}

	private void exitMenuItem_Click(object sender, EventArgs e)
	{
		Application.Exit();
	}

	private void openMenuItem_Click(object sender, EventArgs e)
	{
		Hide();
		// This form is only hidden, not closed, so it stays open in the background.
		new SecondaryForm().Show();
	}

	private void mainMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
	{
	}

	protected override void Dispose(bool disposing)
	{
		// Owned components are released only on an explicit Dispose, not during finalization.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
		mainMenuStrip = new MenuStrip();
		menuMenuItem = new ToolStripMenuItem();
		restartMenuItem = new ToolStripMenuItem();
		openMenuItem = new ToolStripMenuItem();
		exitMenuItem = new ToolStripMenuItem();
		mainMenuStrip.SuspendLayout();
		SuspendLayout();
		mainMenuStrip.Items.AddRange(new ToolStripItem[1] { menuMenuItem });
		mainMenuStrip.Location = new Point(0, 0);
		mainMenuStrip.Name = Module.ɲʩɨшhJʅmʟʧfɓ57sъɑqШʩC<string>(-1028493846);
		mainMenuStrip.Size = new Size(784, 24);
		mainMenuStrip.TabIndex = 1;
		mainMenuStrip.Text = Module.ʁɫɿɥɎRfОʋɮɴ8ʘЁD7ɝCCыB<string>(1590038353);
		mainMenuStrip.ItemClicked += mainMenuStrip_ItemClicked;
		menuMenuItem.CheckOnClick = true;
		menuMenuItem.DropDownItems.AddRange(new ToolStripItem[3] { restartMenuItem, openMenuItem, exitMenuItem });
		menuMenuItem.Name = Module.ʁɫɿɥɎRfОʋɮɴ8ʘЁD7ɝCCыB<string>(895406549);
		menuMenuItem.Size = new Size(53, 20);
		menuMenuItem.Text = Module.ʁɫɿɥɎRfОʋɮɴ8ʘЁD7ɝCCыB<string>(132347717);
		restartMenuItem.Name = Module.tʃBʂзʭɔɼуqмкFɕЦwEуrɗF<string>(213409993);
		restartMenuItem.Size = new Size(180, 22);
		restartMenuItem.Text = Module.ɲʩɨшhJʅmʟʧfɓ57sъɑqШʩC<string>(258911196);
		restartMenuItem.Click += restartMenuItem_Click;
		openMenuItem.Name = Module.MɠʖcЬʫ3AJɄWʋʫʪОɼxanɫG<string>(1637403765);
		openMenuItem.Size = new Size(180, 22);
		openMenuItem.Text = Module.MɠʖcЬʫ3AJɄWʋʫʪОɼxanɫG<string>(-1641756584);
		openMenuItem.Click += openMenuItem_Click;
		exitMenuItem.Name = Module.MɠʖcЬʫ3AJɄWʋʫʪОɼxanɫG<string>(-625949637);
		exitMenuItem.Size = new Size(180, 22);
		exitMenuItem.Text = Module.tʃBʂзʭɔɼуqмкFɕЦwEуrɗF<string>(401638009);
		exitMenuItem.Click += exitMenuItem_Click;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		CausesValidation = false;
		ClientSize = new Size(784, 561);
		ControlBox = false;
		Controls.Add(mainMenuStrip);
		Cursor = Cursors.Default;
		Icon = (Icon)resources.GetObject(Module.tʃBʂзʭɔɼуqмкFɕЦwEуrɗF<string>(-898638260));
		ImeMode = ImeMode.On;
		MainMenuStrip = mainMenuStrip;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = Module.КɐлɫɐeʣɡɤʕMɁʥɛJh6AɚɝF<string>(-1649238650);
		StartPosition = FormStartPosition.CenterScreen;
		Text = Module.КɐлɫɐeʣɡɤʕMɁʥɛJh6AɚɝF<string>(431601717);
		mainMenuStrip.ResumeLayout(false);
		mainMenuStrip.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
