/*
 * Contract for loading a file and running it in one call.
 */
namespace SharedGameLibraries
{
    public interface IAssemblyLoader
    {
        void LoadAndRun(string file);
    }
}
