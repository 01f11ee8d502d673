namespace ScimitarPlugin.View
{
  partial class PluginForm
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button buttonSave;
    private System.Windows.Forms.GroupBox groupBoxOptions;
    private System.Windows.Forms.TextBox textBoxPath;
    private System.Windows.Forms.Button buttonSetFileName;
    private System.Windows.Forms.GroupBox groupBoxPath;
    private System.Windows.Forms.ErrorProvider errorProvider1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
    private System.Windows.Forms.Button buttonSend;
    private System.Windows.Forms.Button buttonStartServer;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPageSelection;
    private System.Windows.Forms.GroupBox groupBoxObjects;
    private System.Windows.Forms.RadioButton radioButtonColumn;
    private System.Windows.Forms.RadioButton radioButtonBeam;
    private System.Windows.Forms.RadioButton radioButtonWall;
    private System.Windows.Forms.RadioButton radioButtonSlab;
    private System.Windows.Forms.RadioButton radioButtonAuto;
    private System.Windows.Forms.TabPage tabPageAdvanced;
    private System.Windows.Forms.GroupBox groupBoxTranslate;
    private System.Windows.Forms.RadioButton radioButtonRotateAngle;
    private System.Windows.Forms.TextBox textBoxAlfa;
    private System.Windows.Forms.RadioButton radioButtonAutoRotate;
    private System.Windows.Forms.RadioButton radioButtonNoRotate;
    private System.Windows.Forms.RadioButton radioButtonFoot;
    private System.Windows.Forms.Label labelDegrees;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginForm));
      this.buttonSave = new System.Windows.Forms.Button();
      this.groupBoxOptions = new System.Windows.Forms.GroupBox();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPageSelection = new System.Windows.Forms.TabPage();
      this.groupBoxObjects = new System.Windows.Forms.GroupBox();
      this.radioButtonFoot = new System.Windows.Forms.RadioButton();
      this.radioButtonColumn = new System.Windows.Forms.RadioButton();
      this.radioButtonBeam = new System.Windows.Forms.RadioButton();
      this.radioButtonWall = new System.Windows.Forms.RadioButton();
      this.radioButtonSlab = new System.Windows.Forms.RadioButton();
      this.radioButtonAuto = new System.Windows.Forms.RadioButton();
      this.tabPageAdvanced = new System.Windows.Forms.TabPage();
      this.groupBoxTranslate = new System.Windows.Forms.GroupBox();
      this.labelDegrees = new System.Windows.Forms.Label();
      this.radioButtonRotateAngle = new System.Windows.Forms.RadioButton();
      this.textBoxAlfa = new System.Windows.Forms.TextBox();
      this.radioButtonAutoRotate = new System.Windows.Forms.RadioButton();
      this.radioButtonNoRotate = new System.Windows.Forms.RadioButton();
      this.textBoxPath = new System.Windows.Forms.TextBox();
      this.buttonSetFileName = new System.Windows.Forms.Button();
      this.groupBoxPath = new System.Windows.Forms.GroupBox();
      this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.buttonSend = new System.Windows.Forms.Button();
      this.buttonStartServer = new System.Windows.Forms.Button();
      this.groupBoxOptions.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPageSelection.SuspendLayout();
      this.groupBoxObjects.SuspendLayout();
      this.tabPageAdvanced.SuspendLayout();
      this.groupBoxTranslate.SuspendLayout();
      this.groupBoxPath.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
      this.contextMenuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonSave
      // 
      this.buttonSave.Location = new System.Drawing.Point(6, 402);
      this.buttonSave.Name = "buttonSave";
      this.buttonSave.Size = new System.Drawing.Size(329, 31);
      this.buttonSave.TabIndex = 0;
      this.buttonSave.Text = "Zapisz";
      this.buttonSave.UseVisualStyleBackColor = true;
      this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
      // 
      // groupBoxOptions
      // 
      this.groupBoxOptions.Controls.Add(this.tabControl1);
      this.groupBoxOptions.Location = new System.Drawing.Point(8, 9);
      this.groupBoxOptions.Name = "groupBoxOptions";
      this.groupBoxOptions.Size = new System.Drawing.Size(327, 334);
      this.groupBoxOptions.TabIndex = 1;
      this.groupBoxOptions.TabStop = false;
      this.groupBoxOptions.Text = "Options";
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPageSelection);
      this.tabControl1.Controls.Add(this.tabPageAdvanced);
      this.tabControl1.Location = new System.Drawing.Point(10, 19);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(311, 306);
      this.tabControl1.TabIndex = 5;
      // 
      // tabPageSelection
      // 
      this.tabPageSelection.Controls.Add(this.groupBoxObjects);
      this.tabPageSelection.Location = new System.Drawing.Point(4, 22);
      this.tabPageSelection.Name = "tabPageSelection";
      this.tabPageSelection.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageSelection.Size = new System.Drawing.Size(303, 280);
      this.tabPageSelection.TabIndex = 0;
      this.tabPageSelection.Text = "Selekcja";
      this.tabPageSelection.UseVisualStyleBackColor = true;
      // 
      // groupBoxObjects
      // 
      this.groupBoxObjects.Controls.Add(this.radioButtonFoot);
      this.groupBoxObjects.Controls.Add(this.radioButtonColumn);
      this.groupBoxObjects.Controls.Add(this.radioButtonBeam);
      this.groupBoxObjects.Controls.Add(this.radioButtonWall);
      this.groupBoxObjects.Controls.Add(this.radioButtonSlab);
      this.groupBoxObjects.Controls.Add(this.radioButtonAuto);
      this.groupBoxObjects.Location = new System.Drawing.Point(19, 6);
      this.groupBoxObjects.Name = "groupBoxObjects";
      this.groupBoxObjects.Size = new System.Drawing.Size(217, 225);
      this.groupBoxObjects.TabIndex = 1;
      this.groupBoxObjects.TabStop = false;
      this.groupBoxObjects.Text = "Rysowany element:";
      // 
      // radioButtonFoot
      // 
      this.radioButtonFoot.AutoSize = true;
      this.radioButtonFoot.Location = new System.Drawing.Point(6, 111);
      this.radioButtonFoot.MinimumSize = new System.Drawing.Size(125, 17);
      this.radioButtonFoot.Name = "radioButtonFoot";
      this.radioButtonFoot.Size = new System.Drawing.Size(125, 17);
      this.radioButtonFoot.TabIndex = 5;
      this.radioButtonFoot.Text = "stopa fundamentowa";
      this.radioButtonFoot.UseVisualStyleBackColor = true;
      // 
      // radioButtonColumn
      // 
      this.radioButtonColumn.AutoSize = true;
      this.radioButtonColumn.Location = new System.Drawing.Point(6, 88);
      this.radioButtonColumn.MinimumSize = new System.Drawing.Size(100, 17);
      this.radioButtonColumn.Name = "radioButtonColumn";
      this.radioButtonColumn.Size = new System.Drawing.Size(100, 17);
      this.radioButtonColumn.TabIndex = 4;
      this.radioButtonColumn.Text = "słup";
      this.radioButtonColumn.UseVisualStyleBackColor = true;
      this.radioButtonColumn.CheckedChanged += new System.EventHandler(this.radioButtonColumn_CheckedChanged);
      // 
      // radioButtonBeam
      // 
      this.radioButtonBeam.AutoSize = true;
      this.radioButtonBeam.Location = new System.Drawing.Point(6, 65);
      this.radioButtonBeam.MinimumSize = new System.Drawing.Size(100, 17);
      this.radioButtonBeam.Name = "radioButtonBeam";
      this.radioButtonBeam.Size = new System.Drawing.Size(100, 17);
      this.radioButtonBeam.TabIndex = 3;
      this.radioButtonBeam.Text = "belka";
      this.radioButtonBeam.UseVisualStyleBackColor = true;
      // 
      // radioButtonWall
      // 
      this.radioButtonWall.AutoSize = true;
      this.radioButtonWall.Location = new System.Drawing.Point(6, 42);
      this.radioButtonWall.MinimumSize = new System.Drawing.Size(100, 17);
      this.radioButtonWall.Name = "radioButtonWall";
      this.radioButtonWall.Size = new System.Drawing.Size(100, 17);
      this.radioButtonWall.TabIndex = 2;
      this.radioButtonWall.Text = "ściana";
      this.radioButtonWall.UseVisualStyleBackColor = true;
      // 
      // radioButtonSlab
      // 
      this.radioButtonSlab.AutoSize = true;
      this.radioButtonSlab.Checked = true;
      this.radioButtonSlab.Location = new System.Drawing.Point(6, 19);
      this.radioButtonSlab.MinimumSize = new System.Drawing.Size(100, 17);
      this.radioButtonSlab.Name = "radioButtonSlab";
      this.radioButtonSlab.Size = new System.Drawing.Size(100, 17);
      this.radioButtonSlab.TabIndex = 1;
      this.radioButtonSlab.TabStop = true;
      this.radioButtonSlab.Text = "płyta ";
      this.radioButtonSlab.UseVisualStyleBackColor = true;
      // 
      // radioButtonAuto
      // 
      this.radioButtonAuto.AutoSize = true;
      this.radioButtonAuto.Location = new System.Drawing.Point(6, 134);
      this.radioButtonAuto.MinimumSize = new System.Drawing.Size(100, 17);
      this.radioButtonAuto.Name = "radioButtonAuto";
      this.radioButtonAuto.Size = new System.Drawing.Size(100, 17);
      this.radioButtonAuto.TabIndex = 0;
      this.radioButtonAuto.Text = "automatycznie";
      this.radioButtonAuto.UseVisualStyleBackColor = true;
      this.radioButtonAuto.Visible = false;
      // 
      // tabPageAdvanced
      // 
      this.tabPageAdvanced.Controls.Add(this.groupBoxTranslate);
      this.tabPageAdvanced.Location = new System.Drawing.Point(4, 22);
      this.tabPageAdvanced.Name = "tabPageAdvanced";
      this.tabPageAdvanced.Size = new System.Drawing.Size(303, 280);
      this.tabPageAdvanced.TabIndex = 2;
      this.tabPageAdvanced.Text = "Zaawansowane";
      this.tabPageAdvanced.UseVisualStyleBackColor = true;
      // 
      // groupBoxTranslate
      // 
      this.groupBoxTranslate.Controls.Add(this.labelDegrees);
      this.groupBoxTranslate.Controls.Add(this.radioButtonRotateAngle);
      this.groupBoxTranslate.Controls.Add(this.textBoxAlfa);
      this.groupBoxTranslate.Controls.Add(this.radioButtonAutoRotate);
      this.groupBoxTranslate.Controls.Add(this.radioButtonNoRotate);
      this.groupBoxTranslate.Location = new System.Drawing.Point(17, 13);
      this.groupBoxTranslate.Name = "groupBoxTranslate";
      this.groupBoxTranslate.Size = new System.Drawing.Size(266, 115);
      this.groupBoxTranslate.TabIndex = 1;
      this.groupBoxTranslate.TabStop = false;
      this.groupBoxTranslate.Text = "Obrót geometrii";
      // 
      // labelDegrees
      // 
      this.labelDegrees.AutoSize = true;
      this.labelDegrees.Location = new System.Drawing.Point(221, 64);
      this.labelDegrees.Name = "labelDegrees";
      this.labelDegrees.Size = new System.Drawing.Size(13, 13);
      this.labelDegrees.TabIndex = 8;
      this.labelDegrees.Text = "o";
      // 
      // radioButtonRotateAngle
      // 
      this.radioButtonRotateAngle.AutoSize = true;
      this.radioButtonRotateAngle.Location = new System.Drawing.Point(14, 69);
      this.radioButtonRotateAngle.Name = "radioButtonRotateAngle";
      this.radioButtonRotateAngle.Size = new System.Drawing.Size(73, 17);
      this.radioButtonRotateAngle.TabIndex = 7;
      this.radioButtonRotateAngle.Text = "kąt obrotu";
      this.radioButtonRotateAngle.UseVisualStyleBackColor = true;
      // 
      // textBoxAlfa
      // 
      this.textBoxAlfa.Location = new System.Drawing.Point(158, 69);
      this.textBoxAlfa.Name = "textBoxAlfa";
      this.textBoxAlfa.Size = new System.Drawing.Size(53, 20);
      this.textBoxAlfa.TabIndex = 6;
      // 
      // radioButtonAutoRotate
      // 
      this.radioButtonAutoRotate.AutoSize = true;
      this.radioButtonAutoRotate.Location = new System.Drawing.Point(14, 41);
      this.radioButtonAutoRotate.Name = "radioButtonAutoRotate";
      this.radioButtonAutoRotate.Size = new System.Drawing.Size(46, 17);
      this.radioButtonAutoRotate.TabIndex = 2;
      this.radioButtonAutoRotate.Text = "auto";
      this.radioButtonAutoRotate.UseVisualStyleBackColor = true;
      // 
      // radioButtonNoRotate
      // 
      this.radioButtonNoRotate.AutoSize = true;
      this.radioButtonNoRotate.Checked = true;
      this.radioButtonNoRotate.Location = new System.Drawing.Point(14, 18);
      this.radioButtonNoRotate.Name = "radioButtonNoRotate";
      this.radioButtonNoRotate.Size = new System.Drawing.Size(46, 17);
      this.radioButtonNoRotate.TabIndex = 0;
      this.radioButtonNoRotate.TabStop = true;
      this.radioButtonNoRotate.Text = "brak";
      this.radioButtonNoRotate.UseVisualStyleBackColor = true;
      // 
      // textBoxPath
      // 
      this.textBoxPath.Location = new System.Drawing.Point(5, 19);
      this.textBoxPath.Name = "textBoxPath";
      this.textBoxPath.Size = new System.Drawing.Size(201, 20);
      this.textBoxPath.TabIndex = 2;
      // 
      // buttonSetFileName
      // 
      this.buttonSetFileName.AutoSize = true;
      this.buttonSetFileName.Location = new System.Drawing.Point(211, 18);
      this.buttonSetFileName.Name = "buttonSetFileName";
      this.buttonSetFileName.Size = new System.Drawing.Size(110, 23);
      this.buttonSetFileName.TabIndex = 3;
      this.buttonSetFileName.Text = "Set path";
      this.buttonSetFileName.UseVisualStyleBackColor = true;
      this.buttonSetFileName.Click += new System.EventHandler(this.buttonSetFileName_Click);
      // 
      // groupBoxPath
      // 
      this.groupBoxPath.Controls.Add(this.textBoxPath);
      this.groupBoxPath.Controls.Add(this.buttonSetFileName);
      this.groupBoxPath.Location = new System.Drawing.Point(8, 349);
      this.groupBoxPath.Name = "groupBoxPath";
      this.groupBoxPath.Size = new System.Drawing.Size(327, 47);
      this.groupBoxPath.TabIndex = 4;
      this.groupBoxPath.TabStop = false;
      this.groupBoxPath.Text = "Output path";
      // 
      // errorProvider1
      // 
      this.errorProvider1.ContainerControl = this;
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.deleteToolStripMenuItem});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new System.Drawing.Size(108, 26);
      this.contextMenuStrip1.Text = "delete";
      // 
      // deleteToolStripMenuItem
      // 
      this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
      this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
      this.deleteToolStripMenuItem.Text = "Delete";
      // 
      // buttonSend
      // 
      this.buttonSend.Location = new System.Drawing.Point(3, 439);
      this.buttonSend.Name = "buttonSend";
      this.buttonSend.Size = new System.Drawing.Size(329, 31);
      this.buttonSend.TabIndex = 5;
      this.buttonSend.Text = "Wyślij";
      this.buttonSend.UseVisualStyleBackColor = true;
      this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
      // 
      // buttonStartServer
      // 
      this.buttonStartServer.Location = new System.Drawing.Point(3, 476);
      this.buttonStartServer.Name = "buttonStartServer";
      this.buttonStartServer.Size = new System.Drawing.Size(329, 31);
      this.buttonStartServer.TabIndex = 6;
      this.buttonStartServer.Text = "Start server";
      this.buttonStartServer.UseVisualStyleBackColor = true;
      this.buttonStartServer.Click += new System.EventHandler(this.buttonStartServer_Click);
      // 
      // PluginForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(339, 518);
      this.Controls.Add(this.buttonStartServer);
      this.Controls.Add(this.buttonSend);
      this.Controls.Add(this.groupBoxPath);
      this.Controls.Add(this.groupBoxOptions);
      this.Controls.Add(this.buttonSave);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "PluginForm";
      this.Text = "ScimitarCAD Connector";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PluginForm_FormClosing);
      this.groupBoxOptions.ResumeLayout(false);
      this.tabControl1.ResumeLayout(false);
      this.tabPageSelection.ResumeLayout(false);
      this.groupBoxObjects.ResumeLayout(false);
      this.groupBoxObjects.PerformLayout();
      this.tabPageAdvanced.ResumeLayout(false);
      this.groupBoxTranslate.ResumeLayout(false);
      this.groupBoxTranslate.PerformLayout();
      this.groupBoxPath.ResumeLayout(false);
      this.groupBoxPath.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
      this.contextMenuStrip1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
  }
}
