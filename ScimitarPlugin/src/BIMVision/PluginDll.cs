/*
 * Exports the plugin's entry points as native functions the viewer calls, and each forwards to one
 * lazily created Plugin subclass instance. The static constructor first hooks assembly resolution
 * so that dependencies load from the plugin's data folder. The key buffer is set by get_plugin_key
 * and cleared on load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using RGiesecke.DllExport;

namespace BIMVision {
    public class DemoModeCallLimitException : Exception {
        public DemoModeCallLimitException() {

        }
    }

    public class PluginDll {

        /// <summary>
        /// Created on first use in a thread-safe way, from the first type in Plugin's assembly that
        /// derives from Plugin but is not Plugin itself.
        /// </summary>
        static readonly Lazy<Plugin> plugin_ = new Lazy<Plugin>(
            () => (Plugin)Activator.CreateInstance(typeof(Plugin).Assembly.GetTypes().FirstOrDefault(t => t != typeof(Plugin) && typeof(Plugin).IsAssignableFrom(t))),
            true);

        static PluginDll() {
            // set path for all plugin dependencies
            var sCurrentAssemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            // For an assembly named Scimitar in folder A\B, dependencies are looked up in
            // A\plugins_x64\Scimitar_data.
            AddPluginDependencyDirectory(Path.Combine(Path.Combine(Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName, "plugins_x64"), sCurrentAssemblyName + "_data"));
        }
        public static void AddPluginDependencyDirectory(string directory) {
            if (directory == null)
                throw new ArgumentNullException("directory");

            // Each call adds a separate handler with its own cache, keyed by full path and
            // ignoring case, so a dependency loads once per handler.
            var assemblyCache = new Dictionary<string, Assembly>(StringComparer.InvariantCultureIgnoreCase);
            AppDomain.CurrentDomain.AssemblyResolve += (o, e) => {
                var assemblyName = new AssemblyName(e.Name);
                var assemblyPath = Path.Combine(directory, assemblyName.Name + ".dll");
                Assembly assembly;
                if (assemblyCache.TryGetValue(assemblyPath, out assembly))
                    return assembly;
                // The assembly is loaded from bytes read into memory; returning null when the file
                // is absent lets other resolvers try.
                if (File.Exists(assemblyPath))
                    return assemblyCache[assemblyPath] = Assembly.Load(File.ReadAllBytes(assemblyPath));
                return null;
            };
        }

        protected static Plugin CurrentPlugin { get { return plugin_.Value; } }

        [DllExport("get_api_verion")]
        static void get_api_verion(ref ApiVersion viewer, ref ApiVersion plugin) {
            CurrentPlugin.GetApiVersion(viewer, ref plugin);
        }
        [DllExport("get_plugin_info")]
        static void get_plugin_info(ref PluginInfo info) {
            CurrentPlugin.GetPluginInfo(ref info);
        }

        /// <summary>
        /// Holds the last returned key so the array stays referenced while the viewer uses its
        /// address.
        /// </summary>
        static byte[] key;

        [DllExport("get_plugin_key")]
        static IntPtr get_plugin_key() {
            key = CurrentPlugin.GetPluginKey();
            // Only a key of exactly 292 bytes is handed out; a null key or any other length gives
            // a zero pointer.
            if (key != null && key.Length == 292)
                return Marshal.UnsafeAddrOfPinnedArrayElement(key, 0);
            else
                return IntPtr.Zero;
        }
        [DllExport("on_plugin_load")]
        static void on_plugin_load(PLUGIN_ID plugin_id, bool registered, IntPtr viewer_hwnd) {
            key = null;
            CurrentPlugin.OnLoad(plugin_id, registered, viewer_hwnd);
        }
        [DllExport("on_call_limit")]
        static void on_call_limit() {
            CurrentPlugin.OnCallLimit();
            // Always throws after notifying the plugin, so the exception reaches the caller even
            // when OnCallLimit returns normally.
            throw new DemoModeCallLimitException();

        }
        [DllExport("on_plugin_unload")]
        static void on_plugin_unload() {
            CurrentPlugin.OnUnload();
        }
        [DllExport("on_gui_colors_change")]
        static void on_gui_colors_change() {
            CurrentPlugin.OnGuiColorsChange();
        }
        [DllExport("on_drag_enter")]
        static int on_drag_enter([MarshalAs(UnmanagedType.LPStr)]string text, int x, int y) {
            // Drop-effect results travel as their int values in both directions.
            return (int)CurrentPlugin.OnDragEnter(text, x, y);
        }
        [DllExport("on_drag_over")]
        static int on_drag_over(int x, int y, int effect) {
            return (int)CurrentPlugin.OnDragOver(x, y, (DropEffect)effect);
        }
        [DllExport("on_drop")]
        static int on_drop([MarshalAs(UnmanagedType.LPStr)]string text, int x, int y, int effect) {
            return (int)CurrentPlugin.OnDrop(text, x, y, (DropEffect)effect);
        }
        [DllExport("on_error")]
        static int on_error() {
            return (int)CurrentPlugin.OnError();
        }
        [DllExport("on_undo_redo_action")]
        static void on_undo_redo_action(UInt32 action_id, int undo_redo_reset) {
            CurrentPlugin.OnUndoRedoAction(action_id, undo_redo_reset);
        }
    }
}
