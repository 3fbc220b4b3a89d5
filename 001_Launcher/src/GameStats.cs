/*
 * Holds one finished game's name, parsed score, play time and date, built either from raw stats or
 * directly from stored values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Launcher
{
    class GameStats
    {
        private GameStats(RawGameStats stats)
        {
            this.GameName = stats.GameName;
            // GameScore.Parse returns null for an empty or whitespace score, so Score may be null.
            this.Score = GameScore.Parse(stats.Score);
            this.TimeFinished = stats.TimeFinished;
            this.DateScored = stats.DateScored;
        }

        public GameStats(string gameName, GameScore gameScore, TimeSpan timeFinished, DateTime dateScored)
        {
            GameName = gameName;
            Score = gameScore;
            TimeFinished = timeFinished;
            DateScored = dateScored;
        }

        /// <summary>
        /// Returns null for null input; otherwise it returns one GameStats per raw entry, in the
        /// same order.
        /// </summary>
        public static List<GameStats> FromRawGameStats(List<RawGameStats> rawStats)
        {
            if (rawStats == null)
                return null;

            List<GameStats> gameStats = new List<GameStats>(rawStats.Count);

            foreach (RawGameStats stats in rawStats)
                gameStats.Add(new GameStats(stats));

            return gameStats;
        }

        public string GameName { get; private set; }
        public GameScore Score { get; private set; }
        public TimeSpan TimeFinished { get; private set; }
        public DateTime DateScored { get; private set; }
    }
}
