/*
 * Answers the viewer's plug-in calls and, on load, sets up Controller's shared api, log and texts
 * from this assembly's folder. It then either adds a ribbon button that opens the Controller's
 * window, or hands over to Controller.RunServerSide, which writes the model out and closes the
 * viewer.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BIMVision;
using ScimitarPlugin.Model;

namespace ScimitarPlugin
{
    /// <summary>
    /// The plug-in as the viewer loads it through PluginDll's exports.
    /// </summary>
    public class ConnectorPlugin : Plugin
    {
        readonly Controller controller = new Controller();

        public override void GetApiVersion(ApiVersion viewer, ref ApiVersion plugin)
        {
            plugin.major = 1;
            plugin.minor = 0;
        }

        public override void GetPluginInfo(ref PluginInfo info)
        {
            info.name = Controller.sProgramName;
        }

        /// <summary>
        /// No key is made, so the viewer loads the plug-in unregistered.
        /// </summary>
        public override byte[] GetPluginKey()
        {
            return null;
        }

        public override void OnLoad(PLUGIN_ID plugin_id, bool registered, IntPtr viewer_hwnd)
        {
            string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            Controller.api = new ApiWrapper(plugin_id);
            Controller.log = new LogWriter(folder);
            Controller.api.LoadTexts(Path.Combine(folder, "ScimitarPlugin.texts"));
            // Controller.api and Controller.log must be set before this point, since the licence
            // query, GetText and RunServerSide all use them.
            PluginStatus status = ProcessInfoHelper.IsPluginMode(viewer_hwnd, Controller.api.IsOnlineLicense());
            if (status.bPlugin)
                Controller.api.CreateButton(Controller.api.GetText("btn_Create"), controller.ShowForm);
            else
                Controller.RunServerSide(status);
        }

        public override void OnCallLimit()
        {
            Controller.log.Debug("Demo mode: the viewer's call limit is reached");
            // Viewer.CountCall skips counting while on_call_limit runs, so the GetText call here
            // does not call this method again.
            MessageBox.Show(Controller.api.GetText("sCallLimit"), Controller.sProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
