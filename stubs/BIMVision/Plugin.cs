// Stand-in for the BIM viewer's plug-in SDK: the base class and the structs that PluginDll and
// the plug-in use, written from their calls. It is compiled into the plug-in's assembly, where
// PluginDll looks for the class that derives from Plugin.
using System;

namespace BIMVision
{
    public struct ApiVersion
    {
        public int major;
        public int minor;
    }

    public struct PluginInfo
    {
        public string name;
    }

    /// <summary>The viewer's handle of a loaded plug-in.</summary>
    public struct PLUGIN_ID
    {
    }

    /// <summary>The viewer's handle of an object of the model.</summary>
    public struct OBJECT_ID
    {
        internal int index;
    }

    public struct OBJECT_TYPE_STYLE_REF
    {
    }

    public enum DropEffect
    {
        None
    }

    public struct Vertex
    {
        public double x, y, z;
    }

    public struct Edge
    {
        public Vertex v1, v2;
    }

    public struct Face
    {
        public Vertex v1, v2, v3;
    }

    public struct Color
    {
        public byte r, g, b, a;
    }

    /// <summary>
    /// What the viewer calls through PluginDll's exports. A plug-in answers the version, its info,
    /// its key and the load and call-limit events; the other events do nothing here.
    /// </summary>
    public abstract class Plugin
    {
        public abstract void GetApiVersion(ApiVersion viewer, ref ApiVersion plugin);
        public abstract void GetPluginInfo(ref PluginInfo info);
        public abstract byte[] GetPluginKey();
        public abstract void OnLoad(PLUGIN_ID plugin_id, bool registered, IntPtr viewer_hwnd);
        public abstract void OnCallLimit();

        public virtual void OnUnload() { }
        public virtual void OnGuiColorsChange() { }
        public virtual DropEffect OnDragEnter(string text, int x, int y) { return DropEffect.None; }
        public virtual DropEffect OnDragOver(int x, int y, DropEffect effect) { return DropEffect.None; }
        public virtual DropEffect OnDrop(string text, int x, int y, DropEffect effect) { return DropEffect.None; }
        public virtual DropEffect OnError() { return DropEffect.None; }
        public virtual void OnUndoRedoAction(UInt32 action_id, int undo_redo_reset) { }
    }
}
