using System;
using System.Collections.Generic;
using System.Linq;

namespace Launcher
{
    class GameScore
    {
        Dictionary<string, string> scoresGroupsMap = new Dictionary<string, string>();

        /// <summary>
        /// Input is "group=value" pairs split on ';', e.g. "time=12;moves=40" gives two groups.
        /// </summary>
        private GameScore(string csvScore)
        {
            try
            {
                string[] scores = csvScore.Split(';');

                foreach (string score in scores)
                {
                    string[] group = score.Split('=');

                    // A pair without '=' or a repeated group name is skipped, so the later pairs
                    // are still read; the first value of a group is kept.
                    if (group.Length > 1 && !scoresGroupsMap.ContainsKey(group[0]))
                        scoresGroupsMap.Add(group[0], group[1]);
                }
            }
            catch
            {
                //We already initialized the scores groups map.
            }
        }

        public static GameScore Parse(string csvScore)
        {
            // Null, empty or whitespace-only input yields null rather than an empty score, so
            // callers must check.
            if (String.IsNullOrWhiteSpace(csvScore))
                return null;

            return new GameScore(csvScore);
        }

        public List<string> ScoreGroups
        {
            get
            {
                // Copies the keys, so changing the list does not touch the map.
                return scoresGroupsMap.Keys.ToList();   
            }
        }

        public List<string> Scores
        {
            get
            {
                return scoresGroupsMap.Values.ToList();
            }
        }

        public Dictionary<string, string> ScoresGroupsMap
        {
            get
            {
                return scoresGroupsMap;
            }
        }
    }
}
