using System.Windows.Forms;
class Program
{
    static void Main() 
    {
        // The game is set up and drawn once before Application.Run starts the message loop.
        Watcher watcher = new Watcher();
        Game.Initing(watcher);
        Game.Paint();
        StartForm(watcher);
    }
    static void StartForm(Form Form)
    {
        Application.Run(Form);
    }
}
