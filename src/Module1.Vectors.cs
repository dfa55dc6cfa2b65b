/*
 * Static helpers over raw 32-bit memory layouts, with every pointer stored and compared as an int,
 * so the code assumes 32-bit addresses. Counted handles hold two slots: slot 0 is handed to
 * Module1.ile when a handle is copied or built and to Module1.ild when it is released, and slot 1
 * is what the typed accessors return. Vectors keep begin, end and capacity-end pointers at byte
 * offsets 4, 8 and 12, and have helpers for size, capacity, allocation, release, fill and block
 * copy. Iterators are single pointers stepped by element size. The aea rectangle of four 16-bit
 * coordinates gets accessors, a center, an overlap test and a union.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Copy-assigns an aao handle: both slots are taken from rhs, and the new slot-0 pointer goes
    /// to ile only when it is non-zero. Returning self lets assignments chain.
    /// </summary>
    [SpecialName]
    internal static unsafe aao* gcu(aao* self, aao* rhs)
    {
        // Slot 0 is read as a raw int, and zero marks an empty handle, for which ile is skipped.
        int counted = *(int*)rhs;
        *(int*)self = counted;
        ((int*)self)[1] = ((int*)rhs)[1];
        if (0 != counted)
            Module1.ile((CamRefCnt*)counted);
        return self;
    }

    /// <summary>
    /// Releases an aao handle by passing its slot-0 pointer to ild. An empty handle (slot 0 null)
    /// returns at once, so releasing a null-built handle is harmless.
    /// </summary>
    internal static unsafe void gcv(aao* self)
    {
        // Only slot 0 is consulted here, and neither slot is cleared afterwards.
        CamRefCnt* counted = (CamRefCnt*)*(int*)self;
        if (null == counted)
            return;
        Module1.ild(counted);
    }

    /// <summary>
    /// Reads slot 1 at byte offset 4, the typed pointer stored beside the counted one. It is null
    /// when the handle was built from a null pointer.
    /// </summary>
    internal static unsafe CamLengthUnit* gcw(aao* self) => *(CamLengthUnit**)((IntPtr)self + 4);

    /// <summary>
    /// Same copy-assignment as gcu, for aaq handles: slots 0 and 1 are copied and ile runs only for
    /// a non-zero slot 0.
    /// </summary>
    [SpecialName]
    internal static unsafe aaq* gcy(aaq* self, aaq* rhs)
    {
        int counted = *(int*)rhs;
        *(int*)self = counted;
        ((int*)self)[1] = ((int*)rhs)[1];
        if (0 != counted)
            Module1.ile((CamRefCnt*)counted);
        return self;
    }

    /// <summary>
    /// Release for aaq handles; an empty slot 0 skips ild.
    /// </summary>
    internal static unsafe void gcz(aaq* self)
    {
        CamRefCnt* counted = (CamRefCnt*)*(int*)self;
        if (null == counted)
            return;
        Module1.ild(counted);
    }

    internal static unsafe CamAngleUnit* gda(aaq* self) => *(CamAngleUnit**)((IntPtr)self + 4);

    /// <summary>
    /// Typed accessor for aas handles, reading slot 1 at offset 4.
    /// </summary>
    internal static unsafe CamProjection* gdc(aas* self) => *(CamProjection**)((IntPtr)self + 4);

    /// <summary>
    /// Copy-assignment for aas handles, with the same two-slot copy and conditional ile as gcu.
    /// </summary>
    [SpecialName]
    internal static unsafe aas* gdd(aas* self, aas* rhs)
    {
        int counted = *(int*)rhs;
        *(int*)self = counted;
        ((int*)self)[1] = ((int*)rhs)[1];
        if (0 != counted)
            Module1.ile((CamRefCnt*)counted);
        return self;
    }

    internal static unsafe void gde(aas* self)
    {
        CamRefCnt* counted = (CamRefCnt*)*(int*)self;
        if (null == counted)
            return;
        Module1.ild(counted);
    }

    /// <summary>
    /// Builds an aao handle from a raw pointer by writing it into both slots, so the counted and
    /// typed views start out equal. A null ptr gives an empty handle that skips ile here and ild in
    /// gcv.
    /// </summary>
    internal static unsafe aao* gdh(aao* self, CamLengthUnit* ptr, int __unnamed001)
    {
        *(int*)self = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (null != ptr)
            Module1.ile((CamRefCnt*)ptr);
        return self;
    }

    internal static unsafe aaq* gdo(aaq* self, CamAngleUnit* ptr, int __unnamed001)
    {
        *(int*)self = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (null != ptr)
            Module1.ile((CamRefCnt*)ptr);
        return self;
    }

    /// <summary>
    /// Frees the double buffer found at offset 4 and then zeroes begin, end and capacity end. Size
    /// and capacity then read 0, and a repeated call finds null and deletes nothing.
    /// </summary>
    internal static unsafe void geb(std.abb* self)
    {
        void* buffer = (void*)*(int*)((IntPtr)self + 4);
        if (null != buffer)
            Module1.delete(buffer);
        *(int*)((IntPtr)self + 4) = 0;
        *(int*)((IntPtr)self + 8) = 0;
        *(int*)((IntPtr)self + 12) = 0;
    }

    internal static unsafe void gec(std.abe* self)
    {
    }

    /// <summary>
    /// Returns a begin iterator by copying the begin pointer at offset 4 into result.
    /// </summary>
    internal static unsafe std.aba* ged(std.abb* self, std.aba* result)
    {
        *(int*)result = *(int*)((IntPtr)self + 4);
        return result;
    }

    /// <summary>
    /// Returns an end iterator by copying the end pointer at offset 8, one past the last stored
    /// double.
    /// </summary>
    internal static unsafe std.aba* gee(std.abb* self, std.aba* result)
    {
        *(int*)result = *(int*)((IntPtr)self + 8);
        return result;
    }

    /// <summary>
    /// Size in doubles is the byte distance from begin to end shifted right by 3. For example,
    /// begin 0x1000 and end 0x1018 give 24 bytes, which is 3 elements.
    /// </summary>
    internal static unsafe uint gef(std.abb* self) => (uint)(*(int*)((IntPtr)self + 8) - *(int*)((IntPtr)self + 4) >> 3);

    /// <summary>
    /// Sets up fresh storage for _Capacity doubles. It returns false without allocating for zero
    /// and true after allocating; any earlier buffer pointer is overwritten, not freed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool geg(std.abb* self, uint _Capacity)
    {
        *(int*)((IntPtr)self + 4) = 0;
        *(int*)((IntPtr)self + 8) = 0;
        *(int*)((IntPtr)self + 12) = 0;
        // For a zero request all three pointers stay null, so size and capacity both read 0.
        if (_Capacity == 0U)
            return false;
        // 536870911 × 8 = 4,294,967,288, the largest element count whose byte size still fits in
        // 32 bits. Larger requests go to gen before any allocation is tried.
        if (536870911U < _Capacity)
            Module1.gen();
        // Begin and end both point at the new block, so the vector is empty. Capacity end sits
        // _Capacity × 8 bytes further, for example 4 elements at 0x2000 give 0x2020.
        double* buffer = (double*)Module1.geq((std.abc*)self, _Capacity);
        *(int*)((IntPtr)self + 4) = (int)buffer;
        *(int*)((IntPtr)self + 8) = (int)buffer;
        *(int*)((IntPtr)self + 12) = (int)((int)_Capacity * 8 + (long)buffer);
        return true;
    }

    /// <summary>
    /// Same release as geb: free the buffer if there is one, then zero all three pointers.
    /// </summary>
    internal static unsafe void geh(std.abb* self)
    {
        void* buffer = (void*)*(int*)((IntPtr)self + 4);
        if (null != buffer)
            Module1.delete(buffer);
        *(int*)((IntPtr)self + 4) = 0;
        *(int*)((IntPtr)self + 8) = 0;
        *(int*)((IntPtr)self + 12) = 0;
    }

    /// <summary>
    /// Returns self unchanged; the allocator argument is not read.
    /// </summary>
    internal static unsafe std.abe* gei(std.abe* self, std.abc* _Al) => self;

    internal static unsafe void gej(std.abf* self)
    {
    }

    /// <summary>
    /// Allocator assignment does no copying and simply returns self.
    /// </summary>
    [SpecialName]
    internal static unsafe std.abc* gek(std.abc* self, std.abc* other) => self;

    /// <summary>
    /// Same element limit as the check in geg.
    /// </summary>
    internal static unsafe uint gel(std.abb* self) => 536870911;

    internal static unsafe void gem(std.abb* self, double* _First, double* _Last)
    {
    }

    internal static unsafe std.abf* geo(std.abf* self, std.abc* other) => self;

    /// <summary>
    /// Frees a block from the allocator through delete; the element count is not needed for that.
    /// </summary>
    internal static unsafe void gep(std.abc* self, double* _Ptr, uint __unnamed001) => Module1.delete((void*)_Ptr);

    /// <summary>
    /// Turns a raw double pointer into an iterator by storing its address.
    /// </summary>
    internal static unsafe std.aba* ger(std.aba* self, double* _Ptr)
    {
        *(int*)self = (int)_Ptr;
        return self;
    }

    internal static unsafe uint ges(std.abc* self) => 536870911;

    internal static unsafe aas* geu(aas* self, CamProjection* ptr, int __unnamed001)
    {
        *(int*)self = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (null != ptr)
            Module1.ile((CamRefCnt*)ptr);
        return self;
    }

    internal static unsafe void gew(double* _First, double* _Last, std.abc* _Al)
    {
    }

    /// <summary>
    /// Yields a scalar-pointer tag, used to pick the gew overload that takes it.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag gez(double** _Right, double** _First) => new std._Scalar_ptr_iterator_tag();

    internal static unsafe void gew(
      double* _First,
      double* _Last,
      std.abc* _Al,
      std._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    /// <summary>
    /// Yields a non-scalar-pointer tag, used when the source is an iterator object rather than a
    /// raw pointer.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag gfa(
      std.aba* _Right,
      double** _First)
    {
      return new std._Nonscalar_ptr_iterator_tag();
    }

    /// <summary>
    /// Constructs a double at _Ptr by copying *_Val. A null _Ptr skips the write, so nothing is
    /// touched.
    /// </summary>
    internal static unsafe void gfc(std.abc* _Al, double* _Ptr, double* _Val)
    {
      if (null == _Ptr)
        return;
      *(double*) _Ptr = *(double*) _Val;
    }

    internal static unsafe void gfd(std.abc* _Al, double* _Ptr)
    {
    }

    /// <summary>
    /// Dereferences the iterator to the raw double pointer it holds.
    /// </summary>
    internal static unsafe double* gfe(std.aba* self) => *(double**)self;

    /// <summary>
    /// Pre-increment: advances the stored address by one double, which is 8 bytes.
    /// </summary>
    internal static unsafe std.aba* gff(std.aba* self)
    {
        *(int*)self += 8;
        return self;
    }

    /// <summary>
    /// Iterator inequality, comparing the two stored addresses.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gfg(std.aba* self, std.aba* _Right) => 0 != (*(int*)self != *(int*)_Right ? 1 : 0);

    /// <summary>
    /// Iterator equality on the stored addresses.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gfh(std.aba* self, std.aba* _Right) => 0 != (*(int*)self == *(int*)_Right ? 1 : 0);

    /// <summary>
    /// Same guarded copy as gfc, without an allocator argument.
    /// </summary>
    internal static unsafe void gfi(double* _Ptr, double* _Val)
    {
      if (null == _Ptr)
        return;
      *(double*) _Ptr = *(double*) _Val;
    }

    internal static unsafe void gfj(double* _Ptr)
    {
    }

    /// <summary>
    /// Reads the typed slot at offset 4 of a co handle.
    /// </summary>
    internal static unsafe CamCrs* gfq(co* self) => *(CamCrs**)((IntPtr)self + 4);

    /// <summary>
    /// Reinterprets the same address as another type; no memory is read or written.
    /// </summary>
    internal static unsafe CamDatumShiftChoice* gfr(abi* self) => (CamDatumShiftChoice*)self;

    internal static unsafe abl* gft(abk* self) => (abl*)self;

    /// <summary>
    /// Release for abl handles via ild on slot 0, skipped when slot 0 is null.
    /// </summary>
    internal static unsafe void gfu(abl* self)
    {
        CamRefCnt* counted = (CamRefCnt*)*(int*)self;
        if (null == counted)
            return;
        Module1.ild(counted);
    }

    /// <summary>
    /// Typed slot of an abl handle, at offset 4.
    /// </summary>
    internal static unsafe ls* gfv(abl* self) => *(ls**)((IntPtr)self + 4);

    internal static unsafe yn* gfw(xu* self) => (yn*)self;

    /// <summary>
    /// Release for yn handles, with the same null guard on slot 0.
    /// </summary>
    internal static unsafe void gfx(yn* self)
    {
        CamRefCnt* counted = (CamRefCnt*)*(int*)self;
        if (null == counted)
            return;
        Module1.ild(counted);
    }

    internal static unsafe ha* gfy(yn* self) => *(ha**)((IntPtr)self + 4);

    /// <summary>
    /// Copy-assignment for abl handles, with the same two-slot copy and conditional ile.
    /// </summary>
    [SpecialName]
    internal static unsafe abl* ggc(abl* self, abl* rhs)
    {
        int counted = *(int*)rhs;
        *(int*)self = counted;
        ((int*)self)[1] = ((int*)rhs)[1];
        if (0 != counted)
            Module1.ile((CamRefCnt*)counted);
        return self;
    }

    /// <summary>
    /// Swaps both slots between self and rhs without calling ile or ild, so each referent is held
    /// by exactly as many handles afterwards as before.
    /// </summary>
    internal static unsafe void ggd(abl* self, abl* rhs)
    {
        void* held = (void*)*(int*)((IntPtr)self + 4);
        *(int*)((IntPtr)self + 4) = *(int*)((IntPtr)rhs + 4);
        *(int*)((IntPtr)rhs + 4) = (int)held;
        void* counted = (void*)*(int*)self;
        *(int*)self = *(int*)rhs;
        *(int*)rhs = (int)counted;
    }

    /// <summary>
    /// Copy-assignment for yn handles.
    /// </summary>
    [SpecialName]
    internal static unsafe yn* gge(yn* self, yn* rhs)
    {
        int counted = *(int*)rhs;
        *(int*)self = counted;
        ((int*)self)[1] = ((int*)rhs)[1];
        if (0 != counted)
            Module1.ile((CamRefCnt*)counted);
        return self;
    }

    /// <summary>
    /// Two-slot swap for yn handles, with no ile or ild calls.
    /// </summary>
    internal static unsafe void ggf(yn* self, yn* rhs)
    {
        void* held = (void*)*(int*)((IntPtr)self + 4);
        *(int*)((IntPtr)self + 4) = *(int*)((IntPtr)rhs + 4);
        *(int*)((IntPtr)rhs + 4) = (int)held;
        void* counted = (void*)*(int*)self;
        *(int*)self = *(int*)rhs;
        *(int*)rhs = (int)counted;
    }

    /// <summary>
    /// Builds a yn handle from a raw pointer, with the same dual-slot store and null check as gdh.
    /// </summary>
    internal static unsafe yn* ggg(yn* self, ha* ptr, int __unnamed001)
    {
        *(int*)self = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (null != ptr)
            Module1.ile((CamRefCnt*)ptr);
        return self;
    }

    /// <summary>
    /// Builds an abl handle from a raw pointer; a null pointer leaves an empty handle.
    /// </summary>
    internal static unsafe abl* ggh(abl* self, ls* ptr, int __unnamed001)
    {
        *(int*)self = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (null != ptr)
            Module1.ile((CamRefCnt*)ptr);
        return self;
    }

    /// <summary>
    /// Builds a CamString whose slot 0 is zero and whose slot at offset 4 holds p; p is not passed
    /// to ile.
    /// </summary>
    internal static unsafe CamString* ggi(CamString* self, h.abj* p)
    {
        *(int*)self = 0;
        *(int*)((IntPtr)self + 4) = (int)p;
        return self;
    }

    internal static unsafe CamString* ggj(CamString* self, h.j* p)
    {
        *(int*)self = 0;
        *(int*)((IntPtr)self + 4) = (int)p;
        return self;
    }

    /// <summary>
    /// Hands the object to ilb under its CamException type.
    /// </summary>
    internal static unsafe void ggk(CamXNullValue* self) => Module1.ilb((CamException*)self);

    internal static unsafe co* ggp(abo* self) => (co*)self;

    /// <summary>
    /// Null construction: both slots are zero, so ggr on this handle returns without calling ild.
    /// </summary>
    internal static unsafe abp* ggq(abp* self, abp.null_proxy* proxy)
    {
        *(int*)self = 0;
        *(int*)((IntPtr)self + 4) = 0;
        return self;
    }

    internal static unsafe void ggr(abp* self)
    {
        CamRefCnt* counted = (CamRefCnt*)*(int*)self;
        if (null == counted)
            return;
        Module1.ild(counted);
    }

    /// <summary>
    /// Copy-assignment for dq handles.
    /// </summary>
    [SpecialName]
    internal static unsafe dq* ggs(dq* self, dq* rhs)
    {
        int counted = *(int*)rhs;
        *(int*)self = counted;
        ((int*)self)[1] = ((int*)rhs)[1];
        if (0 != counted)
            Module1.ile((CamRefCnt*)counted);
        return self;
    }

    /// <summary>
    /// Typed slot of a dq handle.
    /// </summary>
    internal static unsafe CamGeometry* ggt(dq* self) => *(CamGeometry**)((IntPtr)self + 4);

    /// <summary>
    /// Release for vm handles; a null slot 0 is skipped.
    /// </summary>
    internal static unsafe void ggu(vm* self)
    {
        CamRefCnt* counted = (CamRefCnt*)*(int*)self;
        if (null == counted)
            return;
        Module1.ild(counted);
    }

    internal static unsafe CamRasterGeometry* ggv(vm* self) => *(CamRasterGeometry**)((IntPtr)self + 4);

    internal static unsafe void ggw(abr* self)
    {
        CamRefCnt* counted = (CamRefCnt*)*(int*)self;
        if (null == counted)
            return;
        Module1.ild(counted);
    }

    internal static unsafe CamMeshGeometry* ggx(abr* self) => *(CamMeshGeometry**)((IntPtr)self + 4);

    internal static unsafe void ggy(abt* self)
    {
        CamRefCnt* counted = (CamRefCnt*)*(int*)self;
        if (null == counted)
            return;
        Module1.ild(counted);
    }

    internal static unsafe CamPointGeometry* ggz(abt* self) => *(CamPointGeometry**)((IntPtr)self + 4);

    /// <summary>
    /// Builds an abp handle from a raw pointer, which goes into both slots and is passed to ile
    /// when non-null.
    /// </summary>
    internal static unsafe abp* gha(abp* self, CamProjectParams* ptr, int __unnamed001)
    {
        *(int*)self = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (null != ptr)
            Module1.ile((CamRefCnt*)ptr);
        return self;
    }

    internal static unsafe CamCondition* ghc(pq* self) => *(CamCondition**)((IntPtr)self + 4);

    internal static unsafe dm* ghd(dk* self) => *(dm**)((IntPtr)self + 4);

    internal static unsafe pq* ghe(abw* self) => (pq*)self;

    internal static unsafe CamSunPosition* ghf(dx* self) => *(CamSunPosition**)((IntPtr)self + 4);

    internal static unsafe dk* ghg(abv* self) => (dk*)self;

    internal static unsafe dx* ghh(abx* self) => (dx*)self;

    /// <summary>
    /// Two-slot swap for dx handles, with no ile or ild calls.
    /// </summary>
    internal static unsafe void ghj(dx* self, dx* rhs)
    {
        void* held = (void*)*(int*)((IntPtr)self + 4);
        *(int*)((IntPtr)self + 4) = *(int*)((IntPtr)rhs + 4);
        *(int*)((IntPtr)rhs + 4) = (int)held;
        void* counted = (void*)*(int*)self;
        *(int*)self = *(int*)rhs;
        *(int*)rhs = (int)counted;
    }

    internal static unsafe dx* ghk(dx* self, CamSunPosition* ptr, int __unnamed001)
    {
        *(int*)self = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (null != ptr)
            Module1.ile((CamRefCnt*)ptr);
        return self;
    }

    /// <summary>
    /// Two-slot swap for fn handles.
    /// </summary>
    internal static unsafe void ghl(fn* self, fn* rhs)
    {
        void* held = (void*)*(int*)((IntPtr)self + 4);
        *(int*)((IntPtr)self + 4) = *(int*)((IntPtr)rhs + 4);
        *(int*)((IntPtr)rhs + 4) = (int)held;
        void* counted = (void*)*(int*)self;
        *(int*)self = *(int*)rhs;
        *(int*)rhs = (int)counted;
    }

    /// <summary>
    /// Two-slot swap for pq handles.
    /// </summary>
    internal static unsafe void ghn(pq* self, pq* rhs)
    {
        void* held = (void*)*(int*)((IntPtr)self + 4);
        *(int*)((IntPtr)self + 4) = *(int*)((IntPtr)rhs + 4);
        *(int*)((IntPtr)rhs + 4) = (int)held;
        void* counted = (void*)*(int*)self;
        *(int*)self = *(int*)rhs;
        *(int*)rhs = (int)counted;
    }

    internal static unsafe void ghr(db* self)
    {
        CamRefCnt* counted = (CamRefCnt*)*(int*)self;
        if (null == counted)
            return;
        Module1.ild(counted);
    }

    internal static unsafe dd* ghs(db* self) => *(dd**)((IntPtr)self + 4);

    /// <summary>
    /// Null construction for zs: both slots are zeroed, so ghu has nothing to release.
    /// </summary>
    internal static unsafe zs* ght(zs* self, zs.null_proxy* proxy)
    {
        *(int*)self = 0;
        *(int*)((IntPtr)self + 4) = 0;
        return self;
    }

    internal static unsafe void ghu(zs* self)
    {
        CamRefCnt* counted = (CamRefCnt*)*(int*)self;
        if (null == counted)
            return;
        Module1.ild(counted);
    }

    /// <summary>
    /// Null construction for abz: both slots are zeroed, so giq has nothing to release.
    /// </summary>
    internal static unsafe abz* ghv(abz* self, abz.null_proxy* proxy)
    {
        *(int*)self = 0;
        *(int*)((IntPtr)self + 4) = 0;
        return self;
    }

    internal static unsafe void ghw(acb* self)
    {
        CamRefCnt* counted = (CamRefCnt*)*(int*)self;
        if (null == counted)
            return;
        Module1.ild(counted);
    }

    internal static unsafe CamDataSet* ghx(acb* self) => *(CamDataSet**)((IntPtr)self + 4);

    /// <summary>
    /// Copy-assignment for zu handles.
    /// </summary>
    [SpecialName]
    internal static unsafe zu* ghy(zu* self, zu* rhs)
    {
        int counted = *(int*)rhs;
        *(int*)self = counted;
        ((int*)self)[1] = ((int*)rhs)[1];
        if (0 != counted)
            Module1.ile((CamRefCnt*)counted);
        return self;
    }

    internal static unsafe void ghz(zu* self)
    {
        CamRefCnt* counted = (CamRefCnt*)*(int*)self;
        if (null == counted)
            return;
        Module1.ild(counted);
    }

    internal static unsafe CamFeatureEnumerator* gia(zu* self) => *(CamFeatureEnumerator**)((IntPtr)self + 4);

    internal static unsafe void gib(vj* self)
    {
        CamRefCnt* counted = (CamRefCnt*)*(int*)self;
        if (null == counted)
            return;
        Module1.ild(counted);
    }

    internal static unsafe void gic(ace* self)
    {
        CamRefCnt* counted = (CamRefCnt*)*(int*)self;
        if (null == counted)
            return;
        Module1.ild(counted);
    }

    internal static unsafe acf* gid(ace* self) => *(acf**)((IntPtr)self + 4);

    /// <summary>
    /// Builds a zs handle from a raw pointer, passing it to ile when non-null.
    /// </summary>
    internal static unsafe zs* gie(zs* self, CamFeatureQuery* ptr, int __unnamed001)
    {
        *(int*)self = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (null != ptr)
            Module1.ile((CamRefCnt*)ptr);
        return self;
    }

    internal static unsafe abz* gif(abz* self, CamQuery* ptr, int __unnamed001)
    {
        *(int*)self = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (null != ptr)
            Module1.ile((CamRefCnt*)ptr);
        return self;
    }

    /// <summary>
    /// Hands the object to ilb under its CamException type.
    /// </summary>
    internal static unsafe void gig(CamXPropertyFrozen* self) => Module1.ilb((CamException*)self);

    internal static unsafe void gil(CamXPropertyReadOnly* self) => Module1.ilb((CamException*)self);

    internal static unsafe void giq(abz* self)
    {
        CamRefCnt* counted = (CamRefCnt*)*(int*)self;
        if (null == counted)
            return;
        Module1.ild(counted);
    }

    internal static unsafe cn* gis(dn* self) => *(cn**)((IntPtr)self + 4);

    [SpecialName]
    internal static unsafe cs* git(cs* self, cs* rhs)
    {
        int counted = *(int*)rhs;
        *(int*)self = counted;
        ((int*)self)[1] = ((int*)rhs)[1];
        if (0 != counted)
            Module1.ile((CamRefCnt*)counted);
        return self;
    }

    /// <summary>
    /// Builds a dn handle from a raw pointer.
    /// </summary>
    internal static unsafe dn* giv(dn* self, cn* ptr, int __unnamed001)
    {
        *(int*)self = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (null != ptr)
            Module1.ile((CamRefCnt*)ptr);
        return self;
    }

    internal static unsafe zu* giw(zu* self, CamFeatureEnumerator* ptr, int __unnamed001)
    {
        *(int*)self = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (null != ptr)
            Module1.ile((CamRefCnt*)ptr);
        return self;
    }

    internal static unsafe acs* giy(acr* self) => *(acs**)((IntPtr)self + 4);

    /// <summary>
    /// Reads the int at offset 8 of an aeg.
    /// </summary>
    internal static unsafe int gjb(aeg* self) => *(int*)((IntPtr)self + 8);

    /// <summary>
    /// Reads the int at offset 12 of an aeg.
    /// </summary>
    internal static unsafe int gjc(aeg* self) => *(int*)((IntPtr)self + 12);

    /// <summary>
    /// Reinterprets a node as a pointer to its first pointer-sized field, at the same address.
    /// </summary>
    internal static unsafe std.aep._Node** gjj(std.aep._Node* _Pnode) => (std.aep._Node**)_Pnode;

    /// <summary>
    /// Overload that returns self without writing anything.
    /// </summary>
    internal static unsafe aea* gjk(aea* self) => self;

    internal static unsafe void gkj(aex* self)
    {
    }

    internal static unsafe void gkl(aex* self, std.aev* inoutvec)
    {
    }

    /// <summary>
    /// Always returns 6, whatever self holds.
    /// </summary>
    internal static unsafe int gkt(ady* self) => 6;

    /// <summary>
    /// Rectangle layout as four 16-bit fields: xmin at 0, ymin at 2, xmax at 4, ymax at 6. The
    /// values are stored as given, with no ordering check.
    /// </summary>
    internal static unsafe aea* gjk(
      aea* self,
      ushort xmin,
      ushort ymin,
      ushort xmax,
      ushort ymax)
    {
      *(ushort*) self = xmin;
      *(ushort*) ((IntPtr) self + 2) = ymin;
      *(ushort*) ((IntPtr) self + 4) = xmax;
      *(ushort*) ((IntPtr) self + 6) = ymax;
      return self;
    }

    /// <summary>
    /// Copies all four coordinates from r into self.
    /// </summary>
    [SpecialName]
    internal static unsafe aea* gjk(aea* self, aea* r)
    {
      *(ushort*) self = *(ushort*) r;
      *(ushort*) ((IntPtr) self + 2) = *(ushort*) ((IntPtr) r + 2);
      *(ushort*) ((IntPtr) self + 4) = *(ushort*) ((IntPtr) r + 4);
      *(ushort*) ((IntPtr) self + 6) = *(ushort*) ((IntPtr) r + 6);
      return self;
    }

    /// <summary>
    /// Same release pattern as geb, for afg vectors.
    /// </summary>
    internal static unsafe void gkw(std.afg* self)
    {
        void* buffer = (void*)*(int*)((IntPtr)self + 4);
        if (null != buffer)
            Module1.delete(buffer);
        *(int*)((IntPtr)self + 4) = 0;
        *(int*)((IntPtr)self + 8) = 0;
        *(int*)((IntPtr)self + 12) = 0;
    }

    internal static unsafe void gkz(std.afl* self)
    {
    }

    /// <summary>
    /// Getters for xmin, ymin, xmax and ymax follow, at offsets 0, 2, 4 and 6.
    /// </summary>
    internal static unsafe ushort glb(aea* self) => *(ushort*)self;

    internal static unsafe ushort glc(aea* self) => *(ushort*)((IntPtr)self + 2);

    internal static unsafe ushort gld(aea* self) => *(ushort*)((IntPtr)self + 4);

    internal static unsafe ushort gle(aea* self) => *(ushort*)((IntPtr)self + 6);

    /// <summary>
    /// Capacity in 8-byte elements. A null begin yields 0 before any subtraction, and otherwise the
    /// result is (capacity end − begin) &gt;&gt; 3, for example 0x3000 to 0x3040 gives 8.
    /// </summary>
    internal static unsafe uint glf(std.aev* self)
    {
      int begin = *(int*) ((IntPtr) self + 4);
      int capacity;
      if (begin == 0)
        capacity = 0;
      else
        capacity = *(int*) ((IntPtr) self + 12) - begin >> 3;
      return (uint) capacity;
    }

    /// <summary>
    /// End iterator for an aev, copied from offset 8.
    /// </summary>
    internal static unsafe std.afq* glg(
      std.aev* self,
      std.afq* result)
    {
      *(int*) result = *(int*) ((IntPtr) self + 8);
      return result;
    }

    /// <summary>
    /// Element count of an aev: the distance from begin to end divided by 8.
    /// </summary>
    internal static unsafe uint glh(std.aev* self) => (uint)(*(int*)((IntPtr)self + 8) - *(int*)((IntPtr)self + 4) >> 3);

    internal static unsafe void gll(std.afg* self)
    {
        void* buffer = (void*)*(int*)((IntPtr)self + 4);
        if (null != buffer)
            Module1.delete(buffer);
        *(int*)((IntPtr)self + 4) = 0;
        *(int*)((IntPtr)self + 8) = 0;
        *(int*)((IntPtr)self + 12) = 0;
    }

    internal static unsafe void glm(std.afr* self)
    {
    }

    [SpecialName]
    internal static unsafe std.afj* gln(std.afj* self, std.afj* other) => self;

    /// <summary>
    /// Capacity for 4-byte elements: 0 when begin is null, otherwise (capacity end − begin)
    /// &gt;&gt; 2.
    /// </summary>
    internal static unsafe uint glo(std.aeb* self)
    {
      int begin = *(int*) ((IntPtr) self + 4);
      int capacity;
      if (begin == 0)
        capacity = 0;
      else
        capacity = *(int*) ((IntPtr) self + 12) - begin >> 2;
      return (uint) capacity;
    }

    /// <summary>
    /// End iterator for an aeb, copied from offset 8.
    /// </summary>
    internal static unsafe std.afs* glp(
      std.aeb* self,
      std.afs* result)
    {
      *(int*) result = *(int*) ((IntPtr) self + 8);
      return result;
    }

    /// <summary>
    /// Element count of an aeb, counting 4 bytes per element.
    /// </summary>
    internal static unsafe uint glq(std.aeb* self) => (uint)(*(int*)((IntPtr)self + 8) - *(int*)((IntPtr)self + 4) >> 2);

    /// <summary>
    /// Writes _Count copies of the pointer in *_Val into consecutive 4-byte slots starting at _Ptr,
    /// and returns the address just past the last one.
    /// </summary>
    internal static unsafe adz** gls(
      std.aeb* self,
      adz** _Ptr,
      uint _Count,
      adz** _Val)
    {
      uint remaining = _Count;
      adz** cursor = _Ptr;
      // A zero count writes nothing, but the returned address is still computed, and equals _Ptr.
      if (0U < _Count)
      {
        do
        {
          *(int*) cursor = *(int*) _Val;
          --remaining;
          cursor = (adz**) ((IntPtr) cursor + 4);
        }
        while (remaining > 0U);
      }
      // For example, _Count 3 returns _Ptr + 12, the end of the filled range.
      return (adz**) ((IntPtr) _Ptr + (int) (_Count * 4U));
    }

    internal static unsafe void glt(std.agc* self, afc** _Ptr, uint __unnamed001) => Module1.delete((void*)_Ptr);

    internal static unsafe std.afq* glu(std.aev* self, std.afq* result)
    {
      *(int*) result = *(int*) ((IntPtr) self + 4);
      return result;
    }

    /// <summary>
    /// Same allocation steps as geg, for afg storage of 8-byte afh elements: it returns false for
    /// zero, checks the limit, and sets begin = end = buffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool glw(std.afg* self, uint _Capacity)
    {
      *(int*) ((IntPtr) self + 4) = 0;
      *(int*) ((IntPtr) self + 8) = 0;
      *(int*) ((IntPtr) self + 12) = 0;
      if (_Capacity == 0U)
        return false;
      // Over-limit requests go to gmo before gmp allocates.
      if (536870911U < _Capacity)
        Module1.gmo();
      std.afh* buffer = (std.afh*) Module1.gmp((std.afj*) self, _Capacity);
      *(int*) ((IntPtr) self + 4) = (int) buffer;
      *(int*) ((IntPtr) self + 8) = (int) buffer;
      *(int*) ((IntPtr) self + 12) = (int) ((int) _Capacity * 8 + (long) buffer);
      return true;
    }

    internal static unsafe void glx(std.afg* self, std.afh* _First, std.afh* _Last)
    {
    }

    internal static unsafe void glz(std.afj* self, std.afh* _Ptr, uint __unnamed001) => Module1.delete((void*)_Ptr);

    /// <summary>
    /// Begin iterator for an aeb, copied from offset 4.
    /// </summary>
    internal static unsafe std.afs* gma(std.aeb* self, std.afs* result)
    {
      *(int*) result = *(int*) ((IntPtr) self + 4);
      return result;
    }

    internal static unsafe std.afq* gmc(
      std.afq* self,
      aea* _Ptr)
    {
      *(int*) self = (int) _Ptr;
      return self;
    }

    /// <summary>
    /// Distance between two acx iterators in 8-byte elements, for example 0x1010 − 0x1000 gives 2.
    /// It is negative when self precedes _Right.
    /// </summary>
    internal static unsafe int gme(std.acx* self, std.acx* _Right) => *(int*)self - *(int*)_Right >> 3;

    internal static unsafe std.afs* gmf(
      std.afs* self,
      adz** _Ptr)
    {
      *(int*) self = (int) _Ptr;
      return self;
    }

    /// <summary>
    /// Distance between acy iterators in 4-byte elements.
    /// </summary>
    internal static unsafe int gmh(std.acy* self, std.acy* _Right) => *(int*) self - *(int*) _Right >> 2;

    internal static unsafe uint gmi(std.aev* self) => 536870911;

    internal static unsafe void gmj(std.aev* self, aea* _First, aea* _Last)
    {
    }

    internal static unsafe void gml(std.agj* self, aea* _Ptr, uint __unnamed001) => Module1.delete((void*)_Ptr);

    internal static unsafe uint gmn(std.afg* self) => 536870911;

    /// <summary>
    /// 1073741823 × 4 = 4,294,967,292, the element limit for 4-byte elements in a 32-bit byte
    /// count.
    /// </summary>
    internal static unsafe uint gmq(std.aeb* self) => 1073741823;

    internal static unsafe void gmr(
      std.aeb* self,
      adz** _First,
      adz** _Last)
    {
    }

    internal static unsafe void gmt(std.agl* self, adz** _Ptr, uint __unnamed001) => Module1.delete((void*)_Ptr);

    /// <summary>
    /// Advances the iterator in place by _Off elements of 8 bytes, for example _Off 2 adds 16. A
    /// negative _Off moves it backward.
    /// </summary>
    internal static unsafe std.afq* gmv(std.afq* self, int _Off)
    {
      *(int*) self = *(int*) self + (_Off << 3);
      return self;
    }

    internal static unsafe std.acx* gmw(std.acx* self, aea* _Ptr)
    {
      *(int*) self = (int) _Ptr;
      return self;
    }

    /// <summary>
    /// Advances the iterator in place by _Off elements of 4 bytes.
    /// </summary>
    internal static unsafe std.afs* gmx(std.afs* self, int _Off)
    {
      *(int*) self += _Off << 2;
      return self;
    }

    internal static unsafe std.acy* gmy(std.acy* self, adz** _Ptr)
    {
      *(int*) self = (int) _Ptr;
      return self;
    }

    internal static unsafe uint gmz(std.agj* self) => 536870911;

    internal static unsafe uint gna(std.afj* self) => 536870911;

    internal static unsafe uint gnb(std.agl* self) => 1073741823;

    /// <summary>
    /// Same 8-byte step as gmv, for acx iterators.
    /// </summary>
    internal static unsafe std.acx* gnc(std.acx* self, int _Off)
    {
      *(int*) self = *(int*) self + (_Off << 3);
      return self;
    }

    /// <summary>
    /// Same 4-byte step as gmx, for acy iterators.
    /// </summary>
    internal static unsafe std.acy* gnd(std.acy* self, int _Off)
    {
      *(int*) self = *(int*) self + (_Off << 2);
      return self;
    }

    /// <summary>
    /// Center point: each axis averages min and max in double, so sums above 65535 cannot wrap, and
    /// the result is truncated toward zero. For example, xmin 10 and xmax 15 give 12.5, stored as
    /// 12.
    /// </summary>
    internal static unsafe afe* gnk(aea* self, afe* result)
    {
      *(short*) result = (short) ((uint) (((double) *(ushort*) ((IntPtr) self + 4) + (double) *(ushort*) self) * 0.5) & ushort.MaxValue);
      *(short*) ((IntPtr) result + 2) = (short) ((uint) (((double) *(ushort*) ((IntPtr) self + 6) + (double) *(ushort*) ((IntPtr) self + 2)) * 0.5) & ushort.MaxValue);
      return result;
    }

    /// <summary>
    /// Overlap test with inclusive bounds, so rectangles that only share an edge or a corner count
    /// as overlapping. For example, self x 0..10 and r x 10..20 pass on x.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gnl(aea* self, aea* r) => (uint) *(ushort*) ((IntPtr) r + 4) >= (uint) *(ushort*) self && (uint) *(ushort*) r <= (uint) *(ushort*) ((IntPtr) self + 4) && (uint) *(ushort*) ((IntPtr) r + 6) >= (uint) *(ushort*) ((IntPtr) self + 2) && (uint) *(ushort*) ((IntPtr) r + 2) <= (uint) *(ushort*) ((IntPtr) self + 6);

    /// <summary>
    /// Grows self in place to the union of self and r, taking the smaller min and the larger max on
    /// each axis.
    /// </summary>
    internal static unsafe void gnm(aea* self, aea* r)
    {
        if ((uint) *(ushort*) r <= (uint) *(ushort*) self)
            *(ushort*) ((IntPtr) self + 0) = *(ushort*) r;
        if ((uint) *(ushort*) ((IntPtr) r + 2) <= (uint)*(ushort*)((IntPtr)self + 2))
            *(ushort*) ((IntPtr) self + 2) = *(ushort*) ((IntPtr) r + 2);
        if ((uint) *(ushort*) ((IntPtr) self + 4) <= (uint) *(ushort*) ((IntPtr) r + 4))
            *(ushort*) ((IntPtr) self + 4) = *(ushort*) ((IntPtr) r + 4);
        // When r.ymax is not above self.ymax, self keeps its ymax and the method returns early.
        if ((uint)*(ushort*)((IntPtr)r + 6) <= (uint)*(ushort*)((IntPtr)self + 6))
            return;
        *(ushort*) ((IntPtr) self + 6) = *(ushort*) ((IntPtr) r + 6);
    }

    /// <summary>
    /// Same fill as gls without a return value; a zero count returns before any write.
    /// </summary>
    internal static unsafe void gnr(
      adz** _First,
      uint _Count,
      adz** _Val,
      std.agl* _Al)
    {
      uint remaining = _Count;
      adz** cursor = _First;
      if (0U >= _Count)
        return;
      do
      {
        *(int*) cursor = *(int*) _Val;
        --remaining;
        cursor = (adz**) ((IntPtr) cursor + 4);
      }
      while (remaining > 0U);
    }

    internal static unsafe void gnv(std.afh* _First, std.afh* _Last, std.afj* _Al)
    {
    }

    /// <summary>
    /// Copies the pointers in [_First, _Last) to _Ptr and returns the destination end. memmove_s is
    /// used, so overlapping ranges are handled.
    /// </summary>
    internal static unsafe adz** gnx(
      std.aeb* self,
      adz** _First,
      adz** _Last,
      adz** _Ptr)
    {
      // The byte distance divided by 4 gives the element count, for example 12 bytes gives 3
      // pointers.
      uint count = (uint) (((int) _Last - (int) _First) >> 2);
      int size = (int) count * 4;
      adz** end = (adz**) ((IntPtr) _Ptr + size);
      // An empty range skips the copy, but _Ptr is still returned as the end.
      if (count > 0U)
        Module1.memmove_s((void*) _Ptr, (uint) size, (void*) _First, (uint) size);
      return end;
    }

    /// <summary>
    /// Fills [_First, _Last) with the pointer in *_Val. An empty range (_First == _Last) writes
    /// nothing.
    /// </summary>
    internal static unsafe void gny(adz** _First, adz** _Last, adz** _Val)
    {
      adz** cursor = _First;
      if (_First == _Last)
        return;
      do
      {
        *(int*) cursor = *(int*) _Val;
        cursor = (adz**) ((IntPtr) cursor + 4);
      }
      while (cursor != _Last);
    }

    /// <summary>
    /// Backward copy: [_First, _Last) is placed so that it ends at _Dest, and the new start is
    /// returned. For example, 3 pointers with _Dest 0x500C land at 0x5000.
    /// </summary>
    internal static unsafe adz** gnz(
      adz** _First,
      adz** _Last,
      adz** _Dest)
    {
      int count = ((int) _Last - (int) _First) >> 2;
      int size = count * 4;
      // The start is computed before the copy, so an empty range returns _Dest itself.
      adz** start = (adz**) ((IntPtr) _Dest - size);
      if (count > 0)
        Module1.memmove_s((void*) start, (uint) size, (void*) _First, (uint) size);
      return start;
    }

    internal static unsafe void goa(aea* _First, aea* _Last, std.agj* _Al)
    {
    }

    internal static unsafe void god(adz** _First, adz** _Last, std.agl* _Al)
    {
    }

    /// <summary>
    /// Iterator to the node pointer stored at offset 4 of an aed.
    /// </summary>
    internal static unsafe std.aed.aef* gog(
      std.aed* self,
      std.aed.aef* result)
    {
      *(int*) result = *(int*) ((IntPtr) self + 4);
      return result;
    }

    /// <summary>
    /// Setters for the four rectangle fields follow, with no ordering check against the opposite
    /// edge.
    /// </summary>
    internal static unsafe void glb(aea* self, ushort x) => *(ushort*) ((IntPtr) self + 0) = x;

    internal static unsafe void glc(aea* self, ushort y) => *(ushort*) ((IntPtr) self + 2) = y;

    internal static unsafe void gld(aea* self, ushort x) => *(ushort*) ((IntPtr) self + 4) = x;

    internal static unsafe void gle(aea* self, ushort y) => *(ushort*) ((IntPtr) self + 6) = y;

    /// <summary>
    /// Builds a point from two 16-bit coordinates at offsets 0 and 2.
    /// </summary>
    internal static unsafe afe* goh(afe* self, ushort x, ushort y)
    {
      *(ushort*) self = x;
      *(ushort*) ((IntPtr) self + 2) = y;
      return self;
    }

    /// <summary>
    /// Resets the iterator to a null node.
    /// </summary>
    internal static unsafe std.aed.aef* goi(std.aed.aef* self)
    {
      *(int*) self = 0;
      return self;
    }

    /// <summary>
    /// Reads the stored node address and returns the address 8 bytes past it, where the node's
    /// EventListener pointer sits.
    /// </summary>
    internal static unsafe aec.EventListener** goj(std.aed.aef* self) => (aec.EventListener**) (*(int*) self + 8);

    /// <summary>
    /// Iterator inequality, comparing stored node addresses.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gol(std.aed.aee* self, std.aed.aee* _Right) => 0 != (*(int*) self != *(int*) _Right ? 1 : 0);
}
