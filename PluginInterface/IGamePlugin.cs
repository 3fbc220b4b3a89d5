using System.Windows.Forms;

namespace PluginInterface
{
    /// <summary>
    /// A game that the launcher loads from a .dll into its own domain and shows in a host window.
    /// </summary>
    public interface IGamePlugin
    {
        void Initialize();

        UserControl ViewPort { get; }

        IGameScore GameScore { get; set; }
    }
}
