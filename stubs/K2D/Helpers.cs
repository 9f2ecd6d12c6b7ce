// Stand-in for the engine and C++ runtime helpers that KOFEdit2's Module1.Helpers.cs (the
// engine's container and track-builder code) calls and nobody defines. No job reaches those
// helpers: each has the plainest honest body (copy, fill, free and null, square root).
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    static unsafe T* MoveUnchecked<T>(T* first, T* last, T* dest) where T : unmanaged
    {
        for (; first != last; first++, dest++)
            *dest = *first;
        return dest;
    }

    internal static unsafe KFrame** MoveFramesUnchecked(KFrame** f, KFrame** l, KFrame** d, Token* al) { return (KFrame**)MoveUnchecked((IntPtr*)f, (IntPtr*)l, (IntPtr*)d); }
    internal static unsafe SGeometryVar* MoveGeometryVarsUnchecked(SGeometryVar* f, SGeometryVar* l, SGeometryVar* d, GeometryVarAllocator* al) { return MoveUnchecked(f, l, d); }
    internal static unsafe SKOFFlagDef* MoveFlagDefsUnchecked(SKOFFlagDef* f, SKOFFlagDef* l, SKOFFlagDef* d, Ticket* al) { return MoveUnchecked(f, l, d); }
    internal static unsafe SPhysicRef* MovePhysicRefsUnchecked(SPhysicRef* f, SPhysicRef* l, SPhysicRef* d, Batch* al) { return MoveUnchecked(f, l, d); }
    internal static unsafe int* MoveIntsUnchecked(int* f, int* l, int* d, Frame* al) { return MoveUnchecked(f, l, d); }
    internal static unsafe int* UninitCopyInts(int* f, int* l, int* d, Frame* al) { return MoveUnchecked(f, l, d); }
    internal static unsafe void AssignGeometryVar(SGeometryVar* dest, SGeometryVar* src) { *dest = *src; }

    internal static unsafe void FillIntsUnchecked(int* first, uint count, int* val)
    {
        for (uint i = 0; i < count; i++)
            first[i] = *val;
    }

    internal static unsafe void UninitFillInts(int* first, uint count, int* val, Frame* al) { FillIntsUnchecked(first, count, val); }
    internal static unsafe void DestroyIntElements(int* first, int* last, Frame* al) { }
    /// <summary>
    /// The hint is ignored, as the standard allocator also ignores it, but failure here is an
    /// OutOfMemoryException from Marshal.AllocHGlobal where operator new would throw
    /// std::bad_alloc.
    /// </summary>
    internal static unsafe int* AllocateIntStorage(uint count, int* hint) { return (int*)Marshal.AllocHGlobal((int)count * 4); }
    internal static unsafe void TidyIntVector(IntVectorCore* self) { FreeIntVector((IntVector*)self); }
    /// <summary>
    /// std::vector reports an oversized request by throwing std::length_error; this stub throws an
    /// InvalidOperationException with the same message, so the failure surfaces as a different
    /// exception type.
    /// </summary>
    internal static void ThrowIntVectorTooLong() { throw new InvalidOperationException("vector<T> too long"); }

    internal static unsafe bool HasContainer(_Iterator_base_aux* it) { return it->_Mycont != null; }
    internal static unsafe _Container_base_aux* GetContainer(_Iterator_base_aux* it) { return it->_Mycont; }
    internal static unsafe bool SameContainer(_Iterator_base_aux* a, _Iterator_base_aux* b) { return a->_Mycont == b->_Mycont; }
    internal static unsafe void AdoptContainer(_Iterator_base_aux* it, _Container_base_aux* c) { it->_Mycont = c; }
    internal static unsafe void InitIteratorBaseAux(_Iterator_base_aux* it) { it->_Mycont = null; }

    internal static unsafe BlockVectorIterator* InitBlockIterator(BlockVectorIterator* self, ManagedBlock* ptr, _Container_base_aux* c)
    {
        ((BlockIteratorBase*)self)->_Mycont = c;
        ((BlockIteratorBase*)self)->_Myptr = ptr;
        return self;
    }

    internal static unsafe void DestructGeometryVar(SGeometryVar* v) { }
    internal static unsafe void BuildSectorSeparate(CTrackBuilder* self, SSectorInfo* si) { }
    internal static unsafe void BuildSectorMerged(CTrackBuilder* self, SSectorInfo* si) { }
    internal static unsafe void InitBlockIteratorBase(BlockIteratorBase* it) { it->_Mycont = null; it->_Myptr = null; }
    internal static unsafe ManagedBlock* GetBlockIteratorPointer(BlockIteratorBase* it) { return it->_Myptr; }
    internal static unsafe bool BlockIteratorEqual(BlockIteratorBase* a, BlockIteratorBase* b) { return a->_Myptr == b->_Myptr; }
    internal static unsafe void TidyBlockVectorCore(BlockVectorCore* self) { FreeBlockVector((BlockVector*)self); }
    internal static unsafe void TidyVertexVectorCore(VertexVectorCore* self) { FreeIntVector((IntVector*)self); }
    internal static unsafe void TidyBlockAllocatorCore(BlockAllocatorCore* self) { }
    internal static unsafe uint BlockVectorMaxSize(BlockVector* self) { return uint.MaxValue / 28; }
    /// <summary>
    /// As for the int vector, this is an InvalidOperationException where std::vector throws
    /// std::length_error.
    /// </summary>
    internal static void ThrowBlockVectorTooLong() { throw new InvalidOperationException("vector<T> too long"); }
    internal static unsafe ManagedBlock* AllocateBlocks(Session* al, uint count) { return (ManagedBlock*)Marshal.AllocHGlobal((int)count * 28); }
    internal static unsafe void DeallocateBlocks(Session* al, ManagedBlock* p, uint count) { Marshal.FreeHGlobal((IntPtr)p); }
    internal static unsafe void DestroyBlockRange(BlockVector* self, ManagedBlock* first, ManagedBlock* last) { }
    internal static unsafe void UninitFillBlocks(ManagedBlock* p, uint count, ManagedBlock* val, Session* al)
    {
        for (uint i = 0; i < count; i++)
            Buffer.MemoryCopy(val, (byte*)p + i * 28, 28, 28);
    }

    internal static unsafe void InitKVector(KVector* v) { InitKVector(v, 0f, 0f, 0f); }
    internal static unsafe void InitKVector(KVector* v, float x, float y, float z) { v->x = x; v->y = y; v->z = z; }
    internal static float sqrtf(float v) { return (float)Math.Sqrt(v); }
    internal static unsafe void DestructTexture(KTexture* t) { }
    internal static void ResetTerrainMesh(int mesh, bool keep) { }
    internal static unsafe void BuildTerrainLodLevel(CTerrainFrame* self, int level, int size, int offset, int flags) { }
}
