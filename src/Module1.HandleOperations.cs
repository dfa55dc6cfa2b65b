/*
 * Provides raw-memory helpers for two-slot handles, 4-byte boxed values, deleting destructors and
 * a linked-node container in the std namespace, reading and writing fields at fixed int and byte
 * offsets. Each handle is two 32-bit ints: slot 0 holds the address passed to ile and ild as a
 * CamRefCnt*, and slot 1 holds the same address typed for its payload. Construct fills both slots
 * and passes a non-null address to ile, Assign copies both slots and passes the new slot 0 to ile,
 * Swap trades slots with no calls, and Release passes slot 0 to ild. Get reads slot 1 back.
 * Addresses are stored through int casts, so this layout only holds addresses that fit in 32 bits.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using std;

internal partial class Module1
{
    /// <summary>
    /// Leaves self untouched and returns it without reading other, so assigning one aok to another
    /// copies no data.
    /// </summary>
    [SpecialName]
    internal static unsafe aok* Assign(
        aok* self,
        aok* other)
    {
        return self;
    }

    /// <summary>
    /// Same as the aok overload: self is returned as is and other is not read.
    /// </summary>
    [SpecialName]
    internal static unsafe aox* Assign(
        aox* self,
        aox* other)
    {
        return self;
    }

    /// <summary>
    /// For ape too, assignment moves nothing and hands back self so calls can be chained.
    /// </summary>
    [SpecialName]
    internal static unsafe ape* Assign(
        ape* self,
        ape* other)
    {
        return self;
    }

    /// <summary>
    /// The object's address is passed unchanged to ilb as a CamException*, so the teardown for
    /// CamXIndexOutOfBounds is whatever ilb does for that address.
    /// </summary>
    internal static unsafe void Destroy(
        CamXIndexOutOfBounds* self)
    {
        ilb((CamException*)self);
    }

    /// <summary>
    /// Copies both slots from rhs and then passes the new slot 0 to ile. For example, rhs {0x2000,
    /// 0x2000} leaves self as {0x2000, 0x2000} and makes one ile(0x2000) call, while rhs {0, 0}
    /// leaves self as {0, 0} with no call.
    /// </summary>
    [SpecialName]
    internal static unsafe aqe* Assign(
        aqe* self,
        aqe* rhs)
    {
        // Slot 0 is read into a local before self is written, so self-assignment still works: the
        // same values are written back and ile still receives the address.
        int reference = ((int*)rhs)[0];
        ((int*)self)[0] = reference;
        ((int*)self)[1] = ((int*)rhs)[1];
        // A zero slot 0 marks an empty handle, and nothing is passed to ile for it.
        if (reference != 0)
        {
            ile((CamRefCnt*)reference);
        }
        return self;
    }

    /// <summary>
    /// Passes only slot 0 to ild. Slot 1 is never read, and neither slot is cleared, so the handle
    /// keeps both addresses after the call.
    /// </summary>
    internal static unsafe void Release(
        aqe* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        // A null slot 0, as left by ConstructNull or by Construct with a null pointer, makes
        // Release a no-op.
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// Returns slot 1 retyped with no null check, so an empty handle yields null. Every writer in
    /// this file keeps the two slots equal: Construct writes ptr to both, Assign and Swap move them
    /// together, and ConstructNull zeroes both.
    /// </summary>
    internal static unsafe CamSnapshot* Get(
        aqe* self)
    {
        return (CamSnapshot*)((int*)self)[1];
    }

    /// <summary>
    /// Stores ptr in both slots. For example, ptr 0x2000 gives {0x2000, 0x2000} and one ile(0x2000)
    /// call, and null gives {0, 0} with no call. The snapshot's own address, with no offset, is
    /// what ile receives as a CamRefCnt*.
    /// </summary>
    internal static unsafe aqe* Construct(
        aqe* self,
        CamSnapshot* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    /// <summary>
    /// Always returns CamRenderer.Dotnet and reads no state.
    /// </summary>
    internal static CamRenderer GetRenderer()
    {
        return CamRenderer.Dotnet;
    }

    /// <summary>
    /// Uses the same slot-0 rule as the aqe handle: ild runs only for a non-null address, and both
    /// slots stay as they were.
    /// </summary>
    internal static unsafe void Release(
        amn* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// Reads the CamBitmapDrawable address from slot 1. Because the slots are kept equal, this is
    /// also the address that Release hands to ild.
    /// </summary>
    internal static unsafe CamBitmapDrawable* Get(
        amn* self)
    {
        return (CamBitmapDrawable*)((int*)self)[1];
    }

    /// <summary>
    /// The aqi handle is released through slot 0 in the same way.
    /// </summary>
    internal static unsafe void Release(
        aqi* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// The payload of aqi is a CamWindowDrawable read from slot 1.
    /// </summary>
    internal static unsafe CamWindowDrawable* Get(
        aqi* self)
    {
        return (CamWindowDrawable*)((int*)self)[1];
    }

    /// <summary>
    /// Releases a dk handle. Its payload type dm is the one that the dk Construct takes.
    /// </summary>
    internal static unsafe void Release(
        dk* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// Returns the dm pointer stored by the dk Construct, unchanged.
    /// </summary>
    internal static unsafe dm* Get(
        dk* self)
    {
        return (dm*)((int*)self)[1];
    }

    /// <summary>
    /// Releases an aqk handle, whose Construct takes a cn pointer.
    /// </summary>
    internal static unsafe void Release(
        aqk* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// Reads slot 1 of a cu handle as a CamDrawable*, using the same two-int layout as the other
    /// handles.
    /// </summary>
    internal static unsafe CamDrawable* Get(
        cu* self)
    {
        return (CamDrawable*)((int*)self)[1];
    }

    /// <summary>
    /// (&amp;self)[0] is just self, so this returns the same address retyped as ami*. No memory is
    /// read or copied.
    /// </summary>
    internal static unsafe ami* GetValue(
        aqm* self)
    {
        return (ami*)(&self)[0];
    }

    /// <summary>
    /// Gives the boxed CamRenderingHint in place by retyping self. Writes through the result change
    /// the box itself.
    /// </summary>
    internal static unsafe CamRenderingHint* GetValue(
        aqn* self)
    {
        return (CamRenderingHint*)(&self)[0];
    }

    /// <summary>
    /// Copies exactly one 32-bit int from value into self, so the hint is treated as a 4-byte
    /// value. Both pointers must be non-null.
    /// </summary>
    internal static unsafe void SetValue(
        aqn* self,
        CamRenderingHint* value)
    {
        *(int*)self = *(int*)value;
    }

    /// <summary>
    /// Retypes the aqq box as CamViewStartPosition* without a copy.
    /// </summary>
    internal static unsafe CamViewStartPosition* GetValue(
        aqq* self)
    {
        return (CamViewStartPosition*)(&self)[0];
    }

    /// <summary>
    /// Overwrites the first 4 bytes of the box with the first 4 bytes of value. No other bytes are
    /// touched.
    /// </summary>
    internal static unsafe void SetValue(
        aqq* self,
        CamViewStartPosition* value)
    {
        *(int*)self = *(int*)value;
    }

    /// <summary>
    /// Releases a gm handle, whose payload is the CamUpdateRegion stored by its Construct.
    /// </summary>
    internal static unsafe void Release(
        gm* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// The cn address goes into both slots and, when non-null, to ile as a CamRefCnt* at the same
    /// address.
    /// </summary>
    internal static unsafe aqk* Construct(
        aqk* self,
        cn* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    /// <summary>
    /// For dk the payload dm is stored twice, and ile runs only for a non-null dm.
    /// </summary>
    internal static unsafe dk* Construct(
        dk* self,
        dm* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    /// <summary>
    /// Wraps a CamUpdateRegion. A null region gives the empty {0, 0} handle that Release skips.
    /// </summary>
    internal static unsafe gm* Construct(
        gm* self,
        CamUpdateRegion* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    /// <summary>
    /// Returns the aqu pointer that the aqt Construct stored, so a Construct then Get round trip
    /// gives back the same address.
    /// </summary>
    internal static unsafe aqu* Get(
        aqt* self)
    {
        return (aqu*)((int*)self)[1];
    }

    /// <summary>
    /// Exposes the boxed CamMap.BlendOperation in place. The result aliases self.
    /// </summary>
    internal static unsafe CamMap.BlendOperation* GetValue(
        are* self)
    {
        return (CamMap.BlendOperation*)(&self)[0];
    }

    /// <summary>
    /// Stores the blend operation as a single 4-byte copy from value.
    /// </summary>
    internal static unsafe void SetValue(
        are* self,
        CamMap.BlendOperation* value)
    {
        *(int*)self = *(int*)value;
    }

    /// <summary>
    /// Same copy-then-ile assignment as for aqe. Reading rhs first keeps arf self-assignment
    /// correct.
    /// </summary>
    [SpecialName]
    internal static unsafe arf* Assign(
        arf* self,
        arf* rhs)
    {
        int reference = ((int*)rhs)[0];
        ((int*)self)[0] = reference;
        ((int*)self)[1] = ((int*)rhs)[1];
        if (reference != 0)
        {
            ile((CamRefCnt*)reference);
        }
        return self;
    }

    /// <summary>
    /// Releases an arj handle through its slot 0.
    /// </summary>
    internal static unsafe void Release(
        arj* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// Slot 1 of arj holds a CamImageTextureMap address.
    /// </summary>
    internal static unsafe CamImageTextureMap* Get(
        arj* self)
    {
        return (CamImageTextureMap*)((int*)self)[1];
    }

    /// <summary>
    /// Retypes the qn box as CamPoint* in place. No SetValue for qn appears among these helpers.
    /// </summary>
    internal static unsafe CamPoint* GetValue(
        qn* self)
    {
        return (CamPoint*)(&self)[0];
    }

    /// <summary>
    /// The CamApplyType box is given back as its own address.
    /// </summary>
    internal static unsafe CamApplyType* GetValue(
        arx* self)
    {
        return (CamApplyType*)(&self)[0];
    }

    /// <summary>
    /// Copies one int, so only the first 4 bytes of CamApplyType are set.
    /// </summary>
    internal static unsafe void SetValue(
        arx* self,
        CamApplyType* value)
    {
        *(int*)self = *(int*)value;
    }

    /// <summary>
    /// Releases an od handle, whose slot 1 holds the CamMap from its Construct.
    /// </summary>
    internal static unsafe void Release(
        od* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// Returns the CamMap pointer exactly as stored, which may be null.
    /// </summary>
    internal static unsafe CamMap* Get(
        od* self)
    {
        return (CamMap*)((int*)self)[1];
    }

    /// <summary>
    /// Releases an og handle, which wraps a CamMapApplier.
    /// </summary>
    internal static unsafe void Release(
        og* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe CamMapApplier* Get(
        og* self)
    {
        return (CamMapApplier*)((int*)self)[1];
    }

    /// <summary>
    /// Stores the CamMap address in both slots. A null map gives the empty handle.
    /// </summary>
    internal static unsafe od* Construct(
        od* self,
        CamMap* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    /// <summary>
    /// Retypes the asa box as an ajd handle pointer, so the result can be passed to the ajd Assign
    /// and Swap.
    /// </summary>
    internal static unsafe ajd* GetValue(
        asa* self)
    {
        return (ajd*)(&self)[0];
    }

    /// <summary>
    /// Copies both slots of another ajd handle and passes the copied slot 0 to ile when it is
    /// non-zero.
    /// </summary>
    [SpecialName]
    internal static unsafe ajd* Assign(
        ajd* self,
        ajd* rhs)
    {
        int reference = ((int*)rhs)[0];
        ((int*)self)[0] = reference;
        ((int*)self)[1] = ((int*)rhs)[1];
        if (reference != 0)
        {
            ile((CamRefCnt*)reference);
        }
        return self;
    }

    /// <summary>
    /// Exchanges slot 1 and then slot 0 without calling ile or ild, so each address keeps the same
    /// number of handles holding it. For example, self {A, A} and rhs {B, B} end as {B, B} and {A,
    /// A}. With self == rhs each slot is read into the temporary and written back unchanged.
    /// </summary>
    internal static unsafe void Swap(
        ajd* self,
        ajd* rhs)
    {
        nl* value = (nl*)((int*)self)[1];
        ((int*)self)[1] = ((int*)rhs)[1];
        ((int*)rhs)[1] = (int)value;
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        ((int*)self)[0] = ((int*)rhs)[0];
        ((int*)rhs)[0] = (int)reference;
    }

    /// <summary>
    /// Assignment for su handles: both slots are copied, then ile gets the new slot 0 if it is
    /// non-zero.
    /// </summary>
    [SpecialName]
    internal static unsafe su* Assign(
        su* self,
        su* rhs)
    {
        int reference = ((int*)rhs)[0];
        ((int*)self)[0] = reference;
        ((int*)self)[1] = ((int*)rhs)[1];
        if (reference != 0)
        {
            ile((CamRefCnt*)reference);
        }
        return self;
    }

    /// <summary>
    /// Slot 1 of su holds a CamView address.
    /// </summary>
    internal static unsafe CamView* Get(
        su* self)
    {
        return (CamView*)((int*)self)[1];
    }

    /// <summary>
    /// Releases an asb handle, which wraps a CamPerformanceReport.
    /// </summary>
    internal static unsafe void Release(
        asb* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// Returns the CamPerformanceReport stored in slot 1.
    /// </summary>
    internal static unsafe CamPerformanceReport* Get(
        asb* self)
    {
        return (CamPerformanceReport*)((int*)self)[1];
    }

    /// <summary>
    /// Releases an asd handle around a CamProfiler.
    /// </summary>
    internal static unsafe void Release(
        asd* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe CamProfiler* Get(
        asd* self)
    {
        return (CamProfiler*)((int*)self)[1];
    }

    /// <summary>
    /// Returns the asg pointer that the asf Construct placed in slot 1.
    /// </summary>
    internal static unsafe asg* Get(
        asf* self)
    {
        return (asg*)((int*)self)[1];
    }

    /// <summary>
    /// Gives the boxed PerformanceData at the box's own address.
    /// </summary>
    internal static unsafe CamPerformanceReportItem.PerformanceData* GetValue(
        ash* self)
    {
        return (CamPerformanceReportItem.PerformanceData*)(&self)[0];
    }

    /// <summary>
    /// Writes only the first 4 bytes of PerformanceData from value.
    /// </summary>
    internal static unsafe void SetValue(
        ash* self,
        CamPerformanceReportItem.PerformanceData* value)
    {
        *(int*)self = *(int*)value;
    }

    /// <summary>
    /// Retypes the dt box as CamId* without copying.
    /// </summary>
    internal static unsafe CamId* GetValue(
        dt* self)
    {
        return (CamId*)(&self)[0];
    }

    /// <summary>
    /// The tool update mode box is exposed in place.
    /// </summary>
    internal static unsafe CamToolUpdateMode* GetValue(
        asj* self)
    {
        return (CamToolUpdateMode*)(&self)[0];
    }

    /// <summary>
    /// The tool update mode is set by copying a single 32-bit int.
    /// </summary>
    internal static unsafe void SetValue(
        asj* self,
        CamToolUpdateMode* value)
    {
        *(int*)self = *(int*)value;
    }

    /// <summary>
    /// Retypes the ask box as CamToolMoveMode*.
    /// </summary>
    internal static unsafe CamToolMoveMode* GetValue(
        ask* self)
    {
        return (CamToolMoveMode*)(&self)[0];
    }

    internal static unsafe void SetValue(
        ask* self,
        CamToolMoveMode* value)
    {
        *(int*)self = *(int*)value;
    }

    /// <summary>
    /// Retypes the atb box as CamOverviewToolUpdateMode*.
    /// </summary>
    internal static unsafe CamOverviewToolUpdateMode* GetValue(
        atb* self)
    {
        return (CamOverviewToolUpdateMode*)(&self)[0];
    }

    internal static unsafe void SetValue(
        atb* self,
        CamOverviewToolUpdateMode* value)
    {
        *(int*)self = *(int*)value;
    }

    /// <summary>
    /// Retypes the atf box as CamToolCreateMode*.
    /// </summary>
    internal static unsafe CamToolCreateMode* GetValue(
        atf* self)
    {
        return (CamToolCreateMode*)(&self)[0];
    }

    internal static unsafe void SetValue(
        atf* self,
        CamToolCreateMode* value)
    {
        *(int*)self = *(int*)value;
    }

    /// <summary>
    /// Retypes the ate box as a cs handle, which the cs Release, Get, Swap and Construct then act
    /// on.
    /// </summary>
    internal static unsafe cs* GetValue(
        ate* self)
    {
        return (cs*)(&self)[0];
    }

    /// <summary>
    /// Releases a cs handle, whose payload is a CamMemoryDataSet.
    /// </summary>
    internal static unsafe void Release(
        cs* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe CamMemoryDataSet* Get(
        cs* self)
    {
        return (CamMemoryDataSet*)((int*)self)[1];
    }

    /// <summary>
    /// Zeroes both slots without reading nullValue. This gives the empty state that Release skips
    /// and that Get returns as null.
    /// </summary>
    internal static unsafe atc* ConstructNull(
        atc* self,
        atc.null_proxy* nullValue)
    {
        ((int*)self)[0] = 0;
        ((int*)self)[1] = 0;
        return self;
    }

    /// <summary>
    /// Copies another atc handle's slots and passes the non-zero slot 0 to ile.
    /// </summary>
    [SpecialName]
    internal static unsafe atc* Assign(
        atc* self,
        atc* rhs)
    {
        int reference = ((int*)rhs)[0];
        ((int*)self)[0] = reference;
        ((int*)self)[1] = ((int*)rhs)[1];
        if (reference != 0)
        {
            ile((CamRefCnt*)reference);
        }
        return self;
    }

    internal static unsafe void Release(
        atc* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// Slot 1 of atc holds a CamCreateToolParameters address.
    /// </summary>
    internal static unsafe CamCreateToolParameters* Get(
        atc* self)
    {
        return (CamCreateToolParameters*)((int*)self)[1];
    }

    /// <summary>
    /// Trades the CamMemoryDataSet addresses and then the slot 0 values of two cs handles, with no
    /// ile or ild call.
    /// </summary>
    internal static unsafe void Swap(
        cs* self,
        cs* rhs)
    {
        CamMemoryDataSet* value = (CamMemoryDataSet*)((int*)self)[1];
        ((int*)self)[1] = ((int*)rhs)[1];
        ((int*)rhs)[1] = (int)value;
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        ((int*)self)[0] = ((int*)rhs)[0];
        ((int*)rhs)[0] = (int)reference;
    }

    internal static unsafe cs* Construct(
        cs* self,
        CamMemoryDataSet* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    /// <summary>
    /// The parameters address fills both slots and, when non-null, is handed to ile.
    /// </summary>
    internal static unsafe atc* Construct(
        atc* self,
        CamCreateToolParameters* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    /// <summary>
    /// Treats both std.ati values as std.ath at the same addresses and leaves the copy to hfz. This
    /// assumes std.ati memory begins with the std.ath layout.
    /// </summary>
    [SpecialName]
    internal static unsafe std.ati* Assign(
        std.ati* self,
        std.ati* other)
    {
        hfz((std.ath*)self, (std.ath*)other);
        return self;
    }

    /// <summary>
    /// Runs hgj on the std.ath view, so destroying std.ati and destroying std.ath run the same
    /// code.
    /// </summary>
    internal static unsafe void Destroy(
        std.ati* self)
    {
        hgj((std.ath*)self);
    }

    internal static unsafe void Destroy(
        std.ath* self)
    {
        hgj(self);
    }

    /// <summary>
    /// No teardown runs for std.atp, std.atq, std.atr or std.ats. Only std.ath and std.ati go
    /// through hgj.
    /// </summary>
    internal static unsafe void Destroy(
        std.atp* self)
    {
    }

    internal static unsafe void Destroy(
        std.atq* self)
    {
    }

    internal static unsafe void Destroy(
        std.atr* self)
    {
    }

    internal static unsafe void Destroy(
        std.ats* self)
    {
    }

    /// <summary>
    /// Returns the caller-supplied result untouched without reading self, so no allocator state is
    /// taken from the container.
    /// </summary>
    internal static unsafe std.atj* GetAllocator(
        std.ath* self,
        std.atj* result)
    {
        return result;
    }

    /// <summary>
    /// The comparer is handled the same way: result comes back as given and self is not read.
    /// </summary>
    internal static unsafe std.wo* GetComparer(
        std.ath* self,
        std.wo* result)
    {
        return result;
    }

    /// <summary>
    /// Dereferences _Parg into a local, so _Parg must be non-null. self is not written.
    /// </summary>
    internal static unsafe std.atp* Construct(
        std.atp* self,
        std.wo* _Parg,
        std.atj* _Al)
    {
        std.wo argument = *_Parg;
        return self;
    }

    internal static unsafe void Destroy(
        std.att* self)
    {
    }

    [SpecialName]
    internal static unsafe std.atj* Assign(
        std.atj* self,
        std.atj* other)
    {
        return self;
    }

    /// <summary>
    /// The node layout read by these accessors is: left link at byte 0, parent at 4, right at 8,
    /// value at 16, color byte at 40 and nil flag byte at 41. This returns the flag's address so it
    /// can be read or written in place.
    /// </summary>
    internal static unsafe sbyte* GetIsNil(
        std.atr._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 41);
    }

    /// <summary>
    /// Returns the address of the left link field, not the link itself, so callers can store a new
    /// child through it.
    /// </summary>
    internal static unsafe std.atr._Node** GetLeft(
        std.atr._Node* _Pnode)
    {
        return (std.atr._Node**)_Pnode;
    }

    /// <summary>
    /// Returns the address of the parent link, 4 bytes into the node.
    /// </summary>
    internal static unsafe std.atr._Node** GetParent(
        std.atr._Node* _Pnode)
    {
        return (std.atr._Node**)((byte*)_Pnode + 4);
    }

    /// <summary>
    /// Returns the address of the right link, 8 bytes into the node.
    /// </summary>
    internal static unsafe std.atr._Node** GetRight(
        std.atr._Node* _Pnode)
    {
        return (std.atr._Node**)((byte*)_Pnode + 8);
    }

    /// <summary>
    /// Sets the iterator to the address held at byte 4 of the container, which is the head node.
    /// GetLeftmost, GetRoot and GetRightmost read fields of that same node.
    /// </summary>
    internal static unsafe std.ath.iterator* End(
        std.ath* self,
        std.ath.iterator* result)
    {
        *(int*)result = ((int*)self)[1];
        return result;
    }

    /// <summary>
    /// The element count is read from byte 8 as unsigned, with no walk over nodes.
    /// </summary>
    internal static unsafe uint Size(
        std.ath* self)
    {
        return (uint)((int*)self)[2];
    }

    /// <summary>
    /// Casting the head address to Node* gives the head's left field at offset 0. For example, a
    /// head at 0x3000 gives 0x3000 here, while GetRoot gives 0x3004 and GetRightmost gives 0x3008.
    /// </summary>
    internal static unsafe std.atr._Node** GetLeftmost(
        std.ath* self)
    {
        return (std.atr._Node**)((int*)self)[1];
    }

    /// <summary>
    /// Adds 8 to the head address to reach its right field, matching GetRight.
    /// </summary>
    internal static unsafe std.atr._Node** GetRightmost(
        std.ath* self)
    {
        return (std.atr._Node**)(((int*)self)[1] + 8);
    }

    /// <summary>
    /// Adds 4 to the head address to reach its parent field, matching GetParent.
    /// </summary>
    internal static unsafe std.atr._Node** GetRoot(
        std.ath* self)
    {
        return (std.atr._Node**)(((int*)self)[1] + 4);
    }

    internal static unsafe std.atq* Construct(
        std.atq* self,
        std.wo* _Parg,
        std.atj* _Al)
    {
        std.wo argument = *_Parg;
        return self;
    }

    /// <summary>
    /// Frees the single node _Ptr with delete.
    /// </summary>
    internal static unsafe void Deallocate(
        std.atu* self,
        std.atr._Node* _Ptr,
        uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe void Destroy(
        std.atv* self,
        std.atr._Node** _Ptr)
    {
    }

    /// <summary>
    /// The color byte sits at offset 40, just before the nil flag.
    /// </summary>
    internal static unsafe sbyte* GetColor(
        std.atr._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 40);
    }

    /// <summary>
    /// The node value starts at byte 16, which leaves at most 24 bytes before the color byte at 40.
    /// </summary>
    internal static unsafe std.atw* GetNodeValue(
        std.atr._Node* _Pnode)
    {
        return (std.atw*)((byte*)_Pnode + 16);
    }

    internal static unsafe std.atr* Construct(
        std.atr* self,
        std.wo* _Parg,
        std.atj* _Al)
    {
        std.wo argument = *_Parg;
        return self;
    }

    /// <summary>
    /// Works like a placement store: a null _Ptr skips the write, and otherwise the 32-bit link at
    /// _Val is copied into _Ptr. _Val is read only when _Ptr is non-null.
    /// </summary>
    internal static unsafe void Construct(
        std.atv* self,
        std.atr._Node** _Ptr,
        std.atr._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    /// <summary>
    /// An iterator is just one int holding the node address, so constructing it stores _Pnode.
    /// </summary>
    internal static unsafe std.ath.iterator* Construct(
        std.ath.iterator* self,
        std.atr._Node* _Pnode)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Compares the stored node addresses only, so two iterators are equal exactly when they refer
    /// to the same node, for example both at the head returned by End.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqual(
        std.ath.const_iterator* self,
        std.ath.const_iterator* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// The exact negation of AreEqual.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreNotEqual(
        std.ath.const_iterator* self,
        std.ath.const_iterator* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    /// <summary>
    /// Takes the comparer by value and writes nothing into self.
    /// </summary>
    internal static unsafe std.ats* Construct(
        std.ats* self,
        std.wo _Parg,
        std.atj* _Al)
    {
        return self;
    }

    internal static unsafe std.ath.const_iterator* Construct(
        std.ath.const_iterator* self,
        std.atr._Node* _Pnode)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// hia performs the advance on the iterator itself. Returning self lets calls chain, as with a
    /// prefix increment.
    /// </summary>
    internal static unsafe std.ath.const_iterator* Increment(
        std.ath.const_iterator* self)
    {
        hia(self);
        return self;
    }

    /// <summary>
    /// Returns the node address held in the iterator's single int.
    /// </summary>
    internal static unsafe std.atr._Node* GetNode(
        std.ath.const_iterator* self)
    {
        return (std.atr._Node*)(*(int*)self);
    }

    /// <summary>
    /// Building from an allocator writes nothing, because these helper types store no data.
    /// </summary>
    internal static unsafe std.att* Construct(
        std.att* self,
        std.atj* other)
    {
        return self;
    }

    internal static unsafe std.atv* Construct(
        std.atv* self,
        std.atj* other)
    {
        return self;
    }

    internal static unsafe void Destroy(
        std.atr._Node** _Ptr)
    {
    }

    internal static unsafe std.atu* Construct(
        std.atu* self,
        std.atj* other)
    {
        return self;
    }

    /// <summary>
    /// Same null-guarded store as the atv overload, but without an allocator argument.
    /// </summary>
    internal static unsafe void Construct(
        std.atr._Node** _Ptr,
        std.atr._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    /// <summary>
    /// Puts an sa handle into the empty {0, 0} state. The nullValue argument is not read.
    /// </summary>
    internal static unsafe sa* ConstructNull(
        sa* self,
        sa.null_proxy* nullValue)
    {
        ((int*)self)[0] = 0;
        ((int*)self)[1] = 0;
        return self;
    }

    internal static unsafe void Release(
        sa* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// Releases an atx handle, whose Construct takes CamConfigurationParameters.
    /// </summary>
    internal static unsafe void Release(
        atx* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe void Release(
        atz* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// Slot 1 of atz holds a CamConfiguration address.
    /// </summary>
    internal static unsafe CamConfiguration* Get(
        atz* self)
    {
        return (CamConfiguration*)((int*)self)[1];
    }

    /// <summary>
    /// The same address goes into both slots even though the handle type atx differs from the
    /// payload type.
    /// </summary>
    internal static unsafe atx* Construct(
        atx* self,
        CamConfigurationParameters* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    /// <summary>
    /// Wraps a CamEngineObject. The gi handle also takes the engine object's address as its
    /// CamRefCnt.
    /// </summary>
    internal static unsafe gi* Construct(
        gi* self,
        CamEngineObject* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe void Release(
        aue* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// Stores a CamLogAppender and passes it to ile if non-null.
    /// </summary>
    internal static unsafe aue* Construct(
        aue* self,
        CamLogAppender* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe db* Construct(
        db* self,
        dd* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    /// <summary>
    /// Wraps acf in an ace handle using the two-slot pattern.
    /// </summary>
    internal static unsafe ace* Construct(
        ace* self,
        acf* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe void Release(
        auj* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe auj* Construct(
        auj* self,
        aui* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe vj* Construct(
        vj* self,
        vl* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe void Release(
        auo* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe auo* Construct(
        auo* self,
        aun* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    /// <summary>
    /// The auq stored here is what the aan Get returns, so the round trip gives back the same
    /// address.
    /// </summary>
    internal static unsafe aan* Construct(
        aan* self,
        auq* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe void Release(
        aan* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe void Release(
        auu* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe auu* Construct(
        auu* self,
        aut* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe void Release(
        auw* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// Returns the CamFeatureAttribute from slot 1 of auw.
    /// </summary>
    internal static unsafe CamFeatureAttribute* Get(
        auw* self)
    {
        return (CamFeatureAttribute*)((int*)self)[1];
    }

    internal static unsafe qd* Construct(
        qd* self,
        amg* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe auw* Construct(
        auw* self,
        CamFeatureAttribute* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    /// <summary>
    /// Reads slot 1 of an ss handle as a CamPresentationObject*.
    /// </summary>
    internal static unsafe CamPresentationObject* Get(
        ss* self)
    {
        return (CamPresentationObject*)((int*)self)[1];
    }

    /// <summary>
    /// Reads slot 1 of a vz handle as a CamVectorGeometry*.
    /// </summary>
    internal static unsafe CamVectorGeometry* Get(
        vz* self)
    {
        return (CamVectorGeometry*)((int*)self)[1];
    }

    internal static unsafe void Release(
        yj* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe void Release(
        ava* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// Slot 1 of ava holds the CamLegendItem stored by its Construct.
    /// </summary>
    internal static unsafe CamLegendItem* Get(
        ava* self)
    {
        return (CamLegendItem*)((int*)self)[1];
    }

    internal static unsafe yj* Construct(
        yj* self,
        zd* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe ava* Construct(
        ava* self,
        CamLegendItem* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe aal* Construct(
        aal* self,
        aam* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe void Release(
        acr* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe acr* Construct(
        acr* self,
        acs* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe void Release(
        rc* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe rc* Construct(
        rc* self,
        rd* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    /// <summary>
    /// Wraps a CamVisualizer in an sp handle. A null visualizer gives {0, 0} and no ile call.
    /// </summary>
    internal static unsafe sp* Construct(
        sp* self,
        CamVisualizer* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe void Release(
        ail* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe void Release(
        avf* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// Returns the CamPointVis stored by the avf Construct.
    /// </summary>
    internal static unsafe CamPointVis* Get(
        avf* self)
    {
        return (CamPointVis*)((int*)self)[1];
    }

    internal static unsafe ail* Construct(
        ail* self,
        aio* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe avf* Construct(
        avf* self,
        CamPointVis* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe void Release(
        alx* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe alx* Construct(
        alx* self,
        aly* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe void Release(
        alz* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe alz* Construct(
        alz* self,
        amd* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    /// <summary>
    /// Reads slot 1 of a zm handle as a CamLayer*.
    /// </summary>
    internal static unsafe CamLayer* Get(
        zm* self)
    {
        return (CamLayer*)((int*)self)[1];
    }

    internal static unsafe void Release(
        aqt* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe aqt* Construct(
        aqt* self,
        aqu* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe void Release(
        avm* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// Returns the CamPerformanceReportItem stored in slot 1 of avm.
    /// </summary>
    internal static unsafe CamPerformanceReportItem* Get(
        avm* self)
    {
        return (CamPerformanceReportItem*)((int*)self)[1];
    }

    internal static unsafe asf* Construct(
        asf* self,
        asg* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe avm* Construct(
        avm* self,
        CamPerformanceReportItem* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe void Release(
        asf* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe void Release(
        dh* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe void Release(
        asq* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    /// <summary>
    /// Slot 1 of asq holds a CamFeatureInteraction address.
    /// </summary>
    internal static unsafe CamFeatureInteraction* Get(
        asq* self)
    {
        return (CamFeatureInteraction*)((int*)self)[1];
    }

    internal static unsafe dh* Construct(
        dh* self,
        dj* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    internal static unsafe asq* Construct(
        asq* self,
        CamFeatureInteraction* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    /// <summary>
    /// Runs jip on the object, then frees it only when bit 0 of flags is set. For example, flags 1
    /// or 3 delete, while flags 0 or 2 only run jip. The address is returned either way, so after a
    /// delete it must not be dereferenced.
    /// </summary>
    internal static unsafe void* DeletingDestructor(
        CamRectArea* self,
        uint flags)
    {
        jip(self);
        if ((flags & 1) != 0)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Returns the auq pointer that the aan Construct stored.
    /// </summary>
    internal static unsafe auq* Get(
        aan* self)
    {
        return (auq*)((int*)self)[1];
    }

    /// <summary>
    /// Same two-step teardown for CamTransform2: kvc always runs, and delete follows only when
    /// flags bit 0 is set.
    /// </summary>
    internal static unsafe void* DeletingDestructor(
        CamTransform2* self,
        uint flags)
    {
        kvc(self);
        if ((flags & 1) != 0)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// CamPen is torn down by kvd, and its memory is freed only when flags has bit 0 set.
    /// </summary>
    internal static unsafe void* DeletingDestructor(
        CamPen* self,
        uint flags)
    {
        kvd(self);
        if ((flags & 1) != 0)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Exposes the boxed CamLineCap at the box's own address.
    /// </summary>
    internal static unsafe CamLineCap* GetValue(
        avq* self)
    {
        return (CamLineCap*)(&self)[0];
    }

    /// <summary>
    /// Sets the line cap with a single 4-byte copy.
    /// </summary>
    internal static unsafe void SetValue(
        avq* self,
        CamLineCap* value)
    {
        *(int*)self = *(int*)value;
    }

    /// <summary>
    /// Exposes the boxed CamLineJoin in place.
    /// </summary>
    internal static unsafe CamLineJoin* GetValue(
        avr* self)
    {
        return (CamLineJoin*)(&self)[0];
    }

    internal static unsafe void SetValue(
        avr* self,
        CamLineJoin* value)
    {
        *(int*)self = *(int*)value;
    }

    /// <summary>
    /// CamBrush is torn down by kvh, then deleted when flags bit 0 is set.
    /// </summary>
    internal static unsafe void* DeletingDestructor(
        CamBrush* self,
        uint flags)
    {
        kvh(self);
        if ((flags & 1) != 0)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Retypes the rl box as an ro handle, so the ro Assign, Swap and Release can act on it.
    /// </summary>
    internal static unsafe ro* GetValue(
        rl* self)
    {
        return (ro*)(&self)[0];
    }

    /// <summary>
    /// Copies both slots of the raster symbol handle, reading rhs first so self-assignment holds,
    /// then passes a non-zero slot 0 to ile.
    /// </summary>
    [SpecialName]
    internal static unsafe ro* Assign(
        ro* self,
        ro* rhs)
    {
        int reference = ((int*)rhs)[0];
        ((int*)self)[0] = reference;
        ((int*)self)[1] = ((int*)rhs)[1];
        if (reference != 0)
        {
            ile((CamRefCnt*)reference);
        }
        return self;
    }

    internal static unsafe void Release(
        ro* self)
    {
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        if (reference != null)
        {
            ild(reference);
        }
    }

    internal static unsafe CamRasterSymbol* Get(
        ro* self)
    {
        return (CamRasterSymbol*)((int*)self)[1];
    }

    /// <summary>
    /// Exchanges the CamRasterSymbol addresses and slot 0 values of two handles with no ile or ild
    /// call.
    /// </summary>
    internal static unsafe void Swap(
        ro* self,
        ro* rhs)
    {
        CamRasterSymbol* value = (CamRasterSymbol*)((int*)self)[1];
        ((int*)self)[1] = ((int*)rhs)[1];
        ((int*)rhs)[1] = (int)value;
        CamRefCnt* reference = (CamRefCnt*)((int*)self)[0];
        ((int*)self)[0] = ((int*)rhs)[0];
        ((int*)rhs)[0] = (int)reference;
    }

    /// <summary>
    /// Stores the raster symbol in both slots and passes it to ile when non-null.
    /// </summary>
    internal static unsafe ro* Construct(
        ro* self,
        CamRasterSymbol* ptr,
        int tag)
    {
        ((int*)self)[0] = (int)ptr;
        ((int*)self)[1] = (int)ptr;
        if (ptr != null)
        {
            ile((CamRefCnt*)ptr);
        }
        return self;
    }

    /// <summary>
    /// Returns 0.0, while DefaultSecondValue and DefaultThirdValue each return 10.0.
    /// </summary>
    internal static double DefaultFirstValue()
    {
        return (double)(0);
    }

    internal static double DefaultSecondValue()
    {
        return (double)(10);
    }

    internal static double DefaultThirdValue()
    {
        return (double)(10);
    }

    /// <summary>
    /// Writes three consecutive doubles at byte offsets 0, 8 and 16, in the order d, g, s. For
    /// example, (0, 10, 10) fills the first 24 bytes with 0.0, 10.0 and 10.0.
    /// </summary>
    internal static unsafe CamTileLayer3DResolution* Construct(
        CamTileLayer3DResolution* self,
        double d,
        double g,
        double s)
    {
        ((double*)self)[0] = d;
        ((double*)self)[1] = g;
        ((double*)self)[2] = s;
        return self;
    }
}
