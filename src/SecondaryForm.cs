using System.Windows.Forms;

/// <summary>
/// The window behind the menu's Open item: the moving star field. The main window is only hidden
/// and has no control box, so closing this one ends the program.
/// </summary>
public class SecondaryForm : Form
{
	public SecondaryForm()
	{
		frmMain.SetupGraphics(this);
	}

	protected override void OnFormClosed(FormClosedEventArgs e)
	{
		base.OnFormClosed(e);
		Application.Exit();
	}
}
