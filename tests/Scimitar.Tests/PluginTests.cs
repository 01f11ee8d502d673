using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BIMVision;
using ScimitarPlugin;
using ScimitarPlugin.Model;
using ScimitarPlugin.View;
using Xunit;

/// <summary>
/// The plug-in as the viewer loads it: through PluginDll's exports, over the stand-in viewer.
/// The window-bound parts need a display (Xvfb here).
/// </summary>
[Collection("viewer")]
public class PluginTests
{
    /// <summary>
    /// The log these tests read lives in the folder of the assembly that holds Controller.
    /// </summary>
    static readonly string pluginFolder = Path.GetDirectoryName(typeof(Controller).Assembly.Location);

    static Vertex V(double x, double y, double z) { return new Vertex { x = x, y = y, z = z }; }

    static string Log()
    {
        string file = pluginFolder + "\\log.txt";
        // Returns empty text when no log exists yet, so a caller can use its length as the mark
        // where new entries begin.
        return File.Exists(file) ? File.ReadAllText(file) : "";
    }

    /// <summary>Loads the model into the stand-in viewer and the plug-in into it, as the viewer does.</summary>
    static void LoadPlugin(string modelJson)
    {
        string file = Path.Combine(Path.GetTempPath(), "scimitar-test-model.json");
        File.WriteAllText(file, modelJson);
        Viewer.LoadModel(file);
        // Calls the load export with an empty PLUGIN_ID and a zero pointer.
        Viewer.CallExport("on_plugin_load", new PLUGIN_ID(), false, IntPtr.Zero);
    }

    /// <summary>Closes the first window that opens on this thread, such as a message box.</summary>
    static Thread CloseWindowSoon()
    {
        Thread closer = new Thread(() =>
        {
            // Polls every 100 ms, up to 100 times (about 10 seconds), then gives up.
            for (int i = 0; i < 100; i++)
            {
                Thread.Sleep(100);
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    // BeginInvoke runs Close on the thread that owns the form rather than on this
                    // polling thread.
                    form.BeginInvoke(new Action(form.Close));
                    return;
                }
            }
        });
        closer.Start();
        return closer;
    }

    /// <summary>
    /// The slab and wall are selected and the beam is not. The slab has one property and one piece
    /// with a single edge from x 0 to 1. The wall has two pieces whose face colours differ.
    /// </summary>
    const string model = @"{ ""ifc_path"": ""house.ifc"", ""objects"": [
        { ""info"": { ""ifc_entity_name"": ""IfcSlab"", ""name"": ""S1"", ""element_type"": ""FLOOR"" }, ""global_id"": ""g-slab"", ""selected"": true,
          ""properties"": [ { ""set_name"": ""Pset"", ""name"": ""LoadBearing"", ""value"": ""True"" } ],
          ""geometry"": [ { ""edges"": [ { ""v1"": { ""x"": 0 }, ""v2"": { ""x"": 1 } } ], ""face_color"": { ""r"": 9 } } ] },
        { ""info"": { ""ifc_entity_name"": ""IfcWall"", ""name"": ""W1"" }, ""global_id"": ""g-wall"", ""selected"": true,
          ""geometry"": [ { ""face_color"": { ""r"": 9 } }, { ""face_color"": { ""r"": 200 } } ] },
        { ""info"": { ""ifc_entity_name"": ""IfcBeam"", ""name"": ""B1"" }, ""global_id"": ""g-beam"" } ] }";

    [Fact]
    public void NoKeyIsGivenAndTheCallLimitRunsTheHandlerThenThrows()
    {
        // With no key, the viewer gets a zero pointer.
        Assert.Equal(IntPtr.Zero, (IntPtr)Viewer.CallExport("get_plugin_key"));
        LoadPlugin(model);
        // The closer starts before the call, so the window the handler opens is dismissed; the
        // call then throws and the log holds the limit message.
        Thread closer = CloseWindowSoon();
        Assert.Throws<DemoModeCallLimitException>(() => Viewer.CallExport("on_call_limit"));
        closer.Join();
        Assert.Contains("call limit is reached", Log());
    }

    [Fact]
    public void SelectedElementsAreReadWithInfoPropertiesPiecesAndGlobalId()
    {
        LoadPlugin(model);
        // Only the two selected objects come back, in model order.
        List<ObjectData> objects = Controller.ReadObjects(Controller.api.GetSelected());

        Assert.Equal(new[] { "S1", "W1" }, objects.Select(o => o.ObjInfo.name));
        ObjectData slab = objects[0];
        Assert.Equal("IfcSlab", slab.ObjInfo.ifc_entity_name);
        Assert.Equal("LoadBearing", slab.ObjProperties.Single().name);
        Assert.Equal(1.0, slab.Faces.Single().edges.Single().v2.x);
        Assert.Equal("g-slab", slab.guid);
        Assert.True(slab.bUniform);
        Assert.Equal(2, objects[1].Faces.Count);
        // The wall's pieces differ in face colour, and bUniform is false for it while the
        // single-piece slab's is true.
        Assert.False(objects[1].bUniform);
    }

    [Fact]
    public void ExportWithNothingSelectedSaysSoAndWritesNothing()
    {
        // Every object is made unselected.
        LoadPlugin(model.Replace(@"""selected"": true", @"""selected"": false"));
        Controller.exportFilePath = Path.GetTempPath();
        Controller.fileName = "scimitar-test-nothing";
        // Marks the log's current length, so only entries written by this export are checked.
        string before = Log();
        Thread closer = CloseWindowSoon();
        new Controller().Start();
        closer.Join();
        Assert.False(File.Exists(Path.Combine(Controller.exportFilePath, "scimitar-test-nothing.scimitar")));
        Assert.DoesNotContain("Export", Log().Substring(before.Length));
    }

    [Fact]
    public void ExportFromTheWindowStopsAtARefusedPath()
    {
        LoadPlugin(model.Replace(@"""selected"": true", @"""selected"": false"));
        // Opening the window through the first toolbar button leaves exactly one PluginForm in
        // OpenForms.
        Viewer.ClickButton(0);
        PluginForm form = Application.OpenForms.OfType<PluginForm>().Single();
        form.Controls.Find("textBoxPath", true)[0].Text = "relative.scimitar";
        // Closes each message box that opens until the click returns: the refused path's, and the
        // empty selection's if the export went on anyway.
        HashSet<Form> boxes = new HashSet<Form>();
        bool clicked = false;
        // The volatile flag makes the click's end visible to this thread. The set lets each box be
        // closed once and counted.
        Thread closer = new Thread(() =>
        {
            while (!Volatile.Read(ref clicked))
            {
                Thread.Sleep(100);
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !(f is PluginForm) && !boxes.Contains(f));
                if (box != null && boxes.Add(box))
                    box.BeginInvoke(new Action(box.Close));
            }
        });
        closer.Start();
        ((Button)form.Controls.Find("buttonSave", true)[0]).PerformClick();
        Volatile.Write(ref clicked, true);
        closer.Join();
        // Hiding the form keeps it out of later tests that close the first visible window.
        form.Hide();
        // One box means the export stopped at the relative path.
        Assert.Single(boxes);
    }

    [Fact]
    public void LogWriterAppendsEntriesAndErrors()
    {
        // A fresh folder per run keeps entries from other runs out of the text checked.
        string folder = Path.Combine(Path.GetTempPath(), "scimitar-test-log-" + Guid.NewGuid());
        Directory.CreateDirectory(folder);
        LogWriter log = new LogWriter(folder);
        log.Error("Export", new InvalidOperationException("no outline"));
        string text = File.ReadAllText(folder + "\\log.txt");
        // The constructor alone has already written the load entry.
        Assert.Contains("Plugin loaded", text);
        Assert.Contains("System.InvalidOperationException", text);
        Assert.Contains("Message : no outline", text);
        Directory.Delete(folder, true);
    }

    [Fact]
    public void HullDropsCollinearPointsAndADuplicateOfThePivot()
    {
        // (1,0) lies on the edge from (0,0) to (2,0), (1,1) is inside, and (0,0) appears twice.
        // The hull keeps one (0,0) and the four corners in counterclockwise order.
        IList<Vertex> hull = Graham.GrahamScanCompute(new List<Vertex> { V(2, 2, 0), V(1, 0, 0), V(0, 0, 0), V(2, 0, 0), V(1, 1, 0), V(0, 0, 0), V(0, 2, 0) });
        Assert.Equal(new[] { V(0, 0, 0), V(2, 0, 0), V(2, 2, 0), V(0, 2, 0) }, hull);
    }

    [Fact]
    public void ServerSideCommandLineSplitsOnBothKindsOfQuotes()
    {
        // Double- and single-quoted groups each become one argument with their quotes removed, so
        // the space in each path is kept.
        Assert.Equal(new[] { "viewer.exe", "-server_side", "-out", @"C:\My Dir\a.json", "-zip", "-config", "c d.cfg" },
            ProcessInfoHelper.SplitArguments(@"viewer.exe -server_side -out ""C:\My Dir\a.json"" -zip -config 'c d.cfg'"));
        // A single quote inside a double-quoted group stays as a literal character.
        Assert.Equal(new[] { "-out", "it's here.json" }, ProcessInfoHelper.SplitArguments(@"-out ""it's here.json"""));
    }
}
