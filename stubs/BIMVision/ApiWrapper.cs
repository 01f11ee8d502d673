// Stand-in for the BIM viewer's API wrapper: the calls that the plug-in makes, answered from the
// in-memory viewer of stubs/BIMVision/Viewer.cs. Every call is counted as the viewer counts the
// calls of an unregistered plug-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BIMVision
{
    public class ApiWrapper
    {
        public class ObjectInfo
        {
            public string object_type;
            public string element_type;
            public string ifc_entity_name;
            public string name;
            public string description;
        }

        public class Property2
        {
            public string set_name;
            public string name;
            public string value;
        }

        /// <summary>One face set of an object, with its faces, edges and colours.</summary>
        public class GeometryPiece
        {
            public Face[] faces;
            public Edge[] edges;
            public Color face_color;
            public Color line_color;
        }

        public ApiWrapper(PLUGIN_ID plugin_id)
        {
        }

        /// <summary>Reads key=value lines; a later GetText answers the key itself when it has no text.</summary>
        public void LoadTexts(string fileName)
        {
            Viewer.CountCall();
            foreach (string line in File.ReadAllLines(fileName))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    Viewer.Texts[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }

        public string GetText(string key)
        {
            Viewer.CountCall();
            string text;
            return Viewer.Texts.TryGetValue(key, out text) ? text : key;
        }

        /// <summary>The stand-in has no online licence to give, so the answer is always no.</summary>
        public bool IsOnlineLicense()
        {
            Viewer.CountCall();
            return false;
        }

        public void CreateButton(string caption, Action onClick)
        {
            Viewer.CountCall();
            Viewer.Buttons.Add(new KeyValuePair<string, Action>(caption, onClick));
        }

        public string GetLoadedIfcPath()
        {
            Viewer.CountCall();
            return Viewer.Model.ifc_path;
        }

        public OBJECT_ID[] GetAllObjects()
        {
            return Objects(o => true);
        }

        public OBJECT_ID[] GetSelected()
        {
            return Objects(o => o.selected);
        }

        /// <summary>The elements whose storey is the given storey object.</summary>
        public OBJECT_ID[] GetStoreyObjects(OBJECT_ID storey)
        {
            string storeyId = Viewer.Model.objects[storey.index].global_id;
            return Objects(o => o.storey == storeyId);
        }

        static OBJECT_ID[] Objects(Func<Viewer.ModelObject, bool> which)
        {
            Viewer.CountCall();
            return Enumerable.Range(0, Viewer.Model.objects.Count).Where(i => which(Viewer.Model.objects[i])).Select(i => new OBJECT_ID { index = i }).ToArray();
        }

        public ObjectInfo GetObjectInfo(OBJECT_ID id)
        {
            Viewer.CountCall();
            return Viewer.Model.objects[id.index].info;
        }

        public List<Property2> GetObjectProperties(OBJECT_ID id)
        {
            Viewer.CountCall();
            return new List<Property2>(Viewer.Model.objects[id.index].properties);
        }

        public GeometryPiece[] GetGeometry(OBJECT_ID id)
        {
            Viewer.CountCall();
            return Viewer.Model.objects[id.index].geometry.ToArray();
        }

        public string GetGlobalId(OBJECT_ID id)
        {
            Viewer.CountCall();
            return Viewer.Model.objects[id.index].global_id;
        }

        public void CloseViewer()
        {
            Viewer.CountCall();
            Viewer.Closed = true;
        }
    }
}
