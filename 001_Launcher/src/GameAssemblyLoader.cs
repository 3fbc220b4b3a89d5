using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PluginInterface;
using System.Security.Permissions;
using SharedGameLibraries;

namespace Launcher
{
    /// <summary>
    /// Created inside the game domain through CreateInstanceAndUnwrap. Deriving from
    /// MarshalByRefObject lets the launcher call it across domains through a proxy.
    /// </summary>
    [SecurityPermission(SecurityAction.Demand, Infrastructure = true)]
    public class GameAssemblyLoader : MarshalByRefObject, IAssemblyLoader
    {
        #region Delegates/Events

        public event EventHandler OnViewFormClosed;

        #endregion

        private frmGameHost hostForm;

        public GameAssemblyLoader()
        {
            // These handlers are registered in the domain that constructs this object, which is
            // the game domain; ThreadException is registered on each host form's own thread.
            // Plugin exceptions are logged there and the host form is closed.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject is Exception)
            {
                Logger.LogAndSendException((Exception)e.ExceptionObject);
            }
            hostForm.Close();
        }

        void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Logger.LogAndSendException(e.Exception);
            hostForm.Close();
        }

        /// <summary>
        /// Closing the host form is what reports the game's end to GameDomain.
        /// </summary>
        void hostForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (OnViewFormClosed != null)
                OnViewFormClosed(this, EventArgs.Empty);
        }

        public void LoadAndRun(string file)
        {
            Assembly assembly = Assembly.LoadFrom(file);
            Type iGameType = typeof(IGamePlugin);
            IGamePlugin pluginInstance = null;
                
            // Every public type that implements IGamePlugin, matched by interface name, is created
            // and shown in its own host form, which runs its own message loop on an STA thread of
            // the game domain. hostForm keeps only the last one.
            foreach (Type type in assembly.GetTypes())
            {
                if (type.IsPublic)
                {
                    if (type.GetInterface(iGameType.Name) != null)
                    {
                        pluginInstance = Activator.CreateInstance(type) as IGamePlugin;
                        if(pluginInstance != null)
                        {
                            pluginInstance.Initialize();
                            // The score is assigned after Initialize has run.
                            pluginInstance.GameScore = GamePluginHost.gameStats;
                            hostForm = new frmGameHost(pluginInstance);
                            hostForm.FormClosed += new FormClosedEventHandler(hostForm_FormClosed);
                            // DoEvents after the loop ends lets the closed window's destruction
                            // reach the screen before the thread exits.
                            Thread formThread = new Thread(form =>
                            {
                                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                                Application.Run((Form)form);
                                Application.DoEvents();
                            });
                            formThread.SetApartmentState(ApartmentState.STA);
                            formThread.Start(hostForm);
                        }
                    }
                }
            }
        }
    }
}
