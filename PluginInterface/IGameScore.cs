using System;

namespace PluginInterface
{
    public interface IGameScore
    {
        /// <summary>
        /// The score is "group=value" pairs split on ';'.
        /// </summary>
        void SaveScore(string score, DateTime scoreTime);
    }
}
