/*
 * Reads every row of the game_stats table into GameStats objects and inserts new results into it,
 * using a connection the caller has already opened.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace Launcher
{
    static class OfflineGameStats
    {
        public static List<GameStats> GetFromDatabaseConnection(SQLiteConnection connection)
        {
            List<GameStats> statsList = new List<GameStats>();

            string queryStr = "SELECT * FROM game_stats";

            using (var cmd = new SQLiteCommand(queryStr, connection))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    string gameName = reader["game_name"].ToString();
                    GameScore gameScore = GameScore.Parse(reader["game_score"].ToString());
                    // game_time is read as a date-time, and only its hour, minute and second are
                    // kept. A stored 00:02:05 reads back as 2 minutes 5 seconds, and any day or
                    // fraction of a second is dropped.
                    DateTime gameTimeDateTime = DateTime.Parse(reader["game_time"].ToString());
                    TimeSpan gameTime = new TimeSpan(gameTimeDateTime.Hour, gameTimeDateTime.Minute, gameTimeDateTime.Second);
                    // DateTime.Parse throws on text it cannot read, which ends the whole read
                    // without returning a partial list.
                    DateTime gameFinishDate = DateTime.Parse(reader["gamestats_date_finished"].ToString());

                    statsList.Add(new GameStats(gameName, gameScore, gameTime, gameFinishDate));
                }
            }

            return statsList;
        }

        public static bool SaveScore(SQLiteConnection connection, string gameName, string score, DateTime gameTime)
        {
            // The VALUES list names no columns, so it relies on the table having exactly these
            // five columns in this order, with NULL given for the first.
            string queryStr = "INSERT INTO game_stats VALUES ( NULL, @name, @score, @time, @dateFinished )";

            using (var cmd = new SQLiteCommand(queryStr, connection))
            {
                SQLiteParameter param_name = new SQLiteParameter("@name", System.Data.DbType.String) { Value = gameName };
                SQLiteParameter param_score = new SQLiteParameter("@score", System.Data.DbType.String) { Value = score };
                SQLiteParameter param_time = new SQLiteParameter("@time", System.Data.DbType.Time) { Value = gameTime };
                // The finish date is the current local time, not a value passed in by the caller.
                SQLiteParameter param_date_finished = new SQLiteParameter("@dateFinished", System.Data.DbType.DateTime) { Value = DateTime.Now };

                cmd.Parameters.Add(param_name);
                cmd.Parameters.Add(param_score);
                cmd.Parameters.Add(param_time);
                cmd.Parameters.Add(param_date_finished);

                return cmd.ExecuteNonQuery() > 0;
            }
        }
    }
}
