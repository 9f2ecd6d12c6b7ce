/*
 * Drives the editor's main form in xUnit tests, with a new window for each test. Scenes are loaded
 * through the form's own import and open methods, and values are edited through named controls and
 * handlers. Each test then checks those controls against the objects in Engine.scene. Private
 * handlers are invoked by name through Gui.Call. Setting a TrackBar value or a radio button's
 * Checked in code raises no Scroll or Click event, so the tests call those handlers themselves
 * after changing the control.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using K2D;
using KOFEdit2;
using Xunit;

namespace Tests.KOFEdit2
{
    // The editor's window over the engine stand-in, driven through its own members.
    public abstract class EditorWindow : IDisposable
    {
        /// <summary>
        /// Builds the path of a test data file under tests/KOFEdit2, rooted at Gui.Repo.
        /// </summary>
        public static string Data(string name)
        {
            return Path.Combine(Gui.Repo, "tests", "KOFEdit2", name);
        }

        public Form1 form;

        /// <summary>
        /// Marked unsafe because Form1 takes an sbyte pointer, and a null pointer is passed. xUnit
        /// creates a new instance, and so a new window, for every test method.
        /// </summary>
        public unsafe EditorWindow()
        {
            form = new Form1((sbyte*)null);
            form.Show();
        }

        /// <summary>
        /// xUnit calls this after each test, so no window outlives its test.
        /// </summary>
        public void Dispose()
        {
            form.Close();
        }

        public TreeView Tree { get { return Gui.Field<TreeView>(form, "treeView1"); } }

        /// <summary>
        /// Reads the form's field of the given name as T; every control in these tests is reached
        /// this way.
        /// </summary>
        public T Control<T>(string name) { return Gui.Field<T>(form, name); }

        /// <summary>
        /// Searches only the top-level nodes and takes the first with that text. A repeated name
        /// selects the earlier node, and an absent one makes First throw.
        /// </summary>
        public void Select(string name)
        {
            Tree.SelectedNode = Tree.Nodes.Cast<TreeNode>().First(n => n.Text == name);
        }

        /// <summary>
        /// The form writes its messages to statusPanel1, and the tests compare or search this text.
        /// </summary>
        public string Status { get { return Control<StatusBarPanel>("statusPanel1").Text; } }
    }

    public class EditorTests : EditorWindow
    {
        [Fact]
        public void StartsWithTheLiteControlsOffAndTheListsFilled()
        {
            Assert.False(Control<MenuItem>("menuItem6").Enabled);
            Assert.False(Control<Button>("butLoadSkybox").Enabled);
            Assert.DoesNotContain(Control<TabPage>("tabPage10"), Control<TabControl>("tabControl1").TabPages.Cast<TabPage>());
            Assert.Equal(4, Control<ComboBox>("cmbWizards").Items.Count);
            Assert.Equal(Engine.Shaders, Control<ComboBox>("cmbShaders").Items.Cast<string>());
        }

        [Fact]
        public void AseImportReadsObjectsMaterialsAndAppliesScaleAndInvertX()
        {
            // Both import options are set before the import so that it applies them.
            Control<TextBox>("txtImportScaleX").Text = "2";
            Control<CheckBox>("chkImportInvertX").Checked = true;
            // With false the file replaces the scene; the tab tests pass true to merge it instead.
            form.openASE(Data("scene.ase"), false);

            Assert.Equal(new[] { "Box01", "FLAG_start", "Dummy01" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(Data("scene.ase"), form.Text);
            Select("Box01");
            Assert.Equal("Box01", Control<TextBox>("txtObjectName").Text);
            // Box01's frame x of 10 is scaled by 2 and negated by the X inversion: 10 * 2 = 20,
            // shown as -20.
            Assert.Equal("-20", Control<TextBox>("txtFrameX").Text);
            Assert.Equal("body.png", Control<TextBox>("txtTexture").Text);   // the diffuse map, not the later one
            Assert.Equal(40, Control<TrackBar>("trkOpacity").Value);
            Assert.Equal(System.Drawing.Color.FromArgb(204, 51, 51), Control<Panel>("panDiffuse").BackColor);
            Object3D box = Engine.scene.objects[0];
            Assert.Equal(new[] { 2f, 0f, -1f }, box.vertices[0]);      // (9 - 10) * 2, inverted
            Assert.Equal(new[] { 1f, 1f }, box.uvs[2]);
            Assert.Equal(2, box.faces.Count);
            // the dummy after the flag is an object of its own; the light moves nothing
            Assert.Equal(new[] { 0f, 5f, 0f }, Engine.scene.objects[1].position);
            Assert.Equal(new[] { -100f, 0f, 50f }, Engine.scene.objects[2].position);
            Assert.Empty(Engine.scene.objects[2].faces);

            // a file that cannot be read is reported and leaves the scene as it was
            form.openASE(Data("missing.ase"), false);
            Assert.Contains("missing.ase", Status);
            Assert.Equal(3, Tree.Nodes.Count);
            Assert.Equal(Data("scene.ase"), form.Text);
        }

        [Fact]
        public void ObjImportSplitsObjectsAndFaces()
        {
            Control<TextBox>("txtImportScaleX").Text = "abc";               // taken as 1
            // openOBJ is reached by name through Gui.Call rather than called on the form.
            Gui.Call(form, "openOBJ", Data("cube.obj"));
            Assert.Equal(new[] { "Square", "Tri" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Object3D square = Engine.scene.objects[0];
            Assert.Equal(new[] { 1f, 0f, 0f }, square.vertices[1]);
            // The square's two faces share its four vertices instead of each taking three.
            Assert.Equal(2, square.faces.Count);
            Assert.Equal(4, square.vertices.Count);
            Assert.Equal(new[] { 1f, 1f }, square.uvs[2]);
            Assert.Single(Engine.scene.objects[1].faces);
            Assert.Equal(new[] { 0f, 1f, 0f }, Engine.scene.objects[1].vertices[2]);   // -1: the last vertex read
        }

        [Fact]
        public void MaterialEditsAreSavedInTheKtoAndShownAgainAfterReopening()
        {
            form.openASE(Data("scene.ase"), false);
            Select("Box01");
            // Colour components run from 0 to 1: (0, 1, 0) at index 1 shows later as panAmbient
            // (0, 255, 0).
            form.setColor(1, 0, 1, 0);
            Control<CheckBox>("chkDoubleFace").Checked = true;
            Control<CheckBox>("chkCastShadow").Checked = false;
            Control<TextBox>("txtAlphaRef").Text = "77";
            Control<TextBox>("txtAlphaRef").Text = "96x";                  // not a number: 77 stays
            Control<TrackBar>("trkOpacity").Value = 40;
            // Setting Value in code raises no Scroll event, so the handler that stores the opacity
            // is called directly.
            Gui.Call(form, "trkOpacity_Scroll", null, EventArgs.Empty);
            Control<ComboBox>("cmbShaders").SelectedItem = "lightmap";
            Control<RadioButton>("radLayer2").Checked = true;
            // Checked set in code raises no Click, so radLayer_Click is called to move editing to
            // the second layer, which changeTexture then fills.
            Gui.Call(form, "radLayer_Click", null, EventArgs.Empty);
            form.changeTexture("lightmap.png");
            Control<ComboBox>("cmbWizards").SelectedIndex = 2;
            form.applyWizard();
            // The variable grid is bound to a DataTable. A row added to it reaches the material
            // only after validateVars.
            var vars = (System.Data.DataTable)Control<DataGrid>("dataGrid1").DataSource;
            vars.Rows.Add("SPEED", "3");
            form.validateVars();

            Control<TrackBar>("trkSunX").Value = 30;
            Gui.Call(form, "trkSunX_Scroll", null, EventArgs.Empty);
            Control<TextBox>("txtShadowBias").Text = "0.5";

            string kto = Path.Combine(Path.GetTempPath(), "edited.kto");
            // Saves with no optional flags; the scene is changed after this, so only the saved
            // state should come back.
            form.saveKOF(kto, (int)SSaveKOFFlags.NONE);
            // opened over a scene with a camera and other lights: the panels show the file's
            Gui.Call(form, "butNewCamera_Click", null, EventArgs.Empty);
            Control<Panel>("panel1").BackColor = System.Drawing.Color.Blue;
            Control<TrackBar>("trkSunX").Value = 120;
            Gui.Call(form, "trkSunX_Scroll", null, EventArgs.Empty);
            Control<TextBox>("txtShadowBias").Text = "0.9";
            // Reopening must replace the camera list and the light and shadow panels with the
            // file's values.
            Gui.Call(form, "openKTO", kto);
            Assert.Empty(Control<ListBox>("lstCameras").Items);
            Assert.Equal(new object[] { System.Drawing.Color.FromArgb(51, 51, 51), 30, "0.5" },
                new object[] { Control<Panel>("panel1").BackColor, Control<TrackBar>("trkSunX").Value, Control<TextBox>("txtShadowBias").Text });
            Select("Box01");

            Assert.Equal(System.Drawing.Color.FromArgb(0, 255, 0), Control<Panel>("panAmbient").BackColor);
            Assert.True(Control<CheckBox>("chkDoubleFace").Checked);
            Assert.False(Control<CheckBox>("chkCastShadow").Checked);
            Assert.Equal("77", Control<TextBox>("txtAlphaRef").Text);
            Assert.Equal(40, Control<TrackBar>("trkOpacity").Value);
            Assert.Equal("lightmap", Control<ComboBox>("cmbShaders").Text);
            Assert.Equal("lightmap.png", Control<TextBox>("txtTexture").Text);
            Assert.True(Control<CheckBox>("chkActive").Checked);
            Layer layer2 = Engine.scene.objects[0].material.layers[1];
            Assert.Equal(new uint[] { 0, 2, 4 }, new[] { layer2.alphaArg1, layer2.alphaArg2, layer2.alphaOp });
            Assert.Equal("3", Engine.scene.objects[0].material.vars["SPEED"]);
            Assert.Equal(new[] { 1f, 0f, -1f }, Engine.scene.objects[0].vertices[1]);
        }

        [Fact]
        public void KeysAndViewButtonsReachTheEngine()
        {
            form.openASE(Data("scene.ase"), false);
            Select("FLAG_start");
            // With the FLAG_start triangle selected, 'g' builds one normal per vertex, three in
            // all.
            Gui.Call(form, "textBox1_KeyPress", null, new KeyPressEventArgs('g'));
            Assert.Equal(3, Engine.scene.objects[1].normals.Count);
            Assert.Equal(new[] { 0f, 0f, 1f }, Engine.scene.objects[1].normals[0]);

            Control<RadioButton>("radTop").Checked = true;
            Gui.Call(form, "onIdle", null, EventArgs.Empty);     // PeekMessageA answers idle every second call
            Gui.Call(form, "onIdle", null, EventArgs.Empty);
            Assert.Equal("draw frame: top view, display all", Status);
            Gui.Call(form, "textBox1_KeyPress", null, new KeyPressEventArgs('x'));
            Gui.Call(form, "onIdle", null, EventArgs.Empty);
            Gui.Call(form, "onIdle", null, EventArgs.Empty);
            Assert.Equal("key x", Status);                             // stays until the next message

            Gui.Call(form, "menuItem4_Click", null, EventArgs.Empty);
            Assert.False(Tree.Visible);
        }
    }
}
