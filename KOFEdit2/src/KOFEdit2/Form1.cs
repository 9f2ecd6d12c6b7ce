/*
 * The editor's main window: it declares the controls and the form's own state, lays them out in
 * InitializeComponent, and wires their events to handlers that either call the helper methods in
 * the other Form1 parts or pass editInterface to native Module1 routines. The constructor copies
 * the command line. Form1_Load then creates editInterface, fills the panels and hooks onIdle,
 * which drives the engine whenever the message queue is empty. Dispose unhooks onIdle before
 * close3D releases the engine. While code fills controls from the model it sets the shared
 * updating flag, and the change handlers return early so the fill is not written back as an edit.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace KOFEdit2
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : Form
	{
		/// <summary>
		/// The Windows menu's Viewport and Texture entries; their check marks mirror panel2's
		/// visibility and editInterface-&gt;showMaterial.
		/// </summary>
		MenuItem menuItem21;
		MenuItem menuItem22;
		/// <summary>
		/// The cameras tab's import and export buttons; both go through chooseFile and the
		/// one-camera-a-line text format.
		/// </summary>
		Button butCameraImport;
		Button butCameraExport;
		/// <summary>
		/// Null when the program got no argument; otherwise a zero-terminated copy made in the
		/// constructor, which Form1_Load turns into a string and opens by its extension.
		/// </summary>
		public unsafe sbyte * commandLine = null;

		/// <summary>
		/// The native edit state, null until Form1_Load calls Engine.Create and null again after
		/// close3D. Every unsafe handler dereferences it, so they must only run between Load and
		/// Dispose.
		/// </summary>
		private unsafe CEditInterface * editInterface = null;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		/// <summary>
		/// Holds the delegate added to Application.Idle in Form1_Load so Dispose can remove it; it
		/// is still null if Load never ran.
		/// </summary>
		private EventHandler idleHandler = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panDiffuse;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.Panel panEmissive;
		private System.Windows.Forms.Panel panSpecular;
		private System.Windows.Forms.Panel panAmbient;
		/// <summary>
		/// Runs 0..100; getActiveMaterial sets it to opacity × 100 rounded, and trkOpacity_Scroll
		/// divides by 100, so an opacity of 0.25 shows as 25.
		/// </summary>
		private System.Windows.Forms.TrackBar trkOpacity;
		private System.Windows.Forms.CheckBox chkAlphaBlend;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		/// <summary>
		/// Hidden at start and shown only around the KOF load started from the File menu.
		/// </summary>
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.RadioButton radLayer1;
		private System.Windows.Forms.RadioButton radLayer2;
		private System.Windows.Forms.RadioButton radLayer3;
		private System.Windows.Forms.RadioButton radLayer4;
		private System.Windows.Forms.TextBox txtTexture;
		private System.Windows.Forms.Button butBrowse;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Its item index is also the index into stageWizards, because initStageWizards adds to
		/// both in the same order.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbWizards;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button butAutoAlpha;
		private System.Windows.Forms.CheckBox chkAlphaTest;
		private System.Windows.Forms.TextBox txtAlphaRef;
		private System.Windows.Forms.CheckBox chkDoubleFace;
		private System.Windows.Forms.CheckBox chkUseZBuffer;
		private System.Windows.Forms.CheckBox chkNOZWrite;
		private System.Windows.Forms.GroupBox grpVars;
		private System.Windows.Forms.ComboBox cmbShaders;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.ListBox lbTrackRefs;
		private System.Windows.Forms.TextBox txtRefX;
		private System.Windows.Forms.TextBox txtRefY;
		private System.Windows.Forms.TextBox txtRefZ;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Both sun sliders run 0..180 and start at 90; updateSun copies their values into the
		/// scene unchanged.
		/// </summary>
		private System.Windows.Forms.TrackBar trkSunX;
		private System.Windows.Forms.TrackBar trkSunZ;
		private System.Windows.Forms.ComboBox cmbMagMinFilter;
		private System.Windows.Forms.ComboBox cmbMipFilter;
		/// <summary>
		/// Hidden until the vars button is checked; getActiveMaterial rebinds it to a fresh table
		/// of the material's vars, and edits reach the material only when butVarsOK calls
		/// validateVars.
		/// </summary>
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox chkCastShadow;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button butCollapse;
		private System.Windows.Forms.CheckBox chkMovable;
		private System.Windows.Forms.Button butRePivot;
		private System.Windows.Forms.Button butRemoveCast;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TextBox txtBatchFilter;
		private System.Windows.Forms.Button butBCastON;
		private System.Windows.Forms.Button butBCastOFF;
		private System.Windows.Forms.Button butVarsOK;
		/// <summary>
		/// SynchronizingObject is the form, so Elapsed is raised on the form's thread every 33 ms
		/// rather than on a pool thread.
		/// </summary>
		private System.Timers.Timer timer1;
		private System.Windows.Forms.TextBox txtSpecularExponent;
		private System.Windows.Forms.TextBox txtShadowBias;
		private System.Windows.Forms.Button butGenNormals;
		private System.Windows.Forms.Button butInvertU;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.Button butNewCamera;
		private System.Windows.Forms.Button butDeleteCamera;
		private System.Windows.Forms.Button butSetCamera;
		private System.Windows.Forms.CheckBox chkCameraFixed;
		private System.Windows.Forms.TextBox txtMinFOV;
		private System.Windows.Forms.Button butTestMinFOV;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ListBox lstCameras;
		private System.Windows.Forms.Button butTestMaxFOV;
		private System.Windows.Forms.TextBox txtMaxFOV;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBarPanel statusPanel1;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.CheckBox chkTransparent;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.Button butRemoveTexture;
		private System.Windows.Forms.TabPage tabPage9;
		private System.Windows.Forms.Button butImportNKO;
		private System.Windows.Forms.TextBox txtObjectName;
		private System.Windows.Forms.Button butChangeName;
		private System.Windows.Forms.TextBox txtFrameX;
		private System.Windows.Forms.TextBox txtFrameY;
		private System.Windows.Forms.TextBox txtFrameZ;
		private System.Windows.Forms.CheckBox chkImportInvertX;
		private System.Windows.Forms.TextBox txtImportScaleX;
		private System.Windows.Forms.TextBox txtImportScaleY;
		private System.Windows.Forms.TextBox txtImportScaleZ;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ListBox lstNullPoints;
		private System.Windows.Forms.Button butRotate90;
		private System.Windows.Forms.TabPage tabPage10;
		private System.Windows.Forms.Button butMotoTest;
		private System.Windows.Forms.TextBox txtMotoTest;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.Button butBatchSpecular;
		private System.Windows.Forms.Button butMipMapOn;
		private System.Windows.Forms.Button butCopyMTRL;
		private System.Windows.Forms.Button butExportPhysics;
		private System.Windows.Forms.Button butImportPhysics;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button butMoveDN;
		private System.Windows.Forms.Button butMoveUp;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Button butRotX;
		private System.Windows.Forms.TextBox txtRotX;
		private System.Windows.Forms.Button butAddNull;
		private System.Windows.Forms.Button butSetVar;
		private System.Windows.Forms.TextBox txtVarValue;
		private System.Windows.Forms.Button butLoadSkybox;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.TextBox txtTargetSector;
		private System.Windows.Forms.TextBox txtVars;
		private System.Windows.Forms.ComboBox txtVarName;
		private System.Windows.Forms.Button butTestCar;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.CheckBox chkActive;
		private System.Windows.Forms.Button butMoveLast;
		private System.Windows.Forms.Button butMakeLOD;
		private System.Windows.Forms.Button butRotateRoll;
		private System.Windows.Forms.RadioButton radLayer6;
		private System.Windows.Forms.RadioButton radLayer5;
		private System.Windows.Forms.Button butSimplifyMaterials;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.TabPage tabPage11;
		private System.Windows.Forms.TextBox txtProtectionSeed;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.Button butMakeWhite;
		private System.Windows.Forms.Button button10;
		private System.Windows.Forms.TabPage tabPage12;
		private System.Windows.Forms.TextBox txtRepivotZ;
		private System.Windows.Forms.TextBox txtRepivotY;
		private System.Windows.Forms.TextBox txtRepivotX;
		private System.Windows.Forms.Button butPromoteToFrame;
		private System.Windows.Forms.Button button11;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button butScale;
		/// <summary>
		/// The two frame mode buttons: with radRepivot checked the frame boxes call
		/// Engine.MovePivot, otherwise they set the position directly.
		/// </summary>
		private System.Windows.Forms.RadioButton radRepivot;
		private System.Windows.Forms.RadioButton radMoveFrame;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// onIdle turns these four buttons into viewType 0..3. None starts checked, so viewType
		/// keeps whatever value the engine gave it until one is clicked.
		/// </summary>
		private System.Windows.Forms.RadioButton radPerspective;
		private System.Windows.Forms.RadioButton radLeft;
		private System.Windows.Forms.RadioButton radTop;
		private System.Windows.Forms.RadioButton radFront;
		private System.Windows.Forms.Button butFrom3D;
		private System.Windows.Forms.Button butFlagsFrom3D;

		/// <summary>
		/// Owns mainMenu1 and imageList1, which are created with it; Dispose releases them only
		/// when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Set while controls are filled from the model. showFramePosition saves and restores it
		/// rather than clearing it, so it can run inside setSelection without ending that fill
		/// early.
		/// </summary>
		public bool updating = false;

		/// <summary>
		/// Material layer 0..5 chosen by the numbered layer buttons; it indexes m.layers in
		/// getActiveMaterial, changeTexture, chkActive_Click, butRemoveTexture_Click and
		/// applyWizard.
		/// </summary>
		public int activeLayer = 0;
		/// <summary>
		/// Null until initStageWizards runs from Form1_Load. It holds SStageWizard values, which
		/// applyWizard casts back by combo index.
		/// </summary>
		public System.Collections.ArrayList stageWizards = null;

		/// <summary>
		/// True at start, switched by Form1_MouseEnter and Form1_MouseLeave, and copied into
		/// editInterface-&gt;isMouseFocus on every idle pass.
		/// </summary>
		bool isMoveFocus = true;
		/// <summary>
		/// The command line is copied into a buffer owned by the form, so it does not depend on the
		/// caller's buffer staying alive.
		/// </summary>
		public unsafe Form1(sbyte * lpCmdLine)
		{
			// Fixes the working directory to the executable folder; the file handlers put it back
			// here after each dialog.
			Environment.CurrentDirectory = Application.StartupPath;
			
			// Creates every control. It must run before any code that reads one, including the
			// idle and load handlers.
			InitializeComponent();

			commandLine = null;
      
			// With no command line, commandLine stays null.
			if (lpCmdLine != null)
			{
				// One extra byte holds the terminating zero: "abc" needs 4 bytes.
				commandLine = (sbyte*)Module1.cjm(Module1.strlen(lpCmdLine) + 1u);
				// strcpy copies the terminating zero too, which is why the buffer has strlen + 1
				// bytes.
				Module1.strcpy(commandLine, lpCmdLine);
			}
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The idle handler is unhooked first, because onIdle reads editInterface and must not
			// run while or after the 3D side is closed.
			Application.Idle -= idleHandler;

			// close3D runs whatever the value of disposing; a second call finds editInterface null
			// and does not destroy the engine again.
			close3D();

			// Managed components are released only on an explicit Dispose, when disposing is true.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
	
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.chkTransparent = new System.Windows.Forms.CheckBox();
			this.txtSpecularExponent = new System.Windows.Forms.TextBox();
			this.chkMovable = new System.Windows.Forms.CheckBox();
			this.chkCastShadow = new System.Windows.Forms.CheckBox();
			this.chkNOZWrite = new System.Windows.Forms.CheckBox();
			this.chkUseZBuffer = new System.Windows.Forms.CheckBox();
			this.chkDoubleFace = new System.Windows.Forms.CheckBox();
			this.txtAlphaRef = new System.Windows.Forms.TextBox();
			this.chkAlphaTest = new System.Windows.Forms.CheckBox();
			this.grpVars = new System.Windows.Forms.GroupBox();
			this.radLayer6 = new System.Windows.Forms.RadioButton();
			this.radLayer5 = new System.Windows.Forms.RadioButton();
			this.chkActive = new System.Windows.Forms.CheckBox();
			this.butRemoveTexture = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.cmbMipFilter = new System.Windows.Forms.ComboBox();
			this.cmbMagMinFilter = new System.Windows.Forms.ComboBox();
			this.cmbShaders = new System.Windows.Forms.ComboBox();
			this.button1 = new System.Windows.Forms.Button();
			this.cmbWizards = new System.Windows.Forms.ComboBox();
			this.butBrowse = new System.Windows.Forms.Button();
			this.txtTexture = new System.Windows.Forms.TextBox();
			this.radLayer4 = new System.Windows.Forms.RadioButton();
			this.radLayer3 = new System.Windows.Forms.RadioButton();
			this.radLayer2 = new System.Windows.Forms.RadioButton();
			this.radLayer1 = new System.Windows.Forms.RadioButton();
			this.chkAlphaBlend = new System.Windows.Forms.CheckBox();
			this.trkOpacity = new System.Windows.Forms.TrackBar();
			this.panEmissive = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.panSpecular = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.panAmbient = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.panDiffuse = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.butMakeWhite = new System.Windows.Forms.Button();
			this.butSimplifyMaterials = new System.Windows.Forms.Button();
			this.butMakeLOD = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.butTestCar = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.butRotate90 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.butInvertU = new System.Windows.Forms.Button();
			this.butGenNormals = new System.Windows.Forms.Button();
			this.butRemoveCast = new System.Windows.Forms.Button();
			this.butRePivot = new System.Windows.Forms.Button();
			this.butCollapse = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.butAutoAlpha = new System.Windows.Forms.Button();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.butFlagsFrom3D = new System.Windows.Forms.Button();
			this.butFrom3D = new System.Windows.Forms.Button();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.butExportPhysics = new System.Windows.Forms.Button();
			this.butImportPhysics = new System.Windows.Forms.Button();
			this.txtRefZ = new System.Windows.Forms.TextBox();
			this.txtRefY = new System.Windows.Forms.TextBox();
			this.txtRefX = new System.Windows.Forms.TextBox();
			this.lbTrackRefs = new System.Windows.Forms.ListBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.txtShadowBias = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.trkSunZ = new System.Windows.Forms.TrackBar();
			this.trkSunX = new System.Windows.Forms.TrackBar();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.butCopyMTRL = new System.Windows.Forms.Button();
			this.butMipMapOn = new System.Windows.Forms.Button();
			this.butBatchSpecular = new System.Windows.Forms.Button();
			this.butBCastOFF = new System.Windows.Forms.Button();
			this.butBCastON = new System.Windows.Forms.Button();
			this.txtBatchFilter = new System.Windows.Forms.TextBox();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.butCameraImport = new System.Windows.Forms.Button();
			this.butCameraExport = new System.Windows.Forms.Button();
			this.txtTargetSector = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.butTestMaxFOV = new System.Windows.Forms.Button();
			this.txtMaxFOV = new System.Windows.Forms.TextBox();
			this.butTestMinFOV = new System.Windows.Forms.Button();
			this.txtMinFOV = new System.Windows.Forms.TextBox();
			this.chkCameraFixed = new System.Windows.Forms.CheckBox();
			this.butSetCamera = new System.Windows.Forms.Button();
			this.butDeleteCamera = new System.Windows.Forms.Button();
			this.butNewCamera = new System.Windows.Forms.Button();
			this.lstCameras = new System.Windows.Forms.ListBox();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.label9 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.lstNullPoints = new System.Windows.Forms.ListBox();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.button11 = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.butScale = new System.Windows.Forms.Button();
			this.radRepivot = new System.Windows.Forms.RadioButton();
			this.radMoveFrame = new System.Windows.Forms.RadioButton();
			this.butRotateRoll = new System.Windows.Forms.Button();
			this.butMoveLast = new System.Windows.Forms.Button();
			this.txtVarName = new System.Windows.Forms.ComboBox();
			this.txtVars = new System.Windows.Forms.TextBox();
			this.butLoadSkybox = new System.Windows.Forms.Button();
			this.butSetVar = new System.Windows.Forms.Button();
			this.txtVarValue = new System.Windows.Forms.TextBox();
			this.butMoveDN = new System.Windows.Forms.Button();
			this.butMoveUp = new System.Windows.Forms.Button();
			this.button8 = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.butRotX = new System.Windows.Forms.Button();
			this.txtRotX = new System.Windows.Forms.TextBox();
			this.butAddNull = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.txtImportScaleZ = new System.Windows.Forms.TextBox();
			this.txtImportScaleY = new System.Windows.Forms.TextBox();
			this.txtImportScaleX = new System.Windows.Forms.TextBox();
			this.chkImportInvertX = new System.Windows.Forms.CheckBox();
			this.txtFrameZ = new System.Windows.Forms.TextBox();
			this.txtFrameY = new System.Windows.Forms.TextBox();
			this.txtFrameX = new System.Windows.Forms.TextBox();
			this.butChangeName = new System.Windows.Forms.Button();
			this.txtObjectName = new System.Windows.Forms.TextBox();
			this.butImportNKO = new System.Windows.Forms.Button();
			this.tabPage10 = new System.Windows.Forms.TabPage();
			this.butMotoTest = new System.Windows.Forms.Button();
			this.txtMotoTest = new System.Windows.Forms.TextBox();
			this.tabPage11 = new System.Windows.Forms.TabPage();
			this.txtProtectionSeed = new System.Windows.Forms.TextBox();
			this.tabPage12 = new System.Windows.Forms.TabPage();
			this.txtRepivotZ = new System.Windows.Forms.TextBox();
			this.txtRepivotY = new System.Windows.Forms.TextBox();
			this.txtRepivotX = new System.Windows.Forms.TextBox();
			this.button10 = new System.Windows.Forms.Button();
			this.butPromoteToFrame = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.butVarsOK = new System.Windows.Forms.Button();
			this.timer1 = new System.Timers.Timer();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radFront = new System.Windows.Forms.RadioButton();
			this.radTop = new System.Windows.Forms.RadioButton();
			this.radLeft = new System.Windows.Forms.RadioButton();
			this.radPerspective = new System.Windows.Forms.RadioButton();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.grpVars.SuspendLayout();
			this.trkOpacity.BeginInit();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.trkSunZ.BeginInit();
			this.trkSunX.BeginInit();
			this.tabPage5.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.tabPage9.SuspendLayout();
			this.tabPage10.SuspendLayout();
			this.tabPage11.SuspendLayout();
			this.tabPage12.SuspendLayout();
			this.dataGrid1.BeginInit();
			this.timer1.BeginInit();
			this.statusPanel1.BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menuItem1,
                                                                                      this.menuItem3,
                                                                                      this.menuItem8,
                                                                                      this.menuItem14});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menuItem7,
                                                                                      this.menuItem2,
                                                                                      this.menuItem6,
                                                                                      this.menuItem11,
                                                                                      this.menuItem12,
                                                                                      this.menuItem13,
                                                                                      this.menuItem16,
                                                                                      this.menuItem17,
                                                                                      this.menuItem18,
                                                                                      this.menuItem19});
			this.menuItem1.Text = "File";
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 0;
			this.menuItem7.Text = "Open ASE";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "Open KOF";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 2;
			this.menuItem6.Text = "Save";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 3;
			this.menuItem11.Text = "Save Protected";
			this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 4;
			this.menuItem12.Text = "Open multi ASE";
			this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 5;
			this.menuItem13.Text = "Open multi XSI";
			this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 6;
			this.menuItem16.Text = "Save KTO";
			this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click);
			// 
			// menuItem17
			// 
			this.menuItem17.Index = 7;
			this.menuItem17.Text = "Open KTO";
			this.menuItem17.Click += new System.EventHandler(this.menuItem17_Click);
			// 
			// menuItem18
			// 
			this.menuItem18.Index = 8;
			this.menuItem18.Text = "Quick Save (KOF)";
			this.menuItem18.Click += new System.EventHandler(this.menuItem18_Click);
			// 
			// menuItem19
			// 
			this.menuItem19.Index = 9;
			this.menuItem19.Text = "Open OBJ";
			this.menuItem19.Click += new System.EventHandler(this.menuItem19_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menuItem4,
                                                                                      this.menuItem5,
                                                                                      this.menuItem21,
                                                                                      this.menuItem22});
			this.menuItem3.Text = "Windows";
			// 
			// menuItem4
			// 
			this.menuItem4.Checked = true;
			this.menuItem4.Index = 0;
			this.menuItem4.Text = "Object Tree";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Checked = true;
			this.menuItem5.Index = 1;
			this.menuItem5.Text = "Properties";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuItem21
			// 
			this.menuItem21.Checked = true;
			this.menuItem21.Index = 2;
			this.menuItem21.Text = "Viewport";
			this.menuItem21.Click += new System.EventHandler(this.menuItem21_Click);
			// 
			// menuItem22
			// 
			this.menuItem22.Checked = true;
			this.menuItem22.Index = 3;
            this.menuItem22.Text = "Texture";
            this.menuItem22.Click += new System.EventHandler(this.menuItem22_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 2;
			this.menuItem8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menuItem9,
                                                                                      this.menuItem10});
			this.menuItem8.Text = "Ref points";
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 0;
			this.menuItem9.Text = "Import";
			this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 1;
			this.menuItem10.Text = "Export";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 3;
			this.menuItem14.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                       this.menuItem15,
                                                                                       this.menuItem20});
			this.menuItem14.Text = "Tools";
			// 
			// menuItem15
			// 
			this.menuItem15.Index = 0;
			this.menuItem15.Text = "Merge Materials";
			this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
			// 
			// menuItem20
			// 
			this.menuItem20.Index = 1;
			this.menuItem20.Text = "Bo";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(360, 80);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(104, 20);
			this.textBox1.TabIndex = 3;
			this.textBox1.Text = "textBox1";
			this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Controls.Add(this.tabPage7);
			this.tabControl1.Controls.Add(this.tabPage8);
			this.tabControl1.Controls.Add(this.tabPage9);
			this.tabControl1.Controls.Add(this.tabPage10);
			this.tabControl1.Controls.Add(this.tabPage11);
			this.tabControl1.Controls.Add(this.tabPage12);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tabControl1.Location = new System.Drawing.Point(0, 565);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1016, 144);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.MouseLeave += new System.EventHandler(this.tabControl1_MouseLeave);
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			this.tabControl1.MouseEnter += new System.EventHandler(this.tabControl1_MouseEnter);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.chkTransparent);
			this.tabPage1.Controls.Add(this.txtSpecularExponent);
			this.tabPage1.Controls.Add(this.chkMovable);
			this.tabPage1.Controls.Add(this.chkCastShadow);
			this.tabPage1.Controls.Add(this.chkNOZWrite);
			this.tabPage1.Controls.Add(this.chkUseZBuffer);
			this.tabPage1.Controls.Add(this.chkDoubleFace);
			this.tabPage1.Controls.Add(this.txtAlphaRef);
			this.tabPage1.Controls.Add(this.chkAlphaTest);
			this.tabPage1.Controls.Add(this.grpVars);
			this.tabPage1.Controls.Add(this.chkAlphaBlend);
			this.tabPage1.Controls.Add(this.trkOpacity);
			this.tabPage1.Controls.Add(this.panEmissive);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.panSpecular);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.panAmbient);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.panDiffuse);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(1008, 118);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "material";
			// 
			// chkTransparent
			// 
			this.chkTransparent.Location = new System.Drawing.Point(248, 96);
			this.chkTransparent.Name = "chkTransparent";
			this.chkTransparent.Size = new System.Drawing.Size(104, 24);
			this.chkTransparent.TabIndex = 19;
			this.chkTransparent.Text = "transparent";
			this.chkTransparent.CheckedChanged += new System.EventHandler(this.chkUseZBuffer_CheckStateChanged);
			// 
			// txtSpecularExponent
			// 
			this.txtSpecularExponent.Location = new System.Drawing.Point(104, 72);
			this.txtSpecularExponent.Name = "txtSpecularExponent";
			this.txtSpecularExponent.Size = new System.Drawing.Size(32, 20);
			this.txtSpecularExponent.TabIndex = 18;
			this.txtSpecularExponent.Text = "0";
			this.txtSpecularExponent.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
			// 
			// chkMovable
			// 
			this.chkMovable.Location = new System.Drawing.Point(248, 72);
			this.chkMovable.Name = "chkMovable";
			this.chkMovable.Size = new System.Drawing.Size(104, 24);
			this.chkMovable.TabIndex = 17;
			this.chkMovable.Text = "movable";
			this.chkMovable.CheckedChanged += new System.EventHandler(this.chkMovable_CheckedChanged);
			// 
			// chkCastShadow
			// 
			this.chkCastShadow.Location = new System.Drawing.Point(248, 48);
			this.chkCastShadow.Name = "chkCastShadow";
			this.chkCastShadow.Size = new System.Drawing.Size(104, 24);
			this.chkCastShadow.TabIndex = 16;
			this.chkCastShadow.Text = "cast shadow";
			this.chkCastShadow.CheckedChanged += new System.EventHandler(this.chkCastShadow_CheckedChanged);
			// 
			// chkNOZWrite
			// 
			this.chkNOZWrite.Location = new System.Drawing.Point(144, 96);
			this.chkNOZWrite.Name = "chkNOZWrite";
			this.chkNOZWrite.Size = new System.Drawing.Size(112, 24);
			this.chkNOZWrite.TabIndex = 15;
			this.chkNOZWrite.Text = "no Z Buffer write";
			this.chkNOZWrite.CheckStateChanged += new System.EventHandler(this.chkUseZBuffer_CheckStateChanged);
			// 
			// chkUseZBuffer
			// 
			this.chkUseZBuffer.Location = new System.Drawing.Point(144, 72);
			this.chkUseZBuffer.Name = "chkUseZBuffer";
			this.chkUseZBuffer.Size = new System.Drawing.Size(104, 24);
			this.chkUseZBuffer.TabIndex = 14;
			this.chkUseZBuffer.Text = "use Z Buffer";
			this.chkUseZBuffer.CheckStateChanged += new System.EventHandler(this.chkUseZBuffer_CheckStateChanged);
			// 
			// chkDoubleFace
			// 
			this.chkDoubleFace.Location = new System.Drawing.Point(144, 48);
			this.chkDoubleFace.Name = "chkDoubleFace";
			this.chkDoubleFace.Size = new System.Drawing.Size(104, 24);
			this.chkDoubleFace.TabIndex = 13;
			this.chkDoubleFace.Text = "double face";
			this.chkDoubleFace.CheckStateChanged += new System.EventHandler(this.chkUseZBuffer_CheckStateChanged);
			this.chkDoubleFace.CheckedChanged += new System.EventHandler(this.chkDoubleFace_CheckedChanged);
			// 
			// txtAlphaRef
			// 
			this.txtAlphaRef.Location = new System.Drawing.Point(248, 24);
			this.txtAlphaRef.Name = "txtAlphaRef";
			this.txtAlphaRef.Size = new System.Drawing.Size(40, 20);
			this.txtAlphaRef.TabIndex = 12;
			this.txtAlphaRef.Text = "0";
			this.txtAlphaRef.TextChanged += new System.EventHandler(this.txtAlphaRef_TextChanged);
			// 
			// chkAlphaTest
			// 
			this.chkAlphaTest.Location = new System.Drawing.Point(144, 24);
			this.chkAlphaTest.Name = "chkAlphaTest";
			this.chkAlphaTest.Size = new System.Drawing.Size(104, 24);
			this.chkAlphaTest.TabIndex = 11;
			this.chkAlphaTest.Text = "alpha test";
			this.chkAlphaTest.CheckStateChanged += new System.EventHandler(this.chkAlphaTest_CheckStateChanged);
			this.chkAlphaTest.Click += new System.EventHandler(this.chkAlphaTest_Click);
			// 
			// grpVars
			// 
			this.grpVars.Controls.Add(this.radLayer6);
			this.grpVars.Controls.Add(this.radLayer5);
			this.grpVars.Controls.Add(this.chkActive);
			this.grpVars.Controls.Add(this.butRemoveTexture);
			this.grpVars.Controls.Add(this.checkBox1);
			this.grpVars.Controls.Add(this.cmbMipFilter);
			this.grpVars.Controls.Add(this.cmbMagMinFilter);
			this.grpVars.Controls.Add(this.cmbShaders);
			this.grpVars.Controls.Add(this.button1);
			this.grpVars.Controls.Add(this.cmbWizards);
			this.grpVars.Controls.Add(this.butBrowse);
			this.grpVars.Controls.Add(this.txtTexture);
			this.grpVars.Controls.Add(this.radLayer4);
			this.grpVars.Controls.Add(this.radLayer3);
			this.grpVars.Controls.Add(this.radLayer2);
			this.grpVars.Controls.Add(this.radLayer1);
			this.grpVars.Location = new System.Drawing.Point(360, 0);
			this.grpVars.Name = "grpVars";
			this.grpVars.Size = new System.Drawing.Size(640, 112);
			this.grpVars.TabIndex = 10;
			this.grpVars.TabStop = false;
			this.grpVars.Text = "vars";
			// 
			// radLayer6
			// 
			this.radLayer6.Appearance = System.Windows.Forms.Appearance.Button;
			this.radLayer6.Location = new System.Drawing.Point(130, 16);
			this.radLayer6.Name = "radLayer6";
			this.radLayer6.Size = new System.Drawing.Size(20, 20);
			this.radLayer6.TabIndex = 16;
			this.radLayer6.Text = "6";
			this.radLayer6.Click += new System.EventHandler(this.radLayer_Click);
			// 
			// radLayer5
			// 
			this.radLayer5.Appearance = System.Windows.Forms.Appearance.Button;
			this.radLayer5.Location = new System.Drawing.Point(106, 16);
			this.radLayer5.Name = "radLayer5";
			this.radLayer5.Size = new System.Drawing.Size(18, 20);
			this.radLayer5.TabIndex = 15;
			this.radLayer5.Text = "5";
			this.radLayer5.Click += new System.EventHandler(this.radLayer_Click);
			// 
			// chkActive
			// 
			this.chkActive.AutoSize = true;
			this.chkActive.Location = new System.Drawing.Point(449, 42);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(55, 17);
			this.chkActive.TabIndex = 14;
			this.chkActive.Text = "active";
			this.chkActive.UseVisualStyleBackColor = true;
			this.chkActive.Click += new System.EventHandler(this.chkActive_Click);
			// 
			// butRemoveTexture
			// 
			this.butRemoveTexture.Location = new System.Drawing.Point(576, 16);
			this.butRemoveTexture.Name = "butRemoveTexture";
			this.butRemoveTexture.Size = new System.Drawing.Size(56, 24);
			this.butRemoveTexture.TabIndex = 13;
			this.butRemoveTexture.Text = "remove";
			this.butRemoveTexture.Click += new System.EventHandler(this.butRemoveTexture_Click);
			// 
			// checkBox1
			// 
			this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox1.Location = new System.Drawing.Point(576, 64);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(40, 21);
			this.checkBox1.TabIndex = 12;
			this.checkBox1.Text = "vars";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// cmbMipFilter
			// 
			this.cmbMipFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMipFilter.Items.AddRange(new object[] {
                                                              "NONE",
                                                              "LINEAR"});
			this.cmbMipFilter.Location = new System.Drawing.Point(112, 80);
			this.cmbMipFilter.Name = "cmbMipFilter";
			this.cmbMipFilter.Size = new System.Drawing.Size(88, 21);
			this.cmbMipFilter.TabIndex = 11;
			this.cmbMipFilter.SelectedIndexChanged += new System.EventHandler(this.chkAlphaTest_CheckStateChanged);
			// 
			// cmbMagMinFilter
			// 
			this.cmbMagMinFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMagMinFilter.Items.AddRange(new object[] {
                                                                 "NONE",
                                                                 "LINEAR"});
			this.cmbMagMinFilter.Location = new System.Drawing.Point(8, 80);
			this.cmbMagMinFilter.Name = "cmbMagMinFilter";
			this.cmbMagMinFilter.Size = new System.Drawing.Size(88, 21);
			this.cmbMagMinFilter.TabIndex = 10;
			this.cmbMagMinFilter.SelectedIndexChanged += new System.EventHandler(this.chkAlphaTest_CheckStateChanged);
			// 
			// cmbShaders
			// 
			this.cmbShaders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbShaders.Location = new System.Drawing.Point(320, 64);
			this.cmbShaders.Name = "cmbShaders";
			this.cmbShaders.Size = new System.Drawing.Size(248, 21);
			this.cmbShaders.TabIndex = 8;
			this.cmbShaders.SelectedIndexChanged += new System.EventHandler(this.cmbShaders_SelectedIndexChanged);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(176, 48);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(64, 24);
			this.button1.TabIndex = 7;
			this.button1.Text = "apply";
			this.button1.Click += new System.EventHandler(this.button1_Click_1);
			// 
			// cmbWizards
			// 
			this.cmbWizards.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWizards.Location = new System.Drawing.Point(8, 48);
			this.cmbWizards.Name = "cmbWizards";
			this.cmbWizards.Size = new System.Drawing.Size(160, 21);
			this.cmbWizards.TabIndex = 6;
			// 
			// butBrowse
			// 
			this.butBrowse.Location = new System.Drawing.Point(512, 16);
			this.butBrowse.Name = "butBrowse";
			this.butBrowse.Size = new System.Drawing.Size(56, 24);
			this.butBrowse.TabIndex = 5;
			this.butBrowse.Text = "browse";
			this.butBrowse.Click += new System.EventHandler(this.butBrowse_Click);
			// 
			// txtTexture
			// 
			this.txtTexture.Location = new System.Drawing.Point(168, 16);
			this.txtTexture.Name = "txtTexture";
			this.txtTexture.Size = new System.Drawing.Size(336, 20);
			this.txtTexture.TabIndex = 4;
			// 
			// radLayer4
			// 
			this.radLayer4.Appearance = System.Windows.Forms.Appearance.Button;
			this.radLayer4.Location = new System.Drawing.Point(80, 16);
			this.radLayer4.Name = "radLayer4";
			this.radLayer4.Size = new System.Drawing.Size(20, 20);
			this.radLayer4.TabIndex = 3;
			this.radLayer4.Text = "4";
			this.radLayer4.Click += new System.EventHandler(this.radLayer_Click);
			// 
			// radLayer3
			// 
			this.radLayer3.Appearance = System.Windows.Forms.Appearance.Button;
			this.radLayer3.Location = new System.Drawing.Point(56, 16);
			this.radLayer3.Name = "radLayer3";
			this.radLayer3.Size = new System.Drawing.Size(18, 20);
			this.radLayer3.TabIndex = 2;
			this.radLayer3.Text = "3";
			this.radLayer3.Click += new System.EventHandler(this.radLayer_Click);
			this.radLayer3.CheckedChanged += new System.EventHandler(this.radLayer3_CheckedChanged);
			// 
			// radLayer2
			// 
			this.radLayer2.Appearance = System.Windows.Forms.Appearance.Button;
			this.radLayer2.Location = new System.Drawing.Point(32, 16);
			this.radLayer2.Name = "radLayer2";
			this.radLayer2.Size = new System.Drawing.Size(18, 20);
			this.radLayer2.TabIndex = 1;
			this.radLayer2.Text = "2";
			this.radLayer2.Click += new System.EventHandler(this.radLayer_Click);
			// 
			// radLayer1
			// 
			this.radLayer1.Appearance = System.Windows.Forms.Appearance.Button;
			this.radLayer1.Checked = true;
			this.radLayer1.Location = new System.Drawing.Point(8, 16);
			this.radLayer1.Name = "radLayer1";
			this.radLayer1.Size = new System.Drawing.Size(18, 20);
			this.radLayer1.TabIndex = 0;
			this.radLayer1.TabStop = true;
			this.radLayer1.Text = "1";
			this.radLayer1.Click += new System.EventHandler(this.radLayer_Click);
			// 
			// chkAlphaBlend
			// 
			this.chkAlphaBlend.Location = new System.Drawing.Point(144, 8);
			this.chkAlphaBlend.Name = "chkAlphaBlend";
			this.chkAlphaBlend.Size = new System.Drawing.Size(104, 16);
			this.chkAlphaBlend.TabIndex = 9;
			this.chkAlphaBlend.Text = "alpha blend";
			this.chkAlphaBlend.CheckedChanged += new System.EventHandler(this.chkAlphaBlend_CheckedChanged);
			// 
			// trkOpacity
			// 
			this.trkOpacity.AutoSize = false;
			this.trkOpacity.Location = new System.Drawing.Point(16, 24);
			this.trkOpacity.Maximum = 100;
			this.trkOpacity.Name = "trkOpacity";
			this.trkOpacity.Size = new System.Drawing.Size(112, 16);
			this.trkOpacity.TabIndex = 8;
			this.trkOpacity.TickFrequency = 10;
			this.trkOpacity.Scroll += new System.EventHandler(this.trkOpacity_Scroll);
			// 
			// panEmissive
			// 
			this.panEmissive.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panEmissive.Location = new System.Drawing.Point(96, 96);
			this.panEmissive.Name = "panEmissive";
			this.panEmissive.Size = new System.Drawing.Size(24, 16);
			this.panEmissive.TabIndex = 7;
			this.panEmissive.DoubleClick += new System.EventHandler(this.panEmissive_DoubleClick);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "emissive";
			// 
			// panSpecular
			// 
			this.panSpecular.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panSpecular.Location = new System.Drawing.Point(72, 72);
			this.panSpecular.Name = "panSpecular";
			this.panSpecular.Size = new System.Drawing.Size(24, 16);
			this.panSpecular.TabIndex = 5;
			this.panSpecular.DoubleClick += new System.EventHandler(this.panSpecular_DoubleClick);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "specular";
			// 
			// panAmbient
			// 
			this.panAmbient.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panAmbient.Location = new System.Drawing.Point(96, 48);
			this.panAmbient.Name = "panAmbient";
			this.panAmbient.Size = new System.Drawing.Size(24, 16);
			this.panAmbient.TabIndex = 3;
			this.panAmbient.DoubleClick += new System.EventHandler(this.panAmbient_DoubleClick);
			this.panAmbient.DockChanged += new System.EventHandler(this.panAmbient_DockChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "ambient";
			// 
			// panDiffuse
			// 
			this.panDiffuse.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panDiffuse.Location = new System.Drawing.Point(96, 8);
			this.panDiffuse.Name = "panDiffuse";
			this.panDiffuse.Size = new System.Drawing.Size(24, 16);
			this.panDiffuse.TabIndex = 1;
			this.panDiffuse.DoubleClick += new System.EventHandler(this.panDiffuse_DoubleClick);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "diffuse";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.butMakeWhite);
			this.tabPage2.Controls.Add(this.butSimplifyMaterials);
			this.tabPage2.Controls.Add(this.butMakeLOD);
			this.tabPage2.Controls.Add(this.button9);
			this.tabPage2.Controls.Add(this.butTestCar);
			this.tabPage2.Controls.Add(this.button6);
			this.tabPage2.Controls.Add(this.button5);
			this.tabPage2.Controls.Add(this.butRotate90);
			this.tabPage2.Controls.Add(this.button4);
			this.tabPage2.Controls.Add(this.button3);
			this.tabPage2.Controls.Add(this.butInvertU);
			this.tabPage2.Controls.Add(this.butGenNormals);
			this.tabPage2.Controls.Add(this.butRemoveCast);
			this.tabPage2.Controls.Add(this.butRePivot);
			this.tabPage2.Controls.Add(this.butCollapse);
			this.tabPage2.Controls.Add(this.button2);
			this.tabPage2.Controls.Add(this.butAutoAlpha);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(1008, 118);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "wizards";
			// 
			// butMakeWhite
			// 
			this.butMakeWhite.Location = new System.Drawing.Point(453, 40);
			this.butMakeWhite.Name = "butMakeWhite";
			this.butMakeWhite.Size = new System.Drawing.Size(75, 23);
			this.butMakeWhite.TabIndex = 16;
			this.butMakeWhite.Text = "mats2white";
			this.butMakeWhite.Click += new System.EventHandler(this.butMakeWhite_Click);
			// 
			// butSimplifyMaterials
			// 
			this.butSimplifyMaterials.Location = new System.Drawing.Point(453, 8);
			this.butSimplifyMaterials.Name = "butSimplifyMaterials";
			this.butSimplifyMaterials.Size = new System.Drawing.Size(75, 23);
			this.butSimplifyMaterials.TabIndex = 15;
			this.butSimplifyMaterials.Text = "mat simplfy";
			this.butSimplifyMaterials.Click += new System.EventHandler(this.butSimplifyMaterials_Click);
			// 
			// butMakeLOD
			// 
			this.butMakeLOD.Location = new System.Drawing.Point(372, 72);
			this.butMakeLOD.Name = "butMakeLOD";
			this.butMakeLOD.Size = new System.Drawing.Size(75, 23);
			this.butMakeLOD.TabIndex = 14;
			this.butMakeLOD.Text = "make lod";
			this.butMakeLOD.UseVisualStyleBackColor = true;
			this.butMakeLOD.Click += new System.EventHandler(this.butMakeLOD_Click);
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(372, 40);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(75, 23);
			this.button9.TabIndex = 13;
			this.button9.Text = "smooth off";
			this.button9.Click += new System.EventHandler(this.button9_Click);
			// 
			// butTestCar
			// 
			this.butTestCar.Location = new System.Drawing.Point(372, 8);
			this.butTestCar.Name = "butTestCar";
			this.butTestCar.Size = new System.Drawing.Size(75, 23);
			this.butTestCar.TabIndex = 12;
			this.butTestCar.Text = "test car";
			this.butTestCar.Click += new System.EventHandler(this.butTestCar_Click);
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(280, 72);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(75, 23);
			this.button6.TabIndex = 11;
			this.button6.Text = "show all";
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(280, 41);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(75, 23);
			this.button5.TabIndex = 10;
			this.button5.Text = "show phs";
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// butRotate90
			// 
			this.butRotate90.Location = new System.Drawing.Point(280, 8);
			this.butRotate90.Name = "butRotate90";
			this.butRotate90.Size = new System.Drawing.Size(75, 23);
			this.butRotate90.TabIndex = 9;
			this.butRotate90.Text = "rotate 90";
			this.butRotate90.Click += new System.EventHandler(this.butRotate90_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(192, 72);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(75, 23);
			this.button4.TabIndex = 8;
			this.button4.Text = "remove lm";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(192, 40);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 23);
			this.button3.TabIndex = 7;
			this.button3.Text = "smooth";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// butInvertU
			// 
			this.butInvertU.Location = new System.Drawing.Point(192, 8);
			this.butInvertU.Name = "butInvertU";
			this.butInvertU.Size = new System.Drawing.Size(75, 23);
			this.butInvertU.TabIndex = 6;
			this.butInvertU.Text = "invert U";
			this.butInvertU.Click += new System.EventHandler(this.butInvertU_Click);
			// 
			// butGenNormals
			// 
			this.butGenNormals.Location = new System.Drawing.Point(104, 72);
			this.butGenNormals.Name = "butGenNormals";
			this.butGenNormals.Size = new System.Drawing.Size(75, 23);
			this.butGenNormals.TabIndex = 5;
			this.butGenNormals.Text = "gen normals";
			this.butGenNormals.Click += new System.EventHandler(this.butGenNormals_Click);
			// 
			// butRemoveCast
			// 
			this.butRemoveCast.Location = new System.Drawing.Point(104, 40);
			this.butRemoveCast.Name = "butRemoveCast";
			this.butRemoveCast.Size = new System.Drawing.Size(75, 23);
			this.butRemoveCast.TabIndex = 4;
			this.butRemoveCast.Text = "remove cast";
			this.butRemoveCast.Click += new System.EventHandler(this.butRemoveCast_Click);
			// 
			// butRePivot
			// 
			this.butRePivot.Location = new System.Drawing.Point(104, 8);
			this.butRePivot.Name = "butRePivot";
			this.butRePivot.Size = new System.Drawing.Size(75, 23);
			this.butRePivot.TabIndex = 3;
			this.butRePivot.Text = "repivot";
			this.butRePivot.Click += new System.EventHandler(this.butRePivot_Click);
			// 
			// butCollapse
			// 
			this.butCollapse.Location = new System.Drawing.Point(8, 72);
			this.butCollapse.Name = "butCollapse";
			this.butCollapse.Size = new System.Drawing.Size(80, 23);
			this.butCollapse.TabIndex = 2;
			this.butCollapse.Text = "collapse";
			this.butCollapse.Click += new System.EventHandler(this.butCollapse_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(8, 40);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(80, 24);
			this.button2.TabIndex = 1;
			this.button2.Text = "auto shadow";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// butAutoAlpha
			// 
			this.butAutoAlpha.Location = new System.Drawing.Point(8, 8);
			this.butAutoAlpha.Name = "butAutoAlpha";
			this.butAutoAlpha.Size = new System.Drawing.Size(80, 24);
			this.butAutoAlpha.TabIndex = 0;
			this.butAutoAlpha.Text = "auto alpha";
			this.butAutoAlpha.Click += new System.EventHandler(this.butAutoAlpha_Click);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.butFlagsFrom3D);
			this.tabPage3.Controls.Add(this.butFrom3D);
			this.tabPage3.Controls.Add(this.textBox3);
			this.tabPage3.Controls.Add(this.butExportPhysics);
			this.tabPage3.Controls.Add(this.butImportPhysics);
			this.tabPage3.Controls.Add(this.txtRefZ);
			this.tabPage3.Controls.Add(this.txtRefY);
			this.tabPage3.Controls.Add(this.txtRefX);
			this.tabPage3.Controls.Add(this.lbTrackRefs);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(1008, 118);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "physic track";
			// 
			// butFlagsFrom3D
			// 
			this.butFlagsFrom3D.Location = new System.Drawing.Point(393, 71);
			this.butFlagsFrom3D.Name = "butFlagsFrom3D";
			this.butFlagsFrom3D.Size = new System.Drawing.Size(75, 23);
			this.butFlagsFrom3D.TabIndex = 8;
			this.butFlagsFrom3D.Text = "flags from 3d";
			this.butFlagsFrom3D.UseVisualStyleBackColor = true;
			this.butFlagsFrom3D.Click += new System.EventHandler(this.butFlagsFrom3D_Click);
			// 
			// butFrom3D
			// 
			this.butFrom3D.Location = new System.Drawing.Point(312, 71);
			this.butFrom3D.Name = "butFrom3D";
			this.butFrom3D.Size = new System.Drawing.Size(75, 23);
			this.butFrom3D.TabIndex = 7;
			this.butFrom3D.Text = "from 3d";
			this.butFrom3D.UseVisualStyleBackColor = true;
			this.butFrom3D.Click += new System.EventHandler(this.butFrom3D_Click);
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(573, 16);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(64, 20);
			this.textBox3.TabIndex = 6;
			this.textBox3.Text = "textBox2";
			this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
			// 
			// butExportPhysics
			// 
			this.butExportPhysics.Location = new System.Drawing.Point(393, 42);
			this.butExportPhysics.Name = "butExportPhysics";
			this.butExportPhysics.Size = new System.Drawing.Size(75, 23);
			this.butExportPhysics.TabIndex = 5;
			this.butExportPhysics.Text = "export";
			this.butExportPhysics.UseVisualStyleBackColor = true;
			this.butExportPhysics.Click += new System.EventHandler(this.butExportPhysics_Click);
			// 
			// butImportPhysics
			// 
			this.butImportPhysics.Location = new System.Drawing.Point(312, 42);
			this.butImportPhysics.Name = "butImportPhysics";
			this.butImportPhysics.Size = new System.Drawing.Size(75, 23);
			this.butImportPhysics.TabIndex = 4;
			this.butImportPhysics.Text = "import";
			this.butImportPhysics.UseVisualStyleBackColor = true;
			this.butImportPhysics.Click += new System.EventHandler(this.butImportPhysics_Click);
			// 
			// txtRefZ
			// 
			this.txtRefZ.Location = new System.Drawing.Point(472, 16);
			this.txtRefZ.Name = "txtRefZ";
			this.txtRefZ.Size = new System.Drawing.Size(64, 20);
			this.txtRefZ.TabIndex = 3;
			this.txtRefZ.Text = "textBox2";
			this.txtRefZ.TextChanged += new System.EventHandler(this.txtRefY_TextChanged);
			// 
			// txtRefY
			// 
			this.txtRefY.Location = new System.Drawing.Point(392, 16);
			this.txtRefY.Name = "txtRefY";
			this.txtRefY.Size = new System.Drawing.Size(64, 20);
			this.txtRefY.TabIndex = 2;
			this.txtRefY.Text = "textBox2";
			this.txtRefY.TextChanged += new System.EventHandler(this.txtRefY_TextChanged);
			// 
			// txtRefX
			// 
			this.txtRefX.Location = new System.Drawing.Point(312, 16);
			this.txtRefX.Name = "txtRefX";
			this.txtRefX.Size = new System.Drawing.Size(64, 20);
			this.txtRefX.TabIndex = 1;
			this.txtRefX.Text = "textBox2";
			this.txtRefX.TextChanged += new System.EventHandler(this.txtRefY_TextChanged);
			// 
			// lbTrackRefs
			// 
			this.lbTrackRefs.Location = new System.Drawing.Point(16, 8);
			this.lbTrackRefs.Name = "lbTrackRefs";
			this.lbTrackRefs.Size = new System.Drawing.Size(280, 95);
			this.lbTrackRefs.TabIndex = 0;
			this.lbTrackRefs.SelectedIndexChanged += new System.EventHandler(this.lbTrackRefs_SelectedIndexChanged);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.txtShadowBias);
			this.tabPage4.Controls.Add(this.groupBox1);
			this.tabPage4.Controls.Add(this.panel3);
			this.tabPage4.Controls.Add(this.label6);
			this.tabPage4.Controls.Add(this.panel1);
			this.tabPage4.Controls.Add(this.label5);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(1008, 118);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "lights";
			// 
			// txtShadowBias
			// 
			this.txtShadowBias.Location = new System.Drawing.Point(72, 72);
			this.txtShadowBias.Name = "txtShadowBias";
			this.txtShadowBias.Size = new System.Drawing.Size(64, 20);
			this.txtShadowBias.TabIndex = 9;
			this.txtShadowBias.Text = "0";
			this.txtShadowBias.TextChanged += new System.EventHandler(this.txtShadowBias_TextChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.trkSunZ);
			this.groupBox1.Controls.Add(this.trkSunX);
			this.groupBox1.Location = new System.Drawing.Point(168, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(232, 96);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "sun direction";
			// 
			// trkSunZ
			// 
			this.trkSunZ.AutoSize = false;
			this.trkSunZ.Location = new System.Drawing.Point(16, 56);
			this.trkSunZ.Maximum = 180;
			this.trkSunZ.Name = "trkSunZ";
			this.trkSunZ.Size = new System.Drawing.Size(200, 16);
			this.trkSunZ.TabIndex = 1;
			this.trkSunZ.TickFrequency = 10;
			this.trkSunZ.Value = 90;
			this.trkSunZ.Scroll += new System.EventHandler(this.trkSunZ_Scroll);
			// 
			// trkSunX
			// 
			this.trkSunX.AutoSize = false;
			this.trkSunX.Location = new System.Drawing.Point(16, 24);
			this.trkSunX.Maximum = 180;
			this.trkSunX.Name = "trkSunX";
			this.trkSunX.Size = new System.Drawing.Size(200, 16);
			this.trkSunX.TabIndex = 0;
			this.trkSunX.TickFrequency = 10;
			this.trkSunX.Value = 90;
			this.trkSunX.Scroll += new System.EventHandler(this.trkSunX_Scroll);
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Location = new System.Drawing.Point(112, 40);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(24, 16);
			this.panel3.TabIndex = 7;
			this.panel3.DoubleClick += new System.EventHandler(this.panel3_DoubleClick);
			this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 40);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 16);
			this.label6.TabIndex = 6;
			this.label6.Text = "diffuse light";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(112, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(24, 16);
			this.panel1.TabIndex = 5;
			this.panel1.DoubleClick += new System.EventHandler(this.panel1_DoubleClick);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 16);
			this.label5.TabIndex = 4;
			this.label5.Text = "ambient light";
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.butCopyMTRL);
			this.tabPage5.Controls.Add(this.butMipMapOn);
			this.tabPage5.Controls.Add(this.butBatchSpecular);
			this.tabPage5.Controls.Add(this.butBCastOFF);
			this.tabPage5.Controls.Add(this.butBCastON);
			this.tabPage5.Controls.Add(this.txtBatchFilter);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(1008, 118);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "batch";
			this.tabPage5.Click += new System.EventHandler(this.tabPage5_Click);
			// 
			// butCopyMTRL
			// 
			this.butCopyMTRL.Location = new System.Drawing.Point(169, 40);
			this.butCopyMTRL.Name = "butCopyMTRL";
			this.butCopyMTRL.Size = new System.Drawing.Size(75, 23);
			this.butCopyMTRL.TabIndex = 5;
			this.butCopyMTRL.Text = "aplly copy";
			this.butCopyMTRL.Click += new System.EventHandler(this.butCopyMTRL_Click);
			// 
			// butMipMapOn
			// 
			this.butMipMapOn.Location = new System.Drawing.Point(88, 69);
			this.butMipMapOn.Name = "butMipMapOn";
			this.butMipMapOn.Size = new System.Drawing.Size(75, 23);
			this.butMipMapOn.TabIndex = 4;
			this.butMipMapOn.Text = "mip on";
			this.butMipMapOn.Click += new System.EventHandler(this.butMipMapOn_Click);
			// 
			// butBatchSpecular
			// 
			this.butBatchSpecular.Location = new System.Drawing.Point(8, 69);
			this.butBatchSpecular.Name = "butBatchSpecular";
			this.butBatchSpecular.Size = new System.Drawing.Size(75, 23);
			this.butBatchSpecular.TabIndex = 3;
			this.butBatchSpecular.Text = "spec off";
			this.butBatchSpecular.Click += new System.EventHandler(this.butBatchSpecular_Click);
			// 
			// butBCastOFF
			// 
			this.butBCastOFF.Location = new System.Drawing.Point(88, 40);
			this.butBCastOFF.Name = "butBCastOFF";
			this.butBCastOFF.Size = new System.Drawing.Size(75, 23);
			this.butBCastOFF.TabIndex = 2;
			this.butBCastOFF.Text = "cast off";
			this.butBCastOFF.Click += new System.EventHandler(this.butBCastOFF_Click);
			// 
			// butBCastON
			// 
			this.butBCastON.Location = new System.Drawing.Point(8, 40);
			this.butBCastON.Name = "butBCastON";
			this.butBCastON.Size = new System.Drawing.Size(75, 23);
			this.butBCastON.TabIndex = 1;
			this.butBCastON.Text = "cast on";
			this.butBCastON.Click += new System.EventHandler(this.butBCastON_Click);
			// 
			// txtBatchFilter
			// 
			this.txtBatchFilter.Location = new System.Drawing.Point(8, 8);
			this.txtBatchFilter.Name = "txtBatchFilter";
			this.txtBatchFilter.Size = new System.Drawing.Size(168, 20);
			this.txtBatchFilter.TabIndex = 0;
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.butCameraImport);
			this.tabPage6.Controls.Add(this.butCameraExport);
			this.tabPage6.Controls.Add(this.txtTargetSector);
			this.tabPage6.Controls.Add(this.label8);
			this.tabPage6.Controls.Add(this.label7);
			this.tabPage6.Controls.Add(this.butTestMaxFOV);
			this.tabPage6.Controls.Add(this.txtMaxFOV);
			this.tabPage6.Controls.Add(this.butTestMinFOV);
			this.tabPage6.Controls.Add(this.txtMinFOV);
			this.tabPage6.Controls.Add(this.chkCameraFixed);
			this.tabPage6.Controls.Add(this.butSetCamera);
			this.tabPage6.Controls.Add(this.butDeleteCamera);
			this.tabPage6.Controls.Add(this.butNewCamera);
			this.tabPage6.Controls.Add(this.lstCameras);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(1008, 118);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "cameras";
			// 
			// butCameraImport
			// 
			this.butCameraImport.Location = new System.Drawing.Point(683, 8);
			this.butCameraImport.Name = "butCameraImport";
			this.butCameraImport.Size = new System.Drawing.Size(75, 23);
			this.butCameraImport.TabIndex = 13;
			this.butCameraImport.Text = "import";
			this.butCameraImport.UseVisualStyleBackColor = true;
			this.butCameraImport.Click += new System.EventHandler(this.butCameraImport_Click);
			// 
			// butCameraExport
			// 
			this.butCameraExport.Location = new System.Drawing.Point(593, 8);
			this.butCameraExport.Name = "butCameraExport";
			this.butCameraExport.Size = new System.Drawing.Size(75, 23);
			this.butCameraExport.TabIndex = 12;
			this.butCameraExport.Text = "export";
			this.butCameraExport.UseVisualStyleBackColor = true;
			this.butCameraExport.Click += new System.EventHandler(this.butCameraExport_Click);
			// 
			// txtTargetSector
			// 
			this.txtTargetSector.Location = new System.Drawing.Point(376, 58);
			this.txtTargetSector.Name = "txtTargetSector";
			this.txtTargetSector.Size = new System.Drawing.Size(56, 20);
			this.txtTargetSector.TabIndex = 11;
			this.txtTargetSector.Text = "30";
			this.txtTargetSector.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(320, 32);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(48, 16);
			this.label8.TabIndex = 10;
			this.label8.Text = "max fov";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(320, 8);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(48, 16);
			this.label7.TabIndex = 9;
			this.label7.Text = "min fov";
			// 
			// butTestMaxFOV
			// 
			this.butTestMaxFOV.Location = new System.Drawing.Point(440, 32);
			this.butTestMaxFOV.Name = "butTestMaxFOV";
			this.butTestMaxFOV.Size = new System.Drawing.Size(64, 16);
			this.butTestMaxFOV.TabIndex = 8;
			this.butTestMaxFOV.Text = "test";
			this.butTestMaxFOV.Click += new System.EventHandler(this.butTestMaxFOV_Click);
			// 
			// txtMaxFOV
			// 
			this.txtMaxFOV.Location = new System.Drawing.Point(376, 32);
			this.txtMaxFOV.Name = "txtMaxFOV";
			this.txtMaxFOV.Size = new System.Drawing.Size(56, 20);
			this.txtMaxFOV.TabIndex = 7;
			this.txtMaxFOV.Text = "30";
			this.txtMaxFOV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// butTestMinFOV
			// 
			this.butTestMinFOV.Location = new System.Drawing.Point(440, 8);
			this.butTestMinFOV.Name = "butTestMinFOV";
			this.butTestMinFOV.Size = new System.Drawing.Size(64, 16);
			this.butTestMinFOV.TabIndex = 6;
			this.butTestMinFOV.Text = "test";
			this.butTestMinFOV.Click += new System.EventHandler(this.butTestMinFOV_Click);
			// 
			// txtMinFOV
			// 
			this.txtMinFOV.Location = new System.Drawing.Point(376, 8);
			this.txtMinFOV.Name = "txtMinFOV";
			this.txtMinFOV.Size = new System.Drawing.Size(56, 20);
			this.txtMinFOV.TabIndex = 5;
			this.txtMinFOV.Text = "30";
			this.txtMinFOV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chkCameraFixed
			// 
			this.chkCameraFixed.Location = new System.Drawing.Point(224, 80);
			this.chkCameraFixed.Name = "chkCameraFixed";
			this.chkCameraFixed.Size = new System.Drawing.Size(80, 24);
			this.chkCameraFixed.TabIndex = 4;
			this.chkCameraFixed.Text = "fixed";
			// 
			// butSetCamera
			// 
			this.butSetCamera.Location = new System.Drawing.Point(224, 56);
			this.butSetCamera.Name = "butSetCamera";
			this.butSetCamera.Size = new System.Drawing.Size(64, 16);
			this.butSetCamera.TabIndex = 3;
			this.butSetCamera.Text = "set";
			this.butSetCamera.Click += new System.EventHandler(this.butSetCamera_Click);
			// 
			// butDeleteCamera
			// 
			this.butDeleteCamera.Location = new System.Drawing.Point(224, 32);
			this.butDeleteCamera.Name = "butDeleteCamera";
			this.butDeleteCamera.Size = new System.Drawing.Size(64, 16);
			this.butDeleteCamera.TabIndex = 2;
			this.butDeleteCamera.Text = "delete";
			this.butDeleteCamera.Click += new System.EventHandler(this.butDeleteCamera_Click);
			// 
			// butNewCamera
			// 
			this.butNewCamera.Location = new System.Drawing.Point(224, 8);
			this.butNewCamera.Name = "butNewCamera";
			this.butNewCamera.Size = new System.Drawing.Size(64, 16);
			this.butNewCamera.TabIndex = 1;
			this.butNewCamera.Text = "new";
			this.butNewCamera.Click += new System.EventHandler(this.butNewCamera_Click);
			// 
			// lstCameras
			// 
			this.lstCameras.Location = new System.Drawing.Point(8, 8);
			this.lstCameras.Name = "lstCameras";
			this.lstCameras.Size = new System.Drawing.Size(208, 95);
			this.lstCameras.TabIndex = 0;
			this.lstCameras.DoubleClick += new System.EventHandler(this.lstCameras_DoubleClick);
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.label9);
			this.tabPage7.Controls.Add(this.textBox2);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(1008, 118);
			this.tabPage7.TabIndex = 6;
			this.tabPage7.Text = "shadow maps";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(88, 8);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 16);
			this.label9.TabIndex = 1;
			this.label9.Text = "resolution 1";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(8, 8);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(72, 20);
			this.textBox2.TabIndex = 0;
			this.textBox2.Text = "120";
			this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged_1);
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.lstNullPoints);
			this.tabPage8.Location = new System.Drawing.Point(4, 22);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(1008, 118);
			this.tabPage8.TabIndex = 7;
			this.tabPage8.Text = "null points";
			// 
			// lstNullPoints
			// 
			this.lstNullPoints.Location = new System.Drawing.Point(8, 8);
			this.lstNullPoints.Name = "lstNullPoints";
			this.lstNullPoints.Size = new System.Drawing.Size(216, 95);
			this.lstNullPoints.TabIndex = 0;
			// 
			// tabPage9
			// 
			this.tabPage9.Controls.Add(this.button11);
			this.tabPage9.Controls.Add(this.label11);
			this.tabPage9.Controls.Add(this.butScale);
			this.tabPage9.Controls.Add(this.radRepivot);
			this.tabPage9.Controls.Add(this.radMoveFrame);
			this.tabPage9.Controls.Add(this.butRotateRoll);
			this.tabPage9.Controls.Add(this.butMoveLast);
			this.tabPage9.Controls.Add(this.txtVarName);
			this.tabPage9.Controls.Add(this.txtVars);
			this.tabPage9.Controls.Add(this.butLoadSkybox);
			this.tabPage9.Controls.Add(this.butSetVar);
			this.tabPage9.Controls.Add(this.txtVarValue);
			this.tabPage9.Controls.Add(this.butMoveDN);
			this.tabPage9.Controls.Add(this.butMoveUp);
			this.tabPage9.Controls.Add(this.button8);
			this.tabPage9.Controls.Add(this.button7);
			this.tabPage9.Controls.Add(this.butRotX);
			this.tabPage9.Controls.Add(this.txtRotX);
			this.tabPage9.Controls.Add(this.butAddNull);
			this.tabPage9.Controls.Add(this.label10);
			this.tabPage9.Controls.Add(this.txtImportScaleZ);
			this.tabPage9.Controls.Add(this.txtImportScaleY);
			this.tabPage9.Controls.Add(this.txtImportScaleX);
			this.tabPage9.Controls.Add(this.chkImportInvertX);
			this.tabPage9.Controls.Add(this.txtFrameZ);
			this.tabPage9.Controls.Add(this.txtFrameY);
			this.tabPage9.Controls.Add(this.txtFrameX);
			this.tabPage9.Controls.Add(this.butChangeName);
			this.tabPage9.Controls.Add(this.txtObjectName);
			this.tabPage9.Controls.Add(this.butImportNKO);
			this.tabPage9.Location = new System.Drawing.Point(4, 22);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Size = new System.Drawing.Size(1008, 118);
			this.tabPage9.TabIndex = 8;
			this.tabPage9.Text = "frames";
			this.tabPage9.Click += new System.EventHandler(this.tabPage9_Click);
			// 
			// button11
			// 
			this.button11.Location = new System.Drawing.Point(458, 86);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(75, 23);
			this.button11.TabIndex = 30;
			this.button11.Text = "get size";
			this.button11.UseVisualStyleBackColor = true;
			this.button11.Click += new System.EventHandler(this.button11_Click);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(548, 95);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(41, 13);
			this.label11.TabIndex = 29;
			this.label11.Text = "label11";
			// 
			// butScale
			// 
			this.butScale.Location = new System.Drawing.Point(377, 88);
			this.butScale.Name = "butScale";
			this.butScale.Size = new System.Drawing.Size(75, 23);
			this.butScale.TabIndex = 28;
			this.butScale.Text = "scale";
			this.butScale.UseVisualStyleBackColor = true;
			this.butScale.Click += new System.EventHandler(this.butScale_Click);
			// 
			// radRepivot
			// 
			this.radRepivot.AutoSize = true;
			this.radRepivot.Location = new System.Drawing.Point(296, 46);
			this.radRepivot.Name = "radRepivot";
			this.radRepivot.Size = new System.Drawing.Size(77, 17);
			this.radRepivot.TabIndex = 27;
			this.radRepivot.Text = "move pivot";
			this.radRepivot.UseVisualStyleBackColor = true;
			this.radRepivot.Click += new System.EventHandler(this.radRepivot_Click);
			// 
			// radMoveFrame
			// 
			this.radMoveFrame.AutoSize = true;
			this.radMoveFrame.Checked = true;
			this.radMoveFrame.Location = new System.Drawing.Point(296, 19);
			this.radMoveFrame.Name = "radMoveFrame";
			this.radMoveFrame.Size = new System.Drawing.Size(80, 17);
			this.radMoveFrame.TabIndex = 26;
			this.radMoveFrame.TabStop = true;
			this.radMoveFrame.Text = "move frame";
			this.radMoveFrame.UseVisualStyleBackColor = true;
			// 
			// butRotateRoll
			// 
			this.butRotateRoll.BackColor = System.Drawing.Color.Blue;
			this.butRotateRoll.Location = new System.Drawing.Point(460, 46);
			this.butRotateRoll.Name = "butRotateRoll";
			this.butRotateRoll.Size = new System.Drawing.Size(75, 23);
			this.butRotateRoll.TabIndex = 25;
			this.butRotateRoll.Text = "rotate roll";
			this.butRotateRoll.UseVisualStyleBackColor = false;
			this.butRotateRoll.Click += new System.EventHandler(this.butRotateRoll_Click);
			// 
			// butMoveLast
			// 
			this.butMoveLast.Location = new System.Drawing.Point(644, 70);
			this.butMoveLast.Name = "butMoveLast";
			this.butMoveLast.Size = new System.Drawing.Size(75, 23);
			this.butMoveLast.TabIndex = 24;
			this.butMoveLast.Text = "move last";
			this.butMoveLast.UseVisualStyleBackColor = true;
			this.butMoveLast.Click += new System.EventHandler(this.butMoveLast_Click);
			// 
			// txtVarName
			// 
			this.txtVarName.FormattingEnabled = true;
			this.txtVarName.Items.AddRange(new object[] {
                                                            "SMOOTH",
                                                            "GRIPMOD",
                                                            "CHECKALWAYS"});
			this.txtVarName.Location = new System.Drawing.Point(751, 6);
			this.txtVarName.Name = "txtVarName";
			this.txtVarName.Size = new System.Drawing.Size(116, 21);
			this.txtVarName.TabIndex = 23;
			// 
			// txtVars
			// 
			this.txtVars.Location = new System.Drawing.Point(751, 35);
			this.txtVars.Multiline = true;
			this.txtVars.Name = "txtVars";
			this.txtVars.Size = new System.Drawing.Size(159, 73);
			this.txtVars.TabIndex = 22;
			// 
			// butLoadSkybox
			// 
			this.butLoadSkybox.Location = new System.Drawing.Point(296, 88);
			this.butLoadSkybox.Name = "butLoadSkybox";
			this.butLoadSkybox.Size = new System.Drawing.Size(75, 23);
			this.butLoadSkybox.TabIndex = 21;
			this.butLoadSkybox.Text = "load skybox";
			this.butLoadSkybox.UseVisualStyleBackColor = true;
			this.butLoadSkybox.Click += new System.EventHandler(this.butLoadSkybox_Click);
			// 
			// butSetVar
			// 
			this.butSetVar.Location = new System.Drawing.Point(927, 6);
			this.butSetVar.Name = "butSetVar";
			this.butSetVar.Size = new System.Drawing.Size(75, 23);
			this.butSetVar.TabIndex = 20;
			this.butSetVar.Text = "set var";
			this.butSetVar.UseVisualStyleBackColor = true;
			this.butSetVar.Click += new System.EventHandler(this.butSetVar_Click);
			// 
			// txtVarValue
			// 
			this.txtVarValue.Location = new System.Drawing.Point(873, 7);
			this.txtVarValue.Name = "txtVarValue";
			this.txtVarValue.Size = new System.Drawing.Size(43, 20);
			this.txtVarValue.TabIndex = 19;
			// 
			// butMoveDN
			// 
			this.butMoveDN.Location = new System.Drawing.Point(644, 38);
			this.butMoveDN.Name = "butMoveDN";
			this.butMoveDN.Size = new System.Drawing.Size(75, 23);
			this.butMoveDN.TabIndex = 17;
			this.butMoveDN.Text = "move dn";
			this.butMoveDN.UseVisualStyleBackColor = true;
			this.butMoveDN.Click += new System.EventHandler(this.butMoveDN_Click);
			// 
			// butMoveUp
			// 
			this.butMoveUp.Location = new System.Drawing.Point(644, 6);
			this.butMoveUp.Name = "butMoveUp";
			this.butMoveUp.Size = new System.Drawing.Size(75, 23);
			this.butMoveUp.TabIndex = 16;
			this.butMoveUp.Text = "move up";
			this.butMoveUp.UseVisualStyleBackColor = true;
			this.butMoveUp.Click += new System.EventHandler(this.butMoveUp_Click);
			// 
			// button8
			// 
			this.button8.BackColor = System.Drawing.Color.Blue;
			this.button8.Location = new System.Drawing.Point(551, 68);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(75, 23);
			this.button8.TabIndex = 15;
			this.button8.Text = "rotate z";
			this.button8.UseVisualStyleBackColor = false;
			this.button8.Click += new System.EventHandler(this.button8_Click);
			// 
			// button7
			// 
			this.button7.BackColor = System.Drawing.Color.ForestGreen;
			this.button7.Location = new System.Drawing.Point(551, 39);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(75, 23);
			this.button7.TabIndex = 14;
			this.button7.Text = "rotate y";
			this.button7.UseVisualStyleBackColor = false;
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// butRotX
			// 
			this.butRotX.BackColor = System.Drawing.Color.Red;
			this.butRotX.Location = new System.Drawing.Point(551, 9);
			this.butRotX.Name = "butRotX";
			this.butRotX.Size = new System.Drawing.Size(75, 23);
			this.butRotX.TabIndex = 13;
			this.butRotX.Text = "rotate x";
			this.butRotX.UseVisualStyleBackColor = false;
			this.butRotX.Click += new System.EventHandler(this.butRotX_Click);
			// 
			// txtRotX
			// 
			this.txtRotX.Location = new System.Drawing.Point(479, 13);
			this.txtRotX.Name = "txtRotX";
			this.txtRotX.Size = new System.Drawing.Size(56, 20);
			this.txtRotX.TabIndex = 12;
			this.txtRotX.Text = "10";
			this.txtRotX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// butAddNull
			// 
			this.butAddNull.Location = new System.Drawing.Point(169, 88);
			this.butAddNull.Name = "butAddNull";
			this.butAddNull.Size = new System.Drawing.Size(75, 23);
			this.butAddNull.TabIndex = 11;
			this.butAddNull.Text = "add null";
			this.butAddNull.Click += new System.EventHandler(this.butAddNull_Click);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 72);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 16);
			this.label10.TabIndex = 10;
			this.label10.Text = "import scale";
			// 
			// txtImportScaleZ
			// 
			this.txtImportScaleZ.Location = new System.Drawing.Point(104, 88);
			this.txtImportScaleZ.Name = "txtImportScaleZ";
			this.txtImportScaleZ.Size = new System.Drawing.Size(40, 20);
			this.txtImportScaleZ.TabIndex = 9;
			this.txtImportScaleZ.Text = "1";
			// 
			// txtImportScaleY
			// 
			this.txtImportScaleY.Location = new System.Drawing.Point(56, 88);
			this.txtImportScaleY.Name = "txtImportScaleY";
			this.txtImportScaleY.Size = new System.Drawing.Size(40, 20);
			this.txtImportScaleY.TabIndex = 8;
			this.txtImportScaleY.Text = "1";
			// 
			// txtImportScaleX
			// 
			this.txtImportScaleX.Location = new System.Drawing.Point(8, 88);
			this.txtImportScaleX.Name = "txtImportScaleX";
			this.txtImportScaleX.Size = new System.Drawing.Size(40, 20);
			this.txtImportScaleX.TabIndex = 7;
			this.txtImportScaleX.Text = "1";
			// 
			// chkImportInvertX
			// 
			this.chkImportInvertX.Location = new System.Drawing.Point(88, 8);
			this.chkImportInvertX.Name = "chkImportInvertX";
			this.chkImportInvertX.Size = new System.Drawing.Size(104, 24);
			this.chkImportInvertX.TabIndex = 6;
			this.chkImportInvertX.Text = "invertX";
			// 
			// txtFrameZ
			// 
			this.txtFrameZ.Location = new System.Drawing.Point(224, 64);
			this.txtFrameZ.Name = "txtFrameZ";
			this.txtFrameZ.Size = new System.Drawing.Size(56, 20);
			this.txtFrameZ.TabIndex = 5;
			this.txtFrameZ.Text = "0";
			this.txtFrameZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFrameZ.TextChanged += new System.EventHandler(this.txtFrameX_TextChanged);
			// 
			// txtFrameY
			// 
			this.txtFrameY.Location = new System.Drawing.Point(224, 40);
			this.txtFrameY.Name = "txtFrameY";
			this.txtFrameY.Size = new System.Drawing.Size(56, 20);
			this.txtFrameY.TabIndex = 4;
			this.txtFrameY.Text = "0";
			this.txtFrameY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFrameY.TextChanged += new System.EventHandler(this.txtFrameX_TextChanged);
			// 
			// txtFrameX
			// 
			this.txtFrameX.Location = new System.Drawing.Point(224, 16);
			this.txtFrameX.Name = "txtFrameX";
			this.txtFrameX.Size = new System.Drawing.Size(56, 20);
			this.txtFrameX.TabIndex = 3;
			this.txtFrameX.Text = "0";
			this.txtFrameX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFrameX.TextChanged += new System.EventHandler(this.txtFrameX_TextChanged);
			// 
			// butChangeName
			// 
			this.butChangeName.Location = new System.Drawing.Point(112, 40);
			this.butChangeName.Name = "butChangeName";
			this.butChangeName.Size = new System.Drawing.Size(75, 23);
			this.butChangeName.TabIndex = 2;
			this.butChangeName.Text = "change";
			this.butChangeName.Click += new System.EventHandler(this.butChangeName_Click);
			// 
			// txtObjectName
			// 
			this.txtObjectName.Location = new System.Drawing.Point(8, 40);
			this.txtObjectName.Name = "txtObjectName";
			this.txtObjectName.Size = new System.Drawing.Size(100, 20);
			this.txtObjectName.TabIndex = 1;
			this.txtObjectName.Text = "textBox3";
			// 
			// butImportNKO
			// 
			this.butImportNKO.Location = new System.Drawing.Point(8, 8);
			this.butImportNKO.Name = "butImportNKO";
			this.butImportNKO.Size = new System.Drawing.Size(75, 23);
			this.butImportNKO.TabIndex = 0;
			this.butImportNKO.Text = "import nko";
			this.butImportNKO.Click += new System.EventHandler(this.butImportNKO_Click);
			// 
			// tabPage10
			// 
			this.tabPage10.Controls.Add(this.butMotoTest);
			this.tabPage10.Controls.Add(this.txtMotoTest);
			this.tabPage10.Location = new System.Drawing.Point(4, 22);
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage10.Size = new System.Drawing.Size(1008, 118);
			this.tabPage10.TabIndex = 9;
			this.tabPage10.Text = "moto";
			this.tabPage10.UseVisualStyleBackColor = true;
			// 
			// butMotoTest
			// 
			this.butMotoTest.Location = new System.Drawing.Point(389, 11);
			this.butMotoTest.Name = "butMotoTest";
			this.butMotoTest.Size = new System.Drawing.Size(71, 20);
			this.butMotoTest.TabIndex = 1;
			this.butMotoTest.Text = "test";
			this.butMotoTest.UseVisualStyleBackColor = true;
			this.butMotoTest.Click += new System.EventHandler(this.butMotoTest_Click);
			// 
			// txtMotoTest
			// 
			this.txtMotoTest.Location = new System.Drawing.Point(12, 12);
			this.txtMotoTest.Multiline = true;
			this.txtMotoTest.Name = "txtMotoTest";
			this.txtMotoTest.Size = new System.Drawing.Size(362, 88);
			this.txtMotoTest.TabIndex = 0;
			this.txtMotoTest.WordWrap = false;
			// 
			// tabPage11
			// 
			this.tabPage11.Controls.Add(this.txtProtectionSeed);
			this.tabPage11.Location = new System.Drawing.Point(4, 22);
			this.tabPage11.Name = "tabPage11";
			this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage11.Size = new System.Drawing.Size(1008, 118);
			this.tabPage11.TabIndex = 10;
			this.tabPage11.Text = "protection";
			this.tabPage11.UseVisualStyleBackColor = true;
			// 
			// txtProtectionSeed
			// 
			this.txtProtectionSeed.Location = new System.Drawing.Point(8, 20);
			this.txtProtectionSeed.Name = "txtProtectionSeed";
			this.txtProtectionSeed.Size = new System.Drawing.Size(51, 20);
			this.txtProtectionSeed.TabIndex = 0;
			this.txtProtectionSeed.Text = "34";
			this.txtProtectionSeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tabPage12
			// 
			this.tabPage12.Controls.Add(this.txtRepivotZ);
			this.tabPage12.Controls.Add(this.txtRepivotY);
			this.tabPage12.Controls.Add(this.txtRepivotX);
			this.tabPage12.Controls.Add(this.button10);
			this.tabPage12.Controls.Add(this.butPromoteToFrame);
			this.tabPage12.Location = new System.Drawing.Point(4, 22);
			this.tabPage12.Name = "tabPage12";
			this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage12.Size = new System.Drawing.Size(1008, 118);
			this.tabPage12.TabIndex = 11;
			this.tabPage12.Text = "hierarchy";
			this.tabPage12.UseVisualStyleBackColor = true;
			// 
			// txtRepivotZ
			// 
			this.txtRepivotZ.Location = new System.Drawing.Point(185, 38);
			this.txtRepivotZ.Name = "txtRepivotZ";
			this.txtRepivotZ.Size = new System.Drawing.Size(40, 20);
			this.txtRepivotZ.TabIndex = 12;
			this.txtRepivotZ.Text = "1";
			this.txtRepivotZ.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
			// 
			// txtRepivotY
			// 
			this.txtRepivotY.Location = new System.Drawing.Point(137, 38);
			this.txtRepivotY.Name = "txtRepivotY";
			this.txtRepivotY.Size = new System.Drawing.Size(40, 20);
			this.txtRepivotY.TabIndex = 11;
			this.txtRepivotY.Text = "1";
			// 
			// txtRepivotX
			// 
			this.txtRepivotX.Location = new System.Drawing.Point(89, 38);
			this.txtRepivotX.Name = "txtRepivotX";
			this.txtRepivotX.Size = new System.Drawing.Size(40, 20);
			this.txtRepivotX.TabIndex = 10;
			this.txtRepivotX.Text = "1";
			// 
			// button10
			// 
			this.button10.Location = new System.Drawing.Point(8, 35);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(75, 23);
			this.button10.TabIndex = 4;
			this.button10.Text = "repivot";
			// 
			// butPromoteToFrame
			// 
			this.butPromoteToFrame.Location = new System.Drawing.Point(6, 6);
			this.butPromoteToFrame.Name = "butPromoteToFrame";
			this.butPromoteToFrame.Size = new System.Drawing.Size(75, 23);
			this.butPromoteToFrame.TabIndex = 0;
			this.butPromoteToFrame.Text = "promote";
			this.butPromoteToFrame.UseVisualStyleBackColor = true;
			this.butPromoteToFrame.Click += new System.EventHandler(this.butPromoteToFrame_Click);
			// 
			// treeView1
			// 
			this.treeView1.ImageIndex = 1;
			this.treeView1.ImageList = this.imageList1;
			this.treeView1.Location = new System.Drawing.Point(12, 32);
			this.treeView1.Name = "treeView1";
			this.treeView1.SelectedImageIndex = 0;
			this.treeView1.Size = new System.Drawing.Size(168, 424);
			this.treeView1.TabIndex = 6;
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
			this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(0, 536);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(1016, 16);
			this.progressBar1.TabIndex = 7;
			this.progressBar1.Visible = false;
			// 
			// dataGrid1
			// 
			this.dataGrid1.DataMember = "";
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(800, 32);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.Size = new System.Drawing.Size(192, 232);
			this.dataGrid1.TabIndex = 8;
			this.dataGrid1.Visible = false;
			this.dataGrid1.Validating += new System.ComponentModel.CancelEventHandler(this.dataGrid1_Validating);
			this.dataGrid1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGrid1_KeyPress);
			// 
			// butVarsOK
			// 
			this.butVarsOK.Location = new System.Drawing.Point(912, 264);
			this.butVarsOK.Name = "butVarsOK";
			this.butVarsOK.Size = new System.Drawing.Size(75, 16);
			this.butVarsOK.TabIndex = 9;
			this.butVarsOK.Text = "ok";
			this.butVarsOK.Visible = false;
			this.butVarsOK.Click += new System.EventHandler(this.butVarsOK_Click);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 33;
			this.timer1.SynchronizingObject = this;
			this.timer1.Elapsed += new System.Timers.ElapsedEventHandler(this.timer1_Elapsed);
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 709);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
                                                                                          this.statusPanel1});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(1016, 22);
			this.statusBar1.TabIndex = 10;
			this.statusBar1.Text = "statusBar1";
			// 
			// statusPanel1
			// 
			this.statusPanel1.Name = "statusPanel1";
			this.statusPanel1.Text = "none";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.radFront);
			this.panel2.Controls.Add(this.radTop);
			this.panel2.Controls.Add(this.radLeft);
			this.panel2.Controls.Add(this.radPerspective);
			this.panel2.Location = new System.Drawing.Point(872, 496);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(136, 40);
			this.panel2.TabIndex = 11;
			// 
			// radFront
			// 
			this.radFront.Appearance = System.Windows.Forms.Appearance.Button;
			this.radFront.Location = new System.Drawing.Point(104, 8);
			this.radFront.Name = "radFront";
			this.radFront.Size = new System.Drawing.Size(24, 24);
			this.radFront.TabIndex = 3;
			this.radFront.Text = "F";
			this.radFront.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// radTop
			// 
			this.radTop.Appearance = System.Windows.Forms.Appearance.Button;
			this.radTop.Location = new System.Drawing.Point(72, 8);
			this.radTop.Name = "radTop";
			this.radTop.Size = new System.Drawing.Size(24, 24);
			this.radTop.TabIndex = 2;
			this.radTop.Text = "T";
			this.radTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// radLeft
			// 
			this.radLeft.Appearance = System.Windows.Forms.Appearance.Button;
			this.radLeft.Location = new System.Drawing.Point(40, 8);
			this.radLeft.Name = "radLeft";
			this.radLeft.Size = new System.Drawing.Size(24, 24);
			this.radLeft.TabIndex = 1;
			this.radLeft.Text = "L";
			this.radLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radLeft.CheckedChanged += new System.EventHandler(this.radLeft_CheckedChanged);
			// 
			// radPerspective
			// 
			this.radPerspective.Appearance = System.Windows.Forms.Appearance.Button;
			this.radPerspective.Location = new System.Drawing.Point(8, 8);
			this.radPerspective.Name = "radPerspective";
			this.radPerspective.Size = new System.Drawing.Size(24, 24);
			this.radPerspective.TabIndex = 0;
			this.radPerspective.Text = "P";
			this.radPerspective.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1016, 731);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.butVarsOK);
			this.Controls.Add(this.dataGrid1);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.treeView1);
			this.Controls.Add(this.textBox1);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Example Team - KOF Edit 2";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.MouseEnter += new System.EventHandler(this.Form1_MouseEnter);
			this.Enter += new System.EventHandler(this.Form1_Enter);
			this.Leave += new System.EventHandler(this.Form1_Leave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
			this.MouseLeave += new System.EventHandler(this.Form1_MouseLeave);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.grpVars.ResumeLayout(false);
			this.grpVars.PerformLayout();
			this.trkOpacity.EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.trkSunZ.EndInit();
			this.trkSunX.EndInit();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			this.tabPage7.ResumeLayout(false);
			this.tabPage7.PerformLayout();
			this.tabPage8.ResumeLayout(false);
			this.tabPage9.ResumeLayout(false);
			this.tabPage9.PerformLayout();
			this.tabPage10.ResumeLayout(false);
			this.tabPage10.PerformLayout();
			this.tabPage11.ResumeLayout(false);
			this.tabPage11.PerformLayout();
			this.tabPage12.ResumeLayout(false);
			this.tabPage12.PerformLayout();
			this.dataGrid1.EndInit();
			this.timer1.EndInit();
			this.statusPanel1.EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Runs when the message queue empties. It pushes the view and cursor state into
		/// editInterface, then keeps driving it until a new message arrives.
		/// </summary>
		private unsafe void onIdle(object sender, EventArgs e)
		{
			// Views map to 0 perspective, 1 left, 2 top, 3 front. If more than one button were
			// checked, the last test would win.
			if(radPerspective.Checked)
			{
				editInterface->viewType = 0;
			}

			if(radLeft.Checked)
			{
				editInterface->viewType = 1;
			}

			if(radTop.Checked)
			{
				editInterface->viewType = 2;
			}

			if(radFront.Checked)
			{
				editInterface->viewType = 3;
			}
			

			// Mouse mode 2 shows the hand cursor; every other mode shows the arrow.
			if ((int)editInterface->mouseMode == 2)
			{
				// Sets the form's own cursor, so it changes over the whole window and not only
				// over the view.
				Cursor = Cursors.Hand;
			}
			else{
				Cursor = Cursors.Arrow;
			}


			// Each pass republishes focus state, since mouse enter and leave events and the vars
			// grid can change it between passes.
			while (isStillIdle())
			{
			
				editInterface->isMouseFocus = isMoveFocus;
				// capturedFocus is 0 while the vars grid is shown and 1 otherwise.
				editInterface->capturedFocus = dataGrid1.Visible ? (sbyte)0 : (sbyte)1;

				// One engine step per loop pass. The loop ends once PeekMessageA reports a waiting
				// message, so WinForms can handle it; Idle fires again when the queue next
				// empties.
				Module1.awg(editInterface);

			}
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// chooseFile returns null on cancel, so nothing loads and the progress bar stays
			// hidden.
			string file = chooseFile(openFileDialog1);
			if(file != null)
			{
				// The progress bar is visible only while the load runs; setProgress updates it in
				// between.
				progressBar1.Visible = true;
				loadKOF(file,false);
				progressBar1.Visible = false;

			}
		}

		public void pippo()
		{
		}

		/// <summary>
		/// Refreshes the shown values only when the changed name is one of the listed track refs;
		/// any other name is ignored.
		/// </summary>
		public unsafe void refChanged(sbyte * buffer)
		{
			// new string(sbyte*) reads up to the first zero byte. ListBox IndexOf matches the
			// whole name exactly, so a prefix or a different case does not count.
			if (lbTrackRefs.Items.IndexOf(new string(buffer)) != -1)
			{
				// getRef shows the ref selected in the list, which need not be the one named in
				// buffer.
				getRef();
			}
		}

		private unsafe void dOnKeyPressed(sbyte c)
		{
			// Characters reach here already cut to one signed byte by textBox1_KeyPress, so a code
			// of 233 arrives as -23.
			Module1.awh(editInterface, c);
		}

		/// <summary>
		/// Clicking the form moves keyboard focus to textBox1 and releases the mouse lock taken for
		/// dialogs.
		/// </summary>
		private void Form1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// textBox1 is the form's key sink: its KeyPress handler forwards each character to the
			// engine, so focusing it sends typing to the view.
			this.textBox1.Focus();
			lockMouse(false);
		}
		/// <summary>
		/// Marks in red the top-level node whose tag pointer equals ns and paints all others black.
		/// Child nodes are not scanned. If nothing matches, the tree selection is left as it was.
		/// </summary>
		public void selectionChanged(int ns)
		{

			for(int i = 0;i<treeView1.Nodes.Count;i++)
			{
				// Every node built by fillTree carries an SPointer tag, so the cast holds for the
				// tree this form fills.
				if (((SPointer)treeView1.Nodes[i].Tag).pointer == ns)
				{
					this.treeView1.Nodes[i].ForeColor = System.Drawing.Color.Red;
					// Assigning a different node raises BeforeSelect and AfterSelect, so
					// treeView1_AfterSelect also runs and writes this handle into editInterface.
					treeView1.SelectedNode = treeView1.Nodes[i];
				}
				else
				{
					this.treeView1.Nodes[i].ForeColor = Color.Black;
				}
			}

			// The material panel is reloaded even when no node matched.
			getActiveMaterial();
		}

		private void butObjectTree_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The mouse stays locked while the modal color dialog is open and is released whether or
		/// not the user confirms.
		/// </summary>
		private void panDiffuse_DoubleClick(object sender, System.EventArgs e)
		{
			lockMouse(true);

			// ShowDialog blocks until the dialog closes; a cancel leaves both the panel and the
			// material as they were.
			if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.panDiffuse.BackColor = this.colorDialog1.Color;

				// Channel 0 is diffuse; ambient, specular and emissive use 1 to 3. Bytes become
				// 0..1 floats, so 128 gives about 0.502.
				setColor(0, 
					this.panDiffuse.BackColor.R / 255f,
					this.panDiffuse.BackColor.G / 255f,
					this.panDiffuse.BackColor.B / 255f);
			}
			lockMouse(false);

		}

		/// <summary>
		/// Every lockMouse(true) in this form is paired with lockMouse(false) after the dialog.
		/// </summary>
		public unsafe void lockMouse(bool mode)
		{
			Module1.axz(editInterface, mode);
		}		

		private void panAmbient_DockChanged(object sender, System.EventArgs e)
		{
		
		}

		private void panAmbient_DoubleClick(object sender, System.EventArgs e)
		{
			lockMouse(true);
			if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.panAmbient.BackColor = this.colorDialog1.Color;

				// Same byte-to-float conversion as the diffuse handler, written into channel 1.
				setColor(1, 
					this.panAmbient.BackColor.R / 255f,
					this.panAmbient.BackColor.G / 255f,
					this.panAmbient.BackColor.B / 255f);


			}
			lockMouse(false);
		
		}

		private void panSpecular_DoubleClick(object sender, System.EventArgs e)
		{
			lockMouse(true);
			if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.panSpecular.BackColor = this.colorDialog1.Color;

				// Channel 2 is the specular colour; setColor does nothing when no object is
				// selected.
				setColor(2, 
					this.panSpecular.BackColor.R / 255f,
					this.panSpecular.BackColor.G / 255f,
					this.panSpecular.BackColor.B / 255f);


			}
			lockMouse(false);
		
		}

		private void panEmissive_DoubleClick(object sender, System.EventArgs e)
		{
			lockMouse(true);
			if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.panEmissive.BackColor = this.colorDialog1.Color;

				// Channel 3 is the emissive colour.
				setColor(3, 
					this.panEmissive.BackColor.R / 255f,
					this.panEmissive.BackColor.G / 255f,
					this.panEmissive.BackColor.B / 255f);


			}
			lockMouse(false);
		}

		private void trkOpacity_Scroll(object sender, System.EventArgs e)
		{
			// updating is set while the controls are filled from the material, so the refresh does
			// not write itself back as an edit.
			if (updating)
				return;
			// Slot 4 takes opacity in its first component only: a slider value of 0..100 maps to
			// 0..1, so 50 gives 0.5.
			setColor(4,trkOpacity.Value/100f,0f,0f);
		}

		private void chkAlphaBlend_CheckedChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;
			// Slot 5 is the alpha blend flag, stored as 1 or 0 in the first component.
			setColor(5,chkAlphaBlend.Checked ? 1 : 0,0f,0f);
		}

		private void tabControl1_MouseEnter(object sender, System.EventArgs e)
		{
		}

		private void Form1_MouseEnter(object sender, System.EventArgs e)
		{
			// isMoveFocus is copied into editInterface on every idle pass, so leaving the form
			// stops mouse input to the view.
			isMoveFocus = true;
		}

		private void tabControl1_MouseLeave(object sender, System.EventArgs e)
		{
		}

		private void panel2_MouseEnter(object sender, System.EventArgs e)
		{
			lockMouse(true);
		}

		private void panel2_MouseLeave(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Sends the new selection and its node type (the image index) to editInterface and hides
		/// the vars grid, which belongs to the previous selection.
		/// </summary>
		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// fillTree builds every node with image index 0, so nodes from that tree are passed to
			// setSelection as type 0.
			setSelection(((SPointer)treeView1.SelectedNode.Tag).pointer,treeView1.SelectedNode.ImageIndex);
			treeView1.SelectedNode.ForeColor = Color.Red;
			// Makes the selected icon match the node's own image instead of the tree default of 0.
			treeView1.SelectedImageIndex = treeView1.SelectedNode.ImageIndex;
			// The grid and its OK button are hidden together, so vars from the previous selection
			// cannot be confirmed onto the new one.
			dataGrid1.Visible = false;
			butVarsOK.Visible = false;
		}

		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			// Flips the check mark first, then uses the new state as the visibility, so the two
			// stay equal.
			menuItem4.Checked = !menuItem4.Checked;
			treeView1.Visible = menuItem4.Checked;
		}

		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			menuItem5.Checked = !menuItem5.Checked;
			tabControl1.Visible = menuItem5.Checked;
		}

		/// <summary>
		/// Refresh draws the bar at once, because this is called during long loads that do not pump
		/// messages.
		/// </summary>
		public void setProgress(int v)
		{
			// Value must lie within the bar's Minimum..Maximum, 0..100 by default; a value outside
			// it throws ArgumentOutOfRangeException.
			progressBar1.Value = v;
			progressBar1.Refresh();
		}

		/// <summary>
		/// Shared by all layer buttons. The layer index is the button label minus one.
		/// </summary>
		private void radLayer_Click(object sender, System.EventArgs e)
		{
			// By the time Click runs, the clicked button is checked and its siblings in grpVars
			// are cleared, so exactly one test matches.
			if (radLayer1.Checked)
				this.activeLayer = 0;
			if (radLayer2.Checked)
				this.activeLayer = 1;
			if (radLayer3.Checked)
				this.activeLayer = 2;
			if (radLayer4.Checked)
				this.activeLayer = 3;
			if (radLayer6.Checked)
				this.activeLayer = 5;
			if (radLayer5.Checked)
				this.activeLayer = 4;
			// Reloads the material panel so the texture box and active flag show the newly chosen
			// layer.
			getActiveMaterial();
		}

		private void butBrowse_Click(object sender, System.EventArgs e)
		{
			string file = chooseFile(openFileDialog1);
			if(file != null)
			{
				// The texture is stored as the full path the dialog returned, and the layer is
				// switched on.
				changeTexture(file);
			}
		}

		/// <summary>
		/// The wizard list and the combo items are added in step, so a combo index is also an index
		/// into stageWizards; keep the order the same in both.
		/// </summary>
		public void initStageWizards()
		{
			// A new list on each call, while combo items are only ever added; the code calls this
			// once, from Form1_Load.
			stageWizards = new ArrayList();
			SStageWizard sw = new SStageWizard();
			// An alpha argument of 0 stands for the diffuse source, as the wizard names show.
			sw.alphaArg1 = 0;
			sw.alphaArg2 = 0;
			sw.alphaOp = (uint)SD3DTextureOp.D3DTOP_SELECTARG1;
			sw.name = "Transparent Diffuse";
			this.cmbWizards.Items.Add(sw.name);
			this.stageWizards.Add(sw);
			sw = new SStageWizard();
			sw.alphaArg1 = (uint)SD3DTA.D3DTA_TEXTURE;
			sw.alphaArg2 = 0;
			// D3DTOP_SELECTARG1 takes alpha from the first argument alone, here the texture.
			sw.alphaOp = (uint)SD3DTextureOp.D3DTOP_SELECTARG1;
			sw.name = "Transparent Texture";
			this.cmbWizards.Items.Add(sw.name);
			this.stageWizards.Add(sw);
			sw = new SStageWizard();
			sw.alphaArg1 = 0;
			sw.alphaArg2 = (uint)SD3DTA.D3DTA_TEXTURE;
			// D3DTOP_MODULATE multiplies the two arguments, so alpha values of 0.5 and 0.5 give
			// 0.25.
			sw.alphaOp = (uint)SD3DTextureOp.D3DTOP_MODULATE;
			sw.name = "Transparent Diffuse*Texture";
			this.cmbWizards.Items.Add(sw.name);
			this.stageWizards.Add(sw);
			sw = new SStageWizard();
			sw.alphaArg1 = 0;
			sw.alphaArg2 = (uint)SD3DTA.D3DTA_TEXTURE;
			// D3DTOP_ADD sums the arguments; Direct3D clamps the result to 1, so 0.75 and 0.5 give
			// 1.
			sw.alphaOp = (uint)SD3DTextureOp.D3DTOP_ADD;
			sw.name = "Transparent Diffuse+Texture";
			this.cmbWizards.Items.Add(sw.name);
			this.stageWizards.Add(sw);
		}

		private void button1_Click_1(object sender, System.EventArgs e)
		{
			applyWizard();
		}

		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			string file = chooseFile(saveFileDialog1);
			if(file != null)
			{
				// chooseFile returns null on cancel, so nothing is written.
				saveKOF(file,(int)SSaveKOFFlags.NONE);
			}
		}

		private void menuItem7_Click(object sender, System.EventArgs e)
		{		
			string file = chooseFile(openFileDialog1);
			if(file != null)
			{
				openASE(file,false);
			}
		}

		private void butAutoAlpha_Click(object sender, System.EventArgs e)
		{
			doAutoAlpha();
		}

		/// <summary>
		/// Does nothing when nothing is selected (selected is 0).
		/// </summary>
		private unsafe void doAutoAlpha()
		{
			if (editInterface->selected != 0)
			{
				// The current selection handle goes to the native routine together with
				// editInterface.
				Module1.axa(editInterface, (int)editInterface->selected);
			}

		}

		private void chkAlphaTest_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Shared with the SelectedIndexChanged events of both filter combos; setActiveMaterial
		/// rewrites every field from the controls, so one handler serves them all.
		/// </summary>
		private void chkAlphaTest_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;
			setActiveMaterial();
		}

		private void txtAlphaRef_TextChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;
			setActiveMaterial();
		}

		/// <summary>
		/// Also wired to chkTransparent, chkNOZWrite and chkDoubleFace; any of them writes the
		/// whole material back.
		/// </summary>
		private void chkUseZBuffer_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;
			setActiveMaterial();
		}

		private void cmbShaders_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;
			// setShader stores cmbShaders.Text, the shown name, and does nothing when no object is
			// selected.
			setShader();
		}

		/// <summary>
		/// Tab index 2 is "physic track". Leaving it turns off the track ref display. initKOFLite
		/// removes only later tabs, so this index stays valid.
		/// </summary>
		private unsafe void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabControl1.SelectedIndex == 2)
			{
				// initTrackRefs refills the ref list from the scene and turns the track ref
				// display on.
				initTrackRefs();
				return;
			}
			// Any other tab turns the track ref display off.
			editInterface->showTrackRef = 0;

		}

		private void lbTrackRefs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With no item selected the index is -1, so getRef leaves the boxes as they were.
			getRef();
		}

		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			importRefs();
		}

		/// <summary>
		/// All three coordinate boxes share this handler, so every keystroke writes the whole ref
		/// back unless the boxes are being filled.
		/// </summary>
		private void txtRefY_TextChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;
			setRef();
		}

		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			exportRefs();
		}

		private void trkSunX_Scroll(object sender, System.EventArgs e)
		{
			// updateSun rewrites both light colours along with both sun angles.
			updateSun();
		}

		private void trkSunZ_Scroll(object sender, System.EventArgs e)
		{
			updateSun();
		}

		/// <summary>
		/// Light colors are not sent on their own; updateSun reads both panels and both sliders
		/// together.
		/// </summary>
		private void panel1_DoubleClick(object sender, System.EventArgs e)
		{
			lockMouse(true);
			if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.panel1.BackColor = this.colorDialog1.Color;

				updateSun();

			}
			lockMouse(false);
		}

		private void panel3_DoubleClick(object sender, System.EventArgs e)
		{
			lockMouse(true);
			if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.panel3.BackColor = this.colorDialog1.Color;

				updateSun();
			}
			this.lockMouse(false);
		}

		/// <summary>
		/// The grid and its OK button are always shown and hidden together.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			// The grid and its OK button appear and disappear together with the vars toggle.
			dataGrid1.Visible = checkBox1.Checked;
			butVarsOK.Visible = checkBox1.Checked;
		}

		private void panel3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void chkCastShadow_CheckedChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;
			setActiveMaterial();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			autoShadow();
		}

		/// <summary>
		/// Resets the old node to black before AfterSelect marks the new one red, so only one node
		/// is ever red.
		/// </summary>
		private void treeView1_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// SelectedNode is null before the first selection, so there is no old node to reset.
			if (treeView1.SelectedNode != null)
			{
				treeView1.SelectedNode.ForeColor = Color.Black;
			}
		}

		private void butCollapse_Click(object sender, System.EventArgs e)
		{
			collapse();
		}

		private void chkMovable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;
			setActiveMaterial();
		}

		private void butRePivot_Click(object sender, System.EventArgs e)
		{
			rePivot();
		}

		private void butRemoveCast_Click(object sender, System.EventArgs e)
		{
			removeCast();
		}

		/// <summary>
		/// Batch operations act on every object whose name passes the filter text. An empty filter
		/// is passed on unchanged.
		/// </summary>
		private void butBCastON_Click(object sender, System.EventArgs e)
		{
			// string.Contains with an empty filter returns true, so an empty box applies the
			// operation to every object.
			batch(this.txtBatchFilter.Text,(int)SBatchOperation.CASTON);
		}

		private void butBCastOFF_Click(object sender, System.EventArgs e)
		{
			batch(this.txtBatchFilter.Text,(int)SBatchOperation.CASTOFF);

		}

		private void dataGrid1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{	
		}

		private void dataGrid1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}		

		private void butVarsOK_Click(object sender, System.EventArgs e)
		{
			// Rebuilds the material's vars from the grid; rows without a name are dropped.
			validateVars();
		}

		private void timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
		}

		/// <summary>
		/// Wired to txtSpecularExponent, not textBox2; textBox2 uses textBox2_TextChanged_1 for the
		/// shadow map resolution.
		/// </summary>
		private void textBox2_TextChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;
			setActiveMaterial();
		}

		/// <summary>
		/// Sends a key code through the same path as key presses from dOnKeyPressed instead of
		/// calling a separate routine.
		/// </summary>
		private unsafe void butGenNormals_Click(object sender, System.EventArgs e)
		{
			Module1.awh(editInterface, 103);
		}

		private void chkDoubleFace_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void butImportNKO_Click(object sender, System.EventArgs e)
		{
		
		}

		private void tabPage9_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Rotates the selected object by 90; no check is made that something is selected.
		/// </summary>
		private unsafe void butRotate90_Click(object sender, System.EventArgs e)
		{
			Module1.clb(editInterface->selected,90f);
		}

		private void butAddNull_Click(object sender, System.EventArgs e)
		{

		}

		private void menuItem11_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItem12_Click(object sender, System.EventArgs e)
		{
		

		}

		/// <summary>
		/// Mode 0 here and mode 2 in button6 are the two display modes this form uses for axb.
		/// </summary>
		private unsafe void button5_Click(object sender, System.EventArgs e)
		{
			Module1.axb(editInterface,(int)editInterface->selected, 0);
		}

		private unsafe void button6_Click(object sender, System.EventArgs e)
		{
			Module1.axb(editInterface,(int)editInterface->selected, 2);			
		}

		private void menuItem13_Click(object sender, System.EventArgs e)
		{
		
		}

		private void Form1_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void Form1_Leave(object sender, System.EventArgs e)
		{
		
		}

		private void Form1_MouseLeave(object sender, System.EventArgs e)
		{
			// Takes effect on the next idle pass, when onIdle copies it into editInterface.
			isMoveFocus = false;	
		}

		private unsafe void butTestCar_Click(object sender, System.EventArgs e)
		{
			Module1.ayf(editInterface);
		}

		private void radLeft_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void radLayer3_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void butBatchSpecular_Click(object sender, System.EventArgs e)
		{
			// SPECULAROFF sets each matching material's specular colour to black and its exponent
			// to 0.
			batch(this.txtBatchFilter.Text,(int)SBatchOperation.SPECULAROFF);

		}

		private void tabPage5_Click(object sender, System.EventArgs e)
		{
		
		}

		private void butMipMapOn_Click(object sender, System.EventArgs e)
		{
			// MIPMAPON sets mipFilter to 1, the LINEAR entry of cmbMipFilter.
			batch(this.txtBatchFilter.Text,(int)SBatchOperation.MIPMAPON);

		}

		private void butCopyMTRL_Click(object sender, System.EventArgs e)
		{
			// Each matching object gets its own Copy of the selected object's material, the
			// selected object included when its name matches; with nothing selected no material
			// changes.
			batch(this.txtBatchFilter.Text,(int)SBatchOperation.COPYMATERIAL);
		}

		private void textBox3_TextChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;
			// The fourth ref box; like the coordinate boxes it writes the whole selected ref back
			// on each change.
			setRef();
		}

		/// <summary>
		/// Makes a LOD from the selected object; the selection is passed unchecked.
		/// </summary>
		private unsafe void butMakeLOD_Click(object sender, System.EventArgs e)
		{
			Module1.ayh(editInterface,editInterface->selected);
		}

		private unsafe void butSimplifyMaterials_Click(object sender, System.EventArgs e)
		{
			Module1.ayi(editInterface);
		}

		/// <summary>
		/// Quick save writes to the path held in the window title, so the title must hold the
		/// current file path for this to work.
		/// </summary>
		private void menuItem18_Click(object sender, System.EventArgs e)
		{
			// Until a file is opened or saved, the title is still the designer text rather than a
			// path. initKOFLite disables this item.
			saveKOF(this.Text,(int)SSaveKOFFlags.NONE);
		}

		private unsafe void butMakeWhite_Click(object sender, System.EventArgs e)
		{
			// Applies to the whole scene; no selection is passed.
			Module1.ayj(this.editInterface,0);
		}
		/// <summary>
		/// Lite edition: turns off the open, save, import and null options and takes the moto and
		/// protection tabs out of the tab control.
		/// </summary>
		private void initKOFLite()
		{
			// Form1_Load calls this every time, so these items are disabled on each start.
			this.butLoadSkybox.Enabled = false;
			this.menuItem6.Enabled = false;
			this.menuItem18.Enabled = false;
			this.menuItem2.Enabled = false;
			this.menuItem11.Enabled = false;
			this.menuItem12.Enabled = false;
			this.menuItem13.Enabled = false;
			this.butImportNKO.Enabled = false;
			this.butAddNull.Enabled = false;
			this.tabPage10.Visible = false;
			this.tabPage11.Visible = false;
			// Removing the pages, not only hiding them, is what drops their tabs from the strip.
			this.tabControl1.TabPages.Remove(this.tabPage10);
			this.tabControl1.TabPages.Remove(this.tabPage11);


		}



		private void treeView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		
		}

		private void textBox4_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private unsafe void butFrom3D_Click(object sender, System.EventArgs e)
		{
			// fillRefs reloads the list from Engine.scene.refs, so refs the call produced are
			// listed.
			Module1.ayl(this.editInterface, 0);
			fillRefs();
		}

		private unsafe void butFlagsFrom3D_Click(object sender, System.EventArgs e)
		{
			Module1.ayk(this.editInterface);
		}

		private void menuItem21_Click(object sender, System.EventArgs e)
		{
			menuItem21.Checked = !menuItem21.Checked;
			// Hiding panel2 does not uncheck its buttons, so onIdle keeps applying the last chosen
			// view.
			panel2.Visible = menuItem21.Checked;
		}

		/// <summary>
		/// Toggles the material display flag kept in editInterface; the menu check mark is the only
		/// copy of this state in the form.
		/// </summary>
		private unsafe void menuItem22_Click(object sender, System.EventArgs e)
		{
			menuItem22.Checked = !menuItem22.Checked;
			// The new check state is written straight into editInterface.
			this.editInterface->showMaterial = menuItem22.Checked;
		}

	}
}
