/*
 * Runs a plugin game in a fresh application domain and keeps at most one such domain alive through
 * the static DomainManager. The constructor unloads the previous domain, creates a new one based
 * in the launcher's folder, and creates a GameAssemblyLoader inside it. The launcher talks to that
 * loader through a remoting proxy. When the loader reports its host form closed, OnGameEnded is
 * raised here, and Dispose disconnects this object from remoting.
 */
using System;
using System.Reflection;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Security.Permissions;
using System.Security.Policy;
using System.Runtime.Remoting.Metadata.W3cXsd2001;

namespace Launcher
{
    public class GameDomain : MarshalByRefObject, IDisposable
    {
        private bool isDisposed = false;

        #region Delegates/Events

        public event EventHandler OnGameEnded;

        #endregion

        public GameDomain(Game game)
            :this(game.Information.MainDllPath, game.Information.Name)
        { }

        public GameDomain(string assemblyPath, string domainName)
        {
            try
            {
                if (DomainManager.CurrentDomain != null)
                {
                    // The loader reference is dropped before unloading because its proxy would
                    // point into a domain that no longer exists.
                    DomainManager.CurrentAssemblyLoader = null;
                    AppDomain.Unload(DomainManager.CurrentDomain);
                    DomainManager.CurrentDomain = null;
                    GC.Collect();
                }

                // The base and private bin path are both the launcher's folder, so the new domain
                // can find this assembly when the loader type is created in it.
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                AppDomainSetup ads = new AppDomainSetup() { ApplicationBase = path, PrivateBinPath = path };

                DomainManager.CurrentDomain = AppDomain.CreateDomain(domainName, null, ads);
                // This handler is attached to the launcher's domain, not to the new one, and only
                // once: it is static, so removing it first keeps one copy across game starts.
                AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(CurrentDomain_AssemblyResolve);
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

                // CreateInstanceAndUnwrap builds the loader inside the new domain and returns a
                // proxy, so the LoadAndRun call below executes there.
                DomainManager.CurrentAssemblyLoader = (GameAssemblyLoader)DomainManager.CurrentDomain.CreateInstanceAndUnwrap(Assembly.GetExecutingAssembly().FullName, typeof(GameAssemblyLoader).FullName);
                // This object is a MarshalByRefObject, so the loader holds it by reference and
                // calls this handler back across domains.
                DomainManager.CurrentAssemblyLoader.OnViewFormClosed += new EventHandler(CurrentAssemblyLoader_OnViewFormClosed);
                DomainManager.CurrentAssemblyLoader.LoadAndRun(assemblyPath);
            }
            catch
            {
                // Any failure while creating the domain or loading the game is reported as the game
                // ending and then passed on to the caller, since no handler is attached yet while
                // the constructor runs.
                if (OnGameEnded != null)
                    OnGameEnded(this, EventArgs.Empty);
                throw;
            }
        }

        ~GameDomain()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing)
                {
                    // Disconnect runs only on an explicit Dispose; the finalizer path just marks
                    // the object disposed.
                    this.Disconnect();
                }
                isDisposed = true;
            }
        }

        private void Disconnect()
        {
            RemotingServices.Disconnect(this);
        }

        #region Event Functions

        void CurrentAssemblyLoader_OnViewFormClosed(object sender, EventArgs e)
        {
            if (OnGameEnded != null)
                OnGameEnded(this, EventArgs.Empty);
        }

        #endregion

        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            // Returning null gives an infinite lease, so the game domain's reference to this
            // object does not expire while a game runs.
            return null;
        }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // When no requesting assembly is known, returning null leaves the failure to the
            // runtime.
            if (args.RequestingAssembly == null)
            {
                return null;
            }

            try
            {
                Assembly assembly = Assembly.Load(args.Name);
                if (assembly != null)
                {
                    return assembly;
                }
            }
            catch
            {
            }

            string[] nameParts = args.Name.Split(new char[] { ',' });
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\" + nameParts[0].Trim() + ".dll";

            return Assembly.LoadFrom(path);
        }
    }
}
