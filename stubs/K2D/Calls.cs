// Stand-in for the K2D engine calls that KOFEdit2's Form1 makes under the engine's own
// (hidden) names, and the plain scene operations behind them. Renderer-only requests are kept
// and reported as one status line; nothing is drawn.
using System;
using System.Drawing;
using System.Linq;
using K2D;

namespace K2D
{
    public static partial class Engine
    {
        static readonly string[] views = { "perspective", "left", "top", "front" };
        static string lastDraw;
        public static int displayMode = 2;

        /// <summary>Rotates the mesh about the frame's x (0), y (1) or z (2) axis.</summary>
        public static void Rotate(Object3D o, int axis, float degrees)
        {
            double a = degrees * Math.PI / 180;
            float c = (float)Math.Cos(a), s = (float)Math.Sin(a);
            int i = (axis + 1) % 3, j = (axis + 2) % 3;
            foreach (float[] v in o.vertices.Concat(o.normals))
            {
                float vi = v[i], vj = v[j];
                v[i] = vi * c - vj * s;
                v[j] = vi * s + vj * c;
            }
        }

        public static float[] Min(Object3D o) { return Enumerable.Range(0, 3).Select(k => o.vertices.Count == 0 ? 0 : o.vertices.Min(v => v[k])).ToArray(); }
        public static float[] Max(Object3D o) { return Enumerable.Range(0, 3).Select(k => o.vertices.Count == 0 ? 0 : o.vertices.Max(v => v[k])).ToArray(); }

        /// <summary>Moves the frame to the centre of its mesh; the mesh stays where it is.</summary>
        public static void RePivot(Object3D o)
        {
            float[] min = Min(o), max = Max(o);
            float[] centre = Enumerable.Range(0, 3).Select(k => (min[k] + max[k]) / 2).ToArray();
            MovePivot(o, o.position.Select((p, k) => p + centre[k]).ToArray());
        }

        public static void MovePivot(Object3D o, float[] position)
        {
            float[] d = position.Select((p, k) => p - o.position[k]).ToArray();
            foreach (float[] v in o.vertices)
                for (int k = 0; k < 3; k++) v[k] -= d[k];
            o.position = position;
        }

        static float[] FaceNormal(Object3D o, int[] f)
        {
            float[] a = o.vertices[f[0]], b = o.vertices[f[1]], c = o.vertices[f[2]];
            float[] u = { b[0] - a[0], b[1] - a[1], b[2] - a[2] }, v = { c[0] - a[0], c[1] - a[1], c[2] - a[2] };
            float[] n = { u[1] * v[2] - u[2] * v[1], u[2] * v[0] - u[0] * v[2], u[0] * v[1] - u[1] * v[0] };
            return Normalize(n);
        }

        static float[] Normalize(float[] n)
        {
            float l = (float)Math.Sqrt(n[0] * n[0] + n[1] * n[1] + n[2] * n[2]);
            return l == 0 ? n : n.Select(x => x / l).ToArray();
        }

        /// <summary>Smooth normals: each vertex gets the average of its faces' normals.</summary>
        public static void SmoothNormals(Object3D o)
        {
            float[][] sum = o.vertices.Select(v => new float[3]).ToArray();
            foreach (int[] f in o.faces)
            {
                float[] n = FaceNormal(o, f);
                foreach (int i in f)
                    for (int k = 0; k < 3; k++) sum[i][k] += n[k];
            }
            o.normals = sum.Select(Normalize).ToList();
        }

        /// <summary>Normals per face: each face gets vertices of its own.</summary>
        public static void FlatNormals(Object3D o)
        {
            Object3D flat = new Object3D();
            foreach (int[] f in o.faces)
            {
                float[] n = FaceNormal(o, f);
                int first = flat.vertices.Count;
                foreach (int i in f)
                {
                    flat.vertices.Add((float[])o.vertices[i].Clone());
                    if (i < o.uvs.Count) flat.uvs.Add((float[])o.uvs[i].Clone());
                    flat.normals.Add((float[])n.Clone());
                }
                flat.faces.Add(new[] { first, first + 1, first + 2 });
            }
            o.vertices = flat.vertices; o.uvs = flat.uvs; o.normals = flat.normals; o.faces = flat.faces;
        }

        /// <summary>The children's meshes become part of the object, placed where they were.</summary>
        public static void Collapse(Object3D o)
        {
            foreach (Object3D child in scene.objects.Where(c => c.parent == o.handle).ToList())
            {
                int first = o.vertices.Count;
                o.vertices.AddRange(child.vertices.Select(v => v.Select((x, k) => x + child.position[k] - o.position[k]).ToArray()));
                while (o.uvs.Count < first) o.uvs.Add(new float[2]);
                o.uvs.AddRange(child.uvs.Count == child.vertices.Count ? child.uvs : child.vertices.Select(v => new float[2]).ToList());
                o.faces.AddRange(child.faces.Select(f => f.Select(i => i + first).ToArray()));
                o.normals.Clear();
                scene.objects.Remove(child);
            }
        }

        /// <summary>Objects whose materials are equal share one.</summary>
        public static void SimplifyMaterials()
        {
            var groups = scene.objects.GroupBy(o => string.Join("\n", MaterialLines(o.material)));
            foreach (var g in groups)
                foreach (Object3D o in g) o.material = g.First().material;
        }

        /// <summary>Objects whose first layer has the same texture share one material.</summary>
        public static void MergeMaterials()
        {
            foreach (var g in scene.objects.Where(o => o.material.layers[0].texture != "").GroupBy(o => o.material.layers[0].texture))
                foreach (Object3D o in g) o.material = g.First().material;
        }

        /// <summary>A copy of the object named name_lod with every second triangle.</summary>
        public static Object3D MakeLod(Object3D o)
        {
            Object3D lod = scene.Add(o.name + "_lod");
            lod.parent = o.parent;
            lod.position = (float[])o.position.Clone();
            lod.vertices = o.vertices.Select(v => (float[])v.Clone()).ToList();
            lod.uvs = o.uvs.Select(v => (float[])v.Clone()).ToList();
            lod.faces = o.faces.Where((f, i) => i % 2 == 0).Select(f => (int[])f.Clone()).ToArray().ToList();
            lod.material = o.material.Copy();
            return lod;
        }

        /// <summary>A status line, which stays until the next one.</summary>
        internal static void Report(string line)
        {
            status(line);
        }

        static string DrawLine(int viewType)
        {
            return "draw frame: " + (viewType >= 0 && viewType < 4 ? views[viewType] : viewType.ToString()) + " view, display " + (displayMode == 0 ? "physics only" : "all");
        }

        /// <summary>A frame is reported when what is drawn changes.</summary>
        internal static void DrawFrame(int viewType)
        {
            string line = DrawLine(viewType);
            if (line != lastDraw)
                status(line);
            lastDraw = line;
        }
    }
}

internal partial class Module1
{
    /// <summary>Draws a frame of the scene (renderer: reported on the status line).</summary>
    internal static unsafe void awg(CEditInterface* e)
    {
        Engine.DrawFrame(e->viewType);
    }

    /// <summary>A key command: g generates the selected object's normals.</summary>
    internal static unsafe void awh(CEditInterface* e, sbyte key)
    {
        Object3D o = Engine.scene.Get(e->selected);
        if (key == 'g' && o != null)
        {
            Engine.SmoothNormals(o);
            Engine.Report("normals generated: " + o.name);
        }
        else
            Engine.Report("key " + (char)key);
    }

    /// <summary>Locks the mouse to the viewport (renderer: reported).</summary>
    internal static unsafe void axz(CEditInterface* e, bool mode)
    {
        Engine.Report("mouse lock " + (mode ? "on" : "off"));
    }

    /// <summary>Auto alpha: alpha test on, reference 128, when the first layer's texture has an alpha channel.</summary>
    internal static unsafe void axa(CEditInterface* e, int handle)
    {
        Object3D o = Engine.scene.Get(handle);
        string file = o == null ? "" : o.material.layers[0].texture;
        if (!System.IO.File.Exists(file))
            return;
        using (Image image = Image.FromFile(file))
        {
            if (Image.IsAlphaPixelFormat(image.PixelFormat))
            {
                o.material.alphaTest = true;
                o.material.alphaRef = 128;
            }
        }
    }

    /// <summary>Display mode: 0 the physics only, 2 everything (renderer: reported).</summary>
    internal static unsafe void axb(CEditInterface* e, int handle, int mode)
    {
        Engine.displayMode = mode;
        Engine.DrawFrame(e->viewType);
    }

    /// <summary>Test-drives the car (renderer: reported).</summary>
    internal static unsafe void ayf(CEditInterface* e)
    {
        Engine.Report("test car");
    }

    internal static unsafe void ayh(CEditInterface* e, int handle)
    {
        Object3D o = Engine.scene.Get(handle);
        if (o == null)
            return;
        Object3D lod = Engine.MakeLod(o);
        Engine.sceneChanged();
        Engine.selectionChanged(lod.handle);
    }

    internal static unsafe void ayi(CEditInterface* e)
    {
        Engine.SimplifyMaterials();
    }

    /// <summary>Every material's diffuse and ambient colours become white.</summary>
    internal static unsafe void ayj(CEditInterface* e, int unused)
    {
        foreach (Object3D o in Engine.scene.objects)
        {
            o.material.colors[0] = new float[] { 1, 1, 1 };
            o.material.colors[1] = new float[] { 1, 1, 1 };
        }
    }

    /// <summary>A flag for each object whose name starts with FLAG.</summary>
    internal static unsafe void ayk(CEditInterface* e)
    {
        foreach (Object3D o in Engine.scene.objects.Where(o => o.name.StartsWith("FLAG")))
            if (!Engine.scene.flags.Contains(o.name)) Engine.scene.flags.Add(o.name);
    }

    /// <summary>A ref for each null point (an object without a mesh), at its position.</summary>
    internal static unsafe void ayl(CEditInterface* e, int unused)
    {
        foreach (Object3D o in Engine.scene.objects.Where(o => o.faces.Count == 0))
            Engine.scene.refs.Add(new Ref { name = o.name, x = o.position[0], y = o.position[1], z = o.position[2] });
    }

    /// <summary>Rotates the object by angle degrees about y.</summary>
    internal static void clb(int handle, float angle)
    {
        Object3D o = Engine.scene.Get(handle);
        if (o != null)
            Engine.Rotate(o, 1, angle);
    }
}
