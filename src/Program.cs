using System.Windows.Forms;
class Program
{
    static void Main() 
    {
        // The game is set up and drawn once before Application.Run starts the message loop.
        MainForm watcher = new MainForm();
        World.Initialize(watcher);
        World.Draw();
        StartForm(watcher);
    }
    static void StartForm(Form Form)
    {
        Application.Run(Form);
    }
}
