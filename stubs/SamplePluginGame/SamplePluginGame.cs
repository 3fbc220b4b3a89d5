using System;
using System.Windows.Forms;
using PluginInterface;

namespace SamplePluginGame
{
    /// <summary>
    /// Stand-in: a sample plugin game. Each click on "Точка" scores a point; "Край" reports the
    /// points and the time played through GameScore; "Грешка" throws, as a faulty game would.
    /// </summary>
    public class SamplePluginGame : IGamePlugin
    {
        private UserControl viewPort;
        private int points;
        private DateTime started;

        public void Initialize()
        {
            started = DateTime.Now;
            viewPort = new UserControl();

            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill };
            var point = new Button { Name = "btnPoint", Text = "Точка", AutoSize = true };
            point.Click += (o, e) => points++;
            var finish = new Button { Name = "btnFinish", Text = "Край", AutoSize = true };
            finish.Click += (o, e) => GameScore.SaveScore("points=" + points + ";clicks=" + (points + 1), DateTime.Today + (DateTime.Now - started));
            var fault = new Button { Name = "btnFault", Text = "Грешка", AutoSize = true };
            fault.Click += (o, e) => { throw new InvalidOperationException("Sample game fault"); };

            flow.Controls.AddRange(new Control[] { point, finish, fault });
            viewPort.Controls.Add(flow);
        }

        public UserControl ViewPort
        {
            get { return viewPort; }
        }

        public IGameScore GameScore { get; set; }
    }
}
