// Stand-in for the K2D 3D engine that KOFEdit2 edits through. The engine (a renderer) is
// not here: this keeps the scene the editor edits in memory and does to it the plainest thing
// each call names. Nothing is drawn; renderer-only requests are reported as one status line.
// ASE and OBJ are read as the public text formats they are. KTO and KOF are the engine's own
// formats, which cannot be known here: both are written as one plain text form of the whole
// scene (it says so on its first line) and read back from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace K2D
{
    public class Layer
    {
        public string texture = "";
        public bool active;
        public uint alphaArg1, alphaArg2, alphaOp;

        public Layer Copy()
        {
            return (Layer)MemberwiseClone();
        }
    }

    public class Material
    {
        // diffuse, ambient, specular, emissive
        public float[][] colors = { new float[] { 1, 1, 1 }, new float[] { 1, 1, 1 }, new float[3], new float[3] };
        public float opacity = 1, specularExponent;
        public bool alphaBlend, alphaTest, zBuffer = true, noZWrite, doubleFace, castShadow = true, movable, transparent;
        public int alphaRef, magMinFilter = 1, mipFilter = 1;
        public string shader = Engine.Shaders[0];
        public Layer[] layers = Enumerable.Range(0, 6).Select(i => new Layer()).ToArray();
        public SortedDictionary<string, string> vars = new SortedDictionary<string, string>();

        public Material Copy()
        {
            Material m = (Material)MemberwiseClone();
            m.colors = colors.Select(c => (float[])c.Clone()).ToArray();
            m.layers = layers.Select(l => l.Copy()).ToArray();
            m.vars = new SortedDictionary<string, string>(vars);
            return m;
        }
    }

    public class Object3D
    {
        public int handle, parent;
        public string name = "";
        public float[] position = new float[3];
        public List<float[]> vertices = new List<float[]>();
        public List<float[]> uvs = new List<float[]>();
        public List<float[]> normals = new List<float[]>();
        public List<int[]> faces = new List<int[]>();
        public Material material = new Material();
        public SortedDictionary<string, string> vars = new SortedDictionary<string, string>();
    }

    /// <summary>A physic track reference point.</summary>
    public class Ref
    {
        public string name;
        public float x, y, z, value;
    }

    public class Camera
    {
        public string name;
        public bool isFixed;
        public float minFov = 30, maxFov = 30;
        public int targetSector = 30;
        public float[] position = new float[3];
    }

    public class Scene
    {
        public List<Object3D> objects = new List<Object3D>();
        public int nextHandle = 1;
        public List<Ref> refs = new List<Ref>();
        public List<string> flags = new List<string>();
        public List<Camera> cameras = new List<Camera>();
        public float[] ambient = { 0.2f, 0.2f, 0.2f }, diffuse = { 1, 1, 1 };
        public int sunX = 90, sunZ = 90, shadowMapResolution = 120;
        public float shadowBias;

        public Object3D Add(string name)
        {
            Object3D o = new Object3D { handle = nextHandle++, name = name };
            objects.Add(o);
            return o;
        }

        public Object3D Get(int handle)
        {
            return objects.FirstOrDefault(o => o.handle == handle);
        }
    }

    public static partial class Engine
    {
        public static readonly string[] Shaders = { "default", "specular", "lightmap" };
        public static Scene scene = new Scene();
        /// <summary>Where the engine's status line goes (the editor's status bar).</summary>
        public static Action<string> status = s => { };
        /// <summary>The editor's callbacks: an object was selected, objects were added or removed.</summary>
        public static Action<int> selectionChanged = h => { };
        public static Action sceneChanged = () => { };
        static readonly CultureInfo ci = CultureInfo.InvariantCulture;

        public static unsafe CEditInterface* Create()
        {
            CEditInterface* e = (CEditInterface*)Marshal.AllocHGlobal(sizeof(CEditInterface));
            *e = new CEditInterface();
            e->capturedFocus = 1;
            scene = new Scene();
            displayMode = 2;
            // the first view is drawn without a message, so one reported at start stays
            lastDraw = DrawLine(e->viewType);
            return e;
        }

        public static unsafe void Destroy(CEditInterface* e)
        {
            Marshal.FreeHGlobal((IntPtr)e);
        }

        static float F(string s) { return float.Parse(s, ci); }
        static string S(float f) { return f.ToString("R", ci); }

        static string Quoted(string line)
        {
            int a = line.IndexOf('"'), b = line.LastIndexOf('"');
            return b > a ? line.Substring(a + 1, b - a - 1) : "";
        }

        /// <summary>The file's lines; a file that cannot be read gives null and is reported on the
        /// status line, as the engine reports, without throwing into the editor.</summary>
        static string[] ReadLines(string file)
        {
            try
            {
                return File.ReadAllLines(file);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                Report(e.Message);
                return null;
            }
        }

        static void Scale(float[] v, float[] scale, bool invertX)
        {
            for (int i = 0; i < 3; i++) v[i] *= scale[i];
            if (invertX) v[0] = -v[0];
        }

        /// <summary>ASE: objects (helpers as objects without a mesh) with their position, vertices,
        /// faces and texture coordinates, materials with their colours and diffuse bitmap; lights
        /// and cameras are skipped. Without merge the scene is replaced once the file is read;
        /// false when it cannot be read.</summary>
        public static bool ImportASE(string file, bool merge, float[] scale, bool invertX, Action<int> progress)
        {
            string[] lines = ReadLines(file);
            if (lines == null) return false;
            if (!merge) scene = new Scene();
            List<Material> materials = new List<Material>();
            Material material = null;
            Object3D obj = null;
            int materialRef = -1;
            List<int[]> tfaces = new List<int[]>();
            List<float[]> tverts = new List<float[]>();
            string map = "";
            Action finish = () =>
            {
                if (obj == null) return;
                if (materialRef >= 0 && materialRef < materials.Count) obj.material = materials[materialRef].Copy();
                // texture coordinates per vertex, from the faces' texture faces
                if (tverts.Count > 0)
                {
                    obj.uvs = obj.vertices.Select(v => new float[2]).ToList();
                    for (int f = 0; f < tfaces.Count && f < obj.faces.Count; f++)
                        for (int k = 0; k < 3; k++)
                            obj.uvs[obj.faces[f][k]] = new[] { tverts[tfaces[f][k]][0], tverts[tfaces[f][k]][1] };
                }
                obj = null;
            };
            for (int n = 0; n < lines.Length; n++)
            {
                string[] t = lines[n].Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (t.Length == 0) continue;
                switch (t[0])
                {
                    // ASE writes the parts of a multi/sub-object material as *SUBMATERIAL blocks,
                    // which have no case here, so their colour and bitmap lines land on the
                    // enclosing *MATERIAL.
                    case "*MATERIAL": material = new Material(); materials.Add(material); break;
                    case "*MATERIAL_DIFFUSE": material.colors[0] = new[] { F(t[1]), F(t[2]), F(t[3]) }; break;
                    case "*MATERIAL_AMBIENT": material.colors[1] = new[] { F(t[1]), F(t[2]), F(t[3]) }; break;
                    case "*MATERIAL_SPECULAR": material.colors[2] = new[] { F(t[1]), F(t[2]), F(t[3]) }; break;
                    case "*MATERIAL_TRANSPARENCY": material.opacity = 1 - F(t[1]); break;
                    case "*BITMAP":
                        if (map != "*MAP_DIFFUSE") break;
                        material.layers[0].texture = Quoted(lines[n]); material.layers[0].active = true;
                        break;
                    case "*GEOMOBJECT":
                    case "*HELPEROBJECT": finish(); obj = scene.Add(""); materialRef = -1; tfaces.Clear(); tverts.Clear(); break;
                    case "*LIGHTOBJECT":
                    case "*CAMERAOBJECT": finish(); break;
                    case "*NODE_NAME": if (obj != null && obj.name == "") obj.name = Quoted(lines[n]); break;
                    case "*TM_POS": if (obj == null) break; obj.position = new[] { F(t[1]), F(t[2]), F(t[3]) }; Scale(obj.position, scale, invertX); break;
                    case "*MESH_VERTEX":
                        float[] v = { F(t[2]), F(t[3]), F(t[4]) };
                        Scale(v, scale, invertX);
                        // ASE gives world positions: the mesh is kept relative to its frame
                        for (int i = 0; i < 3; i++) v[i] -= obj.position[i];
                        obj.vertices.Add(v);
                        break;
                    // The face line puts the corner indices after the A:, B: and C: labels, hence
                    // tokens 3, 5 and 7. The edge flags, smoothing group and *MESH_MTLID that
                    // follow on the same line are not read, so each mesh gets a single material.
                    case "*MESH_FACE": obj.faces.Add(new[] { int.Parse(t[3]), int.Parse(t[5]), int.Parse(t[7]) }); break;
                    // ASE texture vertices carry a third (w) coordinate, which is dropped here.
                    case "*MESH_TVERT": tverts.Add(new[] { F(t[2]), F(t[3]) }); break;
                    case "*MESH_TFACE": tfaces.Add(new[] { int.Parse(t[2]), int.Parse(t[3]), int.Parse(t[4]) }); break;
                    case "*MATERIAL_REF": materialRef = int.Parse(t[1]); break;
                    default: if (t[0].StartsWith("*MAP_") && t.Last() == "{") map = t[0]; break;
                }
                progress(n * 100 / lines.Length);
            }
            finish();
            progress(100);
            return true;
        }

        /// <summary>OBJ index: one-based, or negative counting back from the last one read.</summary>
        static int Index(string s, int count)
        {
            int i = int.Parse(s);
            return i < 0 ? count + i : i - 1;
        }

        /// <summary>OBJ: each o or g starts an object, but an object still without faces takes
        /// the o's name instead; faces are split into triangles; the indices are global. The
        /// scene is replaced once the file is read; false when it cannot be read.</summary>
        public static bool ImportOBJ(string file, float[] scale, bool invertX, Action<int> progress)
        {
            List<float[]> positions = new List<float[]>(), texcoords = new List<float[]>();
            Object3D obj = null;
            Dictionary<string, int> map = null;
            string[] lines = ReadLines(file);
            if (lines == null) return false;
            scene = new Scene();
            for (int n = 0; n < lines.Length; n++)
            {
                string[] t = lines[n].Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (t.Length == 0) continue;
                // Lines other than v, vt, o, g and f are skipped, among them vn, usemtl, mtllib
                // and s, so OBJ imports carry neither normals nor the file's materials and each
                // object keeps the default Material.
                if (t[0] == "v") { float[] v = { F(t[1]), F(t[2]), F(t[3]) }; Scale(v, scale, invertX); positions.Add(v); }
                else if (t[0] == "vt") texcoords.Add(new[] { F(t[1]), F(t[2]) });
                else if ((t[0] == "o" || t[0] == "g") && (obj == null || obj.faces.Count > 0)) { obj = scene.Add(t.Length > 1 ? t[1] : ""); map = new Dictionary<string, int>(); }
                else if (t[0] == "o") obj.name = t.Length > 1 ? t[1] : "";
                else if (t[0] == "f")
                {
                    if (obj == null) { obj = scene.Add(Path.GetFileNameWithoutExtension(file)); map = new Dictionary<string, int>(); }
                    List<int> corners = new List<int>();
                    foreach (string corner in t.Skip(1))
                    {
                        string[] idx = corner.Split('/');
                        // Only the position and texture parts of a corner are read. Any normal
                        // index after the second slash is ignored, so the corners 3/2/1 and 3/2/5
                        // become the same vertex.
                        int p = Index(idx[0], positions.Count), uv = idx.Length > 1 && idx[1] != "" ? Index(idx[1], texcoords.Count) : -1;
                        string c = p + "/" + uv;
                        if (!map.ContainsKey(c))
                        {
                            map[c] = obj.vertices.Count;
                            obj.vertices.Add((float[])positions[p].Clone());
                            obj.uvs.Add(uv >= 0 ? (float[])texcoords[uv].Clone() : new float[2]);
                        }
                        corners.Add(map[c]);
                    }
                    for (int k = 1; k + 1 < corners.Count; k++)
                        obj.faces.Add(new[] { corners[0], corners[k], corners[k + 1] });
                }
                progress(n * 100 / lines.Length);
            }
            progress(100);
            return true;
        }

        /// <summary>A ref as one line: x y z value name.</summary>
        public static Ref ParseRef(string line)
        {
            string[] t = line.Split(' ');
            return new Ref { x = F(t[0]), y = F(t[1]), z = F(t[2]), value = F(t[3]), name = string.Join(" ", t.Skip(4)) };
        }

        public static string FormatRef(Ref r)
        {
            return Floats(new[] { r.x, r.y, r.z, r.value }) + " " + r.name;
        }

        /// <summary>A camera as one line: fixed, min fov, max fov, target sector, x y z, name.</summary>
        public static string FormatCamera(Camera c)
        {
            return (c.isFixed ? 1 : 0) + " " + Floats(new[] { c.minFov, c.maxFov }) + " " + c.targetSector + " " + Floats(c.position) + " " + c.name;
        }

        public static Camera ParseCamera(string line)
        {
            string[] t = line.Split(' ');
            return new Camera { isFixed = t[0] == "1", minFov = F(t[1]), maxFov = F(t[2]), targetSector = int.Parse(t[3]), position = t.Skip(4).Take(3).Select(F).ToArray(), name = string.Join(" ", t.Skip(7)) };
        }

        static string Floats(IEnumerable<float> values) { return string.Join(" ", values.Select(S)); }

        /// <summary>A material as the lines the scene file holds.</summary>
        public static IEnumerable<string> MaterialLines(Material m)
        {
            for (int i = 0; i < 4; i++) yield return "color " + i + " " + Floats(m.colors[i]);
            yield return "opacity " + S(m.opacity);
            yield return "specularExponent " + S(m.specularExponent);
            yield return "flags " + string.Join(" ", new[] { m.alphaBlend, m.alphaTest, m.zBuffer, m.noZWrite, m.doubleFace, m.castShadow, m.movable, m.transparent }.Select(b => b ? 1 : 0));
            yield return "alphaRef " + m.alphaRef;
            yield return "filters " + m.magMinFilter + " " + m.mipFilter;
            yield return "shader " + m.shader;
            for (int i = 0; i < 6; i++)
            {
                Layer l = m.layers[i];
                yield return "layer " + i + " " + (l.active ? 1 : 0) + " " + l.alphaArg1 + " " + l.alphaArg2 + " " + l.alphaOp + " " + l.texture;
            }
            foreach (var kv in m.vars) yield return "var " + kv.Key + "=" + kv.Value;
        }

        /// <summary>The whole scene as plain text: the stand-in's form of both KTO and KOF.</summary>
        public static void Save(string file)
        {
            using (StreamWriter w = new StreamWriter(file))
            {
                w.WriteLine("K2D stand-in scene, plain text (not the engine's own KTO/KOF format)");
                w.WriteLine("next " + scene.nextHandle);
                w.WriteLine("light " + Floats(scene.ambient) + " " + Floats(scene.diffuse) + " " + scene.sunX + " " + scene.sunZ);
                w.WriteLine("shadow " + S(scene.shadowBias) + " " + scene.shadowMapResolution);
                foreach (Ref r in scene.refs) w.WriteLine("ref " + FormatRef(r));
                foreach (string f in scene.flags) w.WriteLine("flag " + f);
                foreach (Camera c in scene.cameras) w.WriteLine("camera " + FormatCamera(c));
                foreach (Object3D o in scene.objects)
                {
                    w.WriteLine("object " + o.handle + " " + o.parent);
                    w.WriteLine("name " + o.name);
                    w.WriteLine("position " + Floats(o.position));
                    foreach (float[] v in o.vertices) w.WriteLine("vertex " + Floats(v));
                    foreach (float[] v in o.uvs) w.WriteLine("uv " + Floats(v));
                    foreach (float[] v in o.normals) w.WriteLine("normal " + Floats(v));
                    foreach (int[] f in o.faces) w.WriteLine("face " + string.Join(" ", f));
                    foreach (var kv in o.vars) w.WriteLine("objectvar " + kv.Key + "=" + kv.Value);
                    foreach (string line in MaterialLines(o.material)) w.WriteLine(line);
                    w.WriteLine("end");
                }
            }
        }

        /// <summary>Replaces the scene by the file's; false when it cannot be read.</summary>
        public static bool Load(string file, Action<int> progress)
        {
            string[] lines = ReadLines(file);
            if (lines == null) return false;
            scene = new Scene();
            Object3D o = null;
            for (int n = 1; n < lines.Length; n++)
            {
                string line = lines[n];
                int sp = line.IndexOf(' ');
                string key = sp < 0 ? line : line.Substring(0, sp), rest = sp < 0 ? "" : line.Substring(sp + 1);
                string[] t = rest.Split(' ');
                Material m = o == null ? null : o.material;
                switch (key)
                {
                    case "next": scene.nextHandle = int.Parse(rest); break;
                    case "object": o = new Object3D { handle = int.Parse(t[0]), parent = int.Parse(t[1]) }; scene.objects.Add(o); break;
                    case "name": o.name = rest; break;
                    case "position": o.position = t.Select(F).ToArray(); break;
                    case "vertex": o.vertices.Add(t.Select(F).ToArray()); break;
                    case "uv": o.uvs.Add(t.Select(F).ToArray()); break;
                    case "normal": o.normals.Add(t.Select(F).ToArray()); break;
                    case "face": o.faces.Add(t.Select(int.Parse).ToArray()); break;
                    case "objectvar": o.vars[rest.Substring(0, rest.IndexOf('='))] = rest.Substring(rest.IndexOf('=') + 1); break;
                    case "color": m.colors[int.Parse(t[0])] = t.Skip(1).Select(F).ToArray(); break;
                    case "opacity": m.opacity = F(rest); break;
                    case "specularExponent": m.specularExponent = F(rest); break;
                    case "flags":
                        bool[] b = t.Select(x => x == "1").ToArray();
                        m.alphaBlend = b[0]; m.alphaTest = b[1]; m.zBuffer = b[2]; m.noZWrite = b[3]; m.doubleFace = b[4];
                        m.castShadow = b[5]; m.movable = b[6]; m.transparent = b[7];
                        break;
                    case "alphaRef": m.alphaRef = int.Parse(rest); break;
                    case "filters": m.magMinFilter = int.Parse(t[0]); m.mipFilter = int.Parse(t[1]); break;
                    case "shader": m.shader = rest; break;
                    case "layer":
                        Layer l = m.layers[int.Parse(t[0])];
                        l.active = t[1] == "1"; l.alphaArg1 = uint.Parse(t[2]); l.alphaArg2 = uint.Parse(t[3]); l.alphaOp = uint.Parse(t[4]);
                        l.texture = string.Join(" ", t.Skip(5));
                        break;
                    case "var": m.vars[rest.Substring(0, rest.IndexOf('='))] = rest.Substring(rest.IndexOf('=') + 1); break;
                    case "end": o = null; break;
                    case "light":
                        scene.ambient = t.Take(3).Select(F).ToArray(); scene.diffuse = t.Skip(3).Take(3).Select(F).ToArray();
                        scene.sunX = int.Parse(t[6]); scene.sunZ = int.Parse(t[7]);
                        break;
                    case "shadow": scene.shadowBias = F(t[0]); scene.shadowMapResolution = int.Parse(t[1]); break;
                    case "ref": scene.refs.Add(ParseRef(rest)); break;
                    case "flag": scene.flags.Add(rest); break;
                    case "camera": scene.cameras.Add(ParseCamera(rest)); break;
                }
                progress(n * 100 / lines.Length);
            }
            progress(100);
            return true;
        }
    }
}
