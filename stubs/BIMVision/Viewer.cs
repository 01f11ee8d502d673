// Stand-in for the BIM viewer itself: the model it has open, loaded from a small JSON file, the
// texts and ribbon buttons that the plug-in gives it, and the plug-in's exports, found by their
// DllExport names as the viewer finds a plug-in's native exports. It accepts no plug-in key, so a
// plug-in always runs unregistered, in demo mode: from the hundredth API call on, each call first
// calls the plug-in's on_call_limit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using RGiesecke.DllExport;

namespace BIMVision
{
    public static class Viewer
    {
        public class ModelObject
        {
            public ApiWrapper.ObjectInfo info = new ApiWrapper.ObjectInfo();
            public string global_id;
            /// <summary>The global id of the storey object that holds this one.</summary>
            public string storey;
            public bool selected;
            public List<ApiWrapper.Property2> properties = new List<ApiWrapper.Property2>();
            public List<ApiWrapper.GeometryPiece> geometry = new List<ApiWrapper.GeometryPiece>();
        }

        public class ModelFile
        {
            public string ifc_path;
            public List<ModelObject> objects = new List<ModelObject>();
        }

        public const int CallLimit = 100;

        public static ModelFile Model = new ModelFile();
        public static readonly Dictionary<string, string> Texts = new Dictionary<string, string>();
        public static readonly List<KeyValuePair<string, Action>> Buttons = new List<KeyValuePair<string, Action>>();
        public static bool Closed;
        static int calls;
        static bool inCallLimit;

        /// <summary>Opens a model; its IFC path is taken relative to the model file.</summary>
        public static void LoadModel(string path)
        {
            Model = JsonConvert.DeserializeObject<ModelFile>(File.ReadAllText(path));
            Model.ifc_path = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), Model.ifc_path));
            Closed = false;
            calls = 0;
        }

        public static void ClickButton(int index)
        {
            Buttons[index].Value();
        }

        /// <summary>Calls the plug-in's export of that name; what the export throws reaches the caller as it is.</summary>
        public static object CallExport(string name, params object[] args)
        {
            MethodInfo export = typeof(PluginDll).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Single(m => m.GetCustomAttribute<DllExportAttribute>()?.ExportName == name);
            try
            {
                return export.Invoke(null, args);
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        internal static void CountCall()
        {
            if (inCallLimit || ++calls < CallLimit)
                return;
            inCallLimit = true;
            try
            {
                CallExport("on_call_limit");
            }
            finally
            {
                inCallLimit = false;
            }
        }
    }
}
