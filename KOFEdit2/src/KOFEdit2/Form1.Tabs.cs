using System;
using System.Globalization;
using System.IO;
using System.Linq;
using K2D;

namespace KOFEdit2
{
	/// <summary>
	/// The editing tabs: frames and hierarchy, cameras, physic track refs, lights and shadows,
	/// batch and wizards.
	/// </summary>
	public partial class Form1
	{
		/// <summary>
		/// The number in the box; one that does not parse keeps the old value.
		/// </summary>
		private static float parse(string s, float old)
		{
			float v;
			return float.TryParse(s, NumberStyles.Float, ci, out v) ? v : old;
		}

		private static int parse(string s, int old)
		{
			int v;
			return int.TryParse(s, out v) ? v : old;
		}

		/// <summary>
		/// Refreshes the tree and keeps the selection on the given object.
		/// </summary>
		private unsafe void sceneEdited()
		{
			int selected = editInterface->selected;
			fillTree();
			selectionChanged(selected);
		}

		// ---- frames and hierarchy

		private void butChangeName_Click(object sender, System.EventArgs e)
		{
			if (selectedObject == null)
				return;
			selectedObject.name = txtObjectName.Text;
			sceneEdited();
		}

		/// <summary>
		/// Moves the frame, or with "move pivot" only the frame's origin while the mesh stays.
		/// </summary>
		private void txtFrameX_TextChanged(object sender, System.EventArgs e)
		{
			if (updating || selectedObject == null)
				return;
			float[] old = selectedObject.position;
			float[] p = { parse(txtFrameX.Text, old[0]), parse(txtFrameY.Text, old[1]), parse(txtFrameZ.Text, old[2]) };
			if (radRepivot.Checked)
				Engine.MovePivot(selectedObject, p);
			else
				selectedObject.position = p;
		}

		private void radRepivot_Click(object sender, System.EventArgs e)
		{
			showFramePosition();
		}

		private void rotate(int axis)
		{
			if (selectedObject != null)
				Engine.Rotate(selectedObject, axis, parse(txtRotX.Text, 0f));
		}

		private void butRotX_Click(object sender, System.EventArgs e)
		{
			rotate(0);
		}

		private void button7_Click(object sender, System.EventArgs e)
		{
			rotate(1);
		}

		private void button8_Click(object sender, System.EventArgs e)
		{
			rotate(2);
		}

		/// <summary>
		/// Roll is about the frame's forward axis, which is z while the frame is not turned.
		/// </summary>
		private void butRotateRoll_Click(object sender, System.EventArgs e)
		{
			rotate(2);
		}

		/// <summary>
		/// Moves the object among the objects with the same parent: up, down or to the end.
		/// </summary>
		private void moveAmongSiblings(int step)
		{
			Object3D o = selectedObject;
			if (o == null)
				return;
			var list = Engine.scene.objects;
			var siblings = list.Where(s => s.parent == o.parent).ToList();
			int at = siblings.IndexOf(o);
			int to = step == int.MaxValue ? siblings.Count - 1 : Math.Max(0, Math.Min(siblings.Count - 1, at + step));
			if (to == at)
				return;
			list.Remove(o);
			int anchor = list.IndexOf(siblings[to]);
			list.Insert(to > at ? anchor + 1 : anchor, o);
			sceneEdited();
		}

		private void butMoveUp_Click(object sender, System.EventArgs e)
		{
			moveAmongSiblings(-1);
		}

		private void butMoveDN_Click(object sender, System.EventArgs e)
		{
			moveAmongSiblings(1);
		}

		private void butMoveLast_Click(object sender, System.EventArgs e)
		{
			moveAmongSiblings(int.MaxValue);
		}

		/// <summary>
		/// Scales the mesh by the import scale boxes.
		/// </summary>
		private void butScale_Click(object sender, System.EventArgs e)
		{
			if (selectedObject == null)
				return;
			float[] s = importScale();
			foreach (float[] v in selectedObject.vertices)
				for (int k = 0; k < 3; k++)
					v[k] *= s[k];
		}

		/// <summary>
		/// The mesh's bounding box size.
		/// </summary>
		private void button11_Click(object sender, System.EventArgs e)
		{
			if (selectedObject == null)
				return;
			float[] min = Engine.Min(selectedObject), max = Engine.Max(selectedObject);
			label11.Text = string.Join(" x ", Enumerable.Range(0, 3).Select(k => (max[k] - min[k]).ToString(ci)).ToArray());
		}

		private void butSetVar_Click(object sender, System.EventArgs e)
		{
			if (selectedObject != null && txtVarName.Text.Length > 0)
				selectedObject.vars[txtVarName.Text] = txtVarValue.Text;
		}

		/// <summary>
		/// The object leaves its parent and becomes a top level frame.
		/// </summary>
		private void butPromoteToFrame_Click(object sender, System.EventArgs e)
		{
			if (selectedObject == null)
				return;
			selectedObject.parent = 0;
			sceneEdited();
		}

		private void butLoadSkybox_Click(object sender, System.EventArgs e)
		{
		}

		private void butMotoTest_Click(object sender, System.EventArgs e)
		{
		}

		// ---- cameras

		private Camera selectedCamera
		{
			get { return lstCameras.SelectedIndex < 0 ? null : Engine.scene.cameras[lstCameras.SelectedIndex]; }
		}

		private void fillCameras()
		{
			lstCameras.Items.Clear();
			foreach (Camera c in Engine.scene.cameras)
				lstCameras.Items.Add(c.name);
		}

		/// <summary>
		/// A new camera at the selected object's frame.
		/// </summary>
		private void butNewCamera_Click(object sender, System.EventArgs e)
		{
			Camera c = new Camera();
			c.name = "camera" + (Engine.scene.cameras.Count + 1);
			if (selectedObject != null)
				c.position = (float[])selectedObject.position.Clone();
			Engine.scene.cameras.Add(c);
			fillCameras();
			lstCameras.SelectedIndex = lstCameras.Items.Count - 1;
		}

		private void butDeleteCamera_Click(object sender, System.EventArgs e)
		{
			if (selectedCamera == null)
				return;
			Engine.scene.cameras.Remove(selectedCamera);
			fillCameras();
		}

		private void butSetCamera_Click(object sender, System.EventArgs e)
		{
			Camera c = selectedCamera;
			if (c == null)
				return;
			c.isFixed = chkCameraFixed.Checked;
			c.minFov = parse(txtMinFOV.Text, c.minFov);
			c.maxFov = parse(txtMaxFOV.Text, c.maxFov);
			c.targetSector = parse(txtTargetSector.Text, c.targetSector);
		}

		private void lstCameras_DoubleClick(object sender, System.EventArgs e)
		{
			if (selectedCamera != null)
				Engine.Report("view through " + selectedCamera.name);
		}

		private void butTestMinFOV_Click(object sender, System.EventArgs e)
		{
			Engine.Report("test fov " + txtMinFOV.Text);
		}

		private void butTestMaxFOV_Click(object sender, System.EventArgs e)
		{
			Engine.Report("test fov " + txtMaxFOV.Text);
		}

		/// <summary>
		/// Cameras as text, one a line: fixed, min fov, max fov, target sector, x y z, name.
		/// </summary>
		private void saveCameras(string file)
		{
			File.WriteAllLines(file, Engine.scene.cameras.Select(Engine.FormatCamera).ToArray());
		}

		private void loadCameras(string file)
		{
			Engine.scene.cameras.AddRange(File.ReadAllLines(file).Where(l => l.Trim().Length > 0).Select(Engine.ParseCamera));
			fillCameras();
		}

		private void butCameraExport_Click(object sender, System.EventArgs e)
		{
			string file = chooseFile(saveFileDialog1);
			if (file != null)
				saveCameras(file);
		}

		private void butCameraImport_Click(object sender, System.EventArgs e)
		{
			string file = chooseFile(openFileDialog1);
			if (file != null)
				loadCameras(file);
		}

		// ---- physic track

		private unsafe void initTrackRefs()
		{
			fillRefs();
			editInterface->showTrackRef = 1;
		}

		private void fillRefs()
		{
			lbTrackRefs.Items.Clear();
			foreach (Ref r in Engine.scene.refs)
				lbTrackRefs.Items.Add(r.name);
		}

		private Ref selectedRef
		{
			get { return lbTrackRefs.SelectedIndex < 0 ? null : Engine.scene.refs[lbTrackRefs.SelectedIndex]; }
		}

		public void getRef()
		{
			Ref r = selectedRef;
			if (r == null)
				return;
			updating = true;
			txtRefX.Text = r.x.ToString(ci);
			txtRefY.Text = r.y.ToString(ci);
			txtRefZ.Text = r.z.ToString(ci);
			textBox3.Text = r.value.ToString(ci);
			updating = false;
		}

		public void setRef()
		{
			Ref r = selectedRef;
			if (r == null)
				return;
			r.x = parse(txtRefX.Text, r.x);
			r.y = parse(txtRefY.Text, r.y);
			r.z = parse(txtRefZ.Text, r.z);
			r.value = parse(textBox3.Text, r.value);
		}

		/// <summary>
		/// Ref points as text, a ref a line: x y z value name.
		/// </summary>
		private void saveRefs(string file)
		{
			File.WriteAllLines(file, Engine.scene.refs.Select(Engine.FormatRef).ToArray());
		}

		private void loadRefs(string file)
		{
			Engine.scene.refs.AddRange(File.ReadAllLines(file).Where(l => l.Trim().Length > 0).Select(Engine.ParseRef));
			initTrackRefs();
		}

		private void exportRefs()
		{
			string file = chooseFile(saveFileDialog1);
			if (file != null)
				saveRefs(file);
		}

		private void importRefs()
		{
			string file = chooseFile(openFileDialog1);
			if (file != null)
				loadRefs(file);
		}

		/// <summary>
		/// The tab's refs and flags as text: "ref x y z value name" and "flag name" lines.
		/// </summary>
		private void savePhysics(string file)
		{
			File.WriteAllLines(file, Engine.scene.refs.Select(r => "ref " + Engine.FormatRef(r)).Concat(Engine.scene.flags.Select(f => "flag " + f)).ToArray());
		}

		private void loadPhysics(string file)
		{
			foreach (string line in File.ReadAllLines(file))
			{
				if (line.StartsWith("ref "))
					Engine.scene.refs.Add(Engine.ParseRef(line.Substring(4)));
				else if (line.StartsWith("flag "))
					Engine.scene.flags.Add(line.Substring(5));
			}
			initTrackRefs();
		}

		private void butExportPhysics_Click(object sender, System.EventArgs e)
		{
			string file = chooseFile(saveFileDialog1);
			if (file != null)
				savePhysics(file);
		}

		private void butImportPhysics_Click(object sender, System.EventArgs e)
		{
			string file = chooseFile(openFileDialog1);
			if (file != null)
				loadPhysics(file);
		}

		// ---- lights and shadows

		private static float[] toFloats(System.Drawing.Color c)
		{
			return new[] { c.R / 255f, c.G / 255f, c.B / 255f };
		}

		/// <summary>
		/// The scene's light colours, sun and shadow values in their boxes.
		/// </summary>
		private void showLights()
		{
			panel1.BackColor = toColor(Engine.scene.ambient);
			panel3.BackColor = toColor(Engine.scene.diffuse);
			trkSunX.Value = Engine.scene.sunX;
			trkSunZ.Value = Engine.scene.sunZ;
			txtShadowBias.Text = Engine.scene.shadowBias.ToString(ci);
			textBox2.Text = Engine.scene.shadowMapResolution.ToString();
		}

		private void updateSun()
		{
			Engine.scene.ambient = toFloats(panel1.BackColor);
			Engine.scene.diffuse = toFloats(panel3.BackColor);
			Engine.scene.sunX = trkSunX.Value;
			Engine.scene.sunZ = trkSunZ.Value;
		}

		private void txtShadowBias_TextChanged(object sender, System.EventArgs e)
		{
			Engine.scene.shadowBias = parse(txtShadowBias.Text, Engine.scene.shadowBias);
		}

		private void textBox2_TextChanged_1(object sender, System.EventArgs e)
		{
			Engine.scene.shadowMapResolution = parse(textBox2.Text, Engine.scene.shadowMapResolution);
		}

		// ---- batch

		/// <summary>
		/// Applies the operation to every object whose name holds the filter text.
		/// </summary>
		private void batch(string filter, int op)
		{
			Material source = activeMaterial;
			foreach (Object3D o in Engine.scene.objects.Where(o => o.name.Contains(filter)))
			{
				switch ((SBatchOperation)op)
				{
					case SBatchOperation.CASTON: o.material.castShadow = true; break;
					case SBatchOperation.CASTOFF: o.material.castShadow = false; break;
					case SBatchOperation.SPECULAROFF: o.material.colors[2] = new float[3]; o.material.specularExponent = 0; break;
					case SBatchOperation.MIPMAPON: o.material.mipFilter = 1; break;
					case SBatchOperation.COPYMATERIAL: if (source != null) o.material = source.Copy(); break;
				}
			}
			getActiveMaterial();
		}

		// ---- wizards

		private void rePivot()
		{
			if (selectedObject == null)
				return;
			Engine.RePivot(selectedObject);
			showFramePosition();
		}

		private void collapse()
		{
			if (selectedObject == null)
				return;
			Engine.Collapse(selectedObject);
			sceneEdited();
		}

		private void removeCast()
		{
			foreach (Object3D o in Engine.scene.objects)
				o.material.castShadow = false;
			getActiveMaterial();
		}

		/// <summary>
		/// Every object that is not transparent casts a shadow.
		/// </summary>
		private void autoShadow()
		{
			foreach (Object3D o in Engine.scene.objects)
				o.material.castShadow = !o.material.transparent;
			getActiveMaterial();
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			if (selectedObject != null)
				Engine.SmoothNormals(selectedObject);
		}

		private void button9_Click(object sender, System.EventArgs e)
		{
			if (selectedObject != null)
				Engine.FlatNormals(selectedObject);
		}

		/// <summary>
		/// Removes the lightmap, layer 2's texture.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			if (activeMaterial == null)
				return;
			activeMaterial.layers[1].texture = "";
			activeMaterial.layers[1].active = false;
			getActiveMaterial();
		}

		private void butInvertU_Click(object sender, System.EventArgs e)
		{
			if (selectedObject != null)
				foreach (float[] uv in selectedObject.uvs)
					uv[0] = 1 - uv[0];
		}

		private void menuItem15_Click(object sender, System.EventArgs e)
		{
			Engine.MergeMaterials();
		}
	}
}
