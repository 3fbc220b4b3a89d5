using PluginInterface;
using System;
using System.Windows.Forms;

using System.Timers;


namespace Launcher
{
    public partial class frmGameHost : Form
    {
        IGamePlugin currentPlugin;
        public frmGameHost()
        {


            InitializeComponent();
            // The window is 80% of the screen width and 70% of its height, so 1920x1080 gives
            // 1536x756.
            this.Width = (int)(Screen.PrimaryScreen.Bounds.Width * 0.8f);
            this.Height = (int)(Screen.PrimaryScreen.Bounds.Height * 0.7f);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        public frmGameHost(IGamePlugin p)
            : this()
        {
            // The viewport is sized to the panel once here. After that it is resized on Resize and
            // ResizeEnd.
            pnlViewPort.Controls.Add(p.ViewPort);
            ResizePluginViewPort(p.ViewPort);
            Text = AppDomain.CurrentDomain.FriendlyName;
            currentPlugin = p;
        }

        private void ResizePluginViewPort(UserControl viewPort)
        {
            viewPort.Width = this.pnlViewPort.Width;
            viewPort.Height = this.pnlViewPort.Height;
        }

        private void btnLoadPlugins_Click(object sender, EventArgs e)
        {
            
        }

        
        /// <summary>
        /// ResizeEnd fires only after a drag-resize finishes, not on maximize, which is why
        /// Resize forwards here.
        /// </summary>
        private void frmGameHost_ResizeEnd(object sender, EventArgs e)
       {
           
            currentPlugin.ViewPort.Width = this.pnlViewPort.Width;
            currentPlugin.ViewPort.Height = this.pnlViewPort.Height;
       }

       

        private void frmGameHost_Resize(object sender, EventArgs e)
        {
            // Resize also fires while the constructor sizes the window, before the plugin is set.
            if (currentPlugin != null)
                frmGameHost_ResizeEnd(sender, e);
        }

        private void frmGameHost_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
    }
}
