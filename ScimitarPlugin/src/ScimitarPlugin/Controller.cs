using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Windows.Forms;
using BIMVision;
using Newtonsoft.Json;
using ScimitarInterfaces;
using ScimitarPlugin.Model;
using ScimitarPlugin.View;
using static BIMVision.ApiWrapper;

namespace ScimitarPlugin
{
    /// <summary>
    /// Joins the viewer and the window: reads the selected elements, turns each into a formwork
    /// outline and writes them to a .scimitar file or sends them to ScimitarCAD.
    /// </summary>
    public class Controller : IScimitarCallback
    {
        public static ApiWrapper api;
        public static LogWriter log;
        public static string sProgramName = "ScimitarCAD Connector";
        public static string IFCpath = "";
        public static string exportFilePath = "";
        public static string fileName = "";
        public bool isSendCommand;
        PluginForm form;

        /// <summary>
        /// The ribbon button's action. The window is made once; closing it only hides it.
        /// </summary>
        public void ShowForm()
        {
            IFCpath = api.GetLoadedIfcPath();
            if (form == null)
                form = new PluginForm(this);
            form.Show();
        }

        public bool SetFileName(string file)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "ScimitarCAD (*.scimitar)|*.scimitar";
                try
                {
                    dialog.InitialDirectory = Path.GetDirectoryName(file);
                    dialog.FileName = Path.GetFileName(file);
                }
                catch (ArgumentException) { }
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                exportFilePath = Path.GetDirectoryName(dialog.FileName);
                fileName = Path.GetFileName(dialog.FileName);
                return true;
            }
        }

        /// <summary>
        /// Export or Send of the selected elements. Every failure is logged and shown, so the
        /// viewer never sees an exception.
        /// </summary>
        public void Start()
        {
            try
            {
                List<ObjectData> objects = ReadObjects(api.GetSelected());
                if (objects.Count == 0)
                {
                    MessageBox.Show(api.GetText("sNoSelection"), sProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (isSendCommand)
                    Send(objects);
                else
                    Save(objects);
            }
            catch (Exception ex)
            {
                // The innermost exception names the cause, such as an assembly that can't be loaded.
                Exception cause = ex.GetBaseException();
                log.Error(isSendCommand ? "Send" : "Export", cause);
                MessageBox.Show(cause.Message, sProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each element's info, properties, geometry pieces and global id; bUniform tells whether
        /// all its pieces share one face colour.
        /// </summary>
        public static List<ObjectData> ReadObjects(OBJECT_ID[] ids)
        {
            List<ObjectData> objects = new List<ObjectData>();
            ids.ForEach(id =>
            {
                List<Geometry> faces = api.GetGeometry(id).Select(piece => new Geometry { faces = piece.faces, edges = piece.edges, faceColor = piece.face_color, lineColor = piece.line_color }).ToList();
                bool bUniform = faces.All(g => g.faceColor.Equals(faces[0].faceColor));
                objects.Add(new ObjectData(api.GetObjectInfo(id), api.GetObjectProperties(id), faces, bUniform, api.GetGlobalId(id)));
            });
            return objects;
        }

        void Save(List<ObjectData> objects)
        {
            List<ScimitarCadData> data = CreateCadData(objects);
            string file = Path.Combine(exportFilePath, fileName + ".scimitar");
            using (FileStream stream = File.Create(file))
                new DataContractSerializer(typeof(List<ScimitarCadData>)).WriteObject(stream, data);
            log.Debug("Exported " + data.Count + " element(s) to " + file);
        }

        /// <summary>
        /// Connects to ScimitarServer before any outline is made, so an unreachable server is
        /// reported at once.
        /// </summary>
        void Send(List<ObjectData> objects)
        {
            using (DuplexChannelFactory<IScimitarService> factory = new DuplexChannelFactory<IScimitarService>(new InstanceContext(this), ScimitarAddress.CreateBinding(), ScimitarAddress.Address))
            {
                IScimitarService service = factory.CreateChannel();
                ((IClientChannel)service).Open();
                foreach (ScimitarCadData data in CreateCadData(objects))
                    service.SendMessage(sProgramName, data);
                ((IClientChannel)service).Close();
            }
        }

        /// <summary>
        /// The plug-in subscribes to nothing, so no message comes back to it.
        /// </summary>
        public void OnNewMessage(string user, ScimitarCadData msg)
        {
        }

        /// <summary>
        /// One formwork outline an element: its edges in the drawing plane, turned as the options
        /// say, shifted to the origin, then filled into the outline and its openings.
        /// </summary>
        static List<ScimitarCadData> CreateCadData(List<ObjectData> objects)
        {
            List<ScimitarCadData> list = new List<ScimitarCadData>();
            foreach (ObjectData obj in objects)
            {
                FormworkDecorator decorator = new FormworkDecorator(obj.ObjInfo);
                double t = 0;
                decorator.PrepareGeometry(obj.Faces, ref t);
                Edge[] edges = decorator.edgesTable.SelectMany(e => e).ToArray();
                if (Options.bRotate)
                    decorator.RotateGeometry(edges, Options.alfa);
                else if (Options.bRotateAuto)
                {
                    IList<Vertex> hull = Graham.GrahamScanCompute(edges.SelectMany(e => new[] { e.v1, e.v2 }).ToList());
                    Edge longest = Enumerable.Range(0, hull.Count).Select(i => new Edge { v1 = hull[i], v2 = hull[(i + 1) % hull.Count] })
                        .OrderByDescending(e => Math.Pow(e.v2.x - e.v1.x, 2) + Math.Pow(e.v2.y - e.v1.y, 2)).First();
                    decorator.RotateGeometry(edges, -decorator.Angle(longest));
                }
                decorator.SetMinMax(edges);
                decorator.ToZeroPoint(edges);
                ScimitarCadData data = new ScimitarCadData { dt = dataType.bv, element = obj.ObjInfo.name, t = t };
                decorator.CreateGeometry(edges, data.slab, data.openings);
                list.Add(data);
            }
            return list;
        }

        /// <summary>
        /// The viewer's server-side run: the model and its storeys written as JSON to the output
        /// path, zipped when asked, then the viewer is closed.
        /// </summary>
        public static void RunServerSide(PluginStatus status)
        {
            try
            {
                ModelInfo info = new ModelInfo();
                List<StoreyData> storeys = new List<StoreyData>();
                foreach (OBJECT_ID id in api.GetAllObjects())
                {
                    ObjectInfo obj = api.GetObjectInfo(id);
                    switch (obj.ifc_entity_name)
                    {
                        case "IfcProject":
                            info.projectName = obj.name;
                            info.projectDescription = obj.description;
                            break;
                        case "IfcSite":
                            info.site = obj.name;
                            break;
                        case "IfcBuilding":
                            info.buildingName = obj.name;
                            break;
                        case "IfcBuildingStorey":
                            info.buildingStoreyNames.Add(obj.name);
                            StoreyData storey = new StoreyData(obj.name);
                            storey.StoreyObjects.AddRange(ReadObjects(api.GetStoreyObjects(id)));
                            storeys.Add(storey);
                            break;
                    }
                }
                string json = JsonConvert.SerializeObject(new { model = info, storeys }, Formatting.Indented);
                if (status.bZip)
                {
                    using (ZipArchive zip = new ZipArchive(File.Create(status.sOutPath), ZipArchiveMode.Create))
                    using (StreamWriter writer = new StreamWriter(zip.CreateEntry(Path.GetFileNameWithoutExtension(status.sOutPath) + ".json").Open()))
                        writer.Write(json);
                }
                else
                    File.WriteAllText(status.sOutPath, json);
                log.Debug("Server-side run written to " + status.sOutPath);
            }
            catch (Exception ex)
            {
                log.Error("Server-side run", ex);
            }
            api.CloseViewer();
        }
    }
}
