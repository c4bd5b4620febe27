/*
 * Main window of a Windows Forms program that edits a project of abutments and footings, computes
 * their results and saves the project to *.ibr files. All project state lives in one CData object,
 * m_oData. User edits write into m_oData first, and the affected part of the window is then
 * redrawn from it, so the controls act as a view of that object. MUpdate rebuilds the menu, tree,
 * tabs and both pages, while narrower methods such as MtpgAbutUpdate or MgrbFootResultsUpdate
 * redraw one area. The m_bIsUpToDate flag is cleared around each of these redraws so that the
 * change events they raise are ignored. Editing an input discards the stored results of the active
 * item, which enables its Calculate button again.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Globalization;
using System.ComponentModel;

namespace IBridge {

/// <summary>
/// The form keeps one CData instance for its whole life, since m_oData is assigned only in the
/// constructor. File New and File Open replace its AFile, not the object itself, so the settings
/// and document windows are handed the same object.
/// </summary>
public class CMainWnd : Form {

private IContainer components;

private TabControl tcoMain;
private TabPage tpgAbut;
private TabPage tpgFoot;
private MenuStrip mnuMain;

private GroupBox gbxResults;
private TextBox tbxDisplMode;
private Label lblDisplMode;
private TextBox tbxKh3;
private TextBox tbxKh2;
private TextBox tbxKh1;
private TextBox tbxZ2;
private Label lblModulesKh;
private Label lblZ2;
private Label lblKh3;
private Label lblKh2;
private Label lblKh1;
private Label lblZ2Unit;
private Label lblKh3Unit;
private Label lblKh2Unit;
private Label lblKh1Unit;
private Label lblZ2Abbr;
private Label lblKh3Abbr;
private Label lblKh2Abbr;
private Label lblKh1Abbr;

private Button btnCalcAbut;
private GroupBox grbGraphKh;
private PictureBox pcbGraphKh;

private GroupBox grbFoot;
private ComboBox cmbFootName;
private Button btnDelFoot;
private Button btnNewFoot;
private GroupBox grbFootData;
private Label lblBf;
private Label lblFz;
private Label lblLf;
private Label lblGWL;
private Label lblFx;

private GroupBox grbSubSoil;
private GroupBox grbFootResults;
private Button btnCalcFoot;
private Label lblKz;

private GroupBox grbScheme;

private DataGridView grdSubSoil;
private TextBox txbKz;
private TextBox txbGWL;
private TextBox txbFx;
private TextBox txbFz;
private TextBox txbLf;
private TextBox txbBf;

private Label lblLfAbbr;
private Label lblBfAbbr;

private Label lblFzUnit;
private Label lblLfUnit;
private Label lblBfUnit;

private Label lblGWLAbbr;
private Label lblFxAbbr;
private Label lblFzAbbr;

private Label lblGWLUnit;
private Label lblFxUnit;
private Label lblKzUnit;
private Label lblKzAbbr;
private Label lblKxUnit;
private TextBox txbKx;
private Label lblKxAbbr;
private Label lblKx;

private ContextMenuStrip mncRowHeader;
private ToolStripMenuItem mniInsertLayer;
private ToolStripMenuItem mniDeleteLayer;

private GroupBox gbxBackFill;
private Label lblEdefUnit;
private TextBox tbxEdef;
private Label lblEdefAbbr;
private Label lblEdef;
private ComboBox cbxBackSoilType;
private Label lblBackSoilType;

private GroupBox gbxAbutData;
private Label lblUbUnit;
private Label lblUtUnit;
private TextBox tbxUb;
private TextBox tbxUt;
private Label lbtUbAbbr;
private Label lblUtAbbr;
private Label lblUb;
private Label lblUt;
private Label lblHaUnit;
private Label lblHaAbbr;
private TextBox tbxHa;
private Label lblHa;
private GroupBox gbxAbut;
private Button btnDelAbut;
private Button btnNewAbut;
private ComboBox cbxAbutName;
private PictureBox pcbFooting;

private SaveFileDialog dlgSaveAs;
private OpenFileDialog dlgOpenFile;

private ToolStripMenuItem mniFile;
private ToolStripMenuItem mniFileNew;
private ToolStripMenuItem mniFileOpen;
private ToolStripMenuItem mniFileClose;
private ToolStripMenuItem mniFileSave;
private ToolStripMenuItem mniFileSaveAs;
private ToolStripMenuItem mniFileExit;
private ToolStripSeparator toolStripSeparator2;
private ToolStripSeparator toolStripSeparator1;
private TreeView trvTree;
private ContextMenuStrip mncTree;
private ToolStripMenuItem mniNewAbutment;
private ToolStripMenuItem mniDeleteAllAbutments;
private ToolStripMenuItem mniNewFooting;
private ToolStripMenuItem mniDeleteAllFootings;
private ToolStripMenuItem mniDelete;
private ToolStripMenuItem mniRename;
private Button btnDocFoot;
private Button btnDocAbut;
private ToolStripMenuItem mniSettings;
private ToolStripMenuItem mniHelp;
private ToolStripMenuItem mniHelpIBridgeHelp;
private ToolStripMenuItem mniHelpAboutIBridge;
private ToolStripMenuItem mniHelpHandbook;
private DataGridViewComboBoxColumn clmSoil;
private DataGridViewTextBoxColumn clmEdef;
private DataGridViewTextBoxColumn clmMi;
private DataGridViewTextBoxColumn clmGdef;
private DataGridViewTextBoxColumn clmHi;
private DataGridViewTextBoxColumn clmZt;
private DataGridViewTextBoxColumn clmZb;

/// <summary>
/// Holds the open project, the active page, the active abutment and footing indexes and the save
/// path. An active index of -1 is how this code marks that no item of that kind is active.
/// </summary>
private CData    m_oData;
/// <summary>
/// Fixed-size bitmaps are created from the picture boxes' sizes and set as their BackgroundImage.
/// The graph and scheme are drawn into these bitmaps, and then the box is invalidated.
/// </summary>
private Bitmap   m_oBitmapKh;
private Bitmap   m_oBitmapFoot;
/// <summary>
/// Re-entrancy guard. It is false while the code itself is filling controls, so the
/// SelectedIndexChanged, TextChanged, Validating, CellBeginEdit and tree-click handlers return at
/// once. Without it they would write half-refreshed control values back into m_oData or discard
/// results. Each refresh sets it false, redraws, then sets it true.
/// </summary>
private bool     m_bIsUpToDate;

/// <summary>
/// Disposes the component container, which owns the two context menus created with it in
/// InitializeComponent.
/// </summary>
protected override void Dispose(bool disposing) {
	if( disposing && (components != null) )
		components.Dispose();
	base.Dispose(disposing);
}

/// <summary>
/// Creates, lays out and wires all controls. The name and soil-type combo boxes use DropDownList,
/// so only listed items can be picked. The subsoil grid forbids user-added and user-deleted rows
/// because its rows are managed by MgrbSubSoilUpdate and the layer context menu.
/// </summary>
private void InitializeComponent() {
	this.components   = new System.ComponentModel.Container();
	DataGridViewCellStyle resources = new System.Windows.Forms.DataGridViewCellStyle();
	DataGridViewCellStyle rowHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
	DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
	System.ComponentModel.ComponentResourceManager resources1 = new System.ComponentModel.ComponentResourceManager(typeof(CMainWnd));
	this.tcoMain = new System.Windows.Forms.TabControl();
	this.tpgAbut = new System.Windows.Forms.TabPage();
	this.btnDocAbut = new System.Windows.Forms.Button();
	this.grbGraphKh = new System.Windows.Forms.GroupBox();
	this.pcbGraphKh = new System.Windows.Forms.PictureBox();
	this.btnCalcAbut = new System.Windows.Forms.Button();
	this.gbxResults = new System.Windows.Forms.GroupBox();
	this.lblZ2Unit = new System.Windows.Forms.Label();
	this.lblKh3Unit = new System.Windows.Forms.Label();
	this.lblKh2Unit = new System.Windows.Forms.Label();
	this.lblKh1Unit = new System.Windows.Forms.Label();
	this.lblZ2Abbr = new System.Windows.Forms.Label();
	this.lblKh3Abbr = new System.Windows.Forms.Label();
	this.lblKh2Abbr = new System.Windows.Forms.Label();
	this.lblKh1Abbr = new System.Windows.Forms.Label();
	this.lblZ2 = new System.Windows.Forms.Label();
	this.lblKh3 = new System.Windows.Forms.Label();
	this.lblKh2 = new System.Windows.Forms.Label();
	this.lblKh1 = new System.Windows.Forms.Label();
	this.tbxKh3 = new System.Windows.Forms.TextBox();
	this.tbxKh2 = new System.Windows.Forms.TextBox();
	this.tbxKh1 = new System.Windows.Forms.TextBox();
	this.tbxZ2 = new System.Windows.Forms.TextBox();
	this.lblModulesKh = new System.Windows.Forms.Label();
	this.tbxDisplMode = new System.Windows.Forms.TextBox();
	this.lblDisplMode = new System.Windows.Forms.Label();
	this.gbxBackFill = new System.Windows.Forms.GroupBox();
	this.cbxBackSoilType = new System.Windows.Forms.ComboBox();
	this.lblBackSoilType = new System.Windows.Forms.Label();
	this.lblEdefUnit = new System.Windows.Forms.Label();
	this.tbxEdef = new System.Windows.Forms.TextBox();
	this.lblEdefAbbr = new System.Windows.Forms.Label();
	this.lblEdef = new System.Windows.Forms.Label();
	this.gbxAbutData = new System.Windows.Forms.GroupBox();
	this.lblUbUnit = new System.Windows.Forms.Label();
	this.lblUtUnit = new System.Windows.Forms.Label();
	this.tbxUb = new System.Windows.Forms.TextBox();
	this.tbxUt = new System.Windows.Forms.TextBox();
	this.lbtUbAbbr = new System.Windows.Forms.Label();
	this.lblUtAbbr = new System.Windows.Forms.Label();
	this.lblUb = new System.Windows.Forms.Label();
	this.lblUt = new System.Windows.Forms.Label();
	this.lblHaUnit = new System.Windows.Forms.Label();
	this.lblHaAbbr = new System.Windows.Forms.Label();
	this.tbxHa = new System.Windows.Forms.TextBox();
	this.lblHa = new System.Windows.Forms.Label();
	this.gbxAbut = new System.Windows.Forms.GroupBox();
	this.btnDelAbut = new System.Windows.Forms.Button();
	this.btnNewAbut = new System.Windows.Forms.Button();
	this.cbxAbutName = new System.Windows.Forms.ComboBox();
	this.tpgFoot = new System.Windows.Forms.TabPage();
	this.btnDocFoot = new System.Windows.Forms.Button();
	this.grbScheme = new System.Windows.Forms.GroupBox();
	this.pcbFooting = new System.Windows.Forms.PictureBox();
	this.grbFootResults = new System.Windows.Forms.GroupBox();
	this.lblKxUnit = new System.Windows.Forms.Label();
	this.txbKx = new System.Windows.Forms.TextBox();
	this.lblKxAbbr = new System.Windows.Forms.Label();
	this.lblKx = new System.Windows.Forms.Label();
	this.lblKzUnit = new System.Windows.Forms.Label();
	this.lblKzAbbr = new System.Windows.Forms.Label();
	this.txbKz = new System.Windows.Forms.TextBox();
	this.lblKz = new System.Windows.Forms.Label();
	this.btnCalcFoot = new System.Windows.Forms.Button();
	this.grbSubSoil = new System.Windows.Forms.GroupBox();
	this.grdSubSoil = new System.Windows.Forms.DataGridView();
	this.grbFootData = new System.Windows.Forms.GroupBox();
	this.lblGWLUnit = new System.Windows.Forms.Label();
	this.lblFxUnit = new System.Windows.Forms.Label();
	this.lblFzUnit = new System.Windows.Forms.Label();
	this.lblLfUnit = new System.Windows.Forms.Label();
	this.lblBfUnit = new System.Windows.Forms.Label();
	this.lblGWLAbbr = new System.Windows.Forms.Label();
	this.lblFxAbbr = new System.Windows.Forms.Label();
	this.lblFzAbbr = new System.Windows.Forms.Label();
	this.lblLfAbbr = new System.Windows.Forms.Label();
	this.lblBfAbbr = new System.Windows.Forms.Label();
	this.txbGWL = new System.Windows.Forms.TextBox();
	this.txbFx = new System.Windows.Forms.TextBox();
	this.txbFz = new System.Windows.Forms.TextBox();
	this.txbLf = new System.Windows.Forms.TextBox();
	this.txbBf = new System.Windows.Forms.TextBox();
	this.lblGWL = new System.Windows.Forms.Label();
	this.lblFx = new System.Windows.Forms.Label();
	this.lblFz = new System.Windows.Forms.Label();
	this.lblLf = new System.Windows.Forms.Label();
	this.lblBf = new System.Windows.Forms.Label();
	this.grbFoot = new System.Windows.Forms.GroupBox();
	this.btnDelFoot = new System.Windows.Forms.Button();
	this.btnNewFoot = new System.Windows.Forms.Button();
	this.cmbFootName = new System.Windows.Forms.ComboBox();
	this.mncRowHeader = new System.Windows.Forms.ContextMenuStrip(this.components);
	this.mniInsertLayer = new System.Windows.Forms.ToolStripMenuItem();
	this.mniDeleteLayer = new System.Windows.Forms.ToolStripMenuItem();
	this.mnuMain = new System.Windows.Forms.MenuStrip();
	this.mniFile = new System.Windows.Forms.ToolStripMenuItem();
	this.mniFileNew = new System.Windows.Forms.ToolStripMenuItem();
	this.mniFileOpen = new System.Windows.Forms.ToolStripMenuItem();
	this.mniFileClose = new System.Windows.Forms.ToolStripMenuItem();
	this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
	this.mniFileSave = new System.Windows.Forms.ToolStripMenuItem();
	this.mniFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
	this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
	this.mniFileExit = new System.Windows.Forms.ToolStripMenuItem();
	this.mniSettings = new System.Windows.Forms.ToolStripMenuItem();
	this.mniHelp = new System.Windows.Forms.ToolStripMenuItem();
	this.mniHelpIBridgeHelp = new System.Windows.Forms.ToolStripMenuItem();
	this.mniHelpHandbook = new System.Windows.Forms.ToolStripMenuItem();
	this.mniHelpAboutIBridge = new System.Windows.Forms.ToolStripMenuItem();
	this.dlgSaveAs = new System.Windows.Forms.SaveFileDialog();
	this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
	this.trvTree = new System.Windows.Forms.TreeView();
	this.mncTree = new System.Windows.Forms.ContextMenuStrip(this.components);
	this.mniNewAbutment = new System.Windows.Forms.ToolStripMenuItem();
	this.mniDeleteAllAbutments = new System.Windows.Forms.ToolStripMenuItem();
	this.mniNewFooting = new System.Windows.Forms.ToolStripMenuItem();
	this.mniDeleteAllFootings = new System.Windows.Forms.ToolStripMenuItem();
	this.mniDelete = new System.Windows.Forms.ToolStripMenuItem();
	this.mniRename = new System.Windows.Forms.ToolStripMenuItem();
	this.clmSoil = new System.Windows.Forms.DataGridViewComboBoxColumn();
	this.clmEdef = new System.Windows.Forms.DataGridViewTextBoxColumn();
	this.clmMi = new System.Windows.Forms.DataGridViewTextBoxColumn();
	this.clmGdef = new System.Windows.Forms.DataGridViewTextBoxColumn();
	this.clmHi = new System.Windows.Forms.DataGridViewTextBoxColumn();
	this.clmZt = new System.Windows.Forms.DataGridViewTextBoxColumn();
	this.clmZb = new System.Windows.Forms.DataGridViewTextBoxColumn();
	this.tcoMain.SuspendLayout();
	this.tpgAbut.SuspendLayout();
	this.grbGraphKh.SuspendLayout();
	((System.ComponentModel.ISupportInitialize)(this.pcbGraphKh)).BeginInit();
	this.gbxResults.SuspendLayout();
	this.gbxBackFill.SuspendLayout();
	this.gbxAbutData.SuspendLayout();
	this.gbxAbut.SuspendLayout();
	this.tpgFoot.SuspendLayout();
	this.grbScheme.SuspendLayout();
	((System.ComponentModel.ISupportInitialize)(this.pcbFooting)).BeginInit();
	this.grbFootResults.SuspendLayout();
	this.grbSubSoil.SuspendLayout();
	((System.ComponentModel.ISupportInitialize)(this.grdSubSoil)).BeginInit();
	this.grbFootData.SuspendLayout();
	this.grbFoot.SuspendLayout();
	this.mncRowHeader.SuspendLayout();
	this.mnuMain.SuspendLayout();
	this.mncTree.SuspendLayout();
	this.SuspendLayout();
	// 
	// tcoMain
	// 
	this.tcoMain.Controls.Add(this.tpgAbut);
	this.tcoMain.Controls.Add(this.tpgFoot);
	this.tcoMain.Location = new System.Drawing.Point(177, 24);
	this.tcoMain.Margin = new System.Windows.Forms.Padding(0);
	this.tcoMain.Name = "tcoMain";
	this.tcoMain.Padding = new System.Drawing.Point(0, 0);
	this.tcoMain.SelectedIndex = 0;
	this.tcoMain.Size = new System.Drawing.Size(673, 509);
	this.tcoMain.TabIndex = 3;
	this.tcoMain.SelectedIndexChanged += new System.EventHandler(this.MtcoMain_SelectedIndexChanged);
	// 
	// tpgAbut
	// 
	this.tpgAbut.AccessibleRole = System.Windows.Forms.AccessibleRole.IpAddress;
	this.tpgAbut.Controls.Add(this.btnDocAbut);
	this.tpgAbut.Controls.Add(this.grbGraphKh);
	this.tpgAbut.Controls.Add(this.btnCalcAbut);
	this.tpgAbut.Controls.Add(this.gbxResults);
	this.tpgAbut.Controls.Add(this.gbxBackFill);
	this.tpgAbut.Controls.Add(this.gbxAbutData);
	this.tpgAbut.Controls.Add(this.gbxAbut);
	this.tpgAbut.Location = new System.Drawing.Point(4, 22);
	this.tpgAbut.Margin = new System.Windows.Forms.Padding(0);
	this.tpgAbut.Name = "tpgAbut";
	this.tpgAbut.Size = new System.Drawing.Size(665, 483);
	this.tpgAbut.TabIndex = 0;
	this.tpgAbut.Text = "Abutments";
	this.tpgAbut.UseVisualStyleBackColor = true;
	// 
	// btnDocAbut
	// 
	this.btnDocAbut.Location = new System.Drawing.Point(89, 451);
	this.btnDocAbut.Name = "btnDocAbut";
	this.btnDocAbut.Size = new System.Drawing.Size(75, 23);
	this.btnDocAbut.TabIndex = 14;
	this.btnDocAbut.Text = "Document";
	this.btnDocAbut.UseVisualStyleBackColor = true;
	this.btnDocAbut.Click += new System.EventHandler(this.btnDocAbut_Click);
	// 
	// grbGraphKh
	// 
	this.grbGraphKh.Controls.Add(this.pcbGraphKh);
	this.grbGraphKh.Location = new System.Drawing.Point(335, 7);
	this.grbGraphKh.Name = "grbGraphKh";
	this.grbGraphKh.Size = new System.Drawing.Size(322, 438);
	this.grbGraphKh.TabIndex = 6;
	this.grbGraphKh.TabStop = false;
	this.grbGraphKh.Text = "Graph";
	// 
	// pcbGraphKh
	// 
	this.pcbGraphKh.Location = new System.Drawing.Point(7, 17);
	this.pcbGraphKh.Name = "pcbGraphKh";
	this.pcbGraphKh.Size = new System.Drawing.Size(309, 415);
	this.pcbGraphKh.TabIndex = 0;
	this.pcbGraphKh.TabStop = false;
	// 
	// btnCalcAbut
	// 
	this.btnCalcAbut.Location = new System.Drawing.Point(8, 451);
	this.btnCalcAbut.Name = "btnCalcAbut";
	this.btnCalcAbut.Size = new System.Drawing.Size(75, 23);
	this.btnCalcAbut.TabIndex = 13;
	this.btnCalcAbut.Text = "Calculate";
	this.btnCalcAbut.UseVisualStyleBackColor = true;
	this.btnCalcAbut.Click += new System.EventHandler(this.MbtnCalcAbut_Click);
	// 
	// gbxResults
	// 
	this.gbxResults.Controls.Add(this.lblZ2Unit);
	this.gbxResults.Controls.Add(this.lblKh3Unit);
	this.gbxResults.Controls.Add(this.lblKh2Unit);
	this.gbxResults.Controls.Add(this.lblKh1Unit);
	this.gbxResults.Controls.Add(this.lblZ2Abbr);
	this.gbxResults.Controls.Add(this.lblKh3Abbr);
	this.gbxResults.Controls.Add(this.lblKh2Abbr);
	this.gbxResults.Controls.Add(this.lblKh1Abbr);
	this.gbxResults.Controls.Add(this.lblZ2);
	this.gbxResults.Controls.Add(this.lblKh3);
	this.gbxResults.Controls.Add(this.lblKh2);
	this.gbxResults.Controls.Add(this.lblKh1);
	this.gbxResults.Controls.Add(this.tbxKh3);
	this.gbxResults.Controls.Add(this.tbxKh2);
	this.gbxResults.Controls.Add(this.tbxKh1);
	this.gbxResults.Controls.Add(this.tbxZ2);
	this.gbxResults.Controls.Add(this.lblModulesKh);
	this.gbxResults.Controls.Add(this.tbxDisplMode);
	this.gbxResults.Controls.Add(this.lblDisplMode);
	this.gbxResults.Location = new System.Drawing.Point(9, 251);
	this.gbxResults.Name = "gbxResults";
	this.gbxResults.Size = new System.Drawing.Size(320, 194);
	this.gbxResults.TabIndex = 3;
	this.gbxResults.TabStop = false;
	this.gbxResults.Text = "Results";
	// 
	// lblZ2Unit
	// 
	this.lblZ2Unit.AutoSize = true;
	this.lblZ2Unit.Location = new System.Drawing.Point(271, 153);
	this.lblZ2Unit.Name = "lblZ2Unit";
	this.lblZ2Unit.Size = new System.Drawing.Size(15, 13);
	this.lblZ2Unit.TabIndex = 18;
	this.lblZ2Unit.Text = "m";
	// 
	// lblKh3Unit
	// 
	this.lblKh3Unit.AutoSize = true;
	this.lblKh3Unit.Location = new System.Drawing.Point(271, 127);
	this.lblKh3Unit.Name = "lblKh3Unit";
	this.lblKh3Unit.Size = new System.Drawing.Size(43, 13);
	this.lblKh3Unit.TabIndex = 17;
	this.lblKh3Unit.Text = "MN/m3";
	// 
	// lblKh2Unit
	// 
	this.lblKh2Unit.AutoSize = true;
	this.lblKh2Unit.Location = new System.Drawing.Point(271, 101);
	this.lblKh2Unit.Name = "lblKh2Unit";
	this.lblKh2Unit.Size = new System.Drawing.Size(43, 13);
	this.lblKh2Unit.TabIndex = 16;
	this.lblKh2Unit.Text = "MN/m3";
	// 
	// lblKh1Unit
	// 
	this.lblKh1Unit.AutoSize = true;
	this.lblKh1Unit.Location = new System.Drawing.Point(271, 75);
	this.lblKh1Unit.Name = "lblKh1Unit";
	this.lblKh1Unit.Size = new System.Drawing.Size(43, 13);
	this.lblKh1Unit.TabIndex = 15;
	this.lblKh1Unit.Text = "MN/m3";
	// 
	// lblZ2Abbr
	// 
	this.lblZ2Abbr.AutoSize = true;
	this.lblZ2Abbr.Location = new System.Drawing.Point(132, 153);
	this.lblZ2Abbr.Name = "lblZ2Abbr";
	this.lblZ2Abbr.Size = new System.Drawing.Size(27, 13);
	this.lblZ2Abbr.TabIndex = 14;
	this.lblZ2Abbr.Text = "z2 =";
	// 
	// lblKh3Abbr
	// 
	this.lblKh3Abbr.AutoSize = true;
	this.lblKh3Abbr.Location = new System.Drawing.Point(125, 127);
	this.lblKh3Abbr.Name = "lblKh3Abbr";
	this.lblKh3Abbr.Size = new System.Drawing.Size(34, 13);
	this.lblKh3Abbr.TabIndex = 13;
	this.lblKh3Abbr.Text = "kh3 =";
	// 
	// lblKh2Abbr
	// 
	this.lblKh2Abbr.AutoSize = true;
	this.lblKh2Abbr.Location = new System.Drawing.Point(125, 101);
	this.lblKh2Abbr.Name = "lblKh2Abbr";
	this.lblKh2Abbr.Size = new System.Drawing.Size(34, 13);
	this.lblKh2Abbr.TabIndex = 12;
	this.lblKh2Abbr.Text = "kh2 =";
	// 
	// lblKh1Abbr
	// 
	this.lblKh1Abbr.AutoSize = true;
	this.lblKh1Abbr.Location = new System.Drawing.Point(125, 75);
	this.lblKh1Abbr.Name = "lblKh1Abbr";
	this.lblKh1Abbr.Size = new System.Drawing.Size(34, 13);
	this.lblKh1Abbr.TabIndex = 11;
	this.lblKh1Abbr.Text = "kh1 =";
	// 
	// lblZ2
	// 
	this.lblZ2.AutoSize = true;
	this.lblZ2.Location = new System.Drawing.Point(6, 153);
	this.lblZ2.Name = "lblZ2";
	this.lblZ2.Size = new System.Drawing.Size(84, 13);
	this.lblZ2.TabIndex = 10;
	this.lblZ2.Text = "Depth of Point 2";
	// 
	// lblKh3
	// 
	this.lblKh3.AutoSize = true;
	this.lblKh3.Location = new System.Drawing.Point(22, 127);
	this.lblKh3.Name = "lblKh3";
	this.lblKh3.Size = new System.Drawing.Size(40, 13);
	this.lblKh3.TabIndex = 9;
	this.lblKh3.Text = "Point 3";
	// 
	// lblKh2
	// 
	this.lblKh2.AutoSize = true;
	this.lblKh2.Location = new System.Drawing.Point(22, 101);
	this.lblKh2.Name = "lblKh2";
	this.lblKh2.Size = new System.Drawing.Size(40, 13);
	this.lblKh2.TabIndex = 8;
	this.lblKh2.Text = "Point 2";
	// 
	// lblKh1
	// 
	this.lblKh1.AutoSize = true;
	this.lblKh1.Location = new System.Drawing.Point(22, 75);
	this.lblKh1.Name = "lblKh1";
	this.lblKh1.Size = new System.Drawing.Size(40, 13);
	this.lblKh1.TabIndex = 7;
	this.lblKh1.Text = "Point 1";
	// 
	// tbxKh3
	// 
	this.tbxKh3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
	this.tbxKh3.Location = new System.Drawing.Point(165, 124);
	this.tbxKh3.Name = "tbxKh3";
	this.tbxKh3.ReadOnly = true;
	this.tbxKh3.Size = new System.Drawing.Size(100, 20);
	this.tbxKh3.TabIndex = 11;
	// 
	// tbxKh2
	// 
	this.tbxKh2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
	this.tbxKh2.Location = new System.Drawing.Point(165, 98);
	this.tbxKh2.Name = "tbxKh2";
	this.tbxKh2.ReadOnly = true;
	this.tbxKh2.Size = new System.Drawing.Size(100, 20);
	this.tbxKh2.TabIndex = 10;
	// 
	// tbxKh1
	// 
	this.tbxKh1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
	this.tbxKh1.Location = new System.Drawing.Point(165, 72);
	this.tbxKh1.Name = "tbxKh1";
	this.tbxKh1.ReadOnly = true;
	this.tbxKh1.Size = new System.Drawing.Size(100, 20);
	this.tbxKh1.TabIndex = 9;
	// 
	// tbxZ2
	// 
	this.tbxZ2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
	this.tbxZ2.Location = new System.Drawing.Point(165, 150);
	this.tbxZ2.Name = "tbxZ2";
	this.tbxZ2.ReadOnly = true;
	this.tbxZ2.Size = new System.Drawing.Size(100, 20);
	this.tbxZ2.TabIndex = 12;
	// 
	// lblModulesKh
	// 
	this.lblModulesKh.AutoSize = true;
	this.lblModulesKh.Location = new System.Drawing.Point(6, 49);
	this.lblModulesKh.Name = "lblModulesKh";
	this.lblModulesKh.Size = new System.Drawing.Size(157, 13);
	this.lblModulesKh.TabIndex = 2;
	this.lblModulesKh.Text = "Modules of Subgrade Reaction:";
	// 
	// tbxDisplMode
	// 
	this.tbxDisplMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
	this.tbxDisplMode.Location = new System.Drawing.Point(165, 19);
	this.tbxDisplMode.Name = "tbxDisplMode";
	this.tbxDisplMode.ReadOnly = true;
	this.tbxDisplMode.Size = new System.Drawing.Size(100, 20);
	this.tbxDisplMode.TabIndex = 8;
	// 
	// lblDisplMode
	// 
	this.lblDisplMode.AutoSize = true;
	this.lblDisplMode.Location = new System.Drawing.Point(6, 22);
	this.lblDisplMode.Name = "lblDisplMode";
	this.lblDisplMode.Size = new System.Drawing.Size(113, 13);
	this.lblDisplMode.TabIndex = 0;
	this.lblDisplMode.Text = "Mode of Displacement";
	// 
	// gbxBackFill
	// 
	this.gbxBackFill.Controls.Add(this.cbxBackSoilType);
	this.gbxBackFill.Controls.Add(this.lblBackSoilType);
	this.gbxBackFill.Controls.Add(this.lblEdefUnit);
	this.gbxBackFill.Controls.Add(this.tbxEdef);
	this.gbxBackFill.Controls.Add(this.lblEdefAbbr);
	this.gbxBackFill.Controls.Add(this.lblEdef);
	this.gbxBackFill.Location = new System.Drawing.Point(9, 168);
	this.gbxBackFill.Name = "gbxBackFill";
	this.gbxBackFill.Size = new System.Drawing.Size(320, 76);
	this.gbxBackFill.TabIndex = 2;
	this.gbxBackFill.TabStop = false;
	this.gbxBackFill.Text = "Backfill";
	// 
	// cbxBackSoilType
	// 
	this.cbxBackSoilType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	this.cbxBackSoilType.Location = new System.Drawing.Point(165, 19);
	this.cbxBackSoilType.Name = "cbxBackSoilType";
	this.cbxBackSoilType.Size = new System.Drawing.Size(100, 21);
	this.cbxBackSoilType.TabIndex = 6;
	this.cbxBackSoilType.SelectedIndexChanged += new System.EventHandler(this.McbxBackSoilType_Changed);
	// 
	// lblBackSoilType
	// 
	this.lblBackSoilType.AutoSize = true;
	this.lblBackSoilType.Location = new System.Drawing.Point(6, 22);
	this.lblBackSoilType.Name = "lblBackSoilType";
	this.lblBackSoilType.Size = new System.Drawing.Size(51, 13);
	this.lblBackSoilType.TabIndex = 6;
	this.lblBackSoilType.Text = "Soil Type";
	// 
	// lblEdefUnit
	// 
	this.lblEdefUnit.AutoSize = true;
	this.lblEdefUnit.Location = new System.Drawing.Point(271, 49);
	this.lblEdefUnit.Name = "lblEdefUnit";
	this.lblEdefUnit.Size = new System.Drawing.Size(29, 13);
	this.lblEdefUnit.TabIndex = 5;
	this.lblEdefUnit.Text = "MPa";
	// 
	// tbxEdef
	// 
	this.tbxEdef.Location = new System.Drawing.Point(165, 46);
	this.tbxEdef.Name = "tbxEdef";
	this.tbxEdef.Size = new System.Drawing.Size(100, 20);
	this.tbxEdef.TabIndex = 7;
	this.tbxEdef.TextChanged += new System.EventHandler(this.Mtxb_TextChanged);
	this.tbxEdef.Validating += new System.ComponentModel.CancelEventHandler(this.MtbxNumValidating);
	// 
	// lblEdefAbbr
	// 
	this.lblEdefAbbr.AutoSize = true;
	this.lblEdefAbbr.Location = new System.Drawing.Point(121, 49);
	this.lblEdefAbbr.Name = "lblEdefAbbr";
	this.lblEdefAbbr.Size = new System.Drawing.Size(35, 13);
	this.lblEdefAbbr.TabIndex = 3;
	this.lblEdefAbbr.Text = "Eref =";
	// 
	// lblEdef
	// 
	this.lblEdef.AutoSize = true;
	this.lblEdef.Location = new System.Drawing.Point(6, 49);
	this.lblEdef.Name = "lblEdef";
	this.lblEdef.Size = new System.Drawing.Size(90, 13);
	this.lblEdef.TabIndex = 2;
	this.lblEdef.Text = "Stiffness Modulus";
	// 
	// gbxAbutData
	// 
	this.gbxAbutData.Controls.Add(this.lblUbUnit);
	this.gbxAbutData.Controls.Add(this.lblUtUnit);
	this.gbxAbutData.Controls.Add(this.tbxUb);
	this.gbxAbutData.Controls.Add(this.tbxUt);
	this.gbxAbutData.Controls.Add(this.lbtUbAbbr);
	this.gbxAbutData.Controls.Add(this.lblUtAbbr);
	this.gbxAbutData.Controls.Add(this.lblUb);
	this.gbxAbutData.Controls.Add(this.lblUt);
	this.gbxAbutData.Controls.Add(this.lblHaUnit);
	this.gbxAbutData.Controls.Add(this.lblHaAbbr);
	this.gbxAbutData.Controls.Add(this.tbxHa);
	this.gbxAbutData.Controls.Add(this.lblHa);
	this.gbxAbutData.Location = new System.Drawing.Point(9, 62);
	this.gbxAbutData.Name = "gbxAbutData";
	this.gbxAbutData.Size = new System.Drawing.Size(320, 100);
	this.gbxAbutData.TabIndex = 1;
	this.gbxAbutData.TabStop = false;
	this.gbxAbutData.Text = "Abutment Data";
	// 
	// lblUbUnit
	// 
	this.lblUbUnit.AutoSize = true;
	this.lblUbUnit.Location = new System.Drawing.Point(271, 72);
	this.lblUbUnit.Name = "lblUbUnit";
	this.lblUbUnit.Size = new System.Drawing.Size(23, 13);
	this.lblUbUnit.TabIndex = 11;
	this.lblUbUnit.Text = "mm";
	// 
	// lblUtUnit
	// 
	this.lblUtUnit.AutoSize = true;
	this.lblUtUnit.Location = new System.Drawing.Point(271, 46);
	this.lblUtUnit.Name = "lblUtUnit";
	this.lblUtUnit.Size = new System.Drawing.Size(23, 13);
	this.lblUtUnit.TabIndex = 10;
	this.lblUtUnit.Text = "mm";
	// 
	// tbxUb
	// 
	this.tbxUb.Location = new System.Drawing.Point(165, 69);
	this.tbxUb.Name = "tbxUb";
	this.tbxUb.Size = new System.Drawing.Size(100, 20);
	this.tbxUb.TabIndex = 5;
	this.tbxUb.TextChanged += new System.EventHandler(this.Mtxb_TextChanged);
	this.tbxUb.Validating += new System.ComponentModel.CancelEventHandler(this.MtbxNumValidating);
	// 
	// tbxUt
	// 
	this.tbxUt.Location = new System.Drawing.Point(165, 43);
	this.tbxUt.Name = "tbxUt";
	this.tbxUt.Size = new System.Drawing.Size(100, 20);
	this.tbxUt.TabIndex = 4;
	this.tbxUt.TextChanged += new System.EventHandler(this.Mtxb_TextChanged);
	this.tbxUt.Validating += new System.ComponentModel.CancelEventHandler(this.MtbxNumValidating);
	// 
	// lbtUbAbbr
	// 
	this.lbtUbAbbr.AutoSize = true;
	this.lbtUbAbbr.Location = new System.Drawing.Point(129, 72);
	this.lbtUbAbbr.Name = "lbtUbAbbr";
	this.lbtUbAbbr.Size = new System.Drawing.Size(30, 13);
	this.lbtUbAbbr.TabIndex = 7;
	this.lbtUbAbbr.Text = "Ub =";
	// 
	// lblUtAbbr
	// 
	this.lblUtAbbr.AutoSize = true;
	this.lblUtAbbr.Location = new System.Drawing.Point(132, 46);
	this.lblUtAbbr.Name = "lblUtAbbr";
	this.lblUtAbbr.Size = new System.Drawing.Size(27, 13);
	this.lblUtAbbr.TabIndex = 6;
	this.lblUtAbbr.Text = "Ut =";
	// 
	// lblUb
	// 
	this.lblUb.AutoSize = true;
	this.lblUb.Location = new System.Drawing.Point(6, 72);
	this.lblUb.Name = "lblUb";
	this.lblUb.Size = new System.Drawing.Size(107, 13);
	this.lblUb.TabIndex = 5;
	this.lblUb.Text = "Displacement Bottom";
	// 
	// lblUt
	// 
	this.lblUt.AutoSize = true;
	this.lblUt.Location = new System.Drawing.Point(6, 46);
	this.lblUt.Name = "lblUt";
	this.lblUt.Size = new System.Drawing.Size(93, 13);
	this.lblUt.TabIndex = 4;
	this.lblUt.Text = "Displacement Top";
	// 
	// lblHaUnit
	// 
	this.lblHaUnit.AutoSize = true;
	this.lblHaUnit.Location = new System.Drawing.Point(271, 20);
	this.lblHaUnit.Name = "lblHaUnit";
	this.lblHaUnit.Size = new System.Drawing.Size(15, 13);
	this.lblHaUnit.TabIndex = 3;
	this.lblHaUnit.Text = "m";
	// 
	// lblHaAbbr
	// 
	this.lblHaAbbr.AutoSize = true;
	this.lblHaAbbr.Location = new System.Drawing.Point(129, 20);
	this.lblHaAbbr.Name = "lblHaAbbr";
	this.lblHaAbbr.Size = new System.Drawing.Size(30, 13);
	this.lblHaAbbr.TabIndex = 2;
	this.lblHaAbbr.Text = "Ha =";
	// 
	// tbxHa
	// 
	this.tbxHa.Location = new System.Drawing.Point(165, 17);
	this.tbxHa.Name = "tbxHa";
	this.tbxHa.Size = new System.Drawing.Size(100, 20);
	this.tbxHa.TabIndex = 3;
	this.tbxHa.TextChanged += new System.EventHandler(this.Mtxb_TextChanged);
	this.tbxHa.Validating += new System.ComponentModel.CancelEventHandler(this.MtbxNumValidating);
	// 
	// lblHa
	// 
	this.lblHa.AutoSize = true;
	this.lblHa.Location = new System.Drawing.Point(6, 20);
	this.lblHa.Name = "lblHa";
	this.lblHa.Size = new System.Drawing.Size(86, 13);
	this.lblHa.TabIndex = 0;
	this.lblHa.Text = "Abutment Height";
	// 
	// gbxAbut
	// 
	this.gbxAbut.Controls.Add(this.btnDelAbut);
	this.gbxAbut.Controls.Add(this.btnNewAbut);
	this.gbxAbut.Controls.Add(this.cbxAbutName);
	this.gbxAbut.Location = new System.Drawing.Point(9, 7);
	this.gbxAbut.Name = "gbxAbut";
	this.gbxAbut.Size = new System.Drawing.Size(320, 49);
	this.gbxAbut.TabIndex = 0;
	this.gbxAbut.TabStop = false;
	this.gbxAbut.Text = "Abutment";
	// 
	// btnDelAbut
	// 
	this.btnDelAbut.Location = new System.Drawing.Point(264, 17);
	this.btnDelAbut.Name = "btnDelAbut";
	this.btnDelAbut.Size = new System.Drawing.Size(50, 23);
	this.btnDelAbut.TabIndex = 2;
	this.btnDelAbut.Text = "Delete";
	this.btnDelAbut.UseVisualStyleBackColor = true;
	this.btnDelAbut.Click += new System.EventHandler(this.MbtnDelAbut_Click);
	// 
	// btnNewAbut
	// 
	this.btnNewAbut.Location = new System.Drawing.Point(208, 17);
	this.btnNewAbut.Name = "btnNewAbut";
	this.btnNewAbut.Size = new System.Drawing.Size(50, 23);
	this.btnNewAbut.TabIndex = 1;
	this.btnNewAbut.Text = "New";
	this.btnNewAbut.UseVisualStyleBackColor = true;
	this.btnNewAbut.Click += new System.EventHandler(this.MbtnNewAbut_Click);
	// 
	// cbxAbutName
	// 
	this.cbxAbutName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	this.cbxAbutName.Location = new System.Drawing.Point(9, 19);
	this.cbxAbutName.Name = "cbxAbutName";
	this.cbxAbutName.Size = new System.Drawing.Size(193, 21);
	this.cbxAbutName.TabIndex = 0;
	this.cbxAbutName.SelectedIndexChanged += new System.EventHandler(this.McbxAbutName_Changed);
	// 
	// tpgFoot
	// 
	this.tpgFoot.Controls.Add(this.btnDocFoot);
	this.tpgFoot.Controls.Add(this.grbScheme);
	this.tpgFoot.Controls.Add(this.grbFootResults);
	this.tpgFoot.Controls.Add(this.btnCalcFoot);
	this.tpgFoot.Controls.Add(this.grbSubSoil);
	this.tpgFoot.Controls.Add(this.grbFootData);
	this.tpgFoot.Controls.Add(this.grbFoot);
	this.tpgFoot.Location = new System.Drawing.Point(4, 22);
	this.tpgFoot.Margin = new System.Windows.Forms.Padding(0);
	this.tpgFoot.Name = "tpgFoot";
	this.tpgFoot.Size = new System.Drawing.Size(665, 483);
	this.tpgFoot.TabIndex = 1;
	this.tpgFoot.Text = "Footings";
	this.tpgFoot.UseVisualStyleBackColor = true;
	// 
	// btnDocFoot
	// 
	this.btnDocFoot.Location = new System.Drawing.Point(89, 451);
	this.btnDocFoot.Name = "btnDocFoot";
	this.btnDocFoot.Size = new System.Drawing.Size(75, 23);
	this.btnDocFoot.TabIndex = 12;
	this.btnDocFoot.Text = "Document";
	this.btnDocFoot.UseVisualStyleBackColor = true;
	this.btnDocFoot.Click += new System.EventHandler(this.btnDocFoot_Click);
	// 
	// grbScheme
	// 
	this.grbScheme.Controls.Add(this.pcbFooting);
	this.grbScheme.Location = new System.Drawing.Point(336, 7);
	this.grbScheme.Name = "grbScheme";
	this.grbScheme.Size = new System.Drawing.Size(321, 208);
	this.grbScheme.TabIndex = 5;
	this.grbScheme.TabStop = false;
	this.grbScheme.Text = "Scheme";
	// 
	// pcbFooting
	// 
	this.pcbFooting.Dock = System.Windows.Forms.DockStyle.Fill;
	this.pcbFooting.Location = new System.Drawing.Point(3, 16);
	this.pcbFooting.Name = "pcbFooting";
	this.pcbFooting.Size = new System.Drawing.Size(315, 189);
	this.pcbFooting.TabIndex = 0;
	this.pcbFooting.TabStop = false;
	// 
	// grbFootResults
	// 
	this.grbFootResults.Controls.Add(this.lblKxUnit);
	this.grbFootResults.Controls.Add(this.txbKx);
	this.grbFootResults.Controls.Add(this.lblKxAbbr);
	this.grbFootResults.Controls.Add(this.lblKx);
	this.grbFootResults.Controls.Add(this.lblKzUnit);
	this.grbFootResults.Controls.Add(this.lblKzAbbr);
	this.grbFootResults.Controls.Add(this.txbKz);
	this.grbFootResults.Controls.Add(this.lblKz);
	this.grbFootResults.Location = new System.Drawing.Point(8, 396);
	this.grbFootResults.Name = "grbFootResults";
	this.grbFootResults.Size = new System.Drawing.Size(648, 49);
	this.grbFootResults.TabIndex = 4;
	this.grbFootResults.TabStop = false;
	this.grbFootResults.Text = "Results";
	// 
	// lblKxUnit
	// 
	this.lblKxUnit.AutoSize = true;
	this.lblKxUnit.Location = new System.Drawing.Point(599, 20);
	this.lblKxUnit.Name = "lblKxUnit";
	this.lblKxUnit.Size = new System.Drawing.Size(43, 13);
	this.lblKxUnit.TabIndex = 7;
	this.lblKxUnit.Text = "MN/m3";
	// 
	// txbKx
	// 
	this.txbKx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
	this.txbKx.Location = new System.Drawing.Point(494, 17);
	this.txbKx.Name = "txbKx";
	this.txbKx.ReadOnly = true;
	this.txbKx.Size = new System.Drawing.Size(100, 20);
	this.txbKx.TabIndex = 10;
	// 
	// lblKxAbbr
	// 
	this.lblKxAbbr.AutoSize = true;
	this.lblKxAbbr.Location = new System.Drawing.Point(461, 20);
	this.lblKxAbbr.Name = "lblKxAbbr";
	this.lblKxAbbr.Size = new System.Drawing.Size(27, 13);
	this.lblKxAbbr.TabIndex = 5;
	this.lblKxAbbr.Text = "kx =";
	// 
	// lblKx
	// 
	this.lblKx.AutoSize = true;
	this.lblKx.Location = new System.Drawing.Point(336, 20);
	this.lblKx.Name = "lblKx";
	this.lblKx.Size = new System.Drawing.Size(92, 13);
	this.lblKx.TabIndex = 4;
	this.lblKx.Text = "Horizontal Module";
	// 
	// lblKzUnit
	// 
	this.lblKzUnit.AutoSize = true;
	this.lblKzUnit.Location = new System.Drawing.Point(270, 20);
	this.lblKzUnit.Name = "lblKzUnit";
	this.lblKzUnit.Size = new System.Drawing.Size(43, 13);
	this.lblKzUnit.TabIndex = 3;
	this.lblKzUnit.Text = "MN/m3";
	// 
	// lblKzAbbr
	// 
	this.lblKzAbbr.AutoSize = true;
	this.lblKzAbbr.Location = new System.Drawing.Point(130, 20);
	this.lblKzAbbr.Name = "lblKzAbbr";
	this.lblKzAbbr.Size = new System.Drawing.Size(27, 13);
	this.lblKzAbbr.TabIndex = 1;
	this.lblKzAbbr.Text = "kz =";
	// 
	// txbKz
	// 
	this.txbKz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
	this.txbKz.Location = new System.Drawing.Point(163, 17);
	this.txbKz.Name = "txbKz";
	this.txbKz.ReadOnly = true;
	this.txbKz.Size = new System.Drawing.Size(100, 20);
	this.txbKz.TabIndex = 9;
	// 
	// lblKz
	// 
	this.lblKz.AutoSize = true;
	this.lblKz.Location = new System.Drawing.Point(9, 20);
	this.lblKz.Name = "lblKz";
	this.lblKz.Size = new System.Drawing.Size(80, 13);
	this.lblKz.TabIndex = 0;
	this.lblKz.Text = "Vertical Module";
	// 
	// btnCalcFoot
	// 
	this.btnCalcFoot.Location = new System.Drawing.Point(8, 451);
	this.btnCalcFoot.Name = "btnCalcFoot";
	this.btnCalcFoot.Size = new System.Drawing.Size(75, 23);
	this.btnCalcFoot.TabIndex = 11;
	this.btnCalcFoot.Text = "Calculate";
	this.btnCalcFoot.UseVisualStyleBackColor = true;
	this.btnCalcFoot.Click += new System.EventHandler(this.btnCalcFoot_Click);
	// 
	// grbSubSoil
	// 
	this.grbSubSoil.Controls.Add(this.grdSubSoil);
	this.grbSubSoil.Location = new System.Drawing.Point(9, 220);
	this.grbSubSoil.Name = "grbSubSoil";
	this.grbSubSoil.Size = new System.Drawing.Size(648, 170);
	this.grbSubSoil.TabIndex = 2;
	this.grbSubSoil.TabStop = false;
	this.grbSubSoil.Text = "Subsoil";
	// 
	// grdSubSoil
	// 
	this.grdSubSoil.AllowUserToAddRows = false;
	this.grdSubSoil.AllowUserToDeleteRows = false;
	this.grdSubSoil.AllowUserToResizeColumns = false;
	this.grdSubSoil.AllowUserToResizeRows = false;
	this.grdSubSoil.BackgroundColor = System.Drawing.SystemColors.Window;
	this.grdSubSoil.BorderStyle = System.Windows.Forms.BorderStyle.None;
	this.grdSubSoil.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
	this.grdSubSoil.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
	resources.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	resources.BackColor = System.Drawing.SystemColors.Control;
	resources.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
	resources.ForeColor = System.Drawing.SystemColors.WindowText;
	resources.SelectionBackColor = System.Drawing.SystemColors.Highlight;
	resources.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
	resources.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
	this.grdSubSoil.ColumnHeadersDefaultCellStyle = resources;
	this.grdSubSoil.ColumnHeadersHeight = 20;
	this.grdSubSoil.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
	this.grdSubSoil.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
	this.clmSoil,
	this.clmEdef,
	this.clmMi,
	this.clmGdef,
	this.clmHi,
	this.clmZt,
	this.clmZb});
	rowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
	rowHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
	rowHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
	rowHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
	rowHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
	rowHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
	rowHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
	this.grdSubSoil.DefaultCellStyle = rowHeadersDefaultCellStyle;
	this.grdSubSoil.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
	this.grdSubSoil.EnableHeadersVisualStyles = false;
	this.grdSubSoil.GridColor = System.Drawing.SystemColors.InactiveCaption;
	this.grdSubSoil.Location = new System.Drawing.Point(9, 19);
	this.grdSubSoil.Name = "grdSubSoil";
	this.grdSubSoil.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
	dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
	dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
	dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
	dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
	dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
	dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
	this.grdSubSoil.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
	this.grdSubSoil.RowHeadersWidth = 35;
	this.grdSubSoil.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
	this.grdSubSoil.RowTemplate.Height = 20;
	this.grdSubSoil.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
	this.grdSubSoil.Size = new System.Drawing.Size(630, 140);
	this.grdSubSoil.TabIndex = 8;
	this.grdSubSoil.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdSubSoil_MouseDown);
	this.grdSubSoil.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdSubSoil_MouseClick);
	this.grdSubSoil.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Mgrd_CellBeginEdit);
	this.grdSubSoil.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.MgrdNumValidated);
	this.grdSubSoil.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.MgrdNumValidating);
	this.grdSubSoil.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdSubSoil_RowHeaderMouseClick);
	// 
	// grbFootData
	// 
	this.grbFootData.Controls.Add(this.lblGWLUnit);
	this.grbFootData.Controls.Add(this.lblFxUnit);
	this.grbFootData.Controls.Add(this.lblFzUnit);
	this.grbFootData.Controls.Add(this.lblLfUnit);
	this.grbFootData.Controls.Add(this.lblBfUnit);
	this.grbFootData.Controls.Add(this.lblGWLAbbr);
	this.grbFootData.Controls.Add(this.lblFxAbbr);
	this.grbFootData.Controls.Add(this.lblFzAbbr);
	this.grbFootData.Controls.Add(this.lblLfAbbr);
	this.grbFootData.Controls.Add(this.lblBfAbbr);
	this.grbFootData.Controls.Add(this.txbGWL);
	this.grbFootData.Controls.Add(this.txbFx);
	this.grbFootData.Controls.Add(this.txbFz);
	this.grbFootData.Controls.Add(this.txbLf);
	this.grbFootData.Controls.Add(this.txbBf);
	this.grbFootData.Controls.Add(this.lblGWL);
	this.grbFootData.Controls.Add(this.lblFx);
	this.grbFootData.Controls.Add(this.lblFz);
	this.grbFootData.Controls.Add(this.lblLf);
	this.grbFootData.Controls.Add(this.lblBf);
	this.grbFootData.Location = new System.Drawing.Point(9, 62);
	this.grbFootData.Name = "grbFootData";
	this.grbFootData.Size = new System.Drawing.Size(320, 152);
	this.grbFootData.TabIndex = 1;
	this.grbFootData.TabStop = false;
	this.grbFootData.Text = "Footing Data";
	// 
	// lblGWLUnit
	// 
	this.lblGWLUnit.AutoSize = true;
	this.lblGWLUnit.Location = new System.Drawing.Point(271, 124);
	this.lblGWLUnit.Name = "lblGWLUnit";
	this.lblGWLUnit.Size = new System.Drawing.Size(15, 13);
	this.lblGWLUnit.TabIndex = 19;
	this.lblGWLUnit.Text = "m";
	// 
	// lblFxUnit
	// 
	this.lblFxUnit.AutoSize = true;
	this.lblFxUnit.Location = new System.Drawing.Point(271, 98);
	this.lblFxUnit.Name = "lblFxUnit";
	this.lblFxUnit.Size = new System.Drawing.Size(40, 13);
	this.lblFxUnit.TabIndex = 18;
	this.lblFxUnit.Text = "kN/m2";
	// 
	// lblFzUnit
	// 
	this.lblFzUnit.AutoSize = true;
	this.lblFzUnit.Location = new System.Drawing.Point(271, 72);
	this.lblFzUnit.Name = "lblFzUnit";
	this.lblFzUnit.Size = new System.Drawing.Size(40, 13);
	this.lblFzUnit.TabIndex = 17;
	this.lblFzUnit.Text = "kN/m2";
	// 
	// lblLfUnit
	// 
	this.lblLfUnit.AutoSize = true;
	this.lblLfUnit.Location = new System.Drawing.Point(271, 46);
	this.lblLfUnit.Name = "lblLfUnit";
	this.lblLfUnit.Size = new System.Drawing.Size(15, 13);
	this.lblLfUnit.TabIndex = 16;
	this.lblLfUnit.Text = "m";
	// 
	// lblBfUnit
	// 
	this.lblBfUnit.AutoSize = true;
	this.lblBfUnit.Location = new System.Drawing.Point(271, 20);
	this.lblBfUnit.Name = "lblBfUnit";
	this.lblBfUnit.Size = new System.Drawing.Size(15, 13);
	this.lblBfUnit.TabIndex = 15;
	this.lblBfUnit.Text = "m";
	// 
	// lblGWLAbbr
	// 
	this.lblGWLAbbr.AutoSize = true;
	this.lblGWLAbbr.Location = new System.Drawing.Point(118, 124);
	this.lblGWLAbbr.Name = "lblGWLAbbr";
	this.lblGWLAbbr.Size = new System.Drawing.Size(41, 13);
	this.lblGWLAbbr.TabIndex = 14;
	this.lblGWLAbbr.Text = "GWL =";
	// 
	// lblFxAbbr
	// 
	this.lblFxAbbr.AutoSize = true;
	this.lblFxAbbr.Location = new System.Drawing.Point(135, 98);
	this.lblFxAbbr.Name = "lblFxAbbr";
	this.lblFxAbbr.Size = new System.Drawing.Size(24, 13);
	this.lblFxAbbr.TabIndex = 13;
	this.lblFxAbbr.Text = "fx =";
	// 
	// lblFzAbbr
	// 
	this.lblFzAbbr.AutoSize = true;
	this.lblFzAbbr.Location = new System.Drawing.Point(135, 72);
	this.lblFzAbbr.Name = "lblFzAbbr";
	this.lblFzAbbr.Size = new System.Drawing.Size(24, 13);
	this.lblFzAbbr.TabIndex = 12;
	this.lblFzAbbr.Text = "fz =";
	// 
	// lblLfAbbr
	// 
	this.lblLfAbbr.AutoSize = true;
	this.lblLfAbbr.Location = new System.Drawing.Point(134, 46);
	this.lblLfAbbr.Name = "lblLfAbbr";
	this.lblLfAbbr.Size = new System.Drawing.Size(25, 13);
	this.lblLfAbbr.TabIndex = 11;
	this.lblLfAbbr.Text = "Lf =";
	// 
	// lblBfAbbr
	// 
	this.lblBfAbbr.AutoSize = true;
	this.lblBfAbbr.Location = new System.Drawing.Point(133, 20);
	this.lblBfAbbr.Name = "lblBfAbbr";
	this.lblBfAbbr.Size = new System.Drawing.Size(26, 13);
	this.lblBfAbbr.TabIndex = 10;
	this.lblBfAbbr.Text = "Bf =";
	// 
	// txbGWL
	// 
	this.txbGWL.Location = new System.Drawing.Point(165, 121);
	this.txbGWL.Name = "txbGWL";
	this.txbGWL.Size = new System.Drawing.Size(100, 20);
	this.txbGWL.TabIndex = 7;
	this.txbGWL.TextChanged += new System.EventHandler(this.Mtxb_TextChanged);
	this.txbGWL.Validating += new System.ComponentModel.CancelEventHandler(this.MtbxNumValidating);
	// 
	// txbFx
	// 
	this.txbFx.Location = new System.Drawing.Point(165, 95);
	this.txbFx.Name = "txbFx";
	this.txbFx.Size = new System.Drawing.Size(100, 20);
	this.txbFx.TabIndex = 6;
	this.txbFx.TextChanged += new System.EventHandler(this.Mtxb_TextChanged);
	this.txbFx.Validating += new System.ComponentModel.CancelEventHandler(this.MtbxNumValidating);
	// 
	// txbFz
	// 
	this.txbFz.Location = new System.Drawing.Point(165, 69);
	this.txbFz.Name = "txbFz";
	this.txbFz.Size = new System.Drawing.Size(100, 20);
	this.txbFz.TabIndex = 5;
	this.txbFz.TextChanged += new System.EventHandler(this.Mtxb_TextChanged);
	this.txbFz.Validating += new System.ComponentModel.CancelEventHandler(this.MtbxNumValidating);
	// 
	// txbLf
	// 
	this.txbLf.Location = new System.Drawing.Point(165, 43);
	this.txbLf.Name = "txbLf";
	this.txbLf.Size = new System.Drawing.Size(100, 20);
	this.txbLf.TabIndex = 4;
	this.txbLf.TextChanged += new System.EventHandler(this.Mtxb_TextChanged);
	this.txbLf.Validating += new System.ComponentModel.CancelEventHandler(this.MtbxNumValidating);
	// 
	// txbBf
	// 
	this.txbBf.Location = new System.Drawing.Point(165, 17);
	this.txbBf.Name = "txbBf";
	this.txbBf.Size = new System.Drawing.Size(100, 20);
	this.txbBf.TabIndex = 3;
	this.txbBf.TextChanged += new System.EventHandler(this.Mtxb_TextChanged);
	this.txbBf.Validating += new System.ComponentModel.CancelEventHandler(this.MtbxNumValidating);
	// 
	// lblGWL
	// 
	this.lblGWL.AutoSize = true;
	this.lblGWL.Location = new System.Drawing.Point(6, 124);
	this.lblGWL.Name = "lblGWL";
	this.lblGWL.Size = new System.Drawing.Size(103, 13);
	this.lblGWL.TabIndex = 4;
	this.lblGWL.Text = "Ground Water Level";
	// 
	// lblFx
	// 
	this.lblFx.AutoSize = true;
	this.lblFx.Location = new System.Drawing.Point(6, 98);
	this.lblFx.Name = "lblFx";
	this.lblFx.Size = new System.Drawing.Size(86, 13);
	this.lblFx.TabIndex = 3;
	this.lblFx.Text = "Horizontal Stress";
	// 
	// lblFz
	// 
	this.lblFz.AutoSize = true;
	this.lblFz.Location = new System.Drawing.Point(6, 72);
	this.lblFz.Name = "lblFz";
	this.lblFz.Size = new System.Drawing.Size(74, 13);
	this.lblFz.TabIndex = 2;
	this.lblFz.Text = "Vertical Stress";
	// 
	// lblLf
	// 
	this.lblLf.AutoSize = true;
	this.lblLf.Location = new System.Drawing.Point(6, 46);
	this.lblLf.Name = "lblLf";
	this.lblLf.Size = new System.Drawing.Size(78, 13);
	this.lblLf.TabIndex = 1;
	this.lblLf.Text = "Footing Length";
	// 
	// lblBf
	// 
	this.lblBf.AutoSize = true;
	this.lblBf.Location = new System.Drawing.Point(6, 20);
	this.lblBf.Name = "lblBf";
	this.lblBf.Size = new System.Drawing.Size(73, 13);
	this.lblBf.TabIndex = 0;
	this.lblBf.Text = "Footing Width";
	// 
	// grbFoot
	// 
	this.grbFoot.Controls.Add(this.btnDelFoot);
	this.grbFoot.Controls.Add(this.btnNewFoot);
	this.grbFoot.Controls.Add(this.cmbFootName);
	this.grbFoot.Location = new System.Drawing.Point(9, 7);
	this.grbFoot.Name = "grbFoot";
	this.grbFoot.Size = new System.Drawing.Size(320, 49);
	this.grbFoot.TabIndex = 0;
	this.grbFoot.TabStop = false;
	this.grbFoot.Text = "Footing";
	// 
	// btnDelFoot
	// 
	this.btnDelFoot.Location = new System.Drawing.Point(264, 17);
	this.btnDelFoot.Name = "btnDelFoot";
	this.btnDelFoot.Size = new System.Drawing.Size(50, 23);
	this.btnDelFoot.TabIndex = 2;
	this.btnDelFoot.Text = "Delete";
	this.btnDelFoot.UseVisualStyleBackColor = true;
	this.btnDelFoot.Click += new System.EventHandler(this.MbtnDelFoot_Click);
	// 
	// btnNewFoot
	// 
	this.btnNewFoot.Location = new System.Drawing.Point(208, 17);
	this.btnNewFoot.Name = "btnNewFoot";
	this.btnNewFoot.Size = new System.Drawing.Size(50, 23);
	this.btnNewFoot.TabIndex = 1;
	this.btnNewFoot.Text = "New";
	this.btnNewFoot.UseVisualStyleBackColor = true;
	this.btnNewFoot.Click += new System.EventHandler(this.MbtnNewFoot_Click);
	// 
	// cmbFootName
	// 
	this.cmbFootName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	this.cmbFootName.FormattingEnabled = true;
	this.cmbFootName.Location = new System.Drawing.Point(9, 19);
	this.cmbFootName.Name = "cmbFootName";
	this.cmbFootName.Size = new System.Drawing.Size(193, 21);
	this.cmbFootName.TabIndex = 0;
	this.cmbFootName.SelectedIndexChanged += new System.EventHandler(this.McmbFootName_Changed);
	// 
	// mncRowHeader
	// 
	this.mncRowHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
	this.mniInsertLayer,
	this.mniDeleteLayer});
	this.mncRowHeader.Name = "mncRowHeader";
	this.mncRowHeader.Size = new System.Drawing.Size(147, 48);
	// 
	// mniInsertLayer
	// 
	this.mniInsertLayer.Name = "mniInsertLayer";
	this.mniInsertLayer.Size = new System.Drawing.Size(146, 22);
	this.mniInsertLayer.Text = "Insert Layer";
	this.mniInsertLayer.Click += new System.EventHandler(this.mniInsertLayer_Click);
	// 
	// mniDeleteLayer
	// 
	this.mniDeleteLayer.Name = "mniDeleteLayer";
	this.mniDeleteLayer.Size = new System.Drawing.Size(146, 22);
	this.mniDeleteLayer.Text = "Delete Layer";
	this.mniDeleteLayer.Click += new System.EventHandler(this.mniDeleteLayer_Click);
	// 
	// mnuMain
	// 
	this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
	this.mniFile,
	this.mniSettings,
	this.mniHelp});
	this.mnuMain.Location = new System.Drawing.Point(0, 0);
	this.mnuMain.Name = "mnuMain";
	this.mnuMain.Size = new System.Drawing.Size(849, 24);
	this.mnuMain.TabIndex = 1;
	this.mnuMain.Text = "menuStrip1";
	// 
	// mniFile
	// 
	this.mniFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
	this.mniFileNew,
	this.mniFileOpen,
	this.mniFileClose,
	this.toolStripSeparator2,
	this.mniFileSave,
	this.mniFileSaveAs,
	this.toolStripSeparator1,
	this.mniFileExit});
	this.mniFile.Name = "mniFile";
	this.mniFile.Size = new System.Drawing.Size(35, 20);
	this.mniFile.Text = "File";
	// 
	// mniFileNew
	// 
	this.mniFileNew.Name = "mniFileNew";
	this.mniFileNew.Size = new System.Drawing.Size(124, 22);
	this.mniFileNew.Text = "New";
	this.mniFileNew.Click += new System.EventHandler(this.MmniFileNew_Click);
	// 
	// mniFileOpen
	// 
	this.mniFileOpen.Name = "mniFileOpen";
	this.mniFileOpen.Size = new System.Drawing.Size(124, 22);
	this.mniFileOpen.Text = "Open";
	this.mniFileOpen.Click += new System.EventHandler(this.MmniFileOpen_Click);
	// 
	// mniFileClose
	// 
	this.mniFileClose.Name = "mniFileClose";
	this.mniFileClose.Size = new System.Drawing.Size(124, 22);
	this.mniFileClose.Text = "Close";
	this.mniFileClose.Click += new System.EventHandler(this.MmniFileClose_Click);
	// 
	// toolStripSeparator2
	// 
	this.toolStripSeparator2.Name = "toolStripSeparator2";
	this.toolStripSeparator2.Size = new System.Drawing.Size(121, 6);
	// 
	// mniFileSave
	// 
	this.mniFileSave.Name = "mniFileSave";
	this.mniFileSave.Size = new System.Drawing.Size(124, 22);
	this.mniFileSave.Text = "Save";
	this.mniFileSave.Click += new System.EventHandler(this.MmniFileSave_Click);
	// 
	// mniFileSaveAs
	// 
	this.mniFileSaveAs.Name = "mniFileSaveAs";
	this.mniFileSaveAs.Size = new System.Drawing.Size(124, 22);
	this.mniFileSaveAs.Text = "Save As";
	this.mniFileSaveAs.Click += new System.EventHandler(this.MmniFileSaveAs_Click);
	// 
	// toolStripSeparator1
	// 
	this.toolStripSeparator1.Name = "toolStripSeparator1";
	this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
	// 
	// mniFileExit
	// 
	this.mniFileExit.Name = "mniFileExit";
	this.mniFileExit.Size = new System.Drawing.Size(124, 22);
	this.mniFileExit.Text = "Exit";
	this.mniFileExit.Click += new System.EventHandler(this.MmniFileExit_Click);
	// 
	// mniSettings
	// 
	this.mniSettings.Name = "mniSettings";
	this.mniSettings.Size = new System.Drawing.Size(58, 20);
	this.mniSettings.Text = "Settings";
	this.mniSettings.Click += new System.EventHandler(this.MmniSettings_Click);
	// 
	// mniHelp
	// 
	this.mniHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
	this.mniHelpIBridgeHelp,
	this.mniHelpHandbook,
	this.mniHelpAboutIBridge});
	this.mniHelp.Name = "mniHelp";
	this.mniHelp.Size = new System.Drawing.Size(40, 20);
	this.mniHelp.Text = "Help";
	// 
	// mniHelpIBridgeHelp
	// 
	this.mniHelpIBridgeHelp.Name = "mniHelpIBridgeHelp";
	this.mniHelpIBridgeHelp.Size = new System.Drawing.Size(151, 22);
	this.mniHelpIBridgeHelp.Text = "IBridge Help";
	this.mniHelpIBridgeHelp.Click += new System.EventHandler(this.mniHelpIBridgeHelp_Click);
	// 
	// mniHelpHandbook
	// 
	this.mniHelpHandbook.Name = "mniHelpHandbook";
	this.mniHelpHandbook.Size = new System.Drawing.Size(151, 22);
	this.mniHelpHandbook.Text = "Handbook";
	this.mniHelpHandbook.Click += new System.EventHandler(this.mniHelpHandbook_Click);
	// 
	// mniHelpAboutIBridge
	// 
	this.mniHelpAboutIBridge.Name = "mniHelpAboutIBridge";
	this.mniHelpAboutIBridge.Size = new System.Drawing.Size(151, 22);
	this.mniHelpAboutIBridge.Text = "About IBridge";
	this.mniHelpAboutIBridge.Click += new System.EventHandler(this.MmniHelpAboutIBridge_Click);
	// 
	// dlgSaveAs
	// 
	this.dlgSaveAs.DefaultExt = "ibr";
	this.dlgSaveAs.InitialDirectory = "C:\\";
	this.dlgSaveAs.Title = "Save As";
	// 
	// dlgOpenFile
	// 
	this.dlgOpenFile.DefaultExt = "ibr";
	this.dlgOpenFile.InitialDirectory = "C:\\";
	this.dlgOpenFile.Title = "Open File";
	// 
	// trvTree
	// 
	this.trvTree.Dock = System.Windows.Forms.DockStyle.Left;
	this.trvTree.Location = new System.Drawing.Point(0, 24);
	this.trvTree.Margin = new System.Windows.Forms.Padding(0);
	this.trvTree.Name = "trvTree";
	this.trvTree.Size = new System.Drawing.Size(180, 508);
	this.trvTree.TabIndex = 2;
	this.trvTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MtrvTree_MouseUp);
	this.trvTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.MtrvTree_NodeMouseClick);
	// 
	// mncTree
	// 
	this.mncTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
	this.mniNewAbutment,
	this.mniDeleteAllAbutments,
	this.mniNewFooting,
	this.mniDeleteAllFootings,
	this.mniDelete,
	this.mniRename});
	this.mncTree.Name = "mncTree";
	this.mncTree.Size = new System.Drawing.Size(186, 136);
	// 
	// mniNewAbutment
	// 
	this.mniNewAbutment.Name = "mniNewAbutment";
	this.mniNewAbutment.Size = new System.Drawing.Size(185, 22);
	this.mniNewAbutment.Text = "New Abutment";
	this.mniNewAbutment.Click += new System.EventHandler(this.mniNewAbutment_Click);
	// 
	// mniDeleteAllAbutments
	// 
	this.mniDeleteAllAbutments.Name = "mniDeleteAllAbutments";
	this.mniDeleteAllAbutments.Size = new System.Drawing.Size(185, 22);
	this.mniDeleteAllAbutments.Text = "Delete All Abutments";
	this.mniDeleteAllAbutments.Click += new System.EventHandler(this.mniDeleteAllAbutments_Click);
	// 
	// mniNewFooting
	// 
	this.mniNewFooting.Name = "mniNewFooting";
	this.mniNewFooting.Size = new System.Drawing.Size(185, 22);
	this.mniNewFooting.Text = "New Footing";
	this.mniNewFooting.Click += new System.EventHandler(this.mniNewFooting_Click);
	// 
	// mniDeleteAllFootings
	// 
	this.mniDeleteAllFootings.Name = "mniDeleteAllFootings";
	this.mniDeleteAllFootings.Size = new System.Drawing.Size(185, 22);
	this.mniDeleteAllFootings.Text = "Delete All Footings";
	this.mniDeleteAllFootings.Click += new System.EventHandler(this.mniDeleteAllFootings_Click);
	// 
	// mniDelete
	// 
	this.mniDelete.Name = "mniDelete";
	this.mniDelete.Size = new System.Drawing.Size(185, 22);
	this.mniDelete.Text = "Delete";
	this.mniDelete.Click += new System.EventHandler(this.mniDelete_Click);
	// 
	// mniRename
	// 
	this.mniRename.Name = "mniRename";
	this.mniRename.Size = new System.Drawing.Size(185, 22);
	this.mniRename.Text = "Rename";
	this.mniRename.Click += new System.EventHandler(this.mniRename_Click);
	// 
	// clmSoil
	// 
	this.clmSoil.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
	this.clmSoil.DisplayStyleForCurrentCellOnly = true;
	this.clmSoil.HeaderText = "Soil";
	this.clmSoil.Name = "clmSoil";
	this.clmSoil.Width = 84;
	// 
	// clmEdef
	// 
	this.clmEdef.HeaderText = "Eref [MPa]";
	this.clmEdef.Name = "clmEdef";
	this.clmEdef.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
	this.clmEdef.Width = 82;
	// 
	// clmMi
	// 
	this.clmMi.HeaderText = "ν [-]";
	this.clmMi.Name = "clmMi";
	this.clmMi.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
	this.clmMi.Width = 82;
	// 
	// clmGdef
	// 
	this.clmGdef.HeaderText = "Gref [MPa]";
	this.clmGdef.Name = "clmGdef";
	this.clmGdef.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
	this.clmGdef.Width = 82;
	// 
	// clmHi
	// 
	this.clmHi.HeaderText = "Hi [m]";
	this.clmHi.Name = "clmHi";
	this.clmHi.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
	this.clmHi.Width = 82;
	// 
	// clmZt
	// 
	this.clmZt.HeaderText = "Zt [m]";
	this.clmZt.Name = "clmZt";
	this.clmZt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
	this.clmZt.Width = 82;
	// 
	// clmZb
	// 
	this.clmZb.HeaderText = "Zb [m]";
	this.clmZb.Name = "clmZb";
	this.clmZb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
	this.clmZb.Width = 82;
	// 
	// CMainWnd
	// 
	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.ClientSize = new System.Drawing.Size(849, 532);
	this.Controls.Add(this.trvTree);
	this.Controls.Add(this.mnuMain);
	this.Controls.Add(this.tcoMain);
	this.DoubleBuffered = true;
	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
	this.Icon = ((System.Drawing.Icon)(resources1.GetObject("$this.Icon")));
	this.MaximizeBox = false;
	this.Name = "CMainWnd";
	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
	this.Text = "IBridge 1.0";
	this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MwndMain_FormClosing);
	this.tcoMain.ResumeLayout(false);
	this.tpgAbut.ResumeLayout(false);
	this.grbGraphKh.ResumeLayout(false);
	((System.ComponentModel.ISupportInitialize)(this.pcbGraphKh)).EndInit();
	this.gbxResults.ResumeLayout(false);
	this.gbxResults.PerformLayout();
	this.gbxBackFill.ResumeLayout(false);
	this.gbxBackFill.PerformLayout();
	this.gbxAbutData.ResumeLayout(false);
	this.gbxAbutData.PerformLayout();
	this.gbxAbut.ResumeLayout(false);
	this.tpgFoot.ResumeLayout(false);
	this.grbScheme.ResumeLayout(false);
	((System.ComponentModel.ISupportInitialize)(this.pcbFooting)).EndInit();
	this.grbFootResults.ResumeLayout(false);
	this.grbFootResults.PerformLayout();
	this.grbSubSoil.ResumeLayout(false);
	((System.ComponentModel.ISupportInitialize)(this.grdSubSoil)).EndInit();
	this.grbFootData.ResumeLayout(false);
	this.grbFootData.PerformLayout();
	this.grbFoot.ResumeLayout(false);
	this.mncRowHeader.ResumeLayout(false);
	this.mnuMain.ResumeLayout(false);
	this.mnuMain.PerformLayout();
	this.mncTree.ResumeLayout(false);
	this.ResumeLayout(false);
	this.PerformLayout();

}


/// <summary>
/// m_oData and the false guard are set before InitializeComponent, so any handler raised while
/// controls are built finds a data object and returns early.
/// </summary>
public CMainWnd() {
	m_oData          = new CData();
	m_bIsUpToDate    = false;
	InitializeComponent();
	// The bitmaps take the picture box sizes that InitializeComponent set, so they can only be
	// made after that call. A later change to a box's size would not resize its bitmap.
	m_oBitmapKh      = new Bitmap(pcbGraphKh.Width, pcbGraphKh.Height);
	m_oBitmapFoot    = new Bitmap(pcbFooting.Width, pcbFooting.Height);
	pcbGraphKh.BackgroundImage  = m_oBitmapKh;
	pcbFooting.BackgroundImage  = m_oBitmapFoot;

	//-----> Добавление отступов к номеру строки.
	grdSubSoil.RowHeadersDefaultCellStyle.Padding = new Padding(3);

	// The Soil column's item list is filled before MUpdate writes soil-class strings into that
	// column, so the values the grid shows are among the combo cells' items.
	MgrdAddItemsToComboBoxColumn();
	dlgSaveAs.Filter     = "IBridge Files (*.ibr)|*.ibr";
	dlgOpenFile.Filter   = "IBridge Files (*.ibr)|*.ibr"; //Открытие.

	// First full refresh, which sets every control from the state of the new CData.
	MUpdate();
	// The splash window is shown on the UI thread and closed after a 2000 ms sleep that blocks the
	// constructor, so the main window can only appear after those two seconds.
	CStartWnd wndSplash = new CStartWnd();
	wndSplash.Show();
	Thread.Sleep(2000);
	wndSplash.Close();
}

/// <summary>
/// Turns on double buffering and user painting for the form itself. The graph and scheme redraws
/// call this before drawing into their bitmaps.
/// </summary>
private void MSetDoubleBuff() {
	SetStyle(ControlStyles.DoubleBuffer, true);
	SetStyle(ControlStyles.AllPaintingInWmPaint, true);
	SetStyle(ControlStyles.UserPaint, true);
	UpdateStyles();
}

private void MSetSmoothAndDoubleBuff2() {
	SetStyle(ControlStyles.DoubleBuffer, true);
	SetStyle(ControlStyles.AllPaintingInWmPaint, true);
	SetStyle(ControlStyles.UserPaint, true);
	UpdateStyles();
}

//##################################################################################
//##################################################################################
public bool MIsToClose() {

// The save question is asked only when a project is open; with none, closing may go ahead at once.
if( m_oData.AIsOpenFile == false )
	return true;

string    sFileName    = m_oData.MGetFileNameWithoutPath();
string    sMessText    = "Save Changes in " + sFileName + " ?";

// Yes allows closing only if the save succeeds, No allows closing without saving, and Cancel or
// any other result returns false so the caller keeps the project open.
DialogResult oDialogResult = MessageBox.Show(sMessText, "IBridge",
	MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

if( oDialogResult == DialogResult.Yes )
	return MTrySave();

if( oDialogResult == DialogResult.No )
	return true;

return false;
}

/// <summary>
/// Returns false when the dialog is cancelled or the write fails. In both cases the stored path
/// keeps its previous value.
/// </summary>
public bool MTrySaveAs() {

DialogResult oDialogResult = dlgSaveAs.ShowDialog();
if( oDialogResult == DialogResult.Cancel )
	return false;

// The file holds its own path, so the path is set before the write and put back if it fails.
string   sOldPathAndFileName    = m_oData.APathAndFileName;
m_oData.APathAndFileName    = dlgSaveAs.FileName;
if( !CMethods.STryWrite(() => CMethods.Serialize(m_oData.APathAndFileName, m_oData.AFile)) ) {
	m_oData.APathAndFileName    = sOldPathAndFileName;
	return false;
}

return true;
}

public bool MTrySave() {

// The path is still the literal "Project1", so the save is sent through the Save As dialog instead
// of writing to that name.
if( m_oData.APathAndFileName == "Project1" )
	return MTrySaveAs();

// Returns the write's success flag, which MIsToClose uses to decide whether closing may continue.
return CMethods.STryWrite(() => CMethods.Serialize(m_oData.APathAndFileName, m_oData.AFile));
}
//##################################################################################
//##################################################################################

//##################################################################################
//############### Обработка событий нажатий на клавиши главного окна ###############
//##################################################################################
private void MwndMain_FormClosing(object sender, FormClosingEventArgs e) {
// The window stays open when the user picked Cancel or when the chosen save did not succeed.
if( MIsToClose() == false )
	e.Cancel    = true;
}
//##################################################################################
//##################################################################################
//##################################################################################

//#######################################################################
//############ Обновление интерфейса - перезапуск макетов. ##############
//#######################################################################
public void MappSuspendLayout() {
// Suspends layout of the tree and both tab pages so that the visibility and selection changes in
// MtcoMainUpdate are laid out once, when MappResumeLayout resumes them.
trvTree.SuspendLayout();
tpgAbut.SuspendLayout();
tpgFoot.SuspendLayout();
}

public void MappResumeLayout() {
trvTree.ResumeLayout();
tpgAbut.ResumeLayout();
tpgFoot.ResumeLayout();
}
//#######################################################################
//#######################################################################
//#######################################################################

//##################################################################################
//########################## Обновление всего интерфейса! ##########################
//##################################################################################
public void MUpdate() {
// The guard stays false for the whole rebuild. Handlers raised by refilling combo boxes, text
// boxes, the grid or the tab selection therefore return early.
m_bIsUpToDate    = false;

this.SuspendLayout();

//########## Обновление всех частей интерфейса ##########
MmnuMainUpdate();
// Both pages are refreshed, even the one not shown, so a later tab switch needs no refresh of its
// own.
MtrvTreeUpdate();
MtcoMainUpdate();
MtpgAbutUpdate();
MtpgFootUpdate();
//#######################################################

this.ResumeLayout();
m_bIsUpToDate    = true;
}

public void MmnuMainUpdate() {
mniFile    .Enabled    = true;
// New and Open are enabled only while no project is open; Close, Save, Save As and Settings only
// while one is. This allows one open project at a time.
mniFileNew .Enabled    = !m_oData.AIsOpenFile;
mniFileOpen.Enabled    = !m_oData.AIsOpenFile;
mniFileClose .Enabled  = m_oData.AIsOpenFile;
mniFileSave  .Enabled  = m_oData.AIsOpenFile;
mniFileSaveAs.Enabled  = m_oData.AIsOpenFile;
mniFileExit.Enabled    = true;
mniSettings.Enabled    = m_oData.AIsOpenFile;
}

//##################################################################################
//########################## Обновление tcoMain и док-в ############################
//##################################################################################
public void MtcoMainUpdate() {
MappSuspendLayout();

// The tabs are hidden while no project is open. The page index selects tab 0 for abutments and tab
// 1 for footings, the same order as the tree's two group nodes.
tcoMain.Visible     = m_oData.AIsOpenFile;
tcoMain.SelectedIndex    = (int)m_oData.AActPageIndex;

MappResumeLayout();
}

//#######################################################################
//##################### Абатмент ########################################
//#######################################################################
public void MtpgAbutUpdate() {
MgrbAbutmentUpdate();
MgrbAbutmentDataUpdate();
MgrbBackFillUpdate();
MgrbAbutResultsUpdate();
MgrbGraphUpdate();
}

public void MgrbAbutmentUpdate() {
//##################### Нет открытых Абатментов #####################
if( m_oData.AActAbutIndex < 0 )
{
	// With no active abutment, the name list is emptied and disabled and only New stays usable.
	gbxAbut          .Enabled     = true;
	cbxAbutName      .Enabled     = false;
	cbxAbutName.Items.Clear();
	btnNewAbut       .Enabled     = true;
	btnDelAbut       .Enabled     = false;
	return;
}
//###################################################################
//##################### Имеются открытвые Абатменты #################
gbxAbut          .Enabled    = true;
cbxAbutName      .Enabled    = true;
cbxAbutName.Items.Clear();
// Items are refilled in list order, so combo position i is abutment i. SelectedItem is then set by
// name, which works because MCheckAbutmentName keeps names unique.
for( int i = 0; i < m_oData.AAbutCount; i++ ) {
	cbxAbutName.Items.Add(m_oData.AFile.m_aoAbutments[i].m_sName);
}
cbxAbutName.SelectedItem    = m_oData.AActAbutName;
btnNewAbut       .Enabled    = true;
btnDelAbut       .Enabled    = true;
//###################################################################
}

public void MgrbAbutmentDataUpdate() {
//##################### Нет открытых Абатментов #################
if( m_oData.AActAbutIndex < 0 )
{
	gbxAbutData      .Enabled    = true;
	tbxHa            .Enabled    = false;
	tbxHa.Text            = "";
	tbxUt            .Enabled    = false;
	tbxUt.Text            = "";
	tbxUb            .Enabled    = false;
	tbxUb.Text            = "";
	return;
}
//###################################################################
//##################### Имеются открытвые Абатменты #################
gbxAbutData      .Enabled    = true;
tbxHa            .Enabled    = true;
// Setting Text raises TextChanged. Every caller of this method runs it with m_bIsUpToDate false,
// so that event does not discard results.
tbxHa.Text            = m_oData.MGetActHaString();
tbxUt            .Enabled    = true;
tbxUt.Text            = m_oData.MGetActUtString();
tbxUb            .Enabled    = true;
tbxUb.Text            = m_oData.MGetActUbString();
//###################################################################
}

public void MgrbBackFillUpdate() {
//##################### Нет открытых Абатментов #####################
if( m_oData.AActAbutIndex < 0 )
{
	gbxBackFill      .Enabled    = true;
	cbxBackSoilType  .Enabled    = false;
	cbxBackSoilType.Items.Clear();
	tbxEdef          .Enabled    = false;
	tbxEdef.Text            = "";
	return;
}
//###################################################################
//##################### Имеются открытвые Абатменты #################
gbxBackFill      .Enabled    = true;
cbxBackSoilType  .Enabled    = true;
cbxBackSoilType.Items.Clear();
// The items are ESoilType values rather than strings. This lets SelectedItem be set from
// AActBackSoilType and cast back to ESoilType in McbxBackSoilType_Changed.
cbxBackSoilType.Items.Add(ESoilType.Sand);
cbxBackSoilType.Items.Add(ESoilType.Gravel);
cbxBackSoilType.SelectedItem    = m_oData.AActBackSoilType;
tbxEdef          .Enabled    = true;
tbxEdef.Text            = m_oData.MGetActBackEdefString();
//###################################################################
}

public void MgrbAbutResultsUpdate() {
// Results are shown only while the active abutment's results are current; otherwise the boxes are
// disabled and blank.
tbxDisplMode     .Enabled    = m_oData.AActAbutResIsUpToDate;
tbxDisplMode.Text     = m_oData.AActAbutResIsUpToDate ? m_oData.MGetActDisplModeString() : "";
tbxKh1           .Enabled    = m_oData.AActAbutResIsUpToDate;
tbxKh1.Text           = m_oData.AActAbutResIsUpToDate ? m_oData.MGetActKh1String() : "";
tbxKh2           .Enabled    = m_oData.AActAbutResIsUpToDate;
tbxKh2.Text           = m_oData.AActAbutResIsUpToDate ? m_oData.MGetActKh2String() : "";
tbxKh3           .Enabled    = m_oData.AActAbutResIsUpToDate;
tbxKh3.Text           = m_oData.AActAbutResIsUpToDate ? m_oData.MGetActKh3String() : "";
tbxZ2            .Enabled    = m_oData.AActAbutResIsUpToDate;
tbxZ2.Text            = m_oData.AActAbutResIsUpToDate ? m_oData.MGetActZ2String() : "";

// Calculate is offered only for an active abutment with stale results, and Document only once
// results are current, so at most one of the two is enabled.
btnCalcAbut      .Enabled    = m_oData.AActAbutIndex >= 0 && !m_oData.AActAbutResIsUpToDate;
btnDocAbut       .Enabled    = m_oData.AActAbutIndex >= 0 && m_oData.AActAbutResIsUpToDate;

if( m_oData.AActAbutResIsUpToDate )
	tpgAbut     .Focus();
}

/// <summary>
/// Called after each calculation and each discard of results, and from MtpgAbutUpdate, so the graph
/// follows the state of the results.
/// </summary>
private void MgrbGraphUpdate() {
MSetDoubleBuff();
m_oData.MDrawActGraphKh(m_oBitmapKh, Color.Transparent);
// Drawing into the background bitmap does not repaint the box by itself.
pcbGraphKh.Invalidate();
}
//#######################################################################
//#######################################################################
//#######################################################################

//#######################################################################
//##################### Фундамент #######################################
//#######################################################################
private void MtpgFootUpdate() {
MgrbFootingUpdate();
MgrbFootingDataUpdate();
MgrbSubSoilUpdate();
MgrbFootResultsUpdate();
MgrbSchemeUpdate();
}

public void MgrbFootingUpdate() {
//##################### Нет открытых Фундаментов #####################
if( m_oData.AActFootIndex < 0 )
{
	// Same rule as the abutment group: with no active footing, only New stays usable.
	grbFoot          .Enabled     = true;
	cmbFootName      .Enabled     = false;
	cmbFootName.Items.Clear();
	btnNewFoot       .Enabled     = true;
	btnDelFoot       .Enabled     = false;
	return;
}
//###################################################################
//##################### Имеются открытвые Фундаменты #################
grbFoot          .Enabled    = true;
cmbFootName      .Enabled    = true;
cmbFootName.Items.Clear();
// Filled in list order, so combo position i is footing i; SelectedItem is set by the unique name.
for( int i = 0; i < m_oData.AFootCount; i++ ) {
	cmbFootName.Items.Add(m_oData.AFile.m_aoFootings[i].m_sName);
}
cmbFootName.SelectedItem    = m_oData.AActFootName;
btnNewFoot       .Enabled    = true;
btnDelFoot       .Enabled    = true;
//###################################################################
}

public void MgrbFootingDataUpdate() {
//##################### Нет открытых Фундаментов #####################
if( m_oData.AActFootIndex < 0 )
{
	grbFootData      .Enabled    = true;
	txbBf            .Enabled    = false;
	txbBf.Text            = "";
	txbLf            .Enabled    = false;
	txbLf.Text            = "";
	txbFz            .Enabled    = false;
	txbFz.Text            = "";
	txbFx            .Enabled    = false;
	txbFx.Text            = "";
	txbGWL           .Enabled    = false;
	txbGWL.Text           = "";
	return;
}
//###################################################################
//##################### Имеются открытвые Фундаменты #################
grbFootData      .Enabled    = true;
txbBf            .Enabled    = true;
// As on the abutment page, these Text writes happen with the guard false, so they do not discard
// the footing results.
txbBf.Text            = m_oData.MGetActBfString();
txbLf            .Enabled    = true;
txbLf.Text            = m_oData.MGetActLfString();
txbFz            .Enabled    = true;
txbFz.Text            = m_oData.MGetActFzString();
txbFx            .Enabled    = true;
txbFx.Text            = m_oData.MGetActFxString();
txbGWL           .Enabled    = true;
txbGWL.Text           = m_oData.MGetActGwlString();
//###################################################################
}

public void MgrbSubSoilUpdate() {
//##################### Нет открытых Фундаментов #####################
if( m_oData.AActFootIndex < 0 )
{
	// With no active footing, the grid is disabled and shows seven blank, grey, read-only rows.
	// The Control-coloured selection makes any selection blend in.
	grdSubSoil.DefaultCellStyle.SelectionBackColor    = SystemColors.Control;
	clmSoil.DisplayStyle    = DataGridViewComboBoxDisplayStyle.Nothing;

	grdSubSoil.Rows.Clear();
	grdSubSoil.Enabled    = false;
	for( int i = 0; i < 7; i++ )
		MgrdAddDisabledRow(i);

	return;
}
//###################################################################
//##################### Имеются открытвые Фундаменты #################
//***** Добавление рабочих строк (Слоев) ******
grdSubSoil.DefaultCellStyle.SelectionBackColor    = SystemColors.Info;
clmSoil.DisplayStyle    = DataGridViewComboBoxDisplayStyle.Nothing;
grdSubSoil.Rows.Clear();
grdSubSoil.Enabled    = true;
// Rows 0 to count-1 show the layers. Blank read-only rows then follow up to index max(7,
// count+1)-1: with 3 layers these are rows 3 to 6, and with 9 layers only row 9. A blank row
// always follows the last layer, and the row-header menu uses it to add a layer at the end.
for( int i = 0; i < m_oData.AActLayers.Count; i++ ) {
	MgrdAddEnabledRow(i);
}

//******* Добавление неактивных строк. *******
for( int i = m_oData.AActLayers.Count;
	i < System.Math.Max(7, m_oData.AActLayers.Count + 1); i++ ) {
		MgrdAddDisabledRow(i);
}
//###################################################################
}

public void MgrbFootResultsUpdate() {
// Footing results are shown only while current. Calculate and Document follow the same either-or
// rule as on the abutment page.
txbKz          .Enabled    = m_oData.AActFootResIsUpToDate;
txbKz.Text          = m_oData.AActFootResIsUpToDate ?
						m_oData.MGetActKzsString() : "";
txbKx          .Enabled    = m_oData.AActFootResIsUpToDate;
txbKx.Text          = m_oData.AActFootResIsUpToDate ?
						m_oData.MGetActKxsString() : "";

btnCalcFoot    .Enabled    = m_oData.AActFootIndex >= 0 &&
						!m_oData.AActFootResIsUpToDate;
btnDocFoot     .Enabled    = m_oData.AActFootIndex >= 0 &&
						m_oData.AActFootResIsUpToDate;

if( m_oData.AActFootResIsUpToDate )
	tpgFoot     .Focus();
}

private void MgrbSchemeUpdate() {
MSetDoubleBuff();
// Draws the footing scheme into its background bitmap, and the Invalidate after it makes the box
// repaint with the new picture.
m_oData.MDrawFootScheme(m_oBitmapFoot, Color.Transparent);
pcbFooting.Invalidate();
}
//#######################################################################
//#######################################################################
//#######################################################################

//#######################################################################
//##################### Дерево Абатментов и Фундаментов #################
//#######################################################################
public void MtrvTreeUpdate() {
// The root node shows the file name and has tag "FileName". Child 0, "Abutments", and child 1,
// "Footings", hold one node per item, tagged "Abutment" or "Footing". The tags drive the context
// menu, and the child order matches AActPageIndex.
trvTree.Nodes.Clear();                    //Очистка трвTree
if( m_oData.AIsOpenFile ) {            //Проверка. есть ли открытые файлы.
	trvTree.Nodes.Add(new TreeNode());  //Добавление RootNode
	trvTree.Nodes[0].Nodes.Add(new TreeNode());
	trvTree.Nodes[0].Nodes.Add(new TreeNode());
	MtrvFileNameUpdate();
	trvTree.Nodes[0].Nodes[0].Text    = "Abutments";
	trvTree.Nodes[0].Nodes[1].Text    = "Footings";
	trvTree.Nodes[0].Tag    = "FileName";
	trvTree.Nodes[0].Nodes[0].Tag    = "Abutments";
	trvTree.Nodes[0].Nodes[1].Tag    = "Footings";
	MtrcAbutmentsUpdate();
	MtrcFootingsUpdate();
	MtrvUpdateNodesColors();
	trvTree.ExpandAll();
	}
}
//#######################################################################
//#######################################################################
//#######################################################################


//##################################################################################
//################################## Файл ##########################################
//##################################################################################
private void MmniFileNew_Click(object sender, EventArgs e) {
// Only AFile, the open flag and the page index are set here. The stored path and the active item
// indexes keep their current values.
m_oData.AFile    = new CFile();
m_oData.AIsOpenFile    = true;
m_oData.AActPageIndex   = 0;	 	//начальная страница
MUpdate();
}

private void MmniFileOpen_Click(object sender, EventArgs e) {
DialogResult oResult = dlgOpenFile.ShowDialog();
if( oResult == DialogResult.Cancel ) return;

string   sPathAndFileName    = dlgOpenFile.FileName;
// The catch takes any exception from reading. AFile is assigned only when reading succeeds, so a
// failed open leaves the current state unchanged.
try {
	m_oData.AFile = CMethods.Deserialize(sPathAndFileName);
}
catch {
	MessageBox.Show("Error opening file", "Error",
		MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	return;
}

m_oData.APathAndFileName    = sPathAndFileName;
m_oData.AIsOpenFile    = true;
m_oData.AActPageIndex   = 0;	 	//начальная страница

// The first abutment and the first footing become active when the file contains any.
if( m_oData.AAbutCount > 0 )
	m_oData.AActAbutIndex   = 0;

if( m_oData.AFootCount > 0 )
	m_oData.AActFootIndex   = 0;

MUpdate();
}

private void MmniFileClose_Click(object sender, EventArgs e) {
// Closes only after the save question allows it. Indexes are reset to -1 and both lists emptied,
// and MUpdate then hides the tabs and clears the tree.
if( MIsToClose() ) {
	m_oData.AIsOpenFile    = false;
	m_oData.AActPageIndex   = -1;
	m_oData.AActAbutIndex   = -1;
	m_oData.AActFootIndex   = -1;
	m_oData.AFile.m_aoAbutments.Clear();
	m_oData.AFile.m_aoFootings.Clear();
	MUpdate();
	}
}

private void MmniFileSave_Click(object sender, EventArgs e) {
// The result is not checked; the root node is redrawn either way because Save may have gone
// through Save As and changed the file name.
MTrySave();
m_bIsUpToDate       = false;
MtrvFileNameUpdate();
m_bIsUpToDate       = true;
}

private void MmniFileSaveAs_Click(object sender, EventArgs e) {
// The root node text is redrawn whether or not the dialog was cancelled, since a successful Save
// As changes the file name it shows.
MTrySaveAs();
m_bIsUpToDate       = false;
MtrvFileNameUpdate();
m_bIsUpToDate       = true;
}

private void MmniFileExit_Click(object sender, EventArgs e) {
// Environment.Exit ends the process without the form's normal close, so the save question is asked
// here first.
if( MIsToClose() )
	Environment.Exit(0);
}
//#######################################################################

private void MmniSettings_Click(object sender, EventArgs e) {
CSettingsWnd wndSettings    = new CSettingsWnd(m_oData.ASettings);
wndSettings.ShowDialog();
}
private void mniHelpIBridgeHelp_Click(object sender, EventArgs e) {
// Process.Start is given the PDF path itself, so the program that opens PDFs on the machine shows
// it. A missing file or viewer ends in the catch and a message naming the path.
string    sExecDir        = Path.GetDirectoryName(Application.ExecutablePath);
string    sPDFFile        = sExecDir + "\\manual_ibridge_en.pdf";

Process oProcess          = new Process();
oProcess.StartInfo.FileName = sPDFFile;
try {
	oProcess.Start();
}
catch {
	MessageBox.Show("Unable to open file " + sPDFFile, "Error", MessageBoxButtons.OK,
		MessageBoxIcon.Exclamation);
}
}

private void mniHelpHandbook_Click(object sender, EventArgs e) {
// Same scheme as the help item, for the handbook PDF next to the executable.
string    sExecDir        = Path.GetDirectoryName(Application.ExecutablePath);
string    sPDFFile        = sExecDir +
	"\\integral_bridges_soil-structure_interaction.pdf";

Process oProcess          = new Process();
oProcess.StartInfo.FileName = sPDFFile;
try {
	oProcess.Start();
}
catch {
	MessageBox.Show("Unable to open file " + sPDFFile, "Error",
		MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
}
}

private void MmniHelpAboutIBridge_Click(object sender, EventArgs e) {
CAboutWnd wndAbout    = new CAboutWnd();
wndAbout.ShowDialog();
}
//#######################################################################
//######################### TabControl ##################################
//#######################################################################
public void MtcoMain_SelectedIndexChanged(object sender, EventArgs e) {
// Ignores selection changes made by MtcoMainUpdate. A switch by the user only records the page and
// recolours the tree, since both pages are already filled.
if( m_bIsUpToDate == false )
	return;
m_oData.AActPageIndex    = tcoMain.SelectedIndex;
m_bIsUpToDate       = false;
MtrvUpdateNodesColors();
m_bIsUpToDate       = true;
}
//#######################################################################
//#######################################################################
//#######################################################################

//##################################################################################
//##################################### Абатмент ###################################
//##################################################################################
//#######################################################################
//######################## Добавление нового Абатмента ##################
//#######################################################################
public bool MTryCreateAbutment() {
// The same dialog is shown again after each rejected name, until a valid name is entered or Cancel
// ends the method with false.
CInputWnd wnd = new CInputWnd("New Abutment", "Name of Abutment");

do {
	wnd.ShowDialog();
	if( wnd.DialogResult == DialogResult.Cancel )
		return false;
	}
while( !MCheckAbutmentName(wnd.MGetText()) );

// The new abutment is appended, so its index is AAbutCount - 1, and it becomes active.
m_oData.MAddNewAbut(wnd.MGetText());

m_oData.AActAbutIndex    = m_oData.AAbutCount - 1;

// Only the abutment branch of the tree, the node colours and the abutment page are redrawn; the
// footing side is untouched.
m_bIsUpToDate       = false;
MtrcAbutmentsUpdate();
MtrvUpdateNodesColors(); //Обновление цвета кнопок др-в.
MtpgAbutUpdate();
m_bIsUpToDate       = true;

return true;
}
//#######################################################################
//#######################################################################
//#######################################################################

//#######################################################################
//######################## Удаление Активного Абатмента #################
//#######################################################################
public void MDeleteActAbutment() {
// After removal, the first remaining abutment becomes active, or -1 is set when none remain, so
// the index always points into the list or marks it empty.
m_oData.MRemoveAbut(m_oData.AActAbutIndex);

if( m_oData.AAbutCount > 0 )
	m_oData.AActAbutIndex    = 0;
else
	m_oData.AActAbutIndex    = -1;

m_bIsUpToDate       = false;
MtrcAbutmentsUpdate();
MtrvUpdateNodesColors();
MtpgAbutUpdate();
m_bIsUpToDate       = true;
}
//#######################################################################
//#######################################################################
//#######################################################################

private void MbtnNewAbut_Click(object sender, EventArgs e) {
MTryCreateAbutment();
}

private void MbtnDelAbut_Click(object sender, System.EventArgs e) {
MDeleteActAbutment();
}

//##################################################################################
//##################################################################################
//##################################################################################
public bool MCheckAbutmentName(string sName) {
//**************** Название пустое ******************
if( sName == "" ) {
	MessageBox.Show("Invalid Name of Abutment", "Error",
		MessageBoxButtons.OK, MessageBoxIcon.Hand);
	return false;
	}
//***************************************************

//**************** Название уже имеется *************
for( int i = 0; i < m_oData.AAbutCount; i++ ) {
	// Compares with every existing name using exact, case-sensitive equality. On rename the
	// current name is in this list too, so keeping it unchanged is refused.
	if( m_oData.AFile.m_aoAbutments[i].m_sName == sName ) {
		MessageBox.Show("This Name of Abutment Allready Exists.", "Error",
			MessageBoxButtons.OK, MessageBoxIcon.Hand);
		return false;
		}
	}
//***************************************************

return true;
}

//##################################################################################
//################ Обработка событий на ComboBox Абатментов. #######################
//##################################################################################
private void McbxAbutName_Changed(object sender, EventArgs e) {
// Ignored while a refresh sets SelectedItem itself.
if( !m_bIsUpToDate )
	return;

// The chosen name is mapped back to a list index by MGetAbutIndex; this is unambiguous only
// because names are unique.
string    sName          = cbxAbutName.SelectedItem.ToString();
int       iIndex         = m_oData.MGetAbutIndex(sName);
m_oData.AActAbutIndex    = iIndex;
m_bIsUpToDate       = false;
MtrvUpdateNodesColors();
MtpgAbutUpdate();
m_bIsUpToDate       = true;
}

private void McbxBackSoilType_Changed(object sender, EventArgs e) {
if( !m_bIsUpToDate )
	return;
m_oData.AActBackSoilType    =
	(ESoilType)cbxBackSoilType.SelectedItem;
// A soil type change is handled like an input edit: current results are deleted and the results
// boxes and graph are redrawn.
if( m_oData.AActAbutResIsUpToDate ) {
	m_oData.AActAbut.MDeleteResults();
	MgrbAbutResultsUpdate();
	MgrbGraphUpdate();
	}
}
//##################################################################################
//##################################################################################
//##################################################################################

//#######################################################################
//############## Проверка правильности всех данных для начала ###########
//#############################  вычислений. ############################
//#######################################################################
private void MbtnCalcAbut_Click(object sender, EventArgs e) {
// When MCheckInput fails, nothing is calculated and no control changes here.
if( m_oData.AActAbut.MCheckInput() == false )
	return;

m_oData.AActAbut.MCalculate();

// The results refresh then reads AActAbutResIsUpToDate to fill the boxes and to switch the
// Calculate and Document buttons.
m_bIsUpToDate       = false;
MgrbAbutResultsUpdate();
MgrbGraphUpdate();
m_bIsUpToDate       = true;
}

private void btnDocAbut_Click(object sender, EventArgs e) {
// The document window receives m_oData by reference and is filled with the active abutment's
// output before it is shown modally.
CTextWnd wndDoc = new CTextWnd(ref m_oData);
wndDoc.Text = "Document";
wndDoc.MWriteAbutOutput();
wndDoc.ShowDialog();
}
//#######################################################################
//#######################################################################
//#######################################################################
//##################################################################################
//##################################################################################
//##################################################################################

//##################################################################################
//################################ Фундамент #######################################
//##################################################################################
//#######################################################################
//######################## Добавление нового Фундамента ##################
//#######################################################################
public bool MTryCreateFooting() {
// Same flow as MTryCreateAbutment: ask until a valid footing name or Cancel, append the footing,
// make it active and redraw the footing side.
CInputWnd wnd = new CInputWnd("New Footing", "Name of Footing");

do {
	wnd.ShowDialog();
	if( wnd.DialogResult == DialogResult.Cancel )
		return false;
	}
while( !MCheckFootingName(wnd.MGetText()) );

m_oData.MAddNewFoot(wnd.MGetText());

m_oData.AActFootIndex    = m_oData.AFootCount - 1;

m_bIsUpToDate       = false;
MtrcFootingsUpdate();
MtrvUpdateNodesColors(); //Обновление цвета кнопок др-в.
MtpgFootUpdate();
m_bIsUpToDate       = true;

return true;
}
//#######################################################################
//#######################################################################
//#######################################################################

//#######################################################################
//######################## Удаление Активного Фундамента #################
//#######################################################################
public void MDeleteActFooting() {
// The first remaining footing becomes active, or -1 is set when the list is empty.
m_oData.MRemoveFoot(m_oData.AActFootIndex);

if( m_oData.AFootCount > 0 )
	m_oData.AActFootIndex    = 0;
else
	m_oData.AActFootIndex    = -1;

m_bIsUpToDate       = false;
MtrcFootingsUpdate();
MtrvUpdateNodesColors();
MtpgFootUpdate();
m_bIsUpToDate       = true;
}
//#######################################################################
//#######################################################################
//#######################################################################

private void MbtnNewFoot_Click(object sender, EventArgs e) {
MTryCreateFooting();
}

private void MbtnDelFoot_Click(object sender, System.EventArgs e) {
MDeleteActFooting();
}
//##################################################################################
//##################################################################################
//##################################################################################

//##################################################################################
//##################################################################################
//##################################################################################
public bool MCheckFootingName(string sName) {
//**************** Название пустое ******************
if( sName == "" ) {
	MessageBox.Show("Invalid Name of Footing", "Error",
		MessageBoxButtons.OK, MessageBoxIcon.Hand);
	return false;
	}
//***************************************************

//**************** Название уже имеется *************
for( int i = 0; i < m_oData.AFootCount; i++ ) {
	if( m_oData.AFile.m_aoFootings[i].m_sName == sName ) {
		MessageBox.Show("This Name of Footing Allready Exists.", "Error",
			MessageBoxButtons.OK, MessageBoxIcon.Hand);
		return false;
		}
	}
//***************************************************

return true;
}

//##################################################################################
//################ Обработка событий на ComboBox Фундаментов. ######################
//##################################################################################
private void McmbFootName_Changed(object sender, EventArgs e) {
// Ignored during refreshes. Otherwise the picked name becomes the active footing, and the tree
// colours and footing page are redrawn.
if( !m_bIsUpToDate )
	return;

string    sName          = cmbFootName.SelectedItem.ToString();
int       iIndex         = m_oData.MGetFootIndex(sName);
m_oData.AActFootIndex    = iIndex;
m_bIsUpToDate       = false;
MtrvUpdateNodesColors();
MtpgFootUpdate();
m_bIsUpToDate       = true;
}
//##################################################################################
//##################################################################################
//##################################################################################

//#######################################################################
//############## Проверка правильности всех данных для начала ###########
//#############################  вычислений. ############################
//#######################################################################
private void btnCalcFoot_Click(object sender, EventArgs e) {
if( m_oData.AActFoot.MCheckInput() == false )
	return;

// Unlike the abutment Calculate, no drawing is refreshed after this calculation; only the results
// group is.
m_oData.AActFoot.MCalculate();

m_bIsUpToDate       = false;
MgrbFootResultsUpdate();
m_bIsUpToDate       = true;
}

private void btnDocFoot_Click(object sender, EventArgs e) {
// Filled with the active footing's output and shown modally; btnDocFoot is enabled only while
// those results are current.
CTextWnd wndDoc = new CTextWnd(ref m_oData);
wndDoc.Text = "Document";
wndDoc.MWriteFootOutput();
wndDoc.ShowDialog();
}
//#######################################################################
//#######################################################################
//#######################################################################

//#######################################################################
//############################ dataFoundLayers ##########################
//#######################################################################
public void MgrdAddItemsToComboBoxColumn() {
// The Soil column holds ESoilClass names as strings, so the grid stores strings and
// MgrdNumValidating turns them back into ESoilClass with Enum.Parse.
clmSoil.Items.AddRange(
	ESoilClass.SW.ToString(), ESoilClass.SP.ToString(),
	ESoilClass.SF.ToString(), ESoilClass.SM.ToString(), ESoilClass.SC.ToString(),
	ESoilClass.GW.ToString(), ESoilClass.GP.ToString(),
	ESoilClass.GF.ToString(), ESoilClass.GM.ToString(), ESoilClass.GC.ToString(),
	ESoilClass.MGe.ToString(), ESoilClass.CGe.ToString(),
	ESoilClass.MSe.ToString(), ESoilClass.CSe.ToString(),
	ESoilClass.MLMIe.ToString(), ESoilClass.CLCIe.ToString(),
	ESoilClass.MGt.ToString(), ESoilClass.CGt.ToString(),
	ESoilClass.MSt.ToString(), ESoilClass.CSt.ToString(),
	ESoilClass.MLMIt.ToString(), ESoilClass.CLCIt.ToString());
}

/// <summary>
/// Appends one blank, grey, read-only row. Both callers add rows in ascending order right after
/// Rows.Clear, so iRow is always the index of the new last row.
/// </summary>
public void MgrdAddDisabledRow(int iRow) {
grdSubSoil.Rows.Add();
for( int i = 0; i < grdSubSoil.ColumnCount; i++ ) {
	grdSubSoil.Rows[iRow].HeaderCell.Value = "";
	grdSubSoil[i, iRow].Value = "";
	grdSubSoil[i, iRow].Style.BackColor = SystemColors.Control;
	grdSubSoil[i, iRow].ReadOnly = true;
	}
}

/// <summary>
/// Makes an editable row for layer iRow. The header shows the 1-based layer number, for example "1"
/// for iRow 0. Soil, Eref, ν and Hi are writable white cells.
/// </summary>
public void MgrdAddEnabledRow(int iRow) {
grdSubSoil.Rows.Add();

grdSubSoil.Rows[iRow].HeaderCell.Value = (iRow + 1).ToString();

grdSubSoil[clmSoil.Index, iRow].ReadOnly = false;
grdSubSoil[clmSoil.Index, iRow].Style.BackColor = SystemColors.Window;

grdSubSoil[clmEdef.Index, iRow].ReadOnly = false;
grdSubSoil[clmEdef.Index, iRow].Style.BackColor = SystemColors.Window;

grdSubSoil[clmMi.Index, iRow].ReadOnly = false;
grdSubSoil[clmMi.Index, iRow].Style.BackColor = SystemColors.Window;

// The Gref, Zt and Zb columns hold computed values, so they are read-only and grey.
grdSubSoil[clmGdef.Index, iRow].ReadOnly = true;
grdSubSoil[clmGdef.Index, iRow].Style.BackColor = Color.Gainsboro;

grdSubSoil[clmHi.Index, iRow].ReadOnly = false;
grdSubSoil[clmHi.Index, iRow].Style.BackColor = SystemColors.Window;

grdSubSoil[clmZt.Index, iRow].ReadOnly = true;
grdSubSoil[clmZt.Index, iRow].Style.BackColor = Color.Gainsboro;

grdSubSoil[clmZb.Index, iRow].ReadOnly = true;
grdSubSoil[clmZb.Index, iRow].Style.BackColor = Color.Gainsboro;

// Values are display strings read from m_oData. Setting Value from code does not start an edit, so
// CellBeginEdit does not discard results here.
grdSubSoil[clmSoil.Index, iRow].Value = m_oData.MGetActSubSoilClassString(iRow);
grdSubSoil[clmEdef.Index, iRow].Value = m_oData.MGetActSubEdefString(iRow);
grdSubSoil[clmMi.Index, iRow].Value = m_oData.MGetActSubPoisString(iRow);
grdSubSoil[clmGdef.Index, iRow].Value = m_oData.MGetActSubGdefString(iRow);
grdSubSoil[clmHi.Index, iRow].Value = m_oData.MGetActSubHiString(iRow);
grdSubSoil[clmZt.Index, iRow].Value = m_oData.MGetActSubZtString(iRow);
grdSubSoil[clmZb.Index, iRow].Value = m_oData.MGetActSubZbString(iRow);
}
//#######################################################################

//#######################################################################
//################## Установлен текст в ячейке dataFoundLayers ##########
//#######################################################################
private void MgrdNumValidating(object sender, DataGridViewCellValidatingEventArgs e) {
// Stores the edited cell's value into the active footing's layer. Validating runs before
// MgrdNumValidated, so the layer already holds the new value when the dependent cells are redrawn.
if( !m_bIsUpToDate )
	return;

if( m_oData.AActFootIndex < 0 )
	return;

int  iRow       = e.RowIndex;

// Blank filler rows below the last layer have no layer behind them and are skipped.
if( iRow > m_oData.AActLayersCount - 1 )
	return;

// The cast relies on EGrdColumn's values matching the grid's column indexes in the order the
// columns were added.
EGrdColumn    eCol      = (EGrdColumn)e.ColumnIndex;
string        sText     = e.FormattedValue.ToString();
float         fValue;
ESoilClass    eSoilClass;
switch( eCol ) {
	//********************** Eslast и Miyu ***********************
	case EGrdColumn.Edef:
	case EGrdColumn.Pois:
	case EGrdColumn.Gdef:
	case EGrdColumn.Hi:
		// Cancelling the validation keeps the user in this cell until the number is corrected.
		// sText is passed by ref, and its value after the call is what gets parsed.
		if( CMethods.SIsNumber(ref sText) == false ) {
			MessageBox.Show("Incorrect numerical input.", "Error",
				MessageBoxButtons.OK, MessageBoxIcon.Hand);
			e.Cancel    = true;
			return;
			}

		// An empty numeric cell is stored as 0.
		if( sText == "" )
			fValue = 0;
		else
			fValue = CMethods.SStrToFlt(sText);

		if( eCol == EGrdColumn.Edef ) {
			m_oData.MSetActSubEdef(iRow, fValue);
			return;
			}

		if( eCol == EGrdColumn.Pois ) {
			m_oData.MSetActSubPois(iRow, fValue);
			return;
			}

		if( eCol == EGrdColumn.Gdef ) {
			m_oData.MSetActSubGdef(iRow, fValue);
			return;
			}

		if( eCol == EGrdColumn.Hi ) {
			m_oData.MSetActSubHi(iRow, fValue);
			return;
			}

		break;
	//######################## Grunt Type (Класс грунта) #######################
	case EGrdColumn.Soil:
		// Text that is not an ESoilClass name is not stored and gives no message; the combo cell
		// only offers defined names.
		if( Enum.IsDefined(typeof(ESoilClass), sText) ) {
			eSoilClass = (ESoilClass)Enum.Parse(typeof(ESoilClass), sText);
			m_oData.MSetActSubSoilClass(iRow, eSoilClass);
			}
		break;
	}
}

//******************************* Свойства: ***************************
//Пересчитать Gref и отметки слоев.
private void MgrdNumValidated(object sender, DataGridViewCellEventArgs e) {
// Redraws cells whose values derive from the value just stored in MgrdNumValidating.
if( !m_bIsUpToDate )
	return;

if( m_oData.AActFootIndex < 0 )
	return;

int  iRow  = e.RowIndex;
EGrdColumn    eCol=(EGrdColumn)e.ColumnIndex;

if( iRow > m_oData.AActLayersCount - 1 )
	return;

if( eCol == EGrdColumn.Edef ) {
	// Eref and ν both feed Gref. Either change makes MSetGdef recompute it, and the edited cell
	// and Gref are rewritten in their stored format.
	m_oData.AActLayers[iRow].m_oSoil.MSetGdef();
	grdSubSoil[clmEdef.Index, iRow].Value =
		m_oData.MGetActSubEdefString(iRow);
	grdSubSoil[clmGdef.Index, iRow].Value =
		m_oData.MGetActSubGdefString(iRow);
	}

if( eCol == EGrdColumn.Pois ) {
	m_oData.AActLayers[iRow].m_oSoil.MSetGdef();
	grdSubSoil[clmMi.Index, iRow].Value =
		m_oData.MGetActSubPoisString(iRow);
	grdSubSoil[clmGdef.Index, iRow].Value =
		m_oData.MGetActSubGdefString(iRow);
	}

if( eCol == EGrdColumn.Hi ) {
	// A change to one thickness moves the tops and bottoms of the layers below it. MSetAllZtZb
	// recomputes them, and Hi, Zt and Zb are rewritten for every layer row.
	m_oData.AActFoot.MSetAllZtZb();
	for( int i = 0; i < m_oData.AActLayersCount; i++ ) {
		grdSubSoil[clmHi.Index, i].Value =
			m_oData.MGetActSubHiString(i);
		grdSubSoil[clmZt.Index, i].Value =
			m_oData.MGetActSubZtString(i);
		grdSubSoil[clmZb.Index, i].Value =
			m_oData.MGetActSubZbString(i);
		}
	}
}

//#######################################################################
//#######################################################################
//#################### Обработка нажатия на строку в RowHeader ##########
//#######################################################################
private void grdSubSoil_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
int iRow         = e.RowIndex;

// Insert and delete read the row from CurrentCell, so it is moved to the clicked row. The Zb column
// is read-only, so selecting it puts no value into edit.
grdSubSoil.CurrentCell    = grdSubSoil[clmZb.Index, iRow];
// Selecting the whole row shows which layer the context menu will act on.
grdSubSoil.Rows[iRow].Selected    = true;

//******* Проверка, является ли данная строка рабочей или нет. *******
if( e.Button == MouseButtons.Right && iRow <= m_oData.AActLayersCount    ) {

	int   iRowHeight      = grdSubSoil.RowTemplate.Height;
	MmncRowHeaderSetItems(iRow); //Показ или скрытие пункта удаления слоя
	// e.Y is relative to the header cell. Adding rowHeight*(iRow + 1) counts the 20-pixel column
	// header and the rows above, because both heights are 20; the scroll offset is then
	// subtracted. For iRow 2, e.Y 5 and no scrolling: 5 + 60 = 65.
	mncRowHeader.Show(grdSubSoil, e.X,
		e.Y + iRowHeight * (iRow + 1) - grdSubSoil.VerticalScrollingOffset);
	}
}

// Mono's DataGridView raises MouseClick but no RowHeaderMouseClick, so on Mono a row header hit is
// handed on from here with Y relative to the header cell. The .NET Framework raises both for one
// click, so the hand-on is for Mono only.
private void grdSubSoil_MouseClick(object sender, MouseEventArgs e) {
DataGridView.HitTestInfo oHit = grdSubSoil.HitTest(e.X, e.Y);
if( oHit.Type == DataGridViewHitTestType.RowHeader && Type.GetType("Mono.Runtime") != null ) {
	// Subtracting the header cell's origin gives the cell-relative coordinates that the row-header
	// handler's menu position depends on.
	Rectangle rcHeader = grdSubSoil.GetCellDisplayRectangle(-1, oHit.RowIndex, false);
	grdSubSoil_RowHeaderMouseClick(sender, new DataGridViewCellMouseEventArgs(-1, oHit.RowIndex,
		e.X - rcHeader.X, e.Y - rcHeader.Y, e));
	}
}
//#######################################################################
//#####################################################################

//#######################################################################
//******** Показать DropDownButton в ячейке грида SubSoil - Почвы ***********
//#######################################################################
private void grdSubSoil_MouseDown(object sender, MouseEventArgs e) {
// The Soil column spans X from RowHeadersWidth (35) to 35 + 84 = 119. A press at X 50 shows the
// drop-down button and one at X 130 hides it. DisplayStyleForCurrentCellOnly limits the button to
// the current cell.
int  iMouseX     = e.Location.X;
//***** Смещение границ столбца почв (column 0) ******
if( iMouseX < grdSubSoil.RowHeadersWidth ||
	iMouseX > grdSubSoil.RowHeadersWidth + clmSoil.Width ) {
		//************************* Скрыть кнопку *************************
		clmSoil.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
		return;
		}
//*****************************************************
//************************* Показать кнопку *************************
clmSoil.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
}
//#######################################################################
//#####################################################################

private void MmncRowHeaderSetItems(int iRow) { //отобразить или скрыть пункт удаления
// Delete is hidden on the blank row after the last layer, which has no layer, and when only one
// layer remains, so this menu cannot empty the layer list.
if( (iRow == m_oData.AActLayersCount ) || ( m_oData.AActLayersCount == 1 ) ) {
	mniDeleteLayer.Visible = false;
	return;
	}
mniDeleteLayer.Visible = true;
}

//#######################################################################
//################## Вставка и Удаление Слоя ############################
//#######################################################################
private void mniInsertLayer_Click(object sender, EventArgs e) {
// CurrentCell was moved to the clicked row by the row-header handler. Insert at that index puts
// the new layer above it; on the blank row after the last layer (index equal to the count) it
// appends.
int       iRow           = grdSubSoil.CurrentCell.RowIndex;
CLayer    oLayer       = new CLayer();
//******************* Вставка и обновление таблицы **********************
m_oData.AActLayers.Insert(iRow, oLayer);
// Inserting shifts the layers below, so tops and bottoms are recomputed before the grid is
// rebuilt. Results are then discarded because the subsoil changed.
m_oData.AActFoot.MSetAllZtZb();
MgrbSubSoilUpdate();
//***********************************************************************
if( m_oData.AActFootResIsUpToDate ) {
	m_oData.AActFoot.MDeleteResults();
	MgrbFootResultsUpdate();
	}
}

private void mniDeleteLayer_Click(object sender, EventArgs e) {
// Removes the layer at the current row. The menu rules keep this off the blank row and off the
// last remaining layer.
int iRow       = grdSubSoil.CurrentCell.RowIndex;

//******************* Удаление и обновление таблицы **********************
m_oData.AActLayers.RemoveAt(iRow);
// Depths of the layers below the removed one shift, so tops and bottoms are recomputed before the
// grid is redrawn.
m_oData.AActFoot.MSetAllZtZb();
MgrbSubSoilUpdate();
MgrbSubSoilUpdate();
//**********************************************************************

//************ Если результаты имеются - отмена результатов ************
if( m_oData.AActFootResIsUpToDate ) {
	m_oData.AActFoot.MDeleteResults();
	MgrbFootResultsUpdate();
	}
}
//#######################################################################
//#####################################################################

//#######################################################################
//################ Установлен курсор на ячейку dataFoundLayers ##########
//#######################################################################
private void Mgrd_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
// Starting to edit any cell discards current results, even if the value ends up unchanged, so
// Calculate becomes available at once.
if( !m_bIsUpToDate )
	return;

//**************************** Оцистка *****************************
if( m_oData.AActFootResIsUpToDate ) {
	m_oData.AActFoot.MDeleteResults();
	MgrbFootResultsUpdate();
	}
//*******************************************************************
}
//#######################################################################
//#####################################################################

//#######################################################################
//####################### controlNumValidating ##########################
//#######################################################################
private void MtbxNumValidating(object sender, System.ComponentModel.CancelEventArgs e) {
// Turns the box's text into a number, stores it in the matching field of the active abutment or
// footing, and rewrites the text in normalised form.
if( !m_bIsUpToDate )
	return;

TextBox   tbx      = (TextBox)sender; //Преобразовать тип параметра sender.

//######## Проверка открыт ли Абатмент или нет ############
if( tbx.Parent == gbxAbutData ||  tbx.Parent == gbxBackFill ) {
	if( m_oData.AActAbutIndex < 0 )
		return;
	}
//##########################################################

//######## Проверка открыт ли Фундамент или нет ############
if( tbx.Parent == grbFootData ) {
	if( m_oData.AActFootIndex < 0 )
		return;
	}
//##########################################################

string    sText    = tbx.Text;
// An invalid entry keeps focus in the box and selects all its text for retyping.
if( CMethods.SIsNumber(ref sText) == false ) {
	MessageBox.Show("Incorrect numerical input.", "Error",
		MessageBoxButtons.OK, MessageBoxIcon.Hand);
	e.Cancel    = true;
	tbx.Select(0, tbx.Text.Length);
	return;
	}

float     fValue;

//************************ Пустая строка: 0 **************************
if( sText == "" ) {
	// Empty input is stored as 0 and shown as "0".
	fValue    = 0F;
	tbx.Text    = "0";
	}
//********************************************************************
//******************************* Число: *****************************
else {
	// Parsed with the invariant culture, so '.' is the decimal separator. Rewriting Text raises
	// TextChanged with the guard set only if the normalised text differs, and that event discards
	// current results.
	fValue    = float.Parse(sText, CultureInfo.InvariantCulture);
	tbx.Text    = CMethods.SFltToStr(fValue, "0.###");
	}
//********************************************************************

//***************** Установка полей данных по Имени ******************
//**************************** Абатмент ******************************
//Ha
if( sender == tbxHa ) {
	// Dispatch by the sending box; each box maps to exactly one field of m_oData.
	m_oData.AActHa = fValue;
	return;
	}
//Ut
if( sender == tbxUt ) {
	m_oData.AActUt = fValue;
	return;
	}
//Ub
if( sender == tbxUb ) {
	m_oData.AActUb = fValue;
	return;
	}
//Backfill Stiffness Modulus
if( sender == tbxEdef ) {
	m_oData.AActBackEdef = fValue;
	return;
	}

//**************************** Фундамент *****************************
//Bf
if( sender == txbBf ) {
	m_oData.AActBf = fValue;
	return;
	}
//Lf
if( sender == txbLf ) {
	m_oData.AActLf = fValue;
	return;
	}
//Fz
if( sender == txbFz ) {
	m_oData.AActFz = fValue;
	return;
	}
//Fx
if( sender == txbFx ) {
	m_oData.AActFx = fValue;
	return;
	}
//GWL
if( sender == txbGWL ) {
	m_oData.AActGwl = fValue;
	return;
	}
//********************************************************************
}

private void Mtxb_TextChanged(object sender, EventArgs e) {
if( !m_bIsUpToDate )
	return;

TextBox   tbx = (TextBox)sender; //Преобразовать тип параметра sender.

// Any text change in an abutment or backfill box discards the active abutment's results and
// redraws its results and graph.
if( tbx.Parent == gbxAbutData ||  tbx.Parent == gbxBackFill ) {
	if( m_oData.AActAbutResIsUpToDate ) {
		m_oData.AActAbut.MDeleteResults();
		MgrbAbutResultsUpdate();
		MgrbGraphUpdate();
		}
	}

// A change in a footing box discards the footing results; the scheme is not redrawn here.
if( tbx.Parent == grbFootData &&  m_oData.AActFootResIsUpToDate ) {
	m_oData.AActFoot.MDeleteResults();
	MgrbFootResultsUpdate();
	}
}
//#######################################################################
//#######################################################################
//#######################################################################

private void MtrvTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
	if( !m_bIsUpToDate )
		return;

	TreeNode  oNode           = e.Node;

	// A group node (level 1) switches the page to that group's index. An item node (level 2)
	// switches to its page and makes the item active by name. The root changes nothing but still
	// leads to the full redraw below.
	if( oNode.Level == 1 ) //Обработка дочерних элементов.
		m_oData.AActPageIndex    = oNode.Index;

	if( oNode.Level == 2 ) {
		if( oNode.Parent.Text == "Abutments" ) {
			string   sName    = oNode.Text;
			//Установка активной страницы.
			m_oData.AActPageIndex    = 0; //Т.к. и Абатмент и Фундамент имеют Level == 2.
			//Определяем данный мост по его имени.
			m_oData.AActAbutIndex    = m_oData.MGetAbutIndex(sName);
			}

		else if( oNode.Parent.Text == "Footings" ) {
			string   sName    = oNode.Text;
			//Установка активной страницы.
			m_oData.AActPageIndex    = 1; //Т.к. и Абатмент и Фундамент имеют Level == 2.
			//Определяем данный мост по его имени.
			m_oData.AActFootIndex    = m_oData.MGetFootIndex(sName);
			}
	}
	//Все обновления после выбора Абатмента или Фундамента.
	m_bIsUpToDate             = false;
	// Both pages are redrawn because the click can change the active page as well as the active
	// item.
	MtrvUpdateNodesColors();
	MtcoMainUpdate();
	MtpgAbutUpdate();
	MtpgFootUpdate();
	m_bIsUpToDate             = true;
}

//##################################################################################
//#################### controlTreeView: Обновить ***** LevelOne.
//##################################################################################
public void MtrvUpdateNodesColors() {
	// Every node is reset to black, then at most one turns blue: the active item on the active
	// page, or that page's group node when it has no active item.
	MtrvSetNodesBlack(trvTree.Nodes);

	if( m_oData.AActPageIndex == 0 ) {
		// The path Nodes[0].Nodes[page].Nodes[item] relies on the group order matching the page
		// index and on item nodes being listed in list order.
		if( m_oData.AActAbutIndex >= 0 )
			trvTree.Nodes[0].Nodes[m_oData.AActPageIndex].
			Nodes[m_oData.AActAbutIndex].ForeColor    = Color.Blue;
		else
			trvTree.Nodes[0].Nodes[m_oData.AActPageIndex].
			ForeColor    = Color.Blue;
		}

	if( m_oData.AActPageIndex == 1 ) {
		if( m_oData.AActFootIndex >= 0 )
			trvTree.Nodes[0].Nodes[m_oData.AActPageIndex].
			Nodes[m_oData.AActFootIndex].ForeColor    = Color.Blue;
		else
			trvTree.Nodes[0].Nodes[m_oData.AActPageIndex].
			ForeColor    = Color.Blue;
		}
}

/// <summary>
/// Recurses through each node's children, so the whole tree is reset.
/// </summary>
private void MtrvSetNodesBlack(TreeNodeCollection trcNodeCollection) {
	foreach( TreeNode oItem in trcNodeCollection ) {
		oItem.ForeColor          = Color.Black;
		MtrvSetNodesBlack(oItem.Nodes);
	}
}
//##################################################################################
//##################################################################################
//##################################################################################

//##################################################################################
//#################### controlTreeView: Обновить ***** LevelTwo.
//##################################################################################
public void MtrcAbutmentsUpdate() {
	trvTree.SuspendLayout();

	//************** Добавить ***Работающие Абатменты! **************
	trvTree.Nodes[0].Nodes[0].Nodes.Clear();
	// Item nodes are listed only while an active abutment exists. They follow list order, so node
	// i is abutment i, which the colouring relies on.
	if( m_oData.AActAbutIndex >= 0 ) {
		for( int i = 0; i < m_oData.AAbutCount; i++ ) {
			trvTree.Nodes[0].Nodes[0].Nodes.Add(m_oData.
				AFile.m_aoAbutments[i].m_sName);
			trvTree.Nodes[0].Nodes[0].Nodes[i].Tag    ="Abutment";
		}
	}
	//***************************************************************

	trvTree.Nodes[0].Nodes[0].Expand();
	trvTree.ResumeLayout();
}

public void MtrcFootingsUpdate() {
	trvTree.SuspendLayout();

	//**************** Добавить ***Работающие Фундамент! *************
	trvTree.Nodes[0].Nodes[1].Nodes.Clear();
	// Same as the abutment branch: node i is footing i, and nodes appear only while a footing is
	// active.
	if( m_oData.AActFootIndex >= 0 ) {
		for( int i = 0; i < m_oData.AFootCount; i++ ) {
			trvTree.Nodes[0].Nodes[1].Nodes.Add(m_oData.
				AFile.m_aoFootings[i].m_sName);
			trvTree.Nodes[0].Nodes[1].Nodes[i].Tag    = "Footing";
		}
	}
	//***************************************************************

	trvTree.Nodes[0].Nodes[1].Expand();
	trvTree.ResumeLayout();
}

//##################################################################################
//#################### controlTreeView: Обновить ***** RootNode.
//##################################################################################
public void MtrvFileNameUpdate() {
	// The root node shows the file name without its directory.
	trvTree.Nodes[0].Text    = m_oData.MGetFileNameWithoutPath();
}

//#######################################################################
//control_treeView_Mouse_Up - Нажатие правой кнопки на treeView_LevelTwo
//#######################################################################
private void MtrvTree_MouseUp(object sender, MouseEventArgs e) {
	
	// Right-click selects the node under the pointer before showing the menu, because Delete and
	// Rename read the selected node's tag. Empty space selects nothing and shows no menu.
	if( e.Button == System.Windows.Forms.MouseButtons.Right ) {
		//********************** Определение узла для получения его свойств. **********************
		TreeNode  oTreeNode    = trvTree.GetNodeAt(e.X, e.Y);
		trvTree.SelectedNode   = oTreeNode;
		//*******************************************************************************************

		if( oTreeNode != null ) {
			// Every node built by MtrvTreeUpdate and the two branch updates carries a Tag string,
			// so ToString has a value here.
			string   sTag      = oTreeNode.Tag.ToString();
			MmncTreeSetItems(sTag);
			mncTree.Show(trvTree, e.Location);
		}
	}
}
//#######################################################################
//#######################################################################
//#######################################################################

//#######################################################################
//control_contextMenuTreeView - Установка доступных кнопок.
//#######################################################################
private void MmncTreeSetItems(string sTag) {
	// All items are hidden first, then each tag shows its own set. The root's "FileName" tag
	// matches none, so its menu has no visible items.
	mniNewAbutment.Visible                = false;
	mniDeleteAllAbutments.Visible         = false;

	mniNewFooting.Visible                 = false;
	mniDeleteAllFootings.Visible          = false;

	mniDelete.Visible                     = false;
	mniRename.Visible                     = false;

	//*********************************************************************
	if( sTag == "Abutments" ) {
		mniNewAbutment.Visible               = true;
		//********** Если id больше 0, значит существует аббатмент. **********
		mniDeleteAllAbutments.Visible        = m_oData.AActAbutIndex >= 0;

		return;
	}
	//*********************************************************************
	if( sTag == "Footings" ) {
		mniNewFooting.Visible                = true;
		//********** Если id больше 0, значит существует фундамент. **********
		mniDeleteAllFootings.Visible  = m_oData.AActFootIndex >= 0;

		return;
	}
	//*********************************************************************
	if( sTag == "Abutment" ) {
		mniDelete.Visible                    = m_oData.AActAbutIndex >= 0;
		mniRename.Visible                    = true;

		return;
	}
	//*********************************************************************
	if( sTag == "Footing" ) {
		mniDelete.Visible                    = m_oData.AActFootIndex >= 0;
		mniRename.Visible                    = true;
	}
}
//##################################################################################
//##################################################################################
//##################################################################################

//#####################################################################
//#################### ContextMenuTree - панель инструментов - Обработка событий.
//#####################################################################
private void mniNewAbutment_Click(object sender, EventArgs e) {
MTryCreateAbutment();
}

private void mniDeleteAllAbutments_Click(object sender, EventArgs e) {
//********************************* Удаление всех абатментов *********************************
m_oData.AFile.m_aoAbutments.Clear();
m_oData.AActAbutIndex    = -1;

m_bIsUpToDate       = false;
MtrcAbutmentsUpdate();
MtrvUpdateNodesColors();
MtpgAbutUpdate();
m_bIsUpToDate       = true;
}

private void mniNewFooting_Click(object sender, EventArgs e) {
MTryCreateFooting();
}

private void mniDeleteAllFootings_Click(object sender, EventArgs e) {
//********************************* Удаление всех фундаментов *********************************
m_oData.AFile.m_aoFootings.Clear();
m_oData.AActFootIndex    = -1;

m_bIsUpToDate       = false;
MtrcFootingsUpdate();
MtrvUpdateNodesColors();
MtpgFootUpdate();
m_bIsUpToDate       = true;
}

private void mniDelete_Click(object sender, EventArgs e) {
// Any tag other than "Abutment" is handled as a footing; Delete is shown only on item nodes, so
// that case is "Footing". Both calls remove the active item.
if( trvTree.SelectedNode.Tag.ToString() == "Abutment" )
	MDeleteActAbutment();
else
	MDeleteActFooting();
}

private void mniRename_Click(object sender, EventArgs e) {
//************************ Абатмент *************************
if( trvTree.SelectedNode.Tag.ToString() == "Abutment" ) {
	// The dialog starts with the active name and asks again until a valid, unused name or Cancel.
	CInputWnd wnd = new CInputWnd("Rename Abutment", "Name of Abutment",
		m_oData.AActAbutName);
	do {
		wnd.ShowDialog();
		if( wnd.DialogResult    == DialogResult.Cancel )
			return;
		}
	while( !MCheckAbutmentName(wnd.MGetText()) );

	// The name is written through AActAbutName. The tree branch and page combo box are then
	// rebuilt from the list so both show it.
	m_oData.AActAbutName         = wnd.MGetText();

	m_bIsUpToDate           = false;
	MtrcAbutmentsUpdate();
	MtrvUpdateNodesColors();
	MtpgAbutUpdate();
	m_bIsUpToDate           = true;
	return;
	}
//***********************************************************

//*************************** Фундамент *********************
CInputWnd wndFoot = new CInputWnd("Rename Footing", "Name of Footing",
	m_oData.AActFootName);
do {
	wndFoot.ShowDialog();
	if( wndFoot.DialogResult    == DialogResult.Cancel )
		return;
	}
while( !MCheckFootingName(wndFoot.MGetText()) );

m_oData.AActFootName         = wndFoot.MGetText();

m_bIsUpToDate           = false;
MtrcFootingsUpdate();
MtrvUpdateNodesColors();
MtpgFootUpdate();
m_bIsUpToDate           = true;
//***********************************************************
}
//#######################################################################
//#######################################################################
//#######################################################################

} //---> Конец класса CMainWnd
} //---> Конец пространства имен IBridge
