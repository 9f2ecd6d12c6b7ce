// Stand-in for the native 3D engine's types (K2D) and the C/C++ runtime types that
// KOFEdit2's Module1.Imports.cs and Module1.Helpers.cs name. The engine is not here: each type
// is its plainest form, an empty struct or the fields the code reads.

public struct _EXCEPTION_POINTERS { }
public struct AllocatorHolder { }
public struct Batch { }
public struct BlockVector { }
public struct BlockVectorIterator { }
public struct CD3DFont { }
public struct CRallyDriverAI { }
public struct CTerrainFrame { }
public struct CTrackBuilder { }
public struct Cursor { }
public struct D3DXVECTOR2 { public float x, y; }
public struct D3DXVECTOR4 { public float x, y, z, w; }
public struct ElementVector { }
public struct Frame { }
public struct GeometryVarAllocator { }
/// <summary>
/// Empty here, while windows.h declares HWND__ with a single int member.
/// </summary>
public struct HWND__ { }
public struct Handle { }
public struct IntIterator { }
public struct IntVector { }
public struct IntVectorIterator { }
public struct IntVectorWrapper { }
public struct IterBase { }
public struct IterBaseAdapter { }
public struct KCamera { }
public struct KDebugLog { }
public struct KDirectoryList { }
public struct KDracula { }
public struct KFileKOF { }
public struct KFrame { }
public struct KFrustrum { }
public struct KGLRenderer { }
public struct KGeometry { }
public struct KINIReader { }
public struct KLight { }
public struct KMaterial { }
public struct KMatrix { }
public struct KObjectBuilder { }
public struct KRenderState { }
public struct KStringBlitter { }
public struct KSystem { }
public struct KTexture { }
public struct KVector { public float x, y, z; }
public struct Ledger { }
public struct LinkList { }
public struct ManagedBlock { }
public struct MaterialVector { }
public struct NBINIReader { }
public struct NkfsHandle { }
public struct PolyList { }
public struct SBuildSettings { public float maxOffset, uvSeamAdj, texRandomScale, asphSeam, asphRandomScale, asphMapDist, borderRandom, borderSeam; public int uvScale, asphSurface, asphRandom, flags, materialBank, asphBank, borderLevel, borderSurface, borderMaterialBank; }
public struct SCExplorer { }
public struct SGeometryVar { }
public struct SKOFFlagDef { }
public struct SKOFObject { }
public struct SOutsInfo { public float xscale, yscale, xscaleEdge, yscaleEdge, xseam, yseam, xseamEdge, yseamEdge; }
public struct SPhysicRef { }
public struct SSectorInfo { public int numTris, numTrisBottom, mergeBottom, customTex; public float farPlaneDist, maxVertexDev, minPolyArea; }
public struct STBMaterial { }
public struct SVertex { }
public struct SWallsInfo { public float hrand, hrandBottom, hlevel, hlevelBottom, hseam, hseamBottom; }
public struct SectorList { }
public struct Session { }
public struct Ticket { }
public struct Token { }
public struct VertexVector { }
public struct _Container_base_aux { }
public unsafe struct _Iterator_base_aux { public _Container_base_aux* _Mycont; }
public struct IntVectorCore { }
public struct BlockVectorCore { }
public struct VertexVectorCore { }
public struct BlockAllocatorCore { }
public unsafe struct BlockIteratorBase { public _Container_base_aux* _Mycont; public ManagedBlock* _Myptr; }
public struct _Nonscalar_ptr_iterator_tag { }
public struct _Range_checked_iterator_tag { }
public struct _Scalar_ptr_iterator_tag { }
public struct _Unchanged_checked_iterator_base_type_tag { }
public struct _Undefined_move_tag { }
public struct _iobuf { }
public struct _s__ThrowInfo { }
public struct exception { }
public struct forward_iterator_tag { }
public struct random_access_iterator_tag { }
/// <summary>
/// Empty here, while the Win32 MSG it names carries a window handle, message id, wParam, lParam,
/// time and a cursor point.
/// </summary>
public struct tagMSG { }
/// <summary>
/// Empty here, while the Win32 POINT holds two LONG coordinates, x and y.
/// </summary>
public struct tagPOINT { }
/// <summary>
/// Empty here, while the Win32 RECT holds left, top, right and bottom as LONGs.
/// </summary>
public struct tagRECT { }

namespace h
{
    public struct Progress
    {
        public struct State { }
    }
}

namespace std
{
    public struct locale
    {
        public struct facet { }
    }
}


/// <summary>
/// The editor's view of the engine: the selection and the view and input state the window
/// publishes on every idle pass.
/// </summary>
public struct CEditInterface
{
    public int selected;
    public int selectedType;
    public int viewType;
    public int showTrackRef;
    public bool showMaterial;
    public sbyte capturedFocus;
    public bool isMouseFocus;
    public int mouseMode;
}
