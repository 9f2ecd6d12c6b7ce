/*
 * Exercises the editor's tabs on a fresh window per test, each starting from the same scene.ase
 * import done in the constructor. Tests set controls or call handlers by name, then check the
 * objects, cameras, refs and lights that the form edits in Engine.scene. Several tests depend on
 * the object order after import and on values changed earlier in the same test, so their steps
 * must stay in sequence.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using K2D;
using Xunit;

namespace Tests.KOFEdit2
{
    // The editing tabs on a scene opened from tests/KOFEdit2/scene.ase (Box01 at x 10, a square
    // of four vertices; FLAG_start, a triangle; Dummy01, a helper at 50 0 50).
    public class TabTests : EditorWindow
    {
        /// <summary>
        /// Runs before every test, so each test begins with exactly the three imported objects.
        /// </summary>
        public TabTests()
        {
            form.openASE(Data("scene.ase"), false);
        }

        /// <summary>
        /// Box01, which Engine.scene.Get finds under handle 1 after this import.
        /// </summary>
        Object3D Box { get { return Engine.scene.Get(1); } }

        /// <summary>
        /// Invokes a form handler by name with a null sender and empty event arguments.
        /// </summary>
        void Click(string handler)
        {
            Gui.Call(form, handler, null, EventArgs.Empty);
        }

        [Fact]
        public void FramesRenameMoveRotateAndScale()
        {
            Select("Box01");
            Control<TextBox>("txtObjectName").Text = "Body";
            Click("butChangeName_Click");
            Assert.Equal("Body", Tree.Nodes[0].Text);

            // Moving the frame keeps the local vertices: vertex 0 stays at 9 - 10 = -1 in x, so
            // the mesh moves with the frame to 12.
            Control<TextBox>("txtFrameX").Text = "12";
            Assert.Equal(new[] { 12f, 0f, 0f }, Box.position);
            Assert.Equal(new[] { -1f, 0f, -1f }, Box.vertices[0]);
            // With repivot on, the mesh keeps its place in the world and its local vertices
            // change. Vertex 0 lies at 12 - 1 = 11 in x, and 11 - 13 = -2.
            Control<RadioButton>("radRepivot").Checked = true;
            Control<TextBox>("txtFrameX").Text = "13";
            Assert.Equal(new[] { -2f, 0f, -1f }, Box.vertices[0]);      // the mesh stays where it was

            // Each 90 degree turn takes (x, z) to (z, -x): (-2, -1) becomes (-1, 2), then
            // butRotate90 gives (2, 1). Rounding to four places removes the float error of cos 90.
            Control<TextBox>("txtRotX").Text = "90";
            Click("button7_Click");                                    // about y: (x, z) -> (x cos + ... )
            Assert.Equal(new[] { -1f, 0f, 2f }, Box.vertices[0].Select(v => (float)Math.Round(v, 4)));
            Click("butRotate90_Click");
            Assert.Equal(new[] { 2f, 0f, 1f }, Box.vertices[0].Select(v => (float)Math.Round(v, 4)));

            Control<TextBox>("txtImportScaleY").Text = "3";
            Control<TextBox>("txtImportScaleZ").Text = "0.5";
            Click("butScale_Click");
            Click("button11_Click");
            Assert.Equal("2 x 0 x 1", Control<Label>("label11").Text);
        }

        [Fact]
        public void HierarchyOrderVarsAndPromotion()
        {
            // Adds Wheel as a child of handle 1, Box01, and clears its faces.
            Engine.scene.Add("Wheel").parent = 1;
            Engine.scene.objects.Last().faces.Clear();
            // After the merge the names repeat, and Select picks the first FLAG_start node.
            form.openASE(Data("scene.ase"), true);                     // merged: two more objects
            Select("FLAG_start");
            Click("butMoveUp_Click");
            Assert.Equal("FLAG_start", Tree.Nodes[0].Text);
            Click("butMoveLast_Click");
            Assert.Equal("FLAG_start", Tree.Nodes.Cast<TreeNode>().Where(n => n.Text != "Wheel").Last().Text);

            Select("Wheel");
            Control<ComboBox>("txtVarName").Text = "MASS";
            Control<TextBox>("txtVarValue").Text = "12";
            Click("butSetVar_Click");
            // Promoting sets Wheel's parent to 0 and keeps the variable set just before.
            Click("butPromoteToFrame_Click");
            Object3D wheel = Engine.scene.objects.First(o => o.name == "Wheel");
            Assert.Equal(0, wheel.parent);
            Assert.Equal("12", wheel.vars["MASS"]);
        }

        [Fact]
        public void CamerasAreMadeSetExportedAndImported()
        {
            Select("Box01");
            // The new camera takes its position from the selected Box01, hence x 10 in the check
            // below.
            Click("butNewCamera_Click");
            Control<CheckBox>("chkCameraFixed").Checked = true;
            Control<TextBox>("txtMinFOV").Text = "20";
            Control<TextBox>("txtMaxFOV").Text = "45";
            Control<TextBox>("txtTargetSector").Text = "7";
            Click("butSetCamera_Click");
            Click("lstCameras_DoubleClick");
            Assert.Equal("view through camera1", Status);
            Click("butTestMaxFOV_Click");
            Assert.Equal("test fov 45", Status);

            string file = Path.GetTempFileName();
            // Saving, deleting and loading must round-trip every field set above and rebuild the
            // list box from the loaded camera.
            Gui.Call(form, "saveCameras", file);
            Click("butDeleteCamera_Click");
            Assert.Empty(Engine.scene.cameras);
            Gui.Call(form, "loadCameras", file);
            Camera c = Engine.scene.cameras.Single();
            Assert.Equal(new object[] { "camera1", true, 20f, 45f, 7, 10f }, new object[] { c.name, c.isFixed, c.minFov, c.maxFov, c.targetSector, c.position[0] });
            Assert.Single(Control<ListBox>("lstCameras").Items);
        }

        [Fact]
        public void RefsFromTheSceneAreEditedExportedAndImported()
        {
            Control<TabControl>("tabControl1").SelectedIndex = 2;
            // From3D keeps only the helper Dummy01 as a ref, and FlagsFrom3D takes the FLAG_
            // object's name.
            Click("butFrom3D_Click");
            Click("butFlagsFrom3D_Click");
            var refs = Control<ListBox>("lbTrackRefs");
            Assert.Equal(new[] { "Dummy01" }, refs.Items.Cast<string>());
            Assert.Equal(new[] { "FLAG_start" }, Engine.scene.flags);

            // Selecting a ref fills the fields from it, and editing textBox3 writes the value back
            // at once.
            refs.SelectedIndex = 0;
            Assert.Equal("50", Control<TextBox>("txtRefX").Text);
            Control<TextBox>("textBox3").Text = "5.5";
            Assert.Equal(5.5f, Engine.scene.refs[0].value);

            string refsFile = Path.GetTempFileName(), physicsFile = Path.GetTempFileName();
            Gui.Call(form, "saveRefs", refsFile);
            Gui.Call(form, "savePhysics", physicsFile);
            // Each ref is saved as one line of x, y, z, value and name.
            Assert.Equal(new[] { "50 0 50 5.5 Dummy01" }, File.ReadAllLines(refsFile));
            Engine.scene.refs.Clear();
            Engine.scene.flags.Clear();
            Gui.Call(form, "loadPhysics", physicsFile);
            Gui.Call(form, "loadRefs", refsFile);
            // Loading adds to the entry the list box already showed, giving two.
            Assert.Equal(2, refs.Items.Count);
            Assert.Equal(new[] { "FLAG_start" }, Engine.scene.flags);

        }

        [Fact]
        public void LightsShadowsAndBatchAreKeptInTheScene()
        {
            // Panel colours become components from 0 to 1, so red 255 is stored as 1.
            Control<Panel>("panel1").BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            Control<TrackBar>("trkSunX").Value = 3;
            Click("trkSunX_Scroll");
            Control<TextBox>("txtShadowBias").Text = "0.25";
            Control<TextBox>("textBox2").Text = "512";
            Assert.Equal(new[] { 1f, 0f, 0f }, Engine.scene.ambient);
            Assert.Equal(new[] { 1f, 1f, 1f }, Engine.scene.diffuse);          // the panel showed the scene's
            Assert.Equal(3, Engine.scene.sunX);
            Assert.Equal(0.25f, Engine.scene.shadowBias);
            Assert.Equal(512, Engine.scene.shadowMapResolution);

            Control<TextBox>("txtBatchFilter").Text = "FLAG";
            // The filter matches object names, so only FLAG_start, second in order, stops casting
            // shadows.
            Click("butBCastOFF_Click");
            Assert.Equal(new[] { true, false, true }, Engine.scene.objects.Select(o => o.material.castShadow));
            // An empty filter applies the batch action to every object.
            Control<TextBox>("txtBatchFilter").Text = "";
            Click("butBatchSpecular_Click");
            Assert.All(Engine.scene.objects, o => Assert.Equal(new float[3], o.material.colors[2]));
            Select("Box01");
            // Copies the selected Box01's material, so FLAG_start's first layer then carries
            // body.png.
            Click("butCopyMTRL_Click");
            Assert.Equal("body.png", Engine.scene.objects[1].material.layers[0].texture);
        }

        [Fact]
        public void WizardsChangeMeshesAndMaterials()
        {
            Select("Box01");
            // The copy is appended and selected as Box01_lod, keeping one of the box's two faces.
            Click("butMakeLOD_Click");
            Assert.Equal("Box01_lod", Tree.SelectedNode.Text);
            Assert.Single(Engine.scene.objects.Last().faces);

            Select("Box01");
            Click("button9_Click");                                     // smooth off: a vertex per face corner
            // Two faces of three corners give 6 vertices in place of the shared 4.
            Assert.Equal(6, Box.vertices.Count);
            Click("button3_Click");
            // Near-zero components, including -0, are set to 0 before comparing.
            Assert.Equal(new[] { 0f, -1f, 0f }, Box.normals[0].Select(v => Math.Abs(v) < 1e-6 ? 0f : v));
            Click("butInvertU_Click");
            Assert.Equal(1f, Box.uvs[0][0]);

            Click("butMakeWhite_Click");
            Assert.Equal(new[] { 1f, 1f, 1f }, Box.material.colors[0]);
            Click("butSimplifyMaterials_Click");
            // Box01 and Box01_lod, at index 3, end up sharing one material instance.
            Assert.Same(Engine.scene.objects[0].material, Engine.scene.objects[3].material);   // Box01 and its copy

            Box.material.transparent = true;
            Click("button2_Click");
            Assert.False(Box.material.castShadow);
            Box.material.layers[1].texture = "lm.png";
            Click("button4_Click");
            Assert.Equal("", Box.material.layers[1].texture);

            Select("FLAG_start");
            // Making Box01 a child of FLAG_start lets collapse fold it in: the 3 triangle vertices
            // plus Box01's 6 give 9.
            Box.parent = Engine.scene.objects[1].handle;
            Click("butCollapse_Click");
            Assert.DoesNotContain("Box01", Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(9, Engine.scene.objects.First(o => o.name == "FLAG_start").vertices.Count);
            Click("butRePivot_Click");
            Click("button5_Click");
            Assert.Equal("draw frame: perspective view, display physics only", Status);
            Click("butTestCar_Click");
            Assert.Equal("test car", Status);
        }
    }
}
