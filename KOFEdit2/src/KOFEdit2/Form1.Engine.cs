using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using K2D;

namespace KOFEdit2
{
	/// <summary>
	/// The members Form1 calls on itself to drive the engine: start and close, files, selection,
	/// the material panel and the editing tabs.
	/// </summary>
	public partial class Form1
	{
		static readonly CultureInfo ci = CultureInfo.InvariantCulture;

		private unsafe void Form1_Load(object sender, System.EventArgs e)
		{
			editInterface = Engine.Create();
			statusPanel1.AutoSize = StatusBarPanelAutoSize.Spring;
			Engine.status = s => statusPanel1.Text = s;
			Engine.selectionChanged = selectionChanged;
			Engine.sceneChanged = fillTree;
			foreach (string shader in Engine.Shaders)
				cmbShaders.Items.Add(shader);
			initStageWizards();
			initKOFLite();
			showScene();
			idleHandler = new EventHandler(onIdle);
			Application.Idle += idleHandler;

			// The command line opens the file as the File menu would, chosen by its extension.
			if (commandLine != null)
				openFile(new string(commandLine));
		}

		private unsafe void close3D()
		{
			if (editInterface != null)
				Engine.Destroy(editInterface);
			editInterface = null;
		}

		/// <summary>
		/// True while no message waits, asked of the window system as the engine's loop does.
		/// </summary>
		private unsafe bool isStillIdle()
		{
			tagMSG msg;
			return Module1.PeekMessageA(&msg, null, 0, 0, 0) == 0;
		}

		private void openFile(string path)
		{
			switch (Path.GetExtension(path).ToLowerInvariant())
			{
				case ".ase": openASE(path, false); break;
				case ".obj": openOBJ(path); break;
				case ".kto": openKTO(path); break;
				default: loadKOF(path, false); break;
			}
		}

		/// <summary>
		/// The import scale boxes; one that is not a number scales by 1.
		/// </summary>
		private float[] importScale()
		{
			return new[] { parse(txtImportScaleX.Text, 1f), parse(txtImportScaleY.Text, 1f), parse(txtImportScaleZ.Text, 1f) };
		}

		/// <summary>
		/// Shows the scene in every panel and the path in the title, which Quick Save reads.
		/// </summary>
		private void opened(string path)
		{
			showScene();
			this.Text = path;
		}

		/// <summary>
		/// The open scene in the tree, the camera and ref lists and the light and shadow boxes.
		/// </summary>
		private void showScene()
		{
			fillTree();
			fillCameras();
			fillRefs();
			showLights();
		}

		// A file the engine cannot read leaves the scene, the panels and the title as they were.
		public void openASE(string path, bool merge)
		{
			if (Engine.ImportASE(path, merge, importScale(), chkImportInvertX.Checked, setProgress))
				opened(path);
		}

		private void openOBJ(string path)
		{
			if (Engine.ImportOBJ(path, importScale(), chkImportInvertX.Checked, setProgress))
				opened(path);
		}

		private void openKTO(string path)
		{
			if (Engine.Load(path, setProgress))
				opened(path);
		}

		public void loadKOF(string path, bool merge)
		{
			if (Engine.Load(path, setProgress))
				opened(path);
		}

		public void saveKOF(string path, int flags)
		{
			Engine.Save(path);
		}

		/// <summary>
		/// The file chosen in the dialog, or null when it is cancelled. The dialog can change the
		/// current directory: the saved one is put back, so relative paths stay tied to the start
		/// folder.
		/// </summary>
		private static string chooseFile(FileDialog dialog)
		{
			string oldDir = Environment.CurrentDirectory;
			if (dialog.ShowDialog() != DialogResult.OK)
				return null;
			Environment.CurrentDirectory = oldDir;
			return dialog.FileName;
		}

		private void menuItem19_Click(object sender, System.EventArgs e)
		{
			string file = chooseFile(openFileDialog1);
			if (file != null)
				openOBJ(file);
		}

		private void menuItem17_Click(object sender, System.EventArgs e)
		{
			string file = chooseFile(openFileDialog1);
			if (file != null)
				openKTO(file);
		}

		private void menuItem16_Click(object sender, System.EventArgs e)
		{
			string file = chooseFile(saveFileDialog1);
			if (file != null)
			{
				Engine.Save(file);
				this.Text = file;
			}
		}

		/// <summary>
		/// One top-level node per object, tagged with its handle.
		/// </summary>
		private void fillTree()
		{
			treeView1.Nodes.Clear();
			foreach (Object3D o in Engine.scene.objects)
			{
				TreeNode node = new TreeNode(o.name, 0, 0);
				SPointer p = new SPointer();
				p.pointer = o.handle;
				node.Tag = p;
				treeView1.Nodes.Add(node);
			}
		}

		private Object3D selectedObject
		{
			get { unsafe { return Engine.scene.Get(editInterface->selected); } }
		}

		private Material activeMaterial
		{
			get { return selectedObject == null ? null : selectedObject.material; }
		}

		public unsafe void setSelection(int handle, int type)
		{
			editInterface->selected = handle;
			editInterface->selectedType = type;
			updating = true;
			Object3D o = selectedObject;
			txtObjectName.Text = o == null ? "" : o.name;
			showFramePosition();
			updating = false;
			getActiveMaterial();
		}

		private void showFramePosition()
		{
			Object3D o = selectedObject;
			if (o == null)
				return;
			bool old = updating;
			updating = true;
			float[] p = o.position;
			txtFrameX.Text = p[0].ToString(ci);
			txtFrameY.Text = p[1].ToString(ci);
			txtFrameZ.Text = p[2].ToString(ci);
			updating = old;
		}

		private static Color toColor(float[] c)
		{
			return Color.FromArgb((int)(c[0] * 255), (int)(c[1] * 255), (int)(c[2] * 255));
		}

		/// <summary>
		/// Fills the material panel from the selected object and the active layer.
		/// </summary>
		public void getActiveMaterial()
		{
			Material m = activeMaterial;
			if (m == null)
				return;
			updating = true;
			panDiffuse.BackColor = toColor(m.colors[0]);
			panAmbient.BackColor = toColor(m.colors[1]);
			panSpecular.BackColor = toColor(m.colors[2]);
			panEmissive.BackColor = toColor(m.colors[3]);
			trkOpacity.Value = (int)Math.Round(m.opacity * 100);
			chkAlphaBlend.Checked = m.alphaBlend;
			chkAlphaTest.Checked = m.alphaTest;
			txtAlphaRef.Text = m.alphaRef.ToString();
			chkUseZBuffer.Checked = m.zBuffer;
			chkNOZWrite.Checked = m.noZWrite;
			chkDoubleFace.Checked = m.doubleFace;
			chkCastShadow.Checked = m.castShadow;
			chkMovable.Checked = m.movable;
			chkTransparent.Checked = m.transparent;
			txtSpecularExponent.Text = m.specularExponent.ToString(ci);
			cmbShaders.SelectedItem = m.shader;
			cmbMagMinFilter.SelectedIndex = m.magMinFilter;
			cmbMipFilter.SelectedIndex = m.mipFilter;
			txtTexture.Text = m.layers[activeLayer].texture;
			chkActive.Checked = m.layers[activeLayer].active;
			DataTable vars = new DataTable("vars");
			vars.Columns.Add("name");
			vars.Columns.Add("value");
			foreach (KeyValuePair<string, string> kv in m.vars)
				vars.Rows.Add(kv.Key, kv.Value);
			dataGrid1.DataSource = vars;
			updating = false;
		}

		/// <summary>
		/// Writes the material controls back; a number being typed that does not parse keeps the
		/// old value.
		/// </summary>
		public void setActiveMaterial()
		{
			Material m = activeMaterial;
			if (m == null)
				return;
			m.alphaTest = chkAlphaTest.Checked;
			m.alphaRef = parse(txtAlphaRef.Text, m.alphaRef);
			m.zBuffer = chkUseZBuffer.Checked;
			m.noZWrite = chkNOZWrite.Checked;
			m.doubleFace = chkDoubleFace.Checked;
			m.castShadow = chkCastShadow.Checked;
			m.movable = chkMovable.Checked;
			m.transparent = chkTransparent.Checked;
			m.specularExponent = parse(txtSpecularExponent.Text, m.specularExponent);
			m.magMinFilter = Math.Max(0, cmbMagMinFilter.SelectedIndex);
			m.mipFilter = Math.Max(0, cmbMipFilter.SelectedIndex);
		}

		/// <summary>
		/// Channels 0..3 are the diffuse, ambient, specular and emissive colours, 4 the opacity
		/// and 5 the alpha blend flag (in r).
		/// </summary>
		public void setColor(int channel, float r, float g, float b)
		{
			Material m = activeMaterial;
			if (m == null)
				return;
			if (channel < 4)
				m.colors[channel] = new[] { r, g, b };
			else if (channel == 4)
				m.opacity = r;
			else
				m.alphaBlend = r != 0;
		}

		public void setShader()
		{
			if (activeMaterial != null)
				activeMaterial.shader = cmbShaders.Text;
		}

		public void changeTexture(string file)
		{
			if (activeMaterial == null)
				return;
			activeMaterial.layers[activeLayer].texture = file;
			activeMaterial.layers[activeLayer].active = true;
			getActiveMaterial();
		}

		private void chkActive_Click(object sender, System.EventArgs e)
		{
			if (activeMaterial != null)
				activeMaterial.layers[activeLayer].active = chkActive.Checked;
		}

		private void butRemoveTexture_Click(object sender, System.EventArgs e)
		{
			if (activeMaterial == null)
				return;
			activeMaterial.layers[activeLayer].texture = "";
			activeMaterial.layers[activeLayer].active = false;
			getActiveMaterial();
		}

		/// <summary>
		/// Puts the chosen stage wizard's alpha arguments and operation into the active layer.
		/// </summary>
		public void applyWizard()
		{
			if (activeMaterial == null || cmbWizards.SelectedIndex < 0)
				return;
			SStageWizard sw = (SStageWizard)stageWizards[cmbWizards.SelectedIndex];
			Layer l = activeMaterial.layers[activeLayer];
			l.alphaArg1 = sw.alphaArg1;
			l.alphaArg2 = sw.alphaArg2;
			l.alphaOp = sw.alphaOp;
		}

		/// <summary>
		/// The grid's rows become the material's vars; a row without a name is dropped.
		/// </summary>
		public void validateVars()
		{
			DataTable vars = dataGrid1.DataSource as DataTable;
			if (activeMaterial == null || vars == null)
				return;
			activeMaterial.vars.Clear();
			foreach (DataRow row in vars.Rows)
			{
				if (row.RowState != DataRowState.Deleted && row["name"].ToString().Length > 0)
					activeMaterial.vars[row["name"].ToString()] = row["value"].ToString();
			}
		}

		private unsafe void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			dOnKeyPressed((sbyte)e.KeyChar);
		}
	}
}
