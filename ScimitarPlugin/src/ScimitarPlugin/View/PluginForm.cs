/*
 * Collects export options from the dialog into the shared Model.Options and Controller static
 * fields, then hands off to the controller. The save and send buttons both set
 * controller.isSendCommand first and then call GetSettings. GetSettings reads the radio buttons
 * and the rotation angle, and when saving it also validates the output path and may ask about an
 * existing file. controller.Start runs only when GetSettings returns true. Captions come from
 * Controller.api text lookups once the designer has built the controls. When the user closes the
 * window, it is hidden rather than closed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Reflection;

namespace ScimitarPlugin.View
{
  public partial class PluginForm : Form
  {
    private Controller controller;

    /// <summary>
    /// InitializeComponent must run before AdjustCulture, which writes captions onto the controls
    /// it creates. The default output path swaps the IFC path's extension, e.g. C:\proj\model.ifc
    /// gives C:\proj\model.scimitar.
    /// </summary>
    public PluginForm(Controller controller)
    {
      this.controller = controller;
      this.InitializeComponent();
      AdjustCulture();
      textBoxPath.Text = Path.Combine(Path.GetDirectoryName(Controller.IFCpath), Path.GetFileNameWithoutExtension(Controller.IFCpath) + ".scimitar");
    }

    /// <summary>
    /// Replaces each designer caption with the text Controller.api returns for its key.
    /// </summary>
    private void AdjustCulture()
    {
      this.buttonSetFileName.Text = Controller.api.GetText("btn_Set_path");
      this.buttonSave.Text = Controller.api.GetText("btn_Export");
      buttonSend.Text = Controller.api.GetText("btn_Send");
      buttonStartServer.Text = Controller.api.GetText("btn_StartServer");
      this.tabPageSelection.Text = Controller.api.GetText("tab_Selection");
      this.tabPageAdvanced.Text = Controller.api.GetText("tab_Advanced");
      this.groupBoxOptions.Text = Controller.api.GetText("grp_Options");
      this.groupBoxPath.Text = Controller.api.GetText("grp_OutputPath");
      this.groupBoxObjects.Text = Controller.api.GetText("grp_Objects");
      this.groupBoxTranslate.Text = Controller.api.GetText("grp_GeometryRotate");

      this.radioButtonAuto.Text = Controller.api.GetText("radio_btn_Auto");
      this.radioButtonSlab.Text = Controller.api.GetText("radio_btn_Slab");
      this.radioButtonWall.Text = Controller.api.GetText("radio_btn_Wall");
      this.radioButtonBeam.Text = Controller.api.GetText("radio_btn_Beam");
      this.radioButtonColumn.Text = Controller.api.GetText("radio_btn_Column");
      this.radioButtonFoot.Text = Controller.api.GetText("radio_btn_Foot");
      this.radioButtonNoRotate.Text = Controller.api.GetText("radio_btn_None");
      this.radioButtonAutoRotate.Text = Controller.api.GetText("radio_btn_AutoRotate");
      this.radioButtonRotateAngle.Text = Controller.api.GetText("radio_btn_RotateAngle");
      deleteToolStripMenuItem.Text = Controller.api.GetText("sMenu_Delete");
      this.Text = Controller.api.GetText("btn_Create");

    }
    /// <summary>
    /// Returns false to stop the export, but Model.Options is already updated from the controls
    /// even when a later path check fails.
    /// </summary>
    private bool GetSettings()
    {
      Model.Options.bAuto = radioButtonAuto.Checked;
      if (radioButtonSlab.Checked) Model.Options.element = Model.ExportElement.slab;
      if (radioButtonWall.Checked) Model.Options.element = Model.ExportElement.wall;
      if (radioButtonBeam.Checked) Model.Options.element = Model.ExportElement.beam;
      if (radioButtonColumn.Checked) Model.Options.element = Model.ExportElement.column;
      if (radioButtonFoot.Checked) Model.Options.element = Model.ExportElement.foot;

      Model.Options.bRotateAuto = radioButtonAutoRotate.Checked;
      Model.Options.bRotate = radioButtonRotateAngle.Checked;
      if (Model.Options.bRotate)
      {
        // A failed parse leaves alfa at 0, and degrees are converted to radians, so 90 gives about
        // 1.5708.
        double.TryParse(textBoxAlfa.Text, out Model.Options.alfa);
        Model.Options.alfa = Model.Options.alfa * Math.PI / 180.0;

      }
      // Path checks apply only to saving, so sending skips them and returns true.
      if (!controller.isSendCommand)
      {
        string file = textBoxPath.Text;
        if (!IsValidFilename(file))
        {
          MessageBox.Show(Controller.api.GetText("sInvalidPath"), Controller.sProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return false;
        }
        if (File.Exists(file))
        {
          DialogResult decyzja;
          decyzja = MessageBox.Show(Controller.api.GetText("sFileExists"), Controller.api.GetText("sWarning"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
          // Yes goes on with the same path. No lets the controller pick another name and adopts
          // it, or aborts if SetFileName returns false. Cancel aborts.
          if (decyzja != DialogResult.Yes)
          {
            if (decyzja == DialogResult.No)
            {
              if (controller.SetFileName(file))
              {
                textBoxPath.Text = Path.Combine(Controller.exportFilePath, Controller.fileName);
                file = textBoxPath.Text;
              }
              else
              {
                return false;
              }
            }
            else if (decyzja == DialogResult.Cancel)
            {
              return false;
            }

          }
        }

        bool isParsed = true;

        try
        {
          // Controller.fileName and exportFilePath are written here even if a later check rejects
          // the path, and a bare name with no directory keeps the earlier exportFilePath.
          Controller.fileName = Path.GetFileNameWithoutExtension(file);
          if (Controller.fileName == "")
            isParsed = false;
          if (Path.GetDirectoryName(file) != "")
            Controller.exportFilePath = Path.GetDirectoryName(file);
          if (Controller.exportFilePath == "")
            isParsed = false;
        }
        catch
        {
          isParsed = false;
        }
        if (!isParsed)
        {
          MessageBox.Show(Controller.api.GetText("sInvalidPath"), Controller.sProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return false;
        }
        // FileInfo throws on malformed paths, which counts as invalid. The path must also be
        // rooted, so a relative name such as out.scimitar is refused.
        FileInfo fi = null;
        try
        {
          fi = new System.IO.FileInfo(file);
        }
        catch (ArgumentException) { }
        catch (PathTooLongException) { }
        catch (NotSupportedException) { }

        if (ReferenceEquals(fi, null))
          isParsed = false;
        else
          isParsed = System.IO.Path.IsPathRooted(file);
        if (!isParsed)
        {
          MessageBox.Show(Controller.api.GetText("sInvalidPath"), Controller.sProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return false;
        }
      }
      return true;
    }
    private void buttonSave_Click(object sender, EventArgs e)
    {
      controller.isSendCommand = false;
      if (GetSettings())
        controller.Start();
    }

    private void buttonSetFileName_Click(object sender, EventArgs e)
    {
      string file = textBoxPath.Text;

      if (controller.SetFileName(file))
      {
        textBoxPath.Text = Path.Combine(Controller.exportFilePath, Controller.fileName);
      }

    }

    /// <summary>
    /// Only characters from GetInvalidPathChars are rejected, so characters allowed in paths but
    /// not in file names pass this check.
    /// </summary>
    private bool IsValidFilename(string testName)
    {
      Regex containsABadCharacter = new Regex("[" + Regex.Escape(new string(System.IO.Path.GetInvalidPathChars())) + "]");


      if (containsABadCharacter.IsMatch(testName)) { return false; };

      return true;
    }

    /// <summary>
    /// A close by the user only hides the form, so the instance and its settings stay alive, while
    /// other close reasons let it close.
    /// </summary>
    private void PluginForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (e.CloseReason == CloseReason.UserClosing)
      {
        e.Cancel = true; this.Hide();
      }
    }
    private void buttonSend_Click(object sender, EventArgs e)
    {
      controller.isSendCommand = true;
      if (GetSettings())
        controller.Start();
    }
    /// <summary>
    /// Starts ScimitarServer.exe from the folder that holds this plugin's assembly, without waiting
    /// for it to exit.
    /// </summary>
    private void buttonStartServer_Click(object sender, EventArgs e)
    {
      string serverPath = "ScimitarServer.exe";
      serverPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), serverPath);
      Process.Start(new ProcessStartInfo(serverPath));



    }

    private void radioButtonColumn_CheckedChanged(object sender, EventArgs e)
    {

    }
  }
}
