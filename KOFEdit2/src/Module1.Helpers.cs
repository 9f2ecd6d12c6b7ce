/*
 * Low-level container, memory and math helpers that work directly on raw struct layouts at fixed
 * byte offsets. The vector helpers treat a container as an allocator at byte 8 and three element
 * pointers at bytes 12, 16 and 20, and its iterators as a container link plus an element pointer
 * at byte 4 that is checked against the owner's bounds. Reserve sets up an empty buffer that
 * Insert or UninitCopy then fills, and Free releases it and clears the pointers so the vector can
 * be reserved again. The remaining helpers copy, move or fill pointer and int ranges four bytes
 * per element, do D3DX vector math, and compute HDR downscale offsets and Gaussian weights. They
 * also set default track-building parameters and pick random materials.
 */
using System.Runtime.InteropServices;
using unsigned = System.UInt32;

internal partial class Module1
{
    /// <summary>
    /// Forwards to MoveFramesUnchecked; the two tag arguments are ignored and only select this
    /// overload.
    /// </summary>
    internal static unsafe KFrame** MoveFrameRange(KFrame** _First, KFrame** _Last, KFrame** _Dest, Token* _Al, _Undefined_move_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        return MoveFramesUnchecked(_First, _Last, _Dest, _Al);
    }

    /// <summary>
    /// Copies [_First, _Last) so that it ends just before _Dest, like a backward copy, and returns
    /// the new start of the destination. For example, 3 frames with _Dest at slot 10 land in slots
    /// 7 to 9 and the pointer to slot 7 is returned.
    /// </summary>
    internal static unsafe KFrame** MoveFramesBackward(KFrame** _First, KFrame** _Last, KFrame** _Dest, random_access_iterator_tag __unnamed003, _Scalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        // The element count, not a byte count; the checked cast throws OverflowException if the
        // distance does not fit in an int.
        int _Count = checked((int)(_Last - _First));
        KFrame** _UDest = _Dest - _Count;
        if (_Count > 0)
        {
            // memmove_s tolerates overlapping source and destination, so sliding a block toward
            // higher addresses inside one array is allowed. The byte size is four bytes per
            // element; an empty range skips the call.
            memmove_s(_UDest, (unsigned)(_Count * 4), _First, (unsigned)(_Count * 4));
        }
        return _UDest;
    }

    /// <summary>
    /// Forwards to MoveGeometryVarsUnchecked; the move and range tags only choose the overload.
    /// </summary>
    internal static unsafe SGeometryVar* MoveGeometryVarRange(SGeometryVar* _First, SGeometryVar* _Last, SGeometryVar* _Dest, GeometryVarAllocator* _Al, _Undefined_move_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        return MoveGeometryVarsUnchecked(_First, _Last, _Dest, _Al);
    }

    internal static unsafe SKOFFlagDef* MoveFlagDefRange(SKOFFlagDef* _First, SKOFFlagDef* _Last, SKOFFlagDef* _Dest, Ticket* _Al, _Undefined_move_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        return MoveFlagDefsUnchecked(_First, _Last, _Dest, _Al);
    }

    /// <summary>
    /// Unwraps a checked iterator that is already a raw pointer by reading it; the tag only selects
    /// this overload.
    /// </summary>
    internal static unsafe SKOFFlagDef* ReadFlagDef(SKOFFlagDef** _It, _Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return *_It;
    }

    internal static unsafe SPhysicRef* MovePhysicRefRange(SPhysicRef* _First, SPhysicRef* _Last, SPhysicRef* _Dest, Batch* _Al, _Undefined_move_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        return MovePhysicRefsUnchecked(_First, _Last, _Dest, _Al);
    }

    internal static unsafe SPhysicRef* ReadPhysicRef(SPhysicRef** _It, _Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return *_It;
    }

    /// <summary>
    /// Runs the geometry destructor in place without freeing the memory, because flag 0 leaves bit
    /// 0 clear in DeleteGeometryVar.
    /// </summary>
    internal static unsafe void DestroyGeometryVar(SGeometryVar* _Ptr)
    {
        DeleteGeometryVar(checked(_Ptr), 0U);
    }

    internal static unsafe void DestroyVector(KVector* _Ptr)
    {
    }

    internal static unsafe void DestroyFlagDef(SKOFFlagDef* _Ptr)
    {
    }

    internal static unsafe void DestroyPhysicRef(SPhysicRef* _Ptr)
    {
    }

    /// <summary>
    /// Bit 0 of flags selects destroy-and-free; any flags value with bit 0 clear only destructs.
    /// The returned pointer is self even when its memory was just released, so callers must not
    /// dereference it after freeing.
    /// </summary>
    internal static unsafe void* DeleteGeometryVar(SGeometryVar* self, unsigned flags)
    {
        DestructGeometryVar(checked(self));
        if ((flags & 1U) != 0U)
        {
            delete(self);
        }
        return self;
    }

    internal static unsafe random_access_iterator_tag* PassCameraIterTag(random_access_iterator_tag* tag, KCamera*** iter)
    {
        return tag;
    }

    internal static unsafe random_access_iterator_tag* PassGeometryIterTag(random_access_iterator_tag* tag, KGeometry*** iter)
    {
        return tag;
    }

    internal static unsafe random_access_iterator_tag* PassFrameIterTag(random_access_iterator_tag* tag, KFrame*** iter)
    {
        return tag;
    }

    /// <summary>
    /// Assigns element by element from the back toward the front, so a destination overlapping the
    /// tail of the source is not overwritten before it is read. Returns the first element written;
    /// an empty range returns _Dest unchanged.
    /// </summary>
    internal static unsafe SGeometryVar* MoveGeometryVarsBackward(SGeometryVar* _First, SGeometryVar* _Last, SGeometryVar* _Dest, forward_iterator_tag __unnamed003, _Nonscalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        while (_First != _Last)
        {
            _Last = checked(_Last - 1);
            _Dest = checked(_Dest - 1);
            AssignGeometryVar(_Dest, _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Stores *_Val into _Count consecutive slots starting at _First; a count of 0 writes nothing.
    /// The same pattern is used for geometries, frames and ints below.
    /// </summary>
    internal static unsafe void FillCameras(KCamera** _First, unsigned _Count, KCamera** _Val, _Range_checked_iterator_tag __unnamed003)
    {
        for (; 0U < _Count; --_Count)
        {
            *_First++ = *_Val;
        }
    }

    internal static unsafe void FillGeometries(KGeometry** _First, unsigned _Count, KGeometry** _Val, _Range_checked_iterator_tag __unnamed003)
    {
        for (; 0U < _Count; --_Count)
        {
            *_First++ = *_Val;
        }
    }

    internal static unsafe void FillFrames(KFrame** _First, unsigned _Count, KFrame** _Val, _Range_checked_iterator_tag __unnamed003)
    {
        for (; 0U < _Count; --_Count)
        {
            *_First++ = *_Val;
        }
    }

    /// <summary>
    /// Forward copy that returns one past the last slot written, so calls can be chained. For
    /// example, copying 4 cameras to slot 2 returns slot 6.
    /// </summary>
    internal static unsafe KCamera** CopyCameras(KCamera** _First, KCamera** _Last, KCamera** _Dest, Cursor* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        // The pointer difference is checked when narrowed to int, so a reversed or oversized range
        // throws OverflowException rather than producing a huge unsigned count.
        unsigned _Count = (unsigned)(checked((int)(_Last - _First)));
        KCamera** destEnd = checked(_Dest + (int)(_Count));
        if (_Count > 0U)
        {
            // memmove_s is given equal destination and source sizes of four bytes per element and
            // handles overlap; with zero elements nothing is copied but destEnd is still returned.
            memmove_s(_Dest, _Count * 4U, _First, _Count * 4U);
        }
        return destEnd;
    }

    internal static unsafe KGeometry** CopyGeometries(KGeometry** _First, KGeometry** _Last, KGeometry** _Dest, Handle* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        unsigned _Count = (unsigned)(checked((int)(_Last - _First)));
        KGeometry** destEnd = checked(_Dest + (int)(_Count));
        if (_Count > 0U)
        {
            memmove_s(_Dest, _Count * 4U, _First, _Count * 4U);
        }
        return destEnd;
    }

    internal static unsafe KFrame** CopyFrames(KFrame** _First, KFrame** _Last, KFrame** _Dest, Token* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        unsigned _Count = (unsigned)(checked((int)(_Last - _First)));
        KFrame** destEnd = checked(_Dest + (int)(_Count));
        if (_Count > 0U)
        {
            memmove_s(_Dest, _Count * 4U, _First, _Count * 4U);
        }
        return destEnd;
    }

    /// <summary>
    /// Evaluates exp in double precision and narrows the result back to float.
    /// </summary>
    internal static float ExpFloat(float _X)
    {
        return (float)(exp((double)_X));
    }

    /// <summary>
    /// Leaves x and y as they are and only returns the pointer; the four-argument overload below is
    /// the one that assigns components.
    /// </summary>
    internal static unsafe D3DXVECTOR2* InitVector2(D3DXVECTOR2* self)
    {
        return self;
    }

    internal static unsafe D3DXVECTOR4* InitVector4(D3DXVECTOR4* self)
    {
        return self;
    }

    internal static unsafe D3DXVECTOR2* InitVector2(D3DXVECTOR2* self, float x, float y)
    {
        self->x = x;
        self->y = y;
        return self;
    }

    internal static unsafe D3DXVECTOR4* InitVector4(D3DXVECTOR4* self, float x, float y, float z, float w)
    {
        self->x = x;
        self->y = y;
        self->z = z;
        self->w = w;
        return self;
    }

    /// <summary>
    /// Each product is formed in double and narrowed to float per component; self is changed in
    /// place and also returned for chaining.
    /// </summary>
    internal static unsafe D3DXVECTOR4* ScaleVector4(D3DXVECTOR4* self, float scale)
    {
        self->x = (float)(((double)self->x) * ((double)scale));
        self->y = (float)(((double)self->y) * ((double)scale));
        self->z = (float)(((double)self->z) * ((double)scale));
        self->w = (float)(((double)self->w) * ((double)scale));
        return self;
    }

    /// <summary>
    /// One reciprocal is computed and then multiplied into all four components. A divisor of 0
    /// makes inv infinite, so nonzero components become ±infinity and zero components become NaN.
    /// </summary>
    internal static unsafe D3DXVECTOR4* DivideVector4(D3DXVECTOR4* self, float divisor)
    {
        float inv = (float)(1.0 / ((double)divisor));
        self->x = (float)(((double)self->x) * ((double)inv));
        self->y = (float)(((double)self->y) * ((double)inv));
        self->z = (float)(((double)self->z) * ((double)inv));
        self->w = (float)(((double)self->w) * ((double)inv));
        return self;
    }

    /// <summary>
    /// Leaves self unchanged. All four products are evaluated as arguments before InitVector4
    /// writes, so output may be the same object as self.
    /// </summary>
    internal static unsafe D3DXVECTOR4* ScaleVector4Into(D3DXVECTOR4* self, D3DXVECTOR4* output, float scale)
    {
        InitVector4(output, (float)(((double)self->x) * ((double)scale)), (float)(((double)self->y) * ((double)scale)), (float)(((double)self->z) * ((double)scale)), (float)(((double)self->w) * ((double)scale)));
        return output;
    }

    /// <summary>
    /// Same destroy-then-optionally-free pattern as DeleteGeometryVar: bit 0 of flags decides
    /// whether the texture memory is released after its destructor runs.
    /// </summary>
    internal static unsafe void* DeleteTexture(KTexture* self, unsigned flags)
    {
        DestructTexture(checked(self));
        if ((flags & 1U) != 0U)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Fills 16 texture-coordinate offsets for a 4x4 box downscale and returns 0, or a negative
    /// error code when the output pointer is null. The caller must supply room for 16 entries.
    /// </summary>
    internal static unsafe int GetSampleOffsets_DownScale4x4(unsigned dwWidth, unsigned dwHeight, D3DXVECTOR2* avSampleOffsets)
    {
        int result;
        if (avSampleOffsets == null)
        {
            result = -2147024809;
        }
        else
        {
            // One texel in normalized coordinates. A zero width or height gives an infinite step,
            // so every offset on that axis becomes ±infinity.
            float tU = (float)(1.0 / ((double)dwWidth));
            float tV = (float)(1.0 / ((double)dwHeight));
            int p = 0;
            for (int j = 0; j < 4; j = checked(j + 1))
            {
                for (int i = 0; i < 4; i = checked(i + 1))
                {
                    // i - 1.5 yields -1.5, -0.5, 0.5 and 1.5 texels, centring the 4x4 grid on the
                    // sample point. With width 256 the x offsets are -1.5/256 up to 1.5/256;
                    // entries run row by row, so index p = j*4 + i.
                    avSampleOffsets[p].x = (float)((checked((float)i) - 1.5) * ((double)tU));
                    avSampleOffsets[p].y = (float)((checked((float)j) - 1.5) * ((double)tV));
                    p = checked(p + 1);
                }
            }
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Returns the Gaussian weight for the offset (x, y) with standard deviation rho. For example,
    /// x = y = 0 and rho = 1 give 1/sqrt(2π) ≈ 0.399, and the weight falls as x² + y² grows.
    /// </summary>
    internal static float hdrGaussianDistribution(float x, float y, float rho)
    {
        // The literal is 2π as a float, so this is 1 / sqrt(2π·rho²). A rho of 0 makes the square
        // root 0 and g infinite.
        float g = (float)(1.0 / ((double)sqrtf((float)(6.2831854820251465 * ((double)rho) * ((double)rho)))));
        // exp(-(x² + y²) / (2·rho²)) is computed in double and passed through ExpFloat before
        // scaling g.
        g = (float)(((double)g) * ((double)ExpFloat((float)(-((double)x * (double)x + (double)y * (double)y) / (2.0 * ((double)rho) * ((double)rho))))));
        return g;
    }

    internal static unsafe void ResetDriverAI(CRallyDriverAI* self)
    {
    }

    internal static unsafe void PlanDriverAhead(CRallyDriverAI* self, float length, float nextRadius)
    {
    }

    internal static unsafe void PlanDriverCorner(CRallyDriverAI* self, float radius, float length)
    {
    }

    internal static unsafe float ComputeDriverSpeed(CRallyDriverAI* self, float acc)
    {
        return 0f;
    }

    /// <summary>
    /// Three-component dot product; each term is widened to double and the sum is narrowed once at
    /// the end.
    /// </summary>
    internal static unsafe float DotProduct(KVector* self, KVector* v)
    {
        return (float)(((double)self->x) * ((double)v->x) + ((double)self->y) * ((double)v->y) + ((double)self->z) * ((double)v->z));
    }

    /// <summary>
    /// The frame's matrix is embedded at byte 196 of the KFrame, so the result points into the
    /// frame itself and lives only as long as the frame.
    /// </summary>
    internal static unsafe KMatrix* GetFrameMatrix(KFrame* self)
    {
        return (KMatrix*)((byte*)self + 196);
    }

    /// <summary>
    /// Resets the terrain mesh referenced by the int at byte 264, then builds 60 LOD levels in
    /// order. Level i gets size 3 + 2i and offset -i; for example i = 0 gives (3, 0) and i = 2
    /// gives (7, -2).
    /// </summary>
    internal static unsafe void BuildTerrainLods(CTerrainFrame* self, [MarshalAs(UnmanagedType.U1)] bool useMaterial, float maxdist, float loddist)
    {
        ResetTerrainMesh(*(int*)((nuint)(long)self + 264UL), false);
        int size = 3;
        int offset = 0;
        for (int i = 0; i < 60; i = checked(i + 1))
        {
            BuildTerrainLodLevel(self, 1, size, offset, 0);
            offset = checked(offset - 1);
            size = checked(size + 2);
        }
    }

    /// <summary>
    /// Bounds-checks _Pos against IntVectorCapacity, which measures begin to last (bytes 12 and
    /// 16), and reports an invalid parameter when it falls outside. It then returns a pointer into
    /// the buffer rather than a copy of the value.
    /// </summary>
    internal static unsafe int* GetIntAt(IntVector* self, unsigned _Pos)
    {
        if (_Pos >= IntVectorCapacity(self))
        {
            _invalid_parameter_noinfo();
        }
        return *(int**)((nuint)(long)self + 12UL) + _Pos;
    }

    internal static unsafe void ClearIntVector(IntVectorWrapper* self)
    {
        TidyIntVector((IntVectorCore*)(self));
    }

    /// <summary>
    /// Returns 0 when there is no storage (null begin). Otherwise (field 16 - field 12) / 4 ints:
    /// in this layout 12 is the first element, 16 one past the last and 20 the end of capacity.
    /// </summary>
    internal static unsafe unsigned IntVectorSize(IntVector* self)
    {
        return (((uint)(*(int*)((nuint)(long)self + 12UL)) == 0U) ? 0U : ((unsigned)(checked(*(int*)((nuint)(long)self + 16UL) - *(int*)((nuint)(long)self + 12UL)) >> 2)));
    }

    /// <summary>
    /// Builds an iterator at the begin pointer (byte 12) that is linked to this vector, so later
    /// dereferences and moves can be range-checked against it.
    /// </summary>
    internal static unsafe IntVectorIterator* BeginIntVector(IntVector* self, IntVectorIterator* result)
    {
        InitIntIterator(result, *(int**)((nuint)(long)self + 12UL), (_Container_base_aux*)(self));
        return result;
    }

    /// <summary>
    /// (last − begin) / 4 using bytes 16 and 12, with no null check; a vector whose pointers are
    /// all zero gives 0 anyway.
    /// </summary>
    internal static unsafe unsigned IntVectorCapacity(IntVector* self)
    {
        return (unsigned)(*(int*)((nuint)(long)self + 16UL) - *(int*)((nuint)(long)self + 12UL) >> 2);
    }

    /// <summary>
    /// Call this only on a vector with no storage: begin, last and end are zeroed first and any
    /// existing pointers are overwritten, not freed. It returns false for a capacity of 0, leaving
    /// the vector empty, and true once a buffer is set up.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveIntVector(IntVector* self, unsigned _Capacity)
    {
        *(int*)((nuint)(long)self + 12UL) = 0;
        *(int*)((nuint)(long)self + 16UL) = 0;
        *(int*)((nuint)(long)self + 20UL) = 0;
        bool result;
        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            // IntVectorMaxSize bounds the request before allocating, so the byte size computed
            // below stays within 32 bits.
            if (IntVectorMaxSize(self) < _Capacity)
            {
                ThrowIntVectorTooLong();
            }
            else
            {
                *(int**)((nuint)(long)self + 12UL) = AllocateInts((Frame*)checked((IntVector*)((nuint)self + 8UL)), _Capacity);
                *(int*)((nuint)(long)self + 16UL) = *(int*)((nuint)(long)self + 12UL);
                *(int*)((nuint)(long)self + 20UL) = checked(*(int*)((nuint)(long)self + 12UL) + (int)checked(_Capacity * 4U));
            }
            // On success the vector is empty but has capacity: last equals begin and end is begin
            // + 4 × capacity bytes. For example, capacity 5 gives end = begin + 20.
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Releases the buffer only when begin is nonzero, then zeroes all three pointers in every
    /// case. A second call therefore does nothing, and the vector can be reserved again.
    /// </summary>
    internal static unsafe void FreeIntVector(IntVector* self)
    {
        if (*(int*)((nuint)(long)self + 12UL) != 0)
        {
            DestroyIntRange(self, *(int**)((nuint)(long)self + 12UL), *(int**)((nuint)(long)self + 16UL));
            // The element count passed to the deallocator is the full capacity (end − begin) / 4,
            // not just the live elements.
            DeallocateInts(checked((Frame*)((nuint)self + 8UL)), *(int**)((nuint)(long)self + 12UL), (uint)(checked(*(int*)((nuint)(long)self + 20UL) - *(int*)((nuint)(long)self + 12UL)) >> 2));
        }
        *(int*)((nuint)(long)self + 12UL) = 0;
        *(int*)((nuint)(long)self + 16UL) = 0;
        *(int*)((nuint)(long)self + 20UL) = 0;
    }

    /// <summary>
    /// Constructs _Count copies of *_Val in raw storage at _Ptr and returns the slot after them. It
    /// neither shifts existing elements nor advances the vector's last pointer, so the caller must
    /// do both.
    /// </summary>
    internal static unsafe int* InsertIntRange(IntVector* self, int* _Ptr, unsigned _Count, int* _Val)
    {
        UninitFillInts(_Ptr, _Count, _Val, checked((Frame*)((nuint)self + 8UL)));
        return checked(_Ptr + (int)(_Count));
    }

    internal static unsafe Frame* GetIntAllocator(Frame* self)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Frame* AssignIntAllocator(Frame* self, Frame* other)
    {
        return self;
    }

    /// <summary>
    /// Dereferencing goes through GetIntIteratorValue, so an unlinked iterator or one at or past
    /// the end is reported as an invalid parameter.
    /// </summary>
    internal static unsafe int* DerefIntIterator(IntVectorIterator* self)
    {
        return GetIntIteratorValue((IntIterator*)(self));
    }

    internal static unsafe IntVectorIterator* EndIntVector(IntVector* self, IntVectorIterator* result)
    {
        InitIntIterator(result, *(int**)((nuint)(long)self + 16UL), (_Container_base_aux*)(self));
        return result;
    }

    internal static unsafe unsigned IntVectorMaxSize(IntVector* self)
    {
        return MaxIntAllocatorSize(checked((Frame*)((nuint)self + 8UL)));
    }

    internal static unsafe void DestroyIntRange(IntVector* self, int* _First, int* _Last)
    {
        DestroyIntElements(_First, _Last, checked((Frame*)((nuint)self + 8UL)));
    }

    internal static unsafe void DeallocateInts(Frame* self, int* _Ptr, unsigned __unnamed001)
    {
        delete(checked(_Ptr));
    }

    internal static unsafe int* AllocateInts(Frame* self, unsigned _Count)
    {
        return AllocateIntStorage(_Count, null);
    }

    internal static unsafe IntVectorIterator* InitIntIterator(IntVectorIterator* self, int* _Ptr, _Container_base_aux* _Pvector)
    {
        SetIntIterator((IntIterator*)(self), _Ptr, _Pvector);
        return self;
    }

    /// <summary>
    /// Moving back by n is moving forward by −n. The checked negation throws OverflowException for
    /// int.MinValue.
    /// </summary>
    internal static unsafe IntVectorIterator* RetreatIntIterator(IntVectorIterator* self, int _Off)
    {
        return AdvanceIntIterator(self, checked(-_Off));
    }

    /// <summary>
    /// The element pointer sits at byte 4 of the iterator and is compared as unsigned against the
    /// owner's last pointer (byte 16). The end position itself cannot be dereferenced.
    /// </summary>
    internal static unsafe int* GetIntIteratorValue(IntIterator* self)
    {
        if (!HasContainer((_Iterator_base_aux*)(self)))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)(*(int*)((nuint)(long)self + 4UL)) >= (uint)(*(int*)((nuint)(long)GetContainer((_Iterator_base_aux*)(self)) + 16UL)))
        {
            _invalid_parameter_noinfo();
        }
        return *(int**)((nuint)(long)self + 4UL);
    }

    /// <summary>
    /// Requires self to be linked to a container and both iterators to share it. The byte
    /// difference is shifted right by 2 to get elements, so an iterator 12 bytes after _Right gives
    /// 3, and one before it gives a negative result.
    /// </summary>
    internal static unsafe int IntIteratorDistance(IntIterator* self, IntIterator* _Right)
    {
        if (!HasContainer((_Iterator_base_aux*)(self)) || !SameContainer((_Iterator_base_aux*)(self), (_Iterator_base_aux*)(_Right)))
        {
            _invalid_parameter_noinfo();
        }
        return checked(*(int*)((nuint)(long)self + 4UL) - *(int*)((nuint)(long)_Right + 4UL) >> 2);
    }

    /// <summary>
    /// 1073741823 × 4 = 4294967292, the largest multiple of 4 that fits in 32 bits, so any count up
    /// to this limit has a representable byte size.
    /// </summary>
    internal static unsafe unsigned MaxIntAllocatorSize(Frame* self)
    {
        // The guard never triggers because the constant is positive; the method always returns
        // this value.
        unsigned _Count = 1073741823U;
        return (0U < _Count) ? _Count : 1U;
    }

    internal static unsafe IntVectorIterator* AdvanceIntIterator(IntVectorIterator* self, int _Off)
    {
        MoveIntIterator((IntIterator*)(self), _Off);
        return self;
    }

    /// <summary>
    /// Resets the iterator's base before linking it. It rejects a null container or a pointer
    /// outside [begin, last], comparing addresses as unsigned 32-bit values; last itself is allowed
    /// so that an end iterator can be formed.
    /// </summary>
    internal static unsafe IntIterator* SetIntIterator(IntIterator* self, int* _Ptr, _Container_base_aux* _Pvector)
    {
        ResetIterBase(checked((IterBase*)(self)));
        if (_Pvector == null || (uint)(*(int*)((nuint)(long)_Pvector + 12UL)) > checked((uint)((nuint)(nint)_Ptr)) || (uint)(checked((nuint)(nint)_Ptr)) > (uint)(*(int*)((nuint)(long)_Pvector + 16UL)))
        {
            _invalid_parameter_noinfo();
        }
        // The container is adopted first and the element pointer is stored at byte 4 second, which
        // is the layout GetIntIteratorValue and MoveIntIterator read back.
        AdoptContainer((_Iterator_base_aux*)(self), (_Container_base_aux*)(_Pvector));
        *(int**)((nuint)(long)self + 4UL) = _Ptr;
        return self;
    }

    internal static unsafe IterBase* ResetIterBase(IterBase* self)
    {
        ResetIterBaseAdapter((IterBaseAdapter*)(self));
        return self;
    }

    internal static unsafe IterBaseAdapter* ResetIterBaseAdapter(IterBaseAdapter* self)
    {
        InitIteratorBaseAux((_Iterator_base_aux*)(self));
        return self;
    }

    /// <summary>
    /// Moves by _Off elements, that is 4·_Off bytes. The target must stay within [begin, last] of
    /// the owning container.
    /// </summary>
    internal static unsafe IntIterator* MoveIntIterator(IntIterator* self, int _Off)
    {
        if (!HasContainer((_Iterator_base_aux*)(self)))
        {
            _invalid_parameter_noinfo();
        }
        // For example, with begin at 1000 and last at 1012 (three ints), an iterator at 1004 may
        // move +2 to 1012, but +3 (to 1016) or −2 (to 996) is reported.
        if ((uint)(*(int*)((nuint)(long)self + 4UL) + _Off * 4) > (uint)(*(int*)((nuint)(long)GetContainer((_Iterator_base_aux*)(self)) + 16UL)) || (uint)(*(int*)((nuint)(long)self + 4UL) + _Off * 4) < (uint)(*(int*)((nuint)(long)GetContainer((_Iterator_base_aux*)(self)) + 12UL)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nuint)(long)self + 4UL) = *(int*)((nuint)(long)self + 4UL) + _Off * 4;
        return self;
    }

    /// <summary>
    /// Copies [_First, _Last) into uninitialized storage at _Ptr using the allocator embedded at
    /// byte 8 of the vector.
    /// </summary>
    internal static unsafe int* UninitCopyIntRange(IntVector* self, int* _First, int* _Last, int* _Ptr)
    {
        return UninitCopyInts(_First, _Last, _Ptr, checked((Frame*)((nuint)self + 8UL)));
    }

    internal static unsafe AllocatorHolder* InitGxFromAllocator(AllocatorHolder* self, Frame* allocator)
    {
        return self;
    }

    internal static unsafe _Scalar_ptr_iterator_tag MakeScalarPtrTag(int** first, int** last)
    {
        return default(_Scalar_ptr_iterator_tag);
    }

    internal static unsafe void FillIntRange(int* _First, unsigned _Count, int* _Val, Frame* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        FillIntsUnchecked(_First, _Count, _Val);
    }

    internal static unsafe void DestroyIntRangeNoop(int* _First, int* _Last, Frame* _Al, _Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    /// <summary>
    /// Shortcut that adds the default tag and calls the two-argument overload, which just
    /// dereferences _It.
    /// </summary>
    internal static unsafe int* ReadIntIterator(int** _It)
    {
        return ReadIntIterator(_It, default(_Unchanged_checked_iterator_base_type_tag));
    }

    /// <summary>
    /// Writes *_Val into every slot until _First reaches _Last; an empty range writes nothing.
    /// </summary>
    internal static unsafe void FillIntRangeTo(int* _First, int* _Last, int* _Val)
    {
        for (; _First != _Last; ++_First)
        {
            *_First = *_Val;
        }
    }

    internal static unsafe random_access_iterator_tag* PassIntIterTag(random_access_iterator_tag* tag, int** first, int** last)
    {
        return tag;
    }

    internal static unsafe _Undefined_move_tag MakeUndefinedMoveTag(int** iter)
    {
        return default(_Undefined_move_tag);
    }

    internal static unsafe int* MoveIntRange(int* _First, int* _Last, int* _Dest, Frame* _Al, _Undefined_move_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        return MoveIntsUnchecked(_First, _Last, _Dest, _Al);
    }

    internal static unsafe int* ReadIntIterator(int** _It, _Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return *_It;
    }

    /// <summary>
    /// The int counterpart of MoveFramesBackward, but the destination pointer arithmetic is
    /// checked. It returns the start of the block that ends at _Dest.
    /// </summary>
    internal static unsafe int* MoveIntRangeBackward(int* _First, int* _Last, int* _Dest, random_access_iterator_tag __unnamed003, _Scalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        int _Count = checked((int)(_Last - _First));
        int* _UDest = checked(_Dest - _Count);
        if (_Count > 0)
        {
            memmove_s(_UDest, (unsigned)(_Count * 4), _First, (unsigned)(_Count * 4));
        }
        return _UDest;
    }

    internal static unsafe random_access_iterator_tag* PassIntPtrTag(random_access_iterator_tag* tag, int** iter)
    {
        return tag;
    }

    internal static unsafe void FillIntsN(int* _First, unsigned _Count, int* _Val, _Range_checked_iterator_tag __unnamed003)
    {
        for (; 0U < _Count; --_Count)
        {
            *_First++ = *_Val;
        }
    }

    /// <summary>
    /// Forward int copy through memmove_s at four bytes per element; it returns _Dest + count even
    /// when the range is empty.
    /// </summary>
    internal static unsafe int* CopyIntRange(int* _First, int* _Last, int* _Dest, Frame* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005)
    {
        unsigned _Count = (unsigned)(checked((int)(_Last - _First)));
        int* destEnd = checked(_Dest + (int)(_Count));
        if (_Count > 0U)
        {
            memmove_s(_Dest, _Count * 4U, _First, _Count * 4U);
        }
        return destEnd;
    }

    /// <summary>
    /// Default outside-surface scaling: 4 on both axes with no seam, and 5 at the edges with an
    /// edge seam of 1.
    /// </summary>
    internal static unsafe SOutsInfo* InitOutsInfo(SOutsInfo* self)
    {
        self->xscale = 4f;
        self->yscale = 4f;
        self->xscaleEdge = 5f;
        self->yscaleEdge = 5f;
        self->xseam = 0f;
        self->yseam = 0f;
        self->xseamEdge = 1f;
        self->yseamEdge = 1f;
        return self;
    }

    /// <summary>
    /// Default wall parameters: random height factors of 0.8 on top and 0.4 at the bottom, with
    /// level and seam offsets zeroed.
    /// </summary>
    internal static unsafe SWallsInfo* InitWallsInfo(SWallsInfo* self)
    {
        self->hrand = 0.8f;
        self->hrandBottom = 0.4f;
        self->hlevel = 0f;
        self->hlevelBottom = 0f;
        self->hseam = 0f;
        self->hseamBottom = 0f;
        return self;
    }

    /// <summary>
    /// Initializes a sector descriptor in place. The embedded vectors are reset at byte offsets 0,
    /// 12, 24, 36, 48, 96 and 168, and the outside and wall blocks take their defaults at 108 and
    /// 140. The counters are then zeroed and the limits set: a vertex deviation of 7 and a minimum
    /// polygon area of 1.
    /// </summary>
    internal static unsafe SSectorInfo* InitSectorInfo(SSectorInfo* self)
    {
        InitKVector((KVector*)(self));
        InitKVector((KVector*)((byte*)self + 12));
        InitKVector((KVector*)((byte*)self + 24));
        InitKVector((KVector*)((byte*)self + 36));
        InitKVector((KVector*)((byte*)self + 48));
        InitKVector((KVector*)((byte*)self + 96));
        // The nested blocks are filled by their own initializers, so their defaults come from
        // InitOutsInfo and InitWallsInfo.
        InitOutsInfo((SOutsInfo*)((byte*)self + 108));
        InitWallsInfo((SWallsInfo*)((byte*)self + 140));
        InitKVector((KVector*)((byte*)self + 168));
        self->numTris = 0;
        self->numTrisBottom = 0;
        self->farPlaneDist = 0f;
        self->mergeBottom = 0;
        self->maxVertexDev = 7f;
        self->minPolyArea = 1f;
        self->customTex = 0;
        return self;
    }

    /// <summary>
    /// Resets the vectors at bytes 0 and 80, zeroes the flags and banks, and sets the texture and
    /// asphalt defaults (offset 8, random scales 50, map distance 500).
    /// </summary>
    internal static unsafe SBuildSettings* InitBuildSettings(SBuildSettings* self)
    {
        InitKVector((KVector*)(self));
        InitKVector((KVector*)((byte*)self + 80));
        self->maxOffset = 8f;
        self->uvSeamAdj = 0f;
        self->uvScale = 0;
        self->texRandomScale = 50f;
        self->asphSeam = 0f;
        self->asphSurface = 0;
        self->asphRandom = 0;
        self->asphRandomScale = 50f;
        self->asphMapDist = 500f;
        self->flags = 0;
        self->materialBank = 0;
        self->asphBank = 0;
        self->borderLevel = 0;
        self->borderRandom = 0f;
        self->borderSurface = 0;
        self->borderSeam = 0f;
        self->borderMaterialBank = 0;
        // Runs after the plain reset of the same vector, so the value left at byte 80 is (0, 0,
        // −1).
        InitKVector((KVector*)((byte*)self + 80), 0f, 0f, -1f);
        return self;
    }

    /// <summary>
    /// Chooses the builder from the int at byte 60 of the sector info: 0 builds separately and 1
    /// builds merged. Any other value builds nothing.
    /// </summary>
    internal static unsafe void DispatchSectorBuild(CTrackBuilder* self, SSectorInfo* si)
    {
        switch (*(int*)((nuint)(long)si + 60UL))
        {
        case 0:
            BuildSectorSeparate(self, si);
            break;
        case 1:
            BuildSectorMerged(self, si);
            break;
        }
    }

    /// <summary>
    /// Scales drRand by 100 and compares it with cr, so cr acts as a percentage when drRand yields
    /// values in [0, 1). For example, cr = 25 and a draw of 0.2 give 20 &lt; 25, which is true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RollChance(CTrackBuilder* self, float cr)
    {
        return (float)(drRand() * 100.0) < cr;
    }

    /// <summary>
    /// Keeps the current material in *cm and replaces it with a random entry from vec only when *cm
    /// is null or the ck-percent roll succeeds. The chosen material is stored back into *cm and
    /// returned.
    /// </summary>
    internal static unsafe STBMaterial* PickMaterial(CTrackBuilder* self, MaterialVector* vec, STBMaterial** cm, float ck)
    {
        STBMaterial* result;
        // Because of short-circuit evaluation, no chance roll is drawn when *cm is null.
        if (0 == (nint)(*cm) || RollChance(self, ck))
        {
            // The index truncates drRand × size. An empty vector gives index 0, which MaterialAt
            // reports as out of range.
            int i = (int)(drRand() * (double)MaterialVectorSize(vec));
            *cm = *MaterialAt(vec, checked((unsigned)i));
        }
        result = *cm;
        return result;
    }

    internal static unsafe BlockVectorIterator* BeginBlockVector(BlockVector* self, BlockVectorIterator* result)
    {
        InitBlockIterator(result, *(ManagedBlock**)((nuint)(long)self + 12UL), (_Container_base_aux*)(self));
        return result;
    }

    internal static unsafe BlockVectorIterator* EndBlockVector(BlockVector* self, BlockVectorIterator* result)
    {
        InitBlockIterator(result, *(ManagedBlock**)((nuint)(long)self + 16UL), (_Container_base_aux*)(self));
        return result;
    }

    /// <summary>
    /// Elements are 28 bytes, so the live count is (last − begin) / 28. For example, 84 bytes
    /// between bytes 12 and 16 means 3 blocks.
    /// </summary>
    internal static unsafe unsigned BlockVectorSize(BlockVector* self)
    {
        return (unsigned)(checked(*(int*)((nuint)(long)self + 16UL) - *(int*)((nuint)(long)self + 12UL)) / 28);
    }

    /// <summary>
    /// These vectors hold pointers, so (last − begin) &gt;&gt; 2 counts elements at four bytes
    /// each.
    /// </summary>
    internal static unsafe unsigned VertexVectorSize(VertexVector* self)
    {
        return (unsigned)(*(int*)((nuint)(long)self + 16UL) - *(int*)((nuint)(long)self + 12UL) >> 2);
    }

    /// <summary>
    /// Bounds-checks _Pos against the live size before returning a pointer to the slot.
    /// </summary>
    internal static unsafe SVertex** VertexAt(VertexVector* self, unsigned _Pos)
    {
        if (_Pos >= VertexVectorSize(self))
        {
            _invalid_parameter_noinfo();
        }
        return *(SVertex***)((nuint)(long)self + 12UL) + _Pos;
    }

    internal static unsafe unsigned MaterialVectorSize(MaterialVector* self)
    {
        return (unsigned)(*(int*)((nuint)(long)self + 16UL) - *(int*)((nuint)(long)self + 12UL) >> 2);
    }

    internal static unsafe STBMaterial** MaterialAt(MaterialVector* self, unsigned _Pos)
    {
        if (_Pos >= MaterialVectorSize(self))
        {
            _invalid_parameter_noinfo();
        }
        return *(STBMaterial***)((nuint)(long)self + 12UL) + _Pos;
    }

    /// <summary>
    /// Computes the same (last − begin) &gt;&gt; 2 count as VertexVectorSize, applied to an
    /// ElementVector.
    /// </summary>
    internal static unsafe unsigned ElementVectorCount(ElementVector* self)
    {
        return (unsigned)(*(int*)((nuint)(long)self + 16UL) - *(int*)((nuint)(long)self + 12UL) >> 2);
    }

    internal static unsafe BlockVectorIterator* InitBlockIterator(BlockVectorIterator* self)
    {
        InitBlockIteratorBase((BlockIteratorBase*)(self));
        return self;
    }

    internal static unsafe ManagedBlock* GetBlockIteratorBase(BlockVectorIterator* self)
    {
        return GetBlockIteratorPointer((BlockIteratorBase*)(self));
    }

    /// <summary>
    /// Defined as the negation of BlockIteratorEqual, so the two can never disagree.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BlockIteratorNotEqual(BlockIteratorBase* self, BlockIteratorBase* _Right)
    {
        return !BlockIteratorEqual(self, _Right);
    }

    /// <summary>
    /// These three clear a sector, polygon or link list by handing its core to the matching Tidy
    /// routine.
    /// </summary>
    internal static unsafe void ClearSectorList(SectorList* self)
    {
        TidyBlockVectorCore((BlockVectorCore*)(self));
    }

    internal static unsafe void ClearPolyList(PolyList* self)
    {
        TidyVertexVectorCore((VertexVectorCore*)(self));
    }

    internal static unsafe void ClearLinkList(LinkList* self)
    {
        TidyBlockAllocatorCore((BlockAllocatorCore*)(self));
    }

    /// <summary>
    /// Measures capacity using end (byte 20), not last, divided by the 28-byte element size. A null
    /// begin gives 0, so an unreserved vector reports no capacity.
    /// </summary>
    internal static unsafe unsigned BlockVectorCount(BlockVector* self)
    {
        return (((uint)(*(int*)((nuint)(long)self + 12UL)) == 0U) ? 0U : ((unsigned)(checked((*(int*)((nuint)(long)self + 20UL) - *(int*)((nuint)(long)self + 12UL)) / 28))));
    }

    /// <summary>
    /// Same contract as ReserveIntVector, with 28-byte elements and the allocator at byte 8 used as
    /// a Session: the pointers are zeroed first, 0 returns false, and on success end = begin + 28 ×
    /// capacity bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveBlockVector(BlockVector* self, unsigned _Capacity)
    {
        *(int*)((nuint)(long)self + 12UL) = 0;
        *(int*)((nuint)(long)self + 16UL) = 0;
        *(int*)((nuint)(long)self + 20UL) = 0;
        bool result;
        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            if (BlockVectorMaxSize(self) < _Capacity)
            {
                ThrowBlockVectorTooLong();
            }
            else
            {
                *(ManagedBlock**)((nuint)(long)self + 12UL) = AllocateBlocks((Session*)checked((BlockVector*)((nuint)self + 8UL)), _Capacity);
                *(int*)((nuint)(long)self + 16UL) = *(int*)((nuint)(long)self + 12UL);
                *(int*)((nuint)(long)self + 20UL) = checked(*(int*)((nuint)(long)self + 12UL) + (int)checked((_Capacity * 28U)));
            }
            result = true;
        }
        return result;
    }

    internal static unsafe void FreeBlockVector(BlockVector* self)
    {
        if (*(int*)((nuint)(long)self + 12UL) != 0)
        {
            DestroyBlockRange(self, *(ManagedBlock**)((nuint)(long)self + 12UL), *(ManagedBlock**)((nuint)(long)self + 16UL));
            // Releases the whole reserved block: the deallocator receives the capacity (end −
            // begin) / 28, not just the live count.
            DeallocateBlocks((Session*)checked((BlockVector*)((nuint)self + 8UL)), *(ManagedBlock**)((nuint)(long)self + 12UL), (unsigned)(checked(*(int*)((nuint)(long)self + 20UL) - *(int*)((nuint)(long)self + 12UL)) / 28));
        }
        *(int*)((nuint)(long)self + 12UL) = 0;
        *(int*)((nuint)(long)self + 16UL) = 0;
        *(int*)((nuint)(long)self + 20UL) = 0;
    }

    /// <summary>
    /// Fills _Count uninitialized 28-byte slots with copies of *_Val and returns the slot after
    /// them. The vector's last pointer is not advanced here.
    /// </summary>
    internal static unsafe ManagedBlock* InsertBlocks(BlockVector* self, ManagedBlock* _Ptr, unsigned _Count, ManagedBlock* _Val)
    {
        UninitFillBlocks(_Ptr, _Count, _Val, (Session*)checked((BlockVector*)((nuint)self + 8UL)));
        return checked(_Ptr + (int)(_Count));
    }

    internal static unsafe Session* GetBlockAllocator(Session* self)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Session* AssignBlockAllocator(Session* self, Session* other)
    {
        return self;
    }

    /// <summary>
    /// Capacity in pointers, (end − begin) / 4, or 0 when begin is null; MaterialVectorSize counts
    /// only up to last.
    /// </summary>
    internal static unsafe unsigned MaterialVectorCount(MaterialVector* self)
    {
        return (((uint)(*(int*)((nuint)(long)self + 12UL)) == 0U) ? 0U : ((unsigned)(checked(*(int*)((nuint)(long)self + 20UL) - *(int*)((nuint)(long)self + 12UL)) >> 2)));
    }
}
