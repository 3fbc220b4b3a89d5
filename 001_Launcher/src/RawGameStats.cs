using System;

namespace Launcher
{
    /// <summary>
    /// One score as the server returns it; Score is the "group=value;..." text.
    /// </summary>
    public class RawGameStats
    {
        public string GameName { get; set; }
        public string Score { get; set; }
        public TimeSpan TimeFinished { get; set; }
        public DateTime DateScored { get; set; }
    }
}
