// Does the viewer's part for the plug-in, and no more: it opens model.json in the stand-in viewer,
// calls the plug-in's exports in the viewer's order, clicks the plug-in's ribbon button and runs
// the windows until the plug-in's window is closed.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BIMVision;

static class Program
{
    [STAThread]
    static void Main()
    {
        Viewer.LoadModel(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.json"));

        object[] versions = { new ApiVersion { major = 1, minor = 0 }, new ApiVersion() };
        Viewer.CallExport("get_api_verion", versions);
        object[] info = { new PluginInfo() };
        Viewer.CallExport("get_plugin_info", info);
        IntPtr key = (IntPtr)Viewer.CallExport("get_plugin_key");
        ApiVersion plugin = (ApiVersion)versions[1];
        Console.WriteLine("Plug-in: " + ((PluginInfo)info[0]).name + ", API " + plugin.major + "." + plugin.minor + ", key: " + (key == IntPtr.Zero ? "none" : "given"));

        // The stand-in accepts no key, so the plug-in is loaded unregistered.
        Viewer.CallExport("on_plugin_load", new PLUGIN_ID(), false, IntPtr.Zero);
        if (Viewer.Buttons.Count > 0)
        {
            Console.WriteLine("Clicking the ribbon button: " + Viewer.Buttons[0].Key);
            Viewer.ClickButton(0);
            Timer timer = new Timer { Interval = 250 };
            timer.Tick += (s, e) =>
            {
                if (Viewer.Closed || !Application.OpenForms.Cast<Form>().Any(f => f.Visible))
                    Application.ExitThread();
            };
            timer.Start();
            Application.Run();
        }
        Viewer.CallExport("on_plugin_unload");
    }
}
