using System;
using System.Windows.Forms;

namespace SampleStandaloneGame
{
    /// <summary>
    /// Stand-in: a sample standalone game. It shows a window and exits when the window is closed.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "SampleStandaloneGame", Width = 320, Height = 200 };
            form.Controls.Add(new Label { Text = "Примерна самостоятелна игра", Dock = DockStyle.Fill });
            Application.Run(form);
        }
    }
}
