/*
 * Builds the main form, passes it to World.Initialize, calls World.Draw, then runs the form until
 * it closes.
 */
using System.Windows.Forms;
class Program
{
    static void Main() 
    {
        MainForm form = new MainForm();
        World.Initialize(form);
        World.Draw();
        StartForm(form);
    }
    static void StartForm(Form Form)
    {
        Application.Run(Form);
    }
}
