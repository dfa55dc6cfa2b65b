internal partial class Module1 {
    /// <summary>
    /// On calls into unmanaged code this attribute skips the runtime's security stack walk; it is
    /// applied to each of the four declarations that open the class.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe partial void delete(void* pointer);
    /// <summary>
    /// Every DestroyRefPtr overload calls this with the CamRefCnt* held at offset 0 of its holder,
    /// and only after checking that the slot is non-null.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe partial void ReleaseReference(CamRefCnt* reference);
    /// <summary>
    /// Each CopyRefPtr calls this after copying a non-null reference slot, and each InitRefPtr
    /// calls it with the new non-null pointer cast to CamRefCnt*.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe partial void AddReference(CamRefCnt* reference);
    /// <summary>
    /// CopyRange, MoveRange and CopyBackward pass the same byte count as both destination size and
    /// copy length, so the size check always passes. As a memmove it copies correctly when the
    /// source and destination overlap. Those callers skip the call when the count is 0.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe partial int memmove_s(void* destination, uint destinationSize, void* source, uint count);
    /// <summary>
    /// Stores the node address in the iterator's first slot and returns the same iterator, so the
    /// call can be chained.
    /// </summary>
    internal static unsafe std.aed.aef* InitListIterator(std.aed.aef* iterator, std.aep._Node* node) {
        *(std.aep._Node**)iterator = node;
        return iterator;
    }
    /// <summary>
    /// Zeroes the same first 4-byte slot that the node-taking overloads fill, which leaves an
    /// iterator with a null node. ListIteratorEquals compares only that slot, so two iterators set
    /// up this way compare equal.
    /// </summary>
    internal static unsafe std.aed.aee* InitListIterator(std.aed.aee* iterator) {
        *(int*)iterator = 0;
        return iterator;
    }
    /// <summary>
    /// Loads the node address from the iterator's first slot and returns the address 8 bytes into
    /// that node, where the EventListener* element sits. ListNodeValue computes the same address
    /// directly from a node. The iterator must hold a real node: a zeroed iterator would yield
    /// address 8.
    /// </summary>
    internal static unsafe aec.EventListener** ListIteratorValue(std.aed.aee* iterator) {
        return (aec.EventListener**)((nint)(*(std.aep._Node**)iterator) + 8);
    }
    /// <summary>
    /// Two iterators are equal when their first 4-byte slots match, so both hold the same node or
    /// both were zeroed. The U1 attribute returns the result as a single byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ListIteratorEquals(std.aed.aee* iterator, std.aed.aee* other) {
        return *(int*)iterator == *(int*)other;
    }
    /// <summary>
    /// Uses the same offset as ListIteratorValue: a node at address N gives N + 8.
    /// </summary>
    internal static unsafe aec.EventListener** ListNodeValue(std.aep._Node* node) {
        return (aec.EventListener**)((nint)node + 8);
    }
    /// <summary>
    /// Uses the same layout as the aef overload. The node goes into the iterator's first slot, and
    /// the iterator is returned for chaining.
    /// </summary>
    internal static unsafe std.aed.aee* InitListIterator(std.aed.aee* iterator, std.aep._Node* node) {
        *(std.aep._Node**)iterator = node;
        return iterator;
    }
    /// <summary>
    /// Returns a fixed cap without reading the allocator; the afx overload below returns the same
    /// value.
    /// </summary>
    internal static unsafe uint AllocatorMaxSize(std.afd* allocator) {
        return 536870911u;
    }
    internal static unsafe uint AllocatorMaxSize(std.afx* allocator) {
        return 536870911u;
    }
    /// <summary>
    /// Three-way compare of two entries in which the int at offset 0 of first alone picks the
    /// field. A selector of 0 compares the ushorts at offset 4, and any other value compares those
    /// at offset 6; second's selector is not read. The result is -1, 0 or 1. Example: selector 0
    /// with first+4 = 10 and second+4 = 20 gives -1.
    /// </summary>
    internal static unsafe int CompareEntriesMin(void* first, void* second) {
        ushort left, right;
        if (*(int*)first == 0) {
            left = *(ushort*)((nint)first + 4);
            right = *(ushort*)((nint)second + 4);
        } else {
            left = *(ushort*)((nint)first + 4 + 2);
            right = *(ushort*)((nint)second + 4 + 2);
        }
        if ((uint)left < (uint)right) {
            return -1;
        }
        return (uint)left > (uint)right ? 1 : 0;
    }
    /// <summary>
    /// Applies the same selector rule as CompareEntriesMin to the ushorts at offsets 8 and 10. So
    /// an entry's four ushorts starting at offset 4 are compared like the fields CompareMin and
    /// CompareMax read, shifted by 4 bytes. Example: selector 1 with first+10 = 30 and second+10 =
    /// 30 gives 0.
    /// </summary>
    internal static unsafe int CompareEntriesMax(void* first, void* second) {
        ushort left, right;
        if (*(int*)first == 0) {
            left = *(ushort*)((nint)first + 4 + 4);
            right = *(ushort*)((nint)second + 4 + 4);
        } else {
            left = *(ushort*)((nint)first + 4 + 6);
            right = *(ushort*)((nint)second + 4 + 6);
        }
        if ((uint)left < (uint)right) {
            return -1;
        }
        return (uint)left > (uint)right ? 1 : 0;
    }
    /// <summary>
    /// Euclidean distance between the ushort pairs at offsets 0 and 2. Each coordinate is widened
    /// to double before the subtraction, so a smaller first coordinate gives a negative delta
    /// instead of wrapping, and squaring removes the sign. Example: (0,0) and (3,4) give sqrt(16 +
    /// 9) = 5.
    /// </summary>
    internal static unsafe double PointDistance(afe* first, afe* second) {
        double deltaX = (double)(uint)(*(ushort*)first) - (double)(uint)(*(ushort*)second);
        double deltaY = (double)(uint)(*(ushort*)((nint)first + 2)) - (double)(uint)(*(ushort*)((nint)second + 2));
        return System.Math.Sqrt(deltaY * deltaY + deltaX * deltaX);
    }
    /// <summary>
    /// Reads the four ushorts as min x at 0, min y at 2, max x at 4 and max y at 6, the same
    /// reading RectContains uses. Returns twice the height plus twice the width. Example:
    /// (1,2)-(5,8) gives 2*6 + 2*4 = 20.
    /// </summary>
    internal static unsafe double RectPerimeter(aea* rect) {
        return ((double)(uint)(*(ushort*)((nint)rect + 6)) - (double)(uint)(*(ushort*)((nint)rect + 2))) * 2d + ((double)(uint)(*(ushort*)((nint)rect + 4)) - (double)(uint)(*(ushort*)rect)) * 2d;
    }
    /// <summary>
    /// Multiplies height by width using the same four fields; (1,2)-(5,8) gives 6 * 4 = 24, and a
    /// rect whose min equals its max on either axis gives 0.
    /// </summary>
    internal static unsafe double RectArea(aea* rect) {
        return ((double)(uint)(*(ushort*)((nint)rect + 6)) - (double)(uint)(*(ushort*)((nint)rect + 2))) * ((double)(uint)(*(ushort*)((nint)rect + 4)) - (double)(uint)(*(ushort*)rect));
    }
    /// <summary>
    /// On a tie the first argument is returned.
    /// </summary>
    internal static ushort MinUShort(ushort first, ushort second) {
        if ((uint)first <= (uint)second) {
            return first;
        }
        return second;
    }
    /// <summary>
    /// The test is strictly greater, so on a tie the second argument is returned.
    /// </summary>
    internal static ushort MaxUShort(ushort first, ushort second) {
        if ((uint)first > (uint)second) {
            return first;
        }
        return second;
    }
    /// <summary>
    /// The returned tags carry no data; only their type matters. It matches the pointerTag
    /// parameter of the FillN, CopyRange and DestroyRange overloads that take one.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetPointerCategory(aea** first, aea** second) {
        return default(std._Nonscalar_ptr_iterator_tag);
    }
    internal static unsafe std._Scalar_ptr_iterator_tag GetPointerCategory(adz*** first, adz*** second) {
        return default(std._Scalar_ptr_iterator_tag);
    }
    /// <summary>
    /// Writes count copies of the 4-byte value, re-reading *value on each pass, into consecutive
    /// slots from first. The loop sits under a count test, so a count of 0 writes nothing. A count
    /// of 3 fills the 12 bytes starting at first.
    /// </summary>
    internal static unsafe void FillN(adz** first, uint count, adz** value, std.agl* allocator, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkedTag) {
        adz** current = first;
        uint remaining = count;
        if (0u < count) {
            do {
                *(int*)current = *(int*)value;
                remaining = remaining - 1u;
                current = (adz**)((nint)current + 4);
            } while (remaining > 0u);
        }
    }
    /// <summary>
    /// Returns the caller-supplied tag pointer unchanged, so the caller owns the tag storage.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* category, aea** first, aea** second) {
        return category;
    }
    internal static unsafe std._Undefined_move_tag GetMoveCategory(aea** iterator) {
        return default(std._Undefined_move_tag);
    }
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetPointerCategory(std.afh** first, std.afh** second) {
        return default(std._Nonscalar_ptr_iterator_tag);
    }
    internal static unsafe void DestroyRange(std.afh* first, std.afh* last, std.afj* allocator, std._Nonscalar_ptr_iterator_tag pointerTag) {
    }
    /// <summary>
    /// The slot count is the byte distance from first to last shifted right by 2, that is, divided
    /// by the 4-byte slot size. The return value is destination advanced by the copied bytes, one
    /// past the last slot written. Example: first and last 12 bytes apart give 3 slots, 12 bytes
    /// copied and destination + 12 returned.
    /// </summary>
    internal static unsafe adz** CopyRange(adz** first, adz** last, adz** destination, std.agl* allocator) {
        uint count = (uint)(int)((nint)last - (nint)first >> 2);
        int byteCount = (int)count * 4;
        // end is computed before the copy, so when first equals last nothing is copied and
        // destination itself is returned.
        nint end = byteCount + (nint)destination;
        if (count > 0u) {
            memmove_s((void*)destination, (uint)byteCount, (void*)first, (uint)byteCount);
        }
        return (adz**)end;
    }
    internal static unsafe void FillRange(adz** first, adz** last, adz** value) {
        if ((nint)first != (nint)last) {
            do {
                *(int*)first = *(int*)value;
                first = (adz**)((nint)first + 4);
            } while ((nint)first != (nint)last);
        }
    }
    internal static unsafe std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* category, adz*** first, adz*** second) {
        return category;
    }
    internal static unsafe std._Undefined_move_tag GetMoveCategory(adz*** iterator) {
        return default(std._Undefined_move_tag);
    }
    /// <summary>
    /// Here destination marks the end of the target range. The block is placed so that it finishes
    /// at destination, and its first slot is returned. Example: 3 slots land in destination - 12 up
    /// to destination, and destination - 12 is returned. Because memmove_s handles overlap, this
    /// works for shifting a range toward higher addresses within one array.
    /// </summary>
    internal static unsafe adz** CopyBackward(adz** first, adz** last, adz** destination, std.random_access_iterator_tag destinationCategory, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag checkedTag) {
        int count = (int)((nint)last - (nint)first >> 2);
        int byteCount = count * 4;
        // start is computed before the count check, so an empty range returns destination
        // unchanged.
        adz** start = (adz**)((nint)destination - byteCount);
        if (count > 0) {
            memmove_s((void*)start, (uint)byteCount, (void*)first, (uint)byteCount);
        }
        return start;
    }
    internal static unsafe void DestroyRange(aea* first, aea* last, std.agj* allocator, std._Nonscalar_ptr_iterator_tag pointerTag) {
    }
    internal static unsafe void DestroyRange(adz** first, adz** last, std.agl* allocator, std._Scalar_ptr_iterator_tag pointerTag) {
    }
    /// <summary>
    /// Uses the same arithmetic as the adz** CopyRange on 4-byte afc* slots: slots = (last - first)
    /// &gt;&gt; 2, and the result is destination + slots * 4.
    /// </summary>
    internal static unsafe afc** CopyRange(afc** first, afc** last, afc** destination, std.agc* allocator) {
        uint count = (uint)(int)((nint)last - (nint)first >> 2);
        int byteCount = (int)count * 4;
        nint end = byteCount + (nint)destination;
        if (count > 0u) {
            memmove_s((void*)destination, (uint)byteCount, (void*)first, (uint)byteCount);
        }
        return (afc**)end;
    }
    /// <summary>
    /// Uses the same fill loop as the adz** FillN: count copies of the 4-byte value, with nothing
    /// written when count is 0.
    /// </summary>
    internal static unsafe void FillN(afc** first, uint count, afc** value, std.agc* allocator) {
        afc** current = first;
        uint remaining = count;
        if (0u < count) {
            do {
                *(int*)current = *(int*)value;
                remaining = remaining - 1u;
                current = (afc**)((nint)current + 4);
            } while (remaining > 0u);
        }
    }
    internal static unsafe void DestroyRange(afc** first, afc** last, std.agc* allocator) {
    }
    /// <summary>
    /// Copies offsets 0 and 2 of the rect into the caller-supplied point and returns that point.
    /// The caller provides the storage.
    /// </summary>
    internal static unsafe afe* RectMinPoint(aea* rect, afe* point) {
        *(ushort*)point = *(ushort*)rect;
        *(ushort*)((nint)point + 2) = *(ushort*)((nint)rect + 2);
        return point;
    }
    /// <summary>
    /// Fills the point from offsets 4 and 6, the corner that RectContains treats as the inclusive
    /// upper bound.
    /// </summary>
    internal static unsafe afe* RectMaxPoint(aea* rect, afe* point) {
        *(ushort*)point = *(ushort*)((nint)rect + 4);
        *(ushort*)((nint)point + 2) = *(ushort*)((nint)rect + 6);
        return point;
    }
    /// <summary>
    /// x is the ushort at offset 0 of the point. PointDistance and RectContains read the same
    /// offset.
    /// </summary>
    internal static unsafe ushort PointX(afe* point) {
        return *(ushort*)point;
    }
    /// <summary>
    /// y is the ushort at offset 2, matching PointDistance and RectContains.
    /// </summary>
    internal static unsafe ushort PointY(afe* point) {
        return *(ushort*)((nint)point + 2);
    }
    /// <summary>
    /// Copies the four ushort fields from source into target. When target is null nothing is
    /// written and source is never read.
    /// </summary>
    internal static unsafe void ConstructRect(std.agj* allocator, aea* target, aea* source) {
        if (target != null) {
            *(ushort*)target = *(ushort*)source;
            *(ushort*)((nint)target + 2) = *(ushort*)((nint)source + 2);
            *(ushort*)((nint)target + 4) = *(ushort*)((nint)source + 4);
            *(ushort*)((nint)target + 6) = *(ushort*)((nint)source + 6);
        }
    }
    internal static unsafe void DestroyRect(std.agj* allocator, aea* rect) {
    }
    internal static unsafe void DestroyNode(std.afj* allocator, std.afh* node) {
    }
    /// <summary>
    /// A dimension of 0 compares the ushorts at offset 0; any other value, not only 1, compares
    /// those at offset 2. The comparison is unsigned and returns -1, 0 or 1. Example: min x values
    /// 3 and 7 with dimension 0 give -1.
    /// </summary>
    internal static unsafe int CompareMin(aea* rect, aea* other, int dimension) {
        ushort left, right;
        if (dimension == 0) {
            left = *(ushort*)rect;
            right = *(ushort*)other;
        } else {
            left = *(ushort*)((nint)rect + 2);
            right = *(ushort*)((nint)other + 2);
        }
        if ((uint)left < (uint)right) {
            return -1;
        }
        return (uint)left > (uint)right ? 1 : 0;
    }
    /// <summary>
    /// Mirrors CompareMin on offset 4 for dimension 0 and offset 6 otherwise. Example: dimension 1
    /// with max y values 9 and 4 gives 1.
    /// </summary>
    internal static unsafe int CompareMax(aea* rect, aea* other, int dimension) {
        ushort left, right;
        if (dimension == 0) {
            left = *(ushort*)((nint)rect + 4);
            right = *(ushort*)((nint)other + 4);
        } else {
            left = *(ushort*)((nint)rect + 6);
            right = *(ushort*)((nint)other + 6);
        }
        if ((uint)left < (uint)right) {
            return -1;
        }
        return (uint)left > (uint)right ? 1 : 0;
    }
    /// <summary>
    /// Both bounds are inclusive on each axis, and y is read only after x passes. Example: for
    /// (1,2)-(5,8), the point (5,8) is inside, while (6,3) fails on x and returns false without
    /// checking y.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool RectContains(aea* rect, afe* point) {
        ushort x = *(ushort*)point;
        if ((uint)x >= (uint)(*(ushort*)rect) && (uint)x <= (uint)(*(ushort*)((nint)rect + 4))) {
            ushort y = *(ushort*)((nint)point + 2);
            if ((uint)y >= (uint)(*(ushort*)((nint)rect + 2)) && (uint)y <= (uint)(*(ushort*)((nint)rect + 6))) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Uses the same loop as the other FillN overloads; this one takes no tag or allocator
    /// argument.
    /// </summary>
    internal static unsafe void FillN(adz** first, uint count, adz** value) {
        adz** current = first;
        uint remaining = count;
        if (0u < count) {
            do {
                *(int*)current = *(int*)value;
                remaining = remaining - 1u;
                current = (adz**)((nint)current + 4);
            } while (remaining > 0u);
        }
    }
    /// <summary>
    /// Performs the same byte copy as CopyRange through memmove_s, so overlapping ranges are
    /// handled and the source slots keep their values. Returns destination plus the number of bytes
    /// copied.
    /// </summary>
    internal static unsafe adz** MoveRange(adz** first, adz** last, adz** destination, std.agl* allocator, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag checkedTag) {
        uint count = (uint)(int)((nint)last - (nint)first >> 2);
        int byteCount = (int)count * 4;
        nint end = byteCount + (nint)destination;
        if (count > 0u) {
            memmove_s((void*)destination, (uint)byteCount, (void*)first, (uint)byteCount);
        }
        return (adz**)end;
    }
    /// <summary>
    /// Behaves like the CopyBackward overload that takes _Undefined_move_tag. Only the tag
    /// parameter type differs, so a caller holding a _Scalar_ptr_iterator_tag reaches this one.
    /// </summary>
    internal static unsafe adz** CopyBackward(adz** first, adz** last, adz** destination, std.random_access_iterator_tag destinationCategory, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkedTag) {
        int count = (int)((nint)last - (nint)first >> 2);
        int byteCount = count * 4;
        adz** start = (adz**)((nint)destination - byteCount);
        if (count > 0) {
            memmove_s((void*)start, (uint)byteCount, (void*)first, (uint)byteCount);
        }
        return start;
    }
    internal static unsafe std._Scalar_ptr_iterator_tag GetPointerCategory(afc*** first, afc*** second) {
        return default(std._Scalar_ptr_iterator_tag);
    }
    /// <summary>
    /// Tagged variant of the afc** CopyRange with identical arithmetic; its tag parameters only
    /// steer overload choice.
    /// </summary>
    internal static unsafe afc** CopyRange(afc** first, afc** last, afc** destination, std.agc* allocator, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkedTag) {
        uint count = (uint)(int)((nint)last - (nint)first >> 2);
        int byteCount = (int)count * 4;
        nint end = byteCount + (nint)destination;
        if (count > 0u) {
            memmove_s((void*)destination, (uint)byteCount, (void*)first, (uint)byteCount);
        }
        return (afc**)end;
    }
    /// <summary>
    /// Tagged variant of the afc** FillN; count copies of the value, none when count is 0.
    /// </summary>
    internal static unsafe void FillN(afc** first, uint count, afc** value, std.agc* allocator, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkedTag) {
        afc** current = first;
        uint remaining = count;
        if (0u < count) {
            do {
                *(int*)current = *(int*)value;
                remaining = remaining - 1u;
                current = (afc**)((nint)current + 4);
            } while (remaining > 0u);
        }
    }
    internal static unsafe void DestroyRange(afc** first, afc** last, std.agc* allocator, std._Scalar_ptr_iterator_tag pointerTag) {
    }
    /// <summary>
    /// Performs the same null-guarded four-field copy as the ConstructRect overload that takes an
    /// allocator.
    /// </summary>
    internal static unsafe void ConstructRect(aea* target, aea* source) {
        if (target != null) {
            *(ushort*)target = *(ushort*)source;
            *(ushort*)((nint)target + 2) = *(ushort*)((nint)source + 2);
            *(ushort*)((nint)target + 4) = *(ushort*)((nint)source + 4);
            *(ushort*)((nint)target + 6) = *(ushort*)((nint)source + 6);
        }
    }
    internal static unsafe void DestroyRect(aea* rect) {
    }
    internal static unsafe void DestroyNode(std.afh* node) {
    }
    /// <summary>
    /// Returns the caller's tag pointer unchanged.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* category, adz*** iterator) {
        return category;
    }
    /// <summary>
    /// Uses the same fill loop as the other adz** FillN overloads.
    /// </summary>
    internal static unsafe void FillN(adz** first, uint count, adz** value, std.random_access_iterator_tag category, std._Range_checked_iterator_tag checkedTag) {
        adz** current = first;
        uint remaining = count;
        if (0u < count) {
            do {
                *(int*)current = *(int*)value;
                remaining = remaining - 1u;
                current = (adz**)((nint)current + 4);
            } while (remaining > 0u);
        }
    }
    /// <summary>
    /// Performs the same copy and return value as the tagged MoveRange overload.
    /// </summary>
    internal static unsafe adz** MoveRange(adz** first, adz** last, adz** destination, std.agl* allocator) {
        uint count = (uint)(int)((nint)last - (nint)first >> 2);
        int byteCount = (int)count * 4;
        nint end = byteCount + (nint)destination;
        if (count > 0u) {
            memmove_s((void*)destination, (uint)byteCount, (void*)first, (uint)byteCount);
        }
        return (adz**)end;
    }
    /// <summary>
    /// Uses the same fill loop as the other afc** FillN overloads.
    /// </summary>
    internal static unsafe void FillN(afc** first, uint count, afc** value) {
        afc** current = first;
        uint remaining = count;
        if (0u < count) {
            do {
                *(int*)current = *(int*)value;
                remaining = remaining - 1u;
                current = (afc**)((nint)current + 4);
            } while (remaining > 0u);
        }
    }
    /// <summary>
    /// Advances first and count directly instead of through local copies; the slots written are the
    /// same as in the other FillN overloads.
    /// </summary>
    internal static unsafe void FillN(adz** first, uint count, adz** value, std._Range_checked_iterator_tag checkedTag) {
        if (0u < count) {
            do {
                *(int*)first = *(int*)value;
                count = count - 1u;
                first = (adz**)((nint)first + 4);
            } while (count > 0u);
        }
    }
    /// <summary>
    /// Tagged CopyRange with the same arithmetic: slots = (last - first) &gt;&gt; 2, result =
    /// destination + slots * 4.
    /// </summary>
    internal static unsafe adz** CopyRange(adz** first, adz** last, adz** destination, std.agl* allocator, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkedTag) {
        uint count = (uint)(int)((nint)last - (nint)first >> 2);
        int byteCount = (int)count * 4;
        nint end = byteCount + (nint)destination;
        if (count > 0u) {
            memmove_s((void*)destination, (uint)byteCount, (void*)first, (uint)byteCount);
        }
        return (adz**)end;
    }
    /// <summary>
    /// Returns the caller's tag pointer unchanged.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* category, afc*** iterator) {
        return category;
    }
    /// <summary>
    /// Uses the same fill loop as the other afc** FillN overloads.
    /// </summary>
    internal static unsafe void FillN(afc** first, uint count, afc** value, std.random_access_iterator_tag category, std._Range_checked_iterator_tag checkedTag) {
        afc** current = first;
        uint remaining = count;
        if (0u < count) {
            do {
                *(int*)current = *(int*)value;
                remaining = remaining - 1u;
                current = (afc**)((nint)current + 4);
            } while (remaining > 0u);
        }
    }
    /// <summary>
    /// Advances first and count in place; the result matches the other afc** FillN overloads.
    /// </summary>
    internal static unsafe void FillN(afc** first, uint count, afc** value, std._Range_checked_iterator_tag checkedTag) {
        if (0u < count) {
            do {
                *(int*)first = *(int*)value;
                count = count - 1u;
                first = (afc**)((nint)first + 4);
            } while (count > 0u);
        }
    }
    internal static unsafe void delete(void* pointer, void* place) {
    }
    /// <summary>
    /// Reinterprets the argument as a yk* at the same address, so the result shares storage with
    /// the argument and no field moves.
    /// </summary>
    internal static unsafe yk* AsBase(yi* pointer) {
        return (yk*)pointer;
    }
    /// <summary>
    /// The holder keeps a CamRefCnt* at offset 0 and a typed pointer at offset 4. This releases
    /// only the offset-0 reference, only when it is non-null, and leaves both fields as they were,
    /// so the same holder must not be destroyed twice.
    /// </summary>
    internal static unsafe void DestroyRefPtr(yk* pointer) {
        CamRefCnt* reference = *(CamRefCnt**)pointer;
        if (reference != null) {
            ReleaseReference(reference);
        }
    }
    /// <summary>
    /// Returns the typed pointer from offset 4 without changing the reference count.
    /// </summary>
    internal static unsafe lf* GetPointer(yk* pointer) {
        return *(lf**)((nint)pointer + 4);
    }
    /// <summary>
    /// Performs the same guarded release as the yk overload.
    /// </summary>
    internal static unsafe void DestroyRefPtr(cu* pointer) {
        CamRefCnt* reference = *(CamRefCnt**)pointer;
        if (reference != null) {
            ReleaseReference(reference);
        }
    }
    /// <summary>
    /// Copies the reference slot and the typed pointer from source, then adds one reference when
    /// the slot is non-null. The target's previous contents are overwritten without a release, so
    /// target should be empty or already destroyed. Returns target.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe yk* CopyRefPtr(yk* target, yk* source) {
        CamRefCnt* reference = *(CamRefCnt**)source;
        *(CamRefCnt**)target = reference;
        *(lf**)((nint)target + 4) = *(lf**)((nint)source + 4);
        if (reference != null) {
            AddReference(reference);
        }
        return target;
    }
    /// <summary>
    /// Exchanges both slots between the holders without AddReference or ReleaseReference. The
    /// number of holders per reference stays the same, so the counts need no change.
    /// </summary>
    internal static unsafe void SwapRefPtr(yk* first, yk* second) {
        lf* pointer = *(lf**)((nint)first + 4);
        *(lf**)((nint)first + 4) = *(lf**)((nint)second + 4);
        *(lf**)((nint)second + 4) = pointer;
        CamRefCnt* reference = *(CamRefCnt**)first;
        *(CamRefCnt**)first = *(CamRefCnt**)second;
        *(CamRefCnt**)second = reference;
    }
    /// <summary>
    /// The same address goes into both slots: cast to CamRefCnt* at offset 0 and as the typed
    /// pointer at offset 4. A non-null pointer gains one reference. A null pointer leaves both
    /// slots null, which DestroyRefPtr then skips.
    /// </summary>
    internal static unsafe cu* InitRefPtr(cu* target, CamDrawable* pointer, int unused) {
        *(CamRefCnt**)target = (CamRefCnt*)pointer;
        *(CamDrawable**)((nint)target + 4) = pointer;
        if (pointer != null) {
            AddReference((CamRefCnt*)pointer);
        }
        return target;
    }
    /// <summary>
    /// Follows the same two-slot setup as the cu overload, for an lf pointer.
    /// </summary>
    internal static unsafe yk* InitRefPtr(yk* target, lf* pointer, int unused) {
        *(CamRefCnt**)target = (CamRefCnt*)pointer;
        *(lf**)((nint)target + 4) = pointer;
        if (pointer != null) {
            AddReference((CamRefCnt*)pointer);
        }
        return target;
    }
    /// <summary>
    /// Performs the same guarded release of the offset-0 slot as the other DestroyRefPtr overloads.
    /// </summary>
    internal static unsafe void DestroyRefPtr(ahn* pointer) {
        CamRefCnt* reference = *(CamRefCnt**)pointer;
        if (reference != null) {
            ReleaseReference(reference);
        }
    }
    /// <summary>
    /// Guarded release of the offset-0 slot, as in the yk overload.
    /// </summary>
    internal static unsafe void DestroyRefPtr(xu* pointer) {
        CamRefCnt* reference = *(CamRefCnt**)pointer;
        if (reference != null) {
            ReleaseReference(reference);
        }
    }
    /// <summary>
    /// Guarded release of the offset-0 slot, as in the yk overload.
    /// </summary>
    internal static unsafe void DestroyRefPtr(aho* pointer) {
        CamRefCnt* reference = *(CamRefCnt**)pointer;
        if (reference != null) {
            ReleaseReference(reference);
        }
    }
    /// <summary>
    /// Copies 4 bytes from *value into the start of target.
    /// </summary>
    internal static unsafe void SetValue(qb* target, uint* value) {
        *(uint*)target = *value;
    }
    /// <summary>
    /// Reinterprets the argument as a zc* at the same address.
    /// </summary>
    internal static unsafe zc* AsBase(ahn* pointer) {
        return (zc*)pointer;
    }
    /// <summary>
    /// Guarded release of the offset-0 slot.
    /// </summary>
    internal static unsafe void DestroyRefPtr(zc* pointer) {
        CamRefCnt* reference = *(CamRefCnt**)pointer;
        if (reference != null) {
            ReleaseReference(reference);
        }
    }
    /// <summary>
    /// Reads the typed pointer at offset 4; the count is unchanged.
    /// </summary>
    internal static unsafe gp* GetPointer(zc* pointer) {
        return *(gp**)((nint)pointer + 4);
    }
    /// <summary>
    /// Reinterprets the argument as a yv* at the same address.
    /// </summary>
    internal static unsafe yv* AsBase(aho* pointer) {
        return (yv*)pointer;
    }
    /// <summary>
    /// Guarded release of the offset-0 slot.
    /// </summary>
    internal static unsafe void DestroyRefPtr(yv* pointer) {
        CamRefCnt* reference = *(CamRefCnt**)pointer;
        if (reference != null) {
            ReleaseReference(reference);
        }
    }
    /// <summary>
    /// Reads the typed pointer at offset 4.
    /// </summary>
    internal static unsafe cx* GetPointer(yv* pointer) {
        return *(cx**)((nint)pointer + 4);
    }
    /// <summary>
    /// Reads the same offset-4 slot as GetPointer(zc*), so both return the same pointer.
    /// </summary>
    internal static unsafe gp* Dereference(zc* pointer) {
        return *(gp**)((nint)pointer + 4);
    }
    /// <summary>
    /// Reads the typed pointer at offset 4 of the holder.
    /// </summary>
    internal static unsafe ha* GetPointer(yn* pointer) {
        return *(ha**)((nint)pointer + 4);
    }
    /// <summary>
    /// Reads the same slot as GetPointer(yv*).
    /// </summary>
    internal static unsafe cx* Dereference(yv* pointer) {
        return *(cx**)((nint)pointer + 4);
    }
    /// <summary>
    /// Copies both slots and adds one reference when the slot is non-null; the old target contents
    /// are not released.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe zc* CopyRefPtr(zc* target, zc* source) {
        CamRefCnt* reference = *(CamRefCnt**)source;
        *(CamRefCnt**)target = reference;
        *(gp**)((nint)target + 4) = *(gp**)((nint)source + 4);
        if (reference != null) {
            AddReference(reference);
        }
        return target;
    }
    /// <summary>
    /// Swaps both slots with no count changes.
    /// </summary>
    internal static unsafe void SwapRefPtr(zc* first, zc* second) {
        gp* pointer = *(gp**)((nint)first + 4);
        *(gp**)((nint)first + 4) = *(gp**)((nint)second + 4);
        *(gp**)((nint)second + 4) = pointer;
        CamRefCnt* reference = *(CamRefCnt**)first;
        *(CamRefCnt**)first = *(CamRefCnt**)second;
        *(CamRefCnt**)second = reference;
    }
    /// <summary>
    /// Copies both slots and adds one reference when the slot is non-null; the old target contents
    /// are not released.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe yv* CopyRefPtr(yv* target, yv* source) {
        CamRefCnt* reference = *(CamRefCnt**)source;
        *(CamRefCnt**)target = reference;
        *(cx**)((nint)target + 4) = *(cx**)((nint)source + 4);
        if (reference != null) {
            AddReference(reference);
        }
        return target;
    }
    /// <summary>
    /// Swaps both slots with no count changes.
    /// </summary>
    internal static unsafe void SwapRefPtr(yv* first, yv* second) {
        cx* pointer = *(cx**)((nint)first + 4);
        *(cx**)((nint)first + 4) = *(cx**)((nint)second + 4);
        *(cx**)((nint)second + 4) = pointer;
        CamRefCnt* reference = *(CamRefCnt**)first;
        *(CamRefCnt**)first = *(CamRefCnt**)second;
        *(CamRefCnt**)second = reference;
    }
    /// <summary>
    /// Stores the pointer in both slots and adds one reference when it is non-null.
    /// </summary>
    internal static unsafe zc* InitRefPtr(zc* target, gp* pointer, int unused) {
        *(CamRefCnt**)target = (CamRefCnt*)pointer;
        *(gp**)((nint)target + 4) = pointer;
        if (pointer != null) {
            AddReference((CamRefCnt*)pointer);
        }
        return target;
    }
    /// <summary>
    /// Stores the pointer in both slots and adds one reference when it is non-null.
    /// </summary>
    internal static unsafe yv* InitRefPtr(yv* target, cx* pointer, int unused) {
        *(CamRefCnt**)target = (CamRefCnt*)pointer;
        *(cx**)((nint)target + 4) = pointer;
        if (pointer != null) {
            AddReference((CamRefCnt*)pointer);
        }
        return target;
    }
    /// <summary>
    /// The value lives at offset 0 of the holder, so the holder's address serves as the value
    /// pointer; SetValue writes the 4 bytes there.
    /// </summary>
    internal static unsafe CamLeadLineAttachment* GetValue(aht* holder) {
        return (CamLeadLineAttachment*)holder;
    }
    /// <summary>
    /// Copies the 4-byte value into offset 0, the slot GetValue points at.
    /// </summary>
    internal static unsafe void SetValue(aht* holder, CamLeadLineAttachment* value) {
        *(int*)holder = *(int*)value;
    }
    /// <summary>
    /// Reinterprets the argument as a yo* at the same address.
    /// </summary>
    internal static unsafe yo* AsBase(xv* pointer) {
        return (yo*)pointer;
    }
    /// <summary>
    /// Copies the reference and the CamLineVis pointer, then adds one reference when the slot is
    /// non-null; the old target contents are not released.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe yo* CopyRefPtr(yo* target, yo* source) {
        CamRefCnt* reference = *(CamRefCnt**)source;
        *(CamRefCnt**)target = reference;
        *(CamLineVis**)((nint)target + 4) = *(CamLineVis**)((nint)source + 4);
        if (reference != null) {
            AddReference(reference);
        }
        return target;
    }
    /// <summary>
    /// Guarded release of the offset-0 slot.
    /// </summary>
    internal static unsafe void DestroyRefPtr(yo* pointer) {
        CamRefCnt* reference = *(CamRefCnt**)pointer;
        if (reference != null) {
            ReleaseReference(reference);
        }
    }
    /// <summary>
    /// Reads the CamLineVis pointer at offset 4.
    /// </summary>
    internal static unsafe CamLineVis* GetPointer(yo* pointer) {
        return *(CamLineVis**)((nint)pointer + 4);
    }
    /// <summary>
    /// Swaps both slots with no count changes.
    /// </summary>
    internal static unsafe void SwapRefPtr(yo* first, yo* second) {
        CamLineVis* pointer = *(CamLineVis**)((nint)first + 4);
        *(CamLineVis**)((nint)first + 4) = *(CamLineVis**)((nint)second + 4);
        *(CamLineVis**)((nint)second + 4) = pointer;
        CamRefCnt* reference = *(CamRefCnt**)first;
        *(CamRefCnt**)first = *(CamRefCnt**)second;
        *(CamRefCnt**)second = reference;
    }
    /// <summary>
    /// Stores the CamLineVis pointer in both slots and adds one reference when it is non-null.
    /// </summary>
    internal static unsafe yo* InitRefPtr(yo* target, CamLineVis* pointer, int unused) {
        *(CamRefCnt**)target = (CamRefCnt*)pointer;
        *(CamLineVis**)((nint)target + 4) = pointer;
        if (pointer != null) {
            AddReference((CamRefCnt*)pointer);
        }
        return target;
    }
    /// <summary>
    /// Reads the typed pointer at offset 4.
    /// </summary>
    internal static unsafe ic* GetPointer(pj* pointer) {
        return *(ic**)((nint)pointer + 4);
    }
    /// <summary>
    /// Reinterprets the argument as a pj* at the same address.
    /// </summary>
    internal static unsafe pj* AsBase(ya* pointer) {
        return (pj*)pointer;
    }
    /// <summary>
    /// Reinterprets the argument as a yn* at the same address.
    /// </summary>
    internal static unsafe yn* AsBase(yb* pointer) {
        return (yn*)pointer;
    }
    /// <summary>
    /// Reinterprets the argument as a yu* at the same address.
    /// </summary>
    internal static unsafe yu* AsBase(yd* pointer) {
        return (yu*)pointer;
    }
    /// <summary>
    /// Guarded release of the offset-0 slot.
    /// </summary>
    internal static unsafe void DestroyRefPtr(yu* pointer) {
        CamRefCnt* reference = *(CamRefCnt**)pointer;
        if (reference != null) {
            ReleaseReference(reference);
        }
    }
    /// <summary>
    /// Reads the typed pointer at offset 4.
    /// </summary>
    internal static unsafe ku* GetPointer(yu* pointer) {
        return *(ku**)((nint)pointer + 4);
    }
    /// <summary>
    /// Returns the holder address as the bool pointer. The value byte sits at offset 0, and
    /// SetValue writes the flag byte at offset 1.
    /// </summary>
    internal static unsafe bool* GetValue(ahx* holder) {
        return (bool*)holder;
    }
    /// <summary>
    /// Copies one value byte to offset 0 and stores the defaultValue argument in the byte after it.
    /// Both bools cross the boundary as single bytes.
    /// </summary>
    internal static unsafe void SetValue(ahx* holder, bool* value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool defaultValue) {
        *(byte*)holder = *(byte*)value;
        *(bool*)((nint)holder + 1) = defaultValue;
    }
    /// <summary>
    /// The double sits at offset 0, so the holder address is returned as the value pointer.
    /// </summary>
    internal static unsafe double* GetValue(ahy* holder) {
        return (double*)holder;
    }
    /// <summary>
    /// The value fills bytes 0 to 7 and the flag byte sits at offset 8, right after the double.
    /// </summary>
    internal static unsafe void SetValue(ahy* holder, double* value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool defaultValue) {
        *(double*)holder = *value;
        *(bool*)((nint)holder + 8) = defaultValue;
    }
    /// <summary>
    /// The 4-byte value sits at offset 0, so the holder address is returned.
    /// </summary>
    internal static unsafe CamSymbolRepeat* GetValue(ahz* holder) {
        return (CamSymbolRepeat*)holder;
    }
    /// <summary>
    /// Copies the 4-byte value to offset 0 and stores the flag at offset 4.
    /// </summary>
    internal static unsafe void SetValue(ahz* holder, CamSymbolRepeat* value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool defaultValue) {
        *(int*)holder = *(int*)value;
        *(bool*)((nint)holder + 4) = defaultValue;
    }
    /// <summary>
    /// The 4-byte value sits at offset 0, so the holder address is returned.
    /// </summary>
    internal static unsafe CamSymbolRotationMode* GetValue(aia* holder) {
        return (CamSymbolRotationMode*)holder;
    }
    /// <summary>
    /// Copies the 4-byte value to offset 0 and stores the flag at offset 4, the same layout as the
    /// CamSymbolRepeat holder.
    /// </summary>
    internal static unsafe void SetValue(aia* holder, CamSymbolRotationMode* value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool defaultValue) {
        *(int*)holder = *(int*)value;
        *(bool*)((nint)holder + 4) = defaultValue;
    }
    /// <summary>
    /// Reinterprets the argument as a yv* at the same address.
    /// </summary>
    internal static unsafe yv* AsBase(yc* pointer) {
        return (yv*)pointer;
    }
    /// <summary>
    /// Reinterprets the argument as a yw* at the same address.
    /// </summary>
    internal static unsafe yw* AsBase(ye* pointer) {
        return (yw*)pointer;
    }
    /// <summary>
    /// Copies the reference and the settings pointer, then adds one reference when the slot is
    /// non-null; the old target contents are not released.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe yw* CopyRefPtr(yw* target, yw* source) {
        CamRefCnt* reference = *(CamRefCnt**)source;
        *(CamRefCnt**)target = reference;
        *(CamLabelOrganizingSettings**)((nint)target + 4) = *(CamLabelOrganizingSettings**)((nint)source + 4);
        if (reference != null) {
            AddReference(reference);
        }
        return target;
    }
    /// <summary>
    /// Guarded release of the offset-0 slot.
    /// </summary>
    internal static unsafe void DestroyRefPtr(yw* pointer) {
        CamRefCnt* reference = *(CamRefCnt**)pointer;
        if (reference != null) {
            ReleaseReference(reference);
        }
    }
    /// <summary>
    /// Reads the settings pointer at offset 4.
    /// </summary>
    internal static unsafe CamLabelOrganizingSettings* GetPointer(yw* pointer) {
        return *(CamLabelOrganizingSettings**)((nint)pointer + 4);
    }
    /// <summary>
    /// Reinterprets the argument as a yx* at the same address.
    /// </summary>
    internal static unsafe yx* AsBase(yf* pointer) {
        return (yx*)pointer;
    }
    /// <summary>
    /// Copies both slots and adds one reference when the slot is non-null.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe yx* CopyRefPtr(yx* target, yx* source) {
        CamRefCnt* reference = *(CamRefCnt**)source;
        *(CamRefCnt**)target = reference;
        *(CamLeadLineSettings**)((nint)target + 4) = *(CamLeadLineSettings**)((nint)source + 4);
        if (reference != null) {
            AddReference(reference);
        }
        return target;
    }
    /// <summary>
    /// Guarded release of the offset-0 slot.
    /// </summary>
    internal static unsafe void DestroyRefPtr(yx* pointer) {
        CamRefCnt* reference = *(CamRefCnt**)pointer;
        if (reference != null) {
            ReleaseReference(reference);
        }
    }
    /// <summary>
    /// Reads the settings pointer at offset 4.
    /// </summary>
    internal static unsafe CamLeadLineSettings* GetPointer(yx* pointer) {
        return *(CamLeadLineSettings**)((nint)pointer + 4);
    }
    /// <summary>
    /// Copies both slots and adds one reference when the slot is non-null.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe pj* CopyRefPtr(pj* target, pj* source) {
        CamRefCnt* reference = *(CamRefCnt**)source;
        *(CamRefCnt**)target = reference;
        *(ic**)((nint)target + 4) = *(ic**)((nint)source + 4);
        if (reference != null) {
            AddReference(reference);
        }
        return target;
    }
    /// <summary>
    /// Swaps both slots with no count changes.
    /// </summary>
    internal static unsafe void SwapRefPtr(pj* first, pj* second) {
        ic* pointer = *(ic**)((nint)first + 4);
        *(ic**)((nint)first + 4) = *(ic**)((nint)second + 4);
        *(ic**)((nint)second + 4) = pointer;
        CamRefCnt* reference = *(CamRefCnt**)first;
        *(CamRefCnt**)first = *(CamRefCnt**)second;
        *(CamRefCnt**)second = reference;
    }
    /// <summary>
    /// Copies both slots and adds one reference when the slot is non-null.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe yu* CopyRefPtr(yu* target, yu* source) {
        CamRefCnt* reference = *(CamRefCnt**)source;
        *(CamRefCnt**)target = reference;
        *(ku**)((nint)target + 4) = *(ku**)((nint)source + 4);
        if (reference != null) {
            AddReference(reference);
        }
        return target;
    }
    /// <summary>
    /// Swaps both slots with no count changes.
    /// </summary>
    internal static unsafe void SwapRefPtr(yu* first, yu* second) {
        ku* pointer = *(ku**)((nint)first + 4);
        *(ku**)((nint)first + 4) = *(ku**)((nint)second + 4);
        *(ku**)((nint)second + 4) = pointer;
        CamRefCnt* reference = *(CamRefCnt**)first;
        *(CamRefCnt**)first = *(CamRefCnt**)second;
        *(CamRefCnt**)second = reference;
    }
    /// <summary>
    /// Swaps both slots with no count changes.
    /// </summary>
    internal static unsafe void SwapRefPtr(yw* first, yw* second) {
        CamLabelOrganizingSettings* pointer = *(CamLabelOrganizingSettings**)((nint)first + 4);
        *(CamLabelOrganizingSettings**)((nint)first + 4) = *(CamLabelOrganizingSettings**)((nint)second + 4);
        *(CamLabelOrganizingSettings**)((nint)second + 4) = pointer;
        CamRefCnt* reference = *(CamRefCnt**)first;
        *(CamRefCnt**)first = *(CamRefCnt**)second;
        *(CamRefCnt**)second = reference;
    }
    /// <summary>
    /// Swaps both slots with no count changes.
    /// </summary>
    internal static unsafe void SwapRefPtr(yx* first, yx* second) {
        CamLeadLineSettings* pointer = *(CamLeadLineSettings**)((nint)first + 4);
        *(CamLeadLineSettings**)((nint)first + 4) = *(CamLeadLineSettings**)((nint)second + 4);
        *(CamLeadLineSettings**)((nint)second + 4) = pointer;
        CamRefCnt* reference = *(CamRefCnt**)first;
        *(CamRefCnt**)first = *(CamRefCnt**)second;
        *(CamRefCnt**)second = reference;
    }
    /// <summary>
    /// Stores the pointer in both slots and adds one reference when it is non-null.
    /// </summary>
    internal static unsafe yw* InitRefPtr(yw* target, CamLabelOrganizingSettings* pointer, int unused) {
        *(CamRefCnt**)target = (CamRefCnt*)pointer;
        *(CamLabelOrganizingSettings**)((nint)target + 4) = pointer;
        if (pointer != null) {
            AddReference((CamRefCnt*)pointer);
        }
        return target;
    }
    /// <summary>
    /// Stores the pointer in both slots and adds one reference when it is non-null.
    /// </summary>
    internal static unsafe yx* InitRefPtr(yx* target, CamLeadLineSettings* pointer, int unused) {
        *(CamRefCnt**)target = (CamRefCnt*)pointer;
        *(CamLeadLineSettings**)((nint)target + 4) = pointer;
        if (pointer != null) {
            AddReference((CamRefCnt*)pointer);
        }
        return target;
    }
    /// <summary>
    /// Stores the pointer in both slots and adds one reference when it is non-null.
    /// </summary>
    internal static unsafe yu* InitRefPtr(yu* target, ku* pointer, int unused) {
        *(CamRefCnt**)target = (CamRefCnt*)pointer;
        *(ku**)((nint)target + 4) = pointer;
        if (pointer != null) {
            AddReference((CamRefCnt*)pointer);
        }
        return target;
    }
    /// <summary>
    /// Reinterprets the argument as a yy* at the same address.
    /// </summary>
    internal static unsafe yy* AsBase(yg* pointer) {
        return (yy*)pointer;
    }
}
