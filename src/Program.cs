using System;
using System.Windows.Forms;

/// <summary>Starts the settings program</summary>
internal static class Program
{
    /// <summary>The main entry point of the program</summary>
    [STAThread]
    private static void Main()
    {
        Application.Run(new MainForm());
    }
}
