internal partial class Module1 {
    /// <summary>
    /// Ignores x and writes zero into both 32-bit words of self, so the result is an empty pair
    /// whatever x held. It returns self so the call can be chained.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe CamVecNotifier* fch(CamVecNotifier* self, CamVecNotifier* x) { *((int*)self + 0) = 0; *((int*)self + 1) = 0; return self; }
    /// <summary>
    /// Copies a two-word shared handle. Word 0 is the CamRefCnt base that ile and ild receive, and
    /// word 1 is the pointer the getters such as fhg hand out. Both words are written before ile
    /// runs, and ile is skipped when the base is zero.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe db* fcl(db* self, db* rhs) { int pointer; pointer = *((int*)rhs + 0); *((int*)self + 0) = pointer; *((int*)self + 1) = *((int*)rhs + 1); if (pointer != 0) { ile((CamRefCnt*)pointer); } return self; }
    /// <summary>
    /// Same copy as fcl for dh. For example, a source holding base 5000 and target 5008 gives a
    /// copy holding 5000 and 5008, with one ile call on 5000.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe dh* fcm(dh* self, dh* rhs) { int pointer; pointer = *((int*)rhs + 0); *((int*)self + 0) = pointer; *((int*)self + 1) = *((int*)rhs + 1); if (pointer != 0) { ile((CamRefCnt*)pointer); } return self; }
    /// <summary>
    /// Word 0 is read once into a local, so the stored base and the nonzero test agree even when
    /// self and rhs are the same object.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe dk* fcn(dk* self, dk* rhs) { int pointer; pointer = *((int*)rhs + 0); *((int*)self + 0) = pointer; *((int*)self + 1) = *((int*)rhs + 1); if (pointer != 0) { ile((CamRefCnt*)pointer); } return self; }
    /// <summary>
    /// Word 1 is copied even when word 0 is zero, so a handle with an empty base still carries
    /// whatever its second word held.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe dn* fco(dn* self, dn* rhs) { int pointer; pointer = *((int*)rhs + 0); *((int*)self + 0) = pointer; *((int*)self + 1) = *((int*)rhs + 1); if (pointer != 0) { ile((CamRefCnt*)pointer); } return self; }
    /// <summary>
    /// Same order for cu: read base, write both words, then pass the base to ile only if nonzero.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe cu* fcr(cu* self, cu* rhs) { int pointer; pointer = *((int*)rhs + 0); *((int*)self + 0) = pointer; *((int*)self + 1) = *((int*)rhs + 1); if (pointer != 0) { ile((CamRefCnt*)pointer); } return self; }
    /// <summary>
    /// Copy for dx; fct below is its release step and passes the same word 0 to ild.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe dx* fcs(dx* self, dx* rhs) { int pointer; pointer = *((int*)rhs + 0); *((int*)self + 0) = pointer; *((int*)self + 1) = *((int*)rhs + 1); if (pointer != 0) { ile((CamRefCnt*)pointer); } return self; }
    /// <summary>
    /// Passes word 0 to ild when it is nonzero. Neither word is cleared, so calling fct again on
    /// the same handle would pass the same base to ild a second time.
    /// </summary>
    internal static unsafe void fct(dx* self) { CamRefCnt* pointer; pointer = (CamRefCnt*)*((int*)self + 0); if (pointer != null) { ild(pointer); } }
    /// <summary>
    /// cy is a two-byte optional: byte 0 holds the bool value and byte 1 the has-value flag. Both
    /// bytes are cleared here, giving {0, 0}.
    /// </summary>
    internal static unsafe cy* fcu(cy* self) { *((sbyte*)self + 0) = 0; *((sbyte*)self + 1) = 0; return self; }
    /// <summary>
    /// Copies the raw byte of the bool into byte 0 and sets the flag byte to 1. A true that is
    /// stored as 1 gives {1, 1}, and false gives {0, 1}.
    /// </summary>
    internal static unsafe cy* fcu(cy* self, bool* value) { *((byte*)self + 0) = *(byte*)value; *((sbyte*)self + 1) = 1; return self; }
    /// <summary>
    /// Copies value and flag bytes as they are, so an empty source stays empty even if its value
    /// byte is nonzero.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe cy* fcu(cy* self, cy* x) { *((byte*)self + 0) = *((byte*)x + 0); *((byte*)self + 1) = *((byte*)x + 1); return self; }
    /// <summary>
    /// Returns the second 32-bit word of ea as an eb pointer, with no check. A zero word comes back
    /// as null.
    /// </summary>
    internal static unsafe eb* fcv(ea* self) { return (eb*)*((int*)self + 1); }
    /// <summary>
    /// Same read as fcv; word 0 is not touched.
    /// </summary>
    internal static unsafe eb* fcw(ea* self) { return (eb*)*((int*)self + 1); }
    /// <summary>
    /// Word 0 of the iterator holds a node address, and the element starts 16 bytes into that node.
    /// For example, node 4096 gives element 4112, the same address fdi computes from the node
    /// itself.
    /// </summary>
    internal static unsafe std.ee* fcx(std.ed.const_iterator* self) { return (std.ee*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Passes self to fde and returns the same pointer, so whatever fde does to self is what the
    /// caller sees afterward.
    /// </summary>
    internal static unsafe std.ed.const_iterator* fcy(std.ed.const_iterator* self) { fde(self); return self; }
    /// <summary>
    /// Two iterators count as different exactly when their node words differ; fdd is the
    /// complement.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fcz(std.ed.const_iterator* self, std.ed.const_iterator* _Right) { return *((int*)self + 0) != *((int*)_Right + 0); }
    /// <summary>
    /// Copy for dr, with the same base-then-ile order as fcl.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe dr* fda(dr* self, dr* rhs) { int pointer; pointer = *((int*)rhs + 0); *((int*)self + 0) = pointer; *((int*)self + 1) = *((int*)rhs + 1); if (pointer != 0) { ile((CamRefCnt*)pointer); } return self; }
    /// <summary>
    /// Same computation as fcx: node word plus 16.
    /// </summary>
    internal static unsafe std.ee* fdc(std.ed.const_iterator* self) { return (std.ee*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Equal when the node words match. Only the node address matters, so iterators into different
    /// trees compare by address alone.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fdd(std.ed.const_iterator* self, std.ed.const_iterator* _Right) { return *((int*)self + 0) == *((int*)_Right + 0); }
    /// <summary>
    /// Returns a pointer to the single byte at offset 41 of the node, past the element start at 16,
    /// so callers can read or set that byte in place.
    /// </summary>
    internal static unsafe sbyte* fdf(std.ej._Node* _Pnode) { return (sbyte*)_Pnode + 41; }
    /// <summary>
    /// Returns the address of the link word at offset 4, so callers can rewrite the link rather
    /// than only read it.
    /// </summary>
    internal static unsafe std.ej._Node** fdg(std.ej._Node* _Pnode) { return (std.ej._Node**)((byte*)_Pnode + 4); }
    /// <summary>
    /// Link word at offset 8, handed back by address like fdg.
    /// </summary>
    internal static unsafe std.ej._Node** fdh(std.ej._Node* _Pnode) { return (std.ej._Node**)((byte*)_Pnode + 8); }
    /// <summary>
    /// Element start at offset 16, matching what fcx and fdc return through an iterator.
    /// </summary>
    internal static unsafe std.ee* fdi(std.ej._Node* _Pnode) { return (std.ee*)((byte*)_Pnode + 16); }
    /// <summary>
    /// The link word at offset 0 is the node's own address reinterpreted, so no addition is needed.
    /// </summary>
    internal static unsafe std.ej._Node** fdk(std.ej._Node* _Pnode) { return (std.ej._Node**)_Pnode; }
    /// <summary>
    /// Passes word 0 to ild when nonzero; word 1 is not read.
    /// </summary>
    internal static unsafe void fdp(fn* self) { CamRefCnt* pointer; pointer = (CamRefCnt*)*((int*)self + 0); if (pointer != null) { ild(pointer); } }
    /// <summary>
    /// Builds an fn from a raw CamAttributeSet. The same address goes into both words because the
    /// set itself is cast to its CamRefCnt base. ile runs only for non-null input, and the int
    /// parameter is not read.
    /// </summary>
    internal static unsafe fn* fdq(fn* self, CamAttributeSet* ptr, int unused) { *((int*)self + 0) = (int)ptr; *((int*)self + 1) = (int)ptr; if (ptr != null) { ile((CamRefCnt*)ptr); } return self; }
    /// <summary>
    /// Copy for co, identical in order to fcl.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe co* fds(co* self, co* rhs) { int pointer; pointer = *((int*)rhs + 0); *((int*)self + 0) = pointer; *((int*)self + 1) = *((int*)rhs + 1); if (pointer != 0) { ile((CamRefCnt*)pointer); } return self; }
    /// <summary>
    /// Passes self to ilb as a CamException. The plain pointer cast means the CamException part has
    /// to sit at the start of the object.
    /// </summary>
    internal static unsafe void fdu(CamXNotSupported* self) { ilb((CamException*)self); }
    /// <summary>
    /// Same as fdu for the read-only exception type.
    /// </summary>
    internal static unsafe void fdz(CamXReadOnly* self) { ilb((CamException*)self); }
    /// <summary>
    /// Copy for gi.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe gi* fel(gi* self, gi* rhs) { int pointer; pointer = *((int*)rhs + 0); *((int*)self + 0) = pointer; *((int*)self + 1) = *((int*)rhs + 1); if (pointer != 0) { ile((CamRefCnt*)pointer); } return self; }
    /// <summary>
    /// Unlike the other release helpers, reads word 1 rather than word 0, as an unsigned value, and
    /// passes it to ilc only when nonzero.
    /// </summary>
    internal static unsafe void fem(gk* self) { uint pointer; pointer = (uint)*((int*)self + 1); if (pointer != 0u) { ilc(pointer); } }
    /// <summary>
    /// Null-state constructor: both words become zero, and nullValue is never read.
    /// </summary>
    internal static unsafe gk* fen(gk* self, gk.null_proxy* nullValue) { *((int*)self + 0) = 0; *((int*)self + 1) = 0; return self; }
    /// <summary>
    /// Copy for cq.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe cq* feo(cq* self, cq* rhs) { int pointer; pointer = *((int*)rhs + 0); *((int*)self + 0) = pointer; *((int*)self + 1) = *((int*)rhs + 1); if (pointer != 0) { ile((CamRefCnt*)pointer); } return self; }
    /// <summary>
    /// gq is an optional long: the value sits in the first 8 bytes and the flag at byte 8. For
    /// example, 42 stores long 42 and flag 1.
    /// </summary>
    internal static unsafe gq* feq(gq* self, long* value) { *((long*)self + 0) = *value; *((sbyte*)self + 8) = 1; return self; }
    /// <summary>
    /// Copies the 8-byte value and the flag byte unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe gq* feq(gq* self, gq* x) { *((long*)self + 0) = *((long*)x + 0); *((byte*)self + 8) = *((byte*)x + 8); return self; }
    /// <summary>
    /// Returns word 1 of gt as a gu pointer, with no check.
    /// </summary>
    internal static unsafe gu* fer(gt* self) { return (gu*)*((int*)self + 1); }
    /// <summary>
    /// Same read as fer.
    /// </summary>
    internal static unsafe gu* fes(gt* self) { return (gu*)*((int*)self + 1); }
    /// <summary>
    /// Element of the node at word 0, offset 16.
    /// </summary>
    internal static unsafe std.gx* fet(std.gw.const_iterator* self) { return (std.gx*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Delegates the move to fey and returns self.
    /// </summary>
    internal static unsafe std.gw.const_iterator* feu(std.gw.const_iterator* self) { fey(self); return self; }
    /// <summary>
    /// Not-equal by node word.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fev(std.gw.const_iterator* self, std.gw.const_iterator* _Right) { return *((int*)self + 0) != *((int*)_Right + 0); }
    /// <summary>
    /// Same address as fet.
    /// </summary>
    internal static unsafe std.gx* few(std.gw.const_iterator* self) { return (std.gx*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Equal by node word.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fex(std.gw.const_iterator* self, std.gw.const_iterator* _Right) { return *((int*)self + 0) == *((int*)_Right + 0); }
    /// <summary>
    /// Byte 41 of a gy node, same layout as fdf.
    /// </summary>
    internal static unsafe sbyte* fez(std.gy._Node* _Pnode) { return (sbyte*)_Pnode + 41; }
    /// <summary>
    /// Link at offset 4.
    /// </summary>
    internal static unsafe std.gy._Node** ffa(std.gy._Node* _Pnode) { return (std.gy._Node**)((byte*)_Pnode + 4); }
    /// <summary>
    /// Link at offset 8.
    /// </summary>
    internal static unsafe std.gy._Node** ffb(std.gy._Node* _Pnode) { return (std.gy._Node**)((byte*)_Pnode + 8); }
    /// <summary>
    /// Element at offset 16, matching fet.
    /// </summary>
    internal static unsafe std.gx* ffc(std.gy._Node* _Pnode) { return (std.gx*)((byte*)_Pnode + 16); }
    /// <summary>
    /// Link at offset 0.
    /// </summary>
    internal static unsafe std.gy._Node** ffe(std.gy._Node* _Pnode) { return (std.gy._Node**)_Pnode; }
    /// <summary>
    /// Empty gq: value 0 and flag 0.
    /// </summary>
    internal static unsafe gq* feq(gq* self) { *((long*)self + 0) = 0L; *((sbyte*)self + 8) = 0; return self; }
    /// <summary>
    /// Empty hb: the double is 0.0 and the flag at byte 8 is 0.
    /// </summary>
    internal static unsafe hb* ffg(hb* self) { *((double*)self + 0) = 0d; *((sbyte*)self + 8) = 0; return self; }
    /// <summary>
    /// Stores the double and sets the flag. For example, 2.5 gives value 2.5 and flag 1.
    /// </summary>
    internal static unsafe hb* ffg(hb* self, double* value) { *((double*)self + 0) = *value; *((sbyte*)self + 8) = 1; return self; }
    /// <summary>
    /// Copies the double and the flag byte.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe hb* ffg(hb* self, hb* x) { *((double*)self + 0) = *((double*)x + 0); *((byte*)self + 8) = *((byte*)x + 8); return self; }
    /// <summary>
    /// Returns word 1 of he as an hf pointer.
    /// </summary>
    internal static unsafe hf* ffh(he* self) { return (hf*)*((int*)self + 1); }
    internal static unsafe hf* ffi(he* self) { return (hf*)*((int*)self + 1); }
    /// <summary>
    /// Element of the node at word 0, offset 16.
    /// </summary>
    internal static unsafe std.hi* ffj(std.hh.const_iterator* self) { return (std.hi*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Moves via ffo and returns self.
    /// </summary>
    internal static unsafe std.hh.const_iterator* ffk(std.hh.const_iterator* self) { ffo(self); return self; }
    /// <summary>
    /// Not-equal by node word.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ffl(std.hh.const_iterator* self, std.hh.const_iterator* _Right) { return *((int*)self + 0) != *((int*)_Right + 0); }
    internal static unsafe std.hi* ffm(std.hh.const_iterator* self) { return (std.hi*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Equal by node word.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ffn(std.hh.const_iterator* self, std.hh.const_iterator* _Right) { return *((int*)self + 0) == *((int*)_Right + 0); }
    /// <summary>
    /// Byte 41 of an hj node.
    /// </summary>
    internal static unsafe sbyte* ffp(std.hj._Node* _Pnode) { return (sbyte*)_Pnode + 41; }
    internal static unsafe std.hj._Node** ffq(std.hj._Node* _Pnode) { return (std.hj._Node**)((byte*)_Pnode + 4); }
    internal static unsafe std.hj._Node** ffr(std.hj._Node* _Pnode) { return (std.hj._Node**)((byte*)_Pnode + 8); }
    /// <summary>
    /// Element at offset 16, matching ffj.
    /// </summary>
    internal static unsafe std.hi* ffs(std.hj._Node* _Pnode) { return (std.hi*)((byte*)_Pnode + 16); }
    internal static unsafe std.hj._Node** ffu(std.hj._Node* _Pnode) { return (std.hj._Node**)_Pnode; }
    /// <summary>
    /// Passes ho to ilf viewed as a CamString, which works only if the string part sits at the
    /// start of ho.
    /// </summary>
    internal static unsafe void ffw(ho* self) { ilf((CamString*)self); }
    /// <summary>
    /// Returns word 1 of hr as an hs pointer.
    /// </summary>
    internal static unsafe hs* ffy(hr* self) { return (hs*)*((int*)self + 1); }
    internal static unsafe hs* ffz(hr* self) { return (hs*)*((int*)self + 1); }
    /// <summary>
    /// Element of the node at word 0, offset 16.
    /// </summary>
    internal static unsafe std.hv* fga(std.hu.const_iterator* self) { return (std.hv*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Moves via fgf and returns self.
    /// </summary>
    internal static unsafe std.hu.const_iterator* fgb(std.hu.const_iterator* self) { fgf(self); return self; }
    /// <summary>
    /// Not-equal by node word.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fgc(std.hu.const_iterator* self, std.hu.const_iterator* _Right) { return *((int*)self + 0) != *((int*)_Right + 0); }
    internal static unsafe std.hv* fgd(std.hu.const_iterator* self) { return (std.hv*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Equal by node word.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fge(std.hu.const_iterator* self, std.hu.const_iterator* _Right) { return *((int*)self + 0) == *((int*)_Right + 0); }
    /// <summary>
    /// Byte 41 of an hw node.
    /// </summary>
    internal static unsafe sbyte* fgg(std.hw._Node* _Pnode) { return (sbyte*)_Pnode + 41; }
    internal static unsafe std.hw._Node** fgh(std.hw._Node* _Pnode) { return (std.hw._Node**)((byte*)_Pnode + 4); }
    internal static unsafe std.hw._Node** fgi(std.hw._Node* _Pnode) { return (std.hw._Node**)((byte*)_Pnode + 8); }
    /// <summary>
    /// Element at offset 16, matching fga.
    /// </summary>
    internal static unsafe std.hv* fgj(std.hw._Node* _Pnode) { return (std.hv*)((byte*)_Pnode + 16); }
    internal static unsafe std.hw._Node** fgl(std.hw._Node* _Pnode) { return (std.hw._Node**)_Pnode; }
    /// <summary>
    /// Runs ioe on self viewed as a CamColor, then clears byte 4, so a fresh ie starts with that
    /// byte at zero. ioe must come first so that the byte stays zero afterward.
    /// </summary>
    internal static unsafe ie* fgn(ie* self) { ioe((CamColor*)self); *((sbyte*)self + 4) = 0; return self; }
    /// <summary>
    /// Returns word 1 of ii as an ij pointer.
    /// </summary>
    internal static unsafe ij* fgo(ii* self) { return (ij*)*((int*)self + 1); }
    internal static unsafe ij* fgp(ii* self) { return (ij*)*((int*)self + 1); }
    /// <summary>
    /// Element of the node at word 0, offset 16.
    /// </summary>
    internal static unsafe std.im* fgq(std.il.const_iterator* self) { return (std.im*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Moves via fgv and returns self.
    /// </summary>
    internal static unsafe std.il.const_iterator* fgr(std.il.const_iterator* self) { fgv(self); return self; }
    /// <summary>
    /// Not-equal by node word.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fgs(std.il.const_iterator* self, std.il.const_iterator* _Right) { return *((int*)self + 0) != *((int*)_Right + 0); }
    internal static unsafe std.im* fgt(std.il.const_iterator* self) { return (std.im*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Equal by node word.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fgu(std.il.const_iterator* self, std.il.const_iterator* _Right) { return *((int*)self + 0) == *((int*)_Right + 0); }
    /// <summary>
    /// Byte 41 of an ip node.
    /// </summary>
    internal static unsafe sbyte* fgw(std.ip._Node* _Pnode) { return (sbyte*)_Pnode + 41; }
    internal static unsafe std.ip._Node** fgx(std.ip._Node* _Pnode) { return (std.ip._Node**)((byte*)_Pnode + 4); }
    internal static unsafe std.ip._Node** fgy(std.ip._Node* _Pnode) { return (std.ip._Node**)((byte*)_Pnode + 8); }
    /// <summary>
    /// Element at offset 16, matching fgq.
    /// </summary>
    internal static unsafe std.im* fgz(std.ip._Node* _Pnode) { return (std.im*)((byte*)_Pnode + 16); }
    internal static unsafe std.ip._Node** fhb(std.ip._Node* _Pnode) { return (std.ip._Node**)_Pnode; }
    /// <summary>
    /// Passes word 0 of iw to ild when nonzero.
    /// </summary>
    internal static unsafe void fhd(iw* self) { CamRefCnt* pointer; pointer = (CamRefCnt*)*((int*)self + 0); if (pointer != null) { ild(pointer); } }
    /// <summary>
    /// Null fu: both words zero, so fhf later does nothing and fhg returns null.
    /// </summary>
    internal static unsafe fu* fhe(fu* self, fu.null_proxy* nullValue) { *((int*)self + 0) = 0; *((int*)self + 1) = 0; return self; }
    /// <summary>
    /// Passes word 0 of fu to ild when nonzero; the font pointer in word 1 is ignored.
    /// </summary>
    internal static unsafe void fhf(fu* self) { CamRefCnt* pointer; pointer = (CamRefCnt*)*((int*)self + 0); if (pointer != null) { ild(pointer); } }
    /// <summary>
    /// Returns word 1 as a CamFont pointer, which fhw set to the same address as the base.
    /// </summary>
    internal static unsafe CamFont* fhg(fu* self) { return (CamFont*)*((int*)self + 1); }
    /// <summary>
    /// Returns word 1 of ja as a jb pointer.
    /// </summary>
    internal static unsafe jb* fhi(ja* self) { return (jb*)*((int*)self + 1); }
    internal static unsafe jb* fhj(ja* self) { return (jb*)*((int*)self + 1); }
    /// <summary>
    /// Element of the node at word 0, offset 16.
    /// </summary>
    internal static unsafe std.je* fhk(std.jd.const_iterator* self) { return (std.je*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Moves via fhp and returns self.
    /// </summary>
    internal static unsafe std.jd.const_iterator* fhl(std.jd.const_iterator* self) { fhp(self); return self; }
    /// <summary>
    /// Not-equal by node word.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fhm(std.jd.const_iterator* self, std.jd.const_iterator* _Right) { return *((int*)self + 0) != *((int*)_Right + 0); }
    /// <summary>
    /// Copy overload of fhe: base first, then both words, then ile when the base is nonzero.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe fu* fhe(fu* self, fu* rhs) { int pointer; pointer = *((int*)rhs + 0); *((int*)self + 0) = pointer; *((int*)self + 1) = *((int*)rhs + 1); if (pointer != 0) { ile((CamRefCnt*)pointer); } return self; }
    internal static unsafe std.je* fhn(std.jd.const_iterator* self) { return (std.je*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Equal by node word.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fho(std.jd.const_iterator* self, std.jd.const_iterator* _Right) { return *((int*)self + 0) == *((int*)_Right + 0); }
    /// <summary>
    /// Byte 41 of a jf node.
    /// </summary>
    internal static unsafe sbyte* fhq(std.jf._Node* _Pnode) { return (sbyte*)_Pnode + 41; }
    internal static unsafe std.jf._Node** fhr(std.jf._Node* _Pnode) { return (std.jf._Node**)((byte*)_Pnode + 4); }
    internal static unsafe std.jf._Node** fhs(std.jf._Node* _Pnode) { return (std.jf._Node**)((byte*)_Pnode + 8); }
    /// <summary>
    /// Element at offset 16, matching fhk.
    /// </summary>
    internal static unsafe std.je* fht(std.jf._Node* _Pnode) { return (std.je*)((byte*)_Pnode + 16); }
    internal static unsafe std.jf._Node** fhv(std.jf._Node* _Pnode) { return (std.jf._Node**)_Pnode; }
    /// <summary>
    /// Wraps a raw CamFont: the address goes into both words, with ile only for non-null. A null
    /// font gives the same state as the null constructor fhe.
    /// </summary>
    internal static unsafe fu* fhw(fu* self, CamFont* ptr, int unused) { *((int*)self + 0) = (int)ptr; *((int*)self + 1) = (int)ptr; if (ptr != null) { ile((CamRefCnt*)ptr); } return self; }
    /// <summary>
    /// Passes word 0 of jm to ild when nonzero.
    /// </summary>
    internal static unsafe void fhy(jm* self) { CamRefCnt* pointer; pointer = (CamRefCnt*)*((int*)self + 0); if (pointer != null) { ild(pointer); } }
    /// <summary>
    /// Null jp: both words zero.
    /// </summary>
    internal static unsafe jp* fhz(jp* self, jp.null_proxy* nullValue) { *((int*)self + 0) = 0; *((int*)self + 1) = 0; return self; }
    /// <summary>
    /// Passes word 0 of jp to ild when nonzero.
    /// </summary>
    internal static unsafe void fia(jp* self) { CamRefCnt* pointer; pointer = (CamRefCnt*)*((int*)self + 0); if (pointer != null) { ild(pointer); } }
    /// <summary>
    /// Returns word 1 as a CamLineStyle pointer.
    /// </summary>
    internal static unsafe CamLineStyle* fib(jp* self) { return (CamLineStyle*)*((int*)self + 1); }
    /// <summary>
    /// Returns word 1 of jr as a js pointer.
    /// </summary>
    internal static unsafe js* fid(jr* self) { return (js*)*((int*)self + 1); }
    internal static unsafe js* fie(jr* self) { return (js*)*((int*)self + 1); }
    /// <summary>
    /// Element of the node at word 0, offset 16.
    /// </summary>
    internal static unsafe std.jv* fif(std.ju.const_iterator* self) { return (std.jv*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Moves via fik and returns self.
    /// </summary>
    internal static unsafe std.ju.const_iterator* fig(std.ju.const_iterator* self) { fik(self); return self; }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fih(std.ju.const_iterator* self, std.ju.const_iterator* _Right) { return *((int*)self + 0) != *((int*)_Right + 0); }
    /// <summary>
    /// Copy overload of fhz, in the same order as the other handle copies.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe jp* fhz(jp* self, jp* rhs) { int pointer; pointer = *((int*)rhs + 0); *((int*)self + 0) = pointer; *((int*)self + 1) = *((int*)rhs + 1); if (pointer != 0) { ile((CamRefCnt*)pointer); } return self; }
    internal static unsafe std.jv* fii(std.ju.const_iterator* self) { return (std.jv*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Equal by node word.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fij(std.ju.const_iterator* self, std.ju.const_iterator* _Right) { return *((int*)self + 0) == *((int*)_Right + 0); }
    /// <summary>
    /// Byte 41 of a jw node.
    /// </summary>
    internal static unsafe sbyte* fil(std.jw._Node* _Pnode) { return (sbyte*)_Pnode + 41; }
    internal static unsafe std.jw._Node** fim(std.jw._Node* _Pnode) { return (std.jw._Node**)((byte*)_Pnode + 4); }
    internal static unsafe std.jw._Node** fin(std.jw._Node* _Pnode) { return (std.jw._Node**)((byte*)_Pnode + 8); }
    /// <summary>
    /// Element at offset 16, matching fif.
    /// </summary>
    internal static unsafe std.jv* fio(std.jw._Node* _Pnode) { return (std.jv*)((byte*)_Pnode + 16); }
    internal static unsafe std.jw._Node** fiq(std.jw._Node* _Pnode) { return (std.jw._Node**)_Pnode; }
    /// <summary>
    /// Wraps a raw CamLineStyle in both words, calling ile only for non-null; the int parameter is
    /// unused.
    /// </summary>
    internal static unsafe jp* fir(jp* self, CamLineStyle* ptr, int unused) { *((int*)self + 0) = (int)ptr; *((int*)self + 1) = (int)ptr; if (ptr != null) { ile((CamRefCnt*)ptr); } return self; }
    /// <summary>
    /// Passes word 0 of kd to ild when nonzero.
    /// </summary>
    internal static unsafe void fit(kd* self) { CamRefCnt* pointer; pointer = (CamRefCnt*)*((int*)self + 0); if (pointer != null) { ild(pointer); } }
    /// <summary>
    /// Null kg: both words zero.
    /// </summary>
    internal static unsafe kg* fiu(kg* self, kg.null_proxy* nullValue) { *((int*)self + 0) = 0; *((int*)self + 1) = 0; return self; }
    /// <summary>
    /// Passes word 0 of kg to ild when nonzero.
    /// </summary>
    internal static unsafe void fiv(kg* self) { CamRefCnt* pointer; pointer = (CamRefCnt*)*((int*)self + 0); if (pointer != null) { ild(pointer); } }
    /// <summary>
    /// Returns word 1 as a CamSymbol pointer.
    /// </summary>
    internal static unsafe CamSymbol* fiw(kg* self) { return (CamSymbol*)*((int*)self + 1); }
    /// <summary>
    /// Returns word 1 of ki as a kj pointer.
    /// </summary>
    internal static unsafe kj* fiy(ki* self) { return (kj*)*((int*)self + 1); }
    internal static unsafe kj* fiz(ki* self) { return (kj*)*((int*)self + 1); }
    /// <summary>
    /// Element of the node at word 0, offset 16.
    /// </summary>
    internal static unsafe std.km* fja(std.kl.const_iterator* self) { return (std.km*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Moves via fjf and returns self.
    /// </summary>
    internal static unsafe std.kl.const_iterator* fjb(std.kl.const_iterator* self) { fjf(self); return self; }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fjc(std.kl.const_iterator* self, std.kl.const_iterator* _Right) { return *((int*)self + 0) != *((int*)_Right + 0); }
    /// <summary>
    /// Copy overload of fiu for kg handles.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe kg* fiu(kg* self, kg* rhs) { int pointer; pointer = *((int*)rhs + 0); *((int*)self + 0) = pointer; *((int*)self + 1) = *((int*)rhs + 1); if (pointer != 0) { ile((CamRefCnt*)pointer); } return self; }
    internal static unsafe std.km* fjd(std.kl.const_iterator* self) { return (std.km*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Equal by node word.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fje(std.kl.const_iterator* self, std.kl.const_iterator* _Right) { return *((int*)self + 0) == *((int*)_Right + 0); }
    /// <summary>
    /// Byte 41 of a kp node.
    /// </summary>
    internal static unsafe sbyte* fjg(std.kp._Node* _Pnode) { return (sbyte*)_Pnode + 41; }
    internal static unsafe std.kp._Node** fjh(std.kp._Node* _Pnode) { return (std.kp._Node**)((byte*)_Pnode + 4); }
    internal static unsafe std.kp._Node** fji(std.kp._Node* _Pnode) { return (std.kp._Node**)((byte*)_Pnode + 8); }
    /// <summary>
    /// Element at offset 16, matching fja.
    /// </summary>
    internal static unsafe std.km* fjj(std.kp._Node* _Pnode) { return (std.km*)((byte*)_Pnode + 16); }
    internal static unsafe std.kp._Node** fjl(std.kp._Node* _Pnode) { return (std.kp._Node**)_Pnode; }
    /// <summary>
    /// Wraps a raw CamSymbol the same way fir wraps a line style.
    /// </summary>
    internal static unsafe kg* fjm(kg* self, CamSymbol* ptr, int unused) { *((int*)self + 0) = (int)ptr; *((int*)self + 1) = (int)ptr; if (ptr != null) { ile((CamRefCnt*)ptr); } return self; }
    /// <summary>
    /// kv is an optional 32-bit value with its flag at byte 4. Both are cleared here.
    /// </summary>
    internal static unsafe kv* fjo(kv* self) { *((int*)self + 0) = 0; *((sbyte*)self + 4) = 0; return self; }
    /// <summary>
    /// Reads the unit as a 32-bit int and sets the flag. For example, a unit whose value is 3 gives
    /// word 3 and flag 1.
    /// </summary>
    internal static unsafe kv* fjo(kv* self, CamVisualizerLengthUnit* value) { *((int*)self + 0) = *(int*)value; *((sbyte*)self + 4) = 1; return self; }
    /// <summary>
    /// Copies the int and the flag byte unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe kv* fjo(kv* self, kv* x) { *((int*)self + 0) = *((int*)x + 0); *((byte*)self + 4) = *((byte*)x + 4); return self; }
    /// <summary>
    /// Returns word 1 of ky as a kz pointer.
    /// </summary>
    internal static unsafe kz* fjp(ky* self) { return (kz*)*((int*)self + 1); }
    internal static unsafe kz* fjq(ky* self) { return (kz*)*((int*)self + 1); }
    /// <summary>
    /// Element of the node at word 0, offset 16.
    /// </summary>
    internal static unsafe std.lc* fjr(std.lb.const_iterator* self) { return (std.lc*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Moves via fjw and returns self.
    /// </summary>
    internal static unsafe std.lb.const_iterator* fjs(std.lb.const_iterator* self) { fjw(self); return self; }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fjt(std.lb.const_iterator* self, std.lb.const_iterator* _Right) { return *((int*)self + 0) != *((int*)_Right + 0); }
    internal static unsafe std.lc* fju(std.lb.const_iterator* self) { return (std.lc*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Equal by node word.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fjv(std.lb.const_iterator* self, std.lb.const_iterator* _Right) { return *((int*)self + 0) == *((int*)_Right + 0); }
    /// <summary>
    /// Byte 41 of an ld node.
    /// </summary>
    internal static unsafe sbyte* fjx(std.ld._Node* _Pnode) { return (sbyte*)_Pnode + 41; }
    internal static unsafe std.ld._Node** fjy(std.ld._Node* _Pnode) { return (std.ld._Node**)((byte*)_Pnode + 4); }
    internal static unsafe std.ld._Node** fjz(std.ld._Node* _Pnode) { return (std.ld._Node**)((byte*)_Pnode + 8); }
    /// <summary>
    /// Element at offset 16, matching fjr.
    /// </summary>
    internal static unsafe std.lc* fka(std.ld._Node* _Pnode) { return (std.lc*)((byte*)_Pnode + 16); }
    internal static unsafe std.ld._Node** fkc(std.ld._Node* _Pnode) { return (std.ld._Node**)_Pnode; }
    /// <summary>
    /// Empty lg: the int and the flag at byte 4 are both zero.
    /// </summary>
    internal static unsafe lg* fke(lg* self) { *((int*)self + 0) = 0; *((sbyte*)self + 4) = 0; return self; }
    /// <summary>
    /// Stores the picking-support value read as an int and sets the flag to 1.
    /// </summary>
    internal static unsafe lg* fke(lg* self, CamPickingSupport* value) { *((int*)self + 0) = *(int*)value; *((sbyte*)self + 4) = 1; return self; }
    /// <summary>
    /// Copies both fields of lg.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe lg* fke(lg* self, lg* x) { *((int*)self + 0) = *((int*)x + 0); *((byte*)self + 4) = *((byte*)x + 4); return self; }
    /// <summary>
    /// Returns word 1 of lj as an lk pointer.
    /// </summary>
    internal static unsafe lk* fkf(lj* self) { return (lk*)*((int*)self + 1); }
    internal static unsafe lk* fkg(lj* self) { return (lk*)*((int*)self + 1); }
    /// <summary>
    /// Element of the node at word 0, offset 16.
    /// </summary>
    internal static unsafe std.ln* fkh(std.lm.const_iterator* self) { return (std.ln*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Moves via fkm and returns self.
    /// </summary>
    internal static unsafe std.lm.const_iterator* fki(std.lm.const_iterator* self) { fkm(self); return self; }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fkj(std.lm.const_iterator* self, std.lm.const_iterator* _Right) { return *((int*)self + 0) != *((int*)_Right + 0); }
    internal static unsafe std.ln* fkk(std.lm.const_iterator* self) { return (std.ln*)(*((int*)self + 0) + 16); }
    /// <summary>
    /// Equal by node word.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool fkl(std.lm.const_iterator* self, std.lm.const_iterator* _Right) { return *((int*)self + 0) == *((int*)_Right + 0); }
    /// <summary>
    /// Byte 41 of an lo node.
    /// </summary>
    internal static unsafe sbyte* fkn(std.lo._Node* _Pnode) { return (sbyte*)_Pnode + 41; }
    internal static unsafe std.lo._Node** fko(std.lo._Node* _Pnode) { return (std.lo._Node**)((byte*)_Pnode + 4); }
    internal static unsafe std.lo._Node** fkp(std.lo._Node* _Pnode) { return (std.lo._Node**)((byte*)_Pnode + 8); }
    /// <summary>
    /// Element at offset 16, matching fkh.
    /// </summary>
    internal static unsafe std.ln* fkq(std.lo._Node* _Pnode) { return (std.ln*)((byte*)_Pnode + 16); }
    internal static unsafe std.lo._Node** fks(std.lo._Node* _Pnode) { return (std.lo._Node**)_Pnode; }
    /// <summary>
    /// Empty lt: the value word and the flag byte are both zero.
    /// </summary>
    internal static unsafe lt* fku(lt* self) { *((int*)self + 0) = 0; *((sbyte*)self + 4) = 0; return self; }
    /// <summary>
    /// Stores the edges value read as an int and sets the flag to 1.
    /// </summary>
    internal static unsafe lt* fku(lt* self, CamEdgesToSegmentize* value) { *((int*)self + 0) = *(int*)value; *((sbyte*)self + 4) = 1; return self; }
    /// <summary>
    /// Copies the value and the flag from x.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe lt* fku(lt* self, lt* x) { *((int*)self + 0) = *((int*)x + 0); *((byte*)self + 4) = *((byte*)x + 4); return self; }
    /// <summary>
    /// Returns word 1 of lw as an lx pointer, unchecked.
    /// </summary>
    internal static unsafe lx* fkv(lw* self) { return (lx*)*((int*)self + 1); }
    /// <summary>
    /// Same read as fkv; word 0 is not used.
    /// </summary>
    internal static unsafe lx* fkw(lw* self) { return (lx*)*((int*)self + 1); }
}
