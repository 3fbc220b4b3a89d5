using System;

namespace Launcher
{
    /// <summary>
    /// Holds the single running game domain and its loader. GameDomain replaces both each time a
    /// plugin game starts.
    /// </summary>
    public static class DomainManager
    {
        /// <summary>
        /// Gets or sets the current domain.
        /// </summary>
        /// <value>The current domain.</value>
        public static AppDomain CurrentDomain { get; set; }

        /// <summary>
        /// Gets or sets the current assembly loader.
        /// </summary>
        /// <value>The current assembly loader.</value>
        public static GameAssemblyLoader CurrentAssemblyLoader { get; set; }
    }
}
