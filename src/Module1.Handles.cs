/*
 * Fixed-offset helpers read and write native structures through raw pointers, holding every
 * address as a 32-bit int. Five families of tree nodes share one layout: node links at offsets 0,
 * 4 and 8, the payload at 16 and a byte at 41. Their const iterators hold a node address, so
 * dereferencing adds 16 to reach that same payload. Two-slot handles keep a pointer at offset 0
 * that is cast to CamRefCnt and a typed pointer at 4; construction and copying pass slot 0 to ile,
 * and the release helpers pass it to ild. One vector type keeps begin, end and capacity-end at
 * offsets 4, 8 and 12 over 12-byte elements whose counted pointer sits at offset 4, and
 * value-plus-flag structs store an int with a presence byte at offset 4.
 */
#region Using directives

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

#endregion

internal partial class Module1
{
	/// <summary>
	/// Reads the node address held in the iterator's first 4 bytes and adds 16. That is the payload
	/// offset flg applies to the node itself, so both routes yield the same std.ma pointer.
	/// </summary>
	internal static unsafe std.ma* fkx(std.lz.const_iterator* _Iter)
	{
		return (std.ma*)(*(int*)_Iter + 16);
	}

	/// <summary>
	/// Hands the iterator to flc and returns the same pointer it was given, not a copy, so the call
	/// can sit inside an expression.
	/// </summary>
	internal static unsafe std.lz.const_iterator* fky(std.lz.const_iterator* _Iter)
	{
		flc(_Iter);
		return _Iter;
	}

	/// <summary>
	/// Two iterators differ exactly when their stored node addresses differ. No payload is
	/// compared, so iterators at different nodes holding equal values still count as unequal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fkz(std.lz.const_iterator* _Iter, std.lz.const_iterator* _Right)
	{
		return *(int*)_Iter != *(int*)_Right;
	}

	internal static unsafe std.ma* fla(std.lz.const_iterator* _Iter)
	{
		return (std.ma*)(*(int*)_Iter + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool flb(std.lz.const_iterator* _Iter, std.lz.const_iterator* _Right)
	{
		return *(int*)_Iter == *(int*)_Right;
	}

	/// <summary>
	/// The accessors below share one node layout: links at offsets 0, 4 and 8, payload at 16, and a
	/// single byte at 41. That byte is returned as an sbyte pointer so callers can read or write it
	/// in place.
	/// </summary>
	internal static unsafe sbyte* fld(std.mb._Node* _Pnode)
	{
		return (sbyte*)((long)_Pnode + 41L);
	}

	internal static unsafe std.mb._Node** fle(std.mb._Node* _Pnode)
	{
		return (std.mb._Node**)((long)_Pnode + 4L);
	}

	internal static unsafe std.mb._Node** flf(std.mb._Node* _Pnode)
	{
		return (std.mb._Node**)((long)_Pnode + 8L);
	}

	internal static unsafe std.ma* flg(std.mb._Node* _Pnode)
	{
		return (std.ma*)((long)_Pnode + 16L);
	}

	internal static unsafe std.mb._Node** fli(std.mb._Node* _Pnode)
	{
		return (std.mb._Node**)_Pnode;
	}

	/// <summary>
	/// Default state is value 0 and flag byte 0, so a reader must test the byte at offset 4 before
	/// trusting the int.
	/// </summary>
	internal static unsafe me* flk(me* _This)
	{
		*(int*)_This = 0;
		*(sbyte*)((long)_This + 4L) = 0;
		return _This;
	}

	/// <summary>
	/// Copies the CamShape as a 4-byte int and sets the flag to 1 to mark it present. A CamShape of
	/// 0 still counts as present, because only the flag decides.
	/// </summary>
	internal static unsafe me* flk(me* _This, CamShape* value)
	{
		*(int*)_This = (int)*(int*)value;
		*(sbyte*)((long)_This + 4L) = 1;
		return _This;
	}

	/// <summary>
	/// Copies both fields, so an absent source stays absent even when its int slot holds a leftover
	/// value.
	/// </summary>
	[SpecialName]
	internal static unsafe me* flk(me* _This, me* x)
	{
		*(int*)_This = *(int*)x;
		*(byte*)((long)_This + 4L) = *(byte*)((long)x + 4L);
		return _This;
	}

	/// <summary>
	/// Reads the int at offset 4 of the struct as a pointer; flm below performs the identical read.
	/// </summary>
	internal static unsafe mi* fll(mh* _Ptr)
	{
		return (mi*)(*(int*)((long)_Ptr + 4L));
	}

	internal static unsafe mi* flm(mh* _Cmp)
	{
		return (mi*)(*(int*)((long)_Cmp + 4L));
	}

	/// <summary>
	/// Same iterator scheme as fkx, applied to the std.mk family: node address plus 16.
	/// </summary>
	internal static unsafe std.ml* fln(std.mk.const_iterator* _Iter)
	{
		return (std.ml*)(*(int*)_Iter + 16);
	}

	internal static unsafe std.mk.const_iterator* flo(std.mk.const_iterator* _Iter)
	{
		fls(_Iter);
		return _Iter;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool flp(std.mk.const_iterator* _Iter, std.mk.const_iterator* _Right)
	{
		return *(int*)_Iter != *(int*)_Right;
	}

	internal static unsafe std.ml* flq(std.mk.const_iterator* _Iter)
	{
		return (std.ml*)(*(int*)_Iter + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool flr(std.mk.const_iterator* _Iter, std.mk.const_iterator* _Right)
	{
		return *(int*)_Iter == *(int*)_Right;
	}

	/// <summary>
	/// std.mm nodes use the same offsets as the std.mb accessors, one for one: byte at 41, links at
	/// 4, 8 and 0, payload at 16.
	/// </summary>
	internal static unsafe sbyte* flt(std.mm._Node* _Pnode)
	{
		return (sbyte*)((long)_Pnode + 41L);
	}

	internal static unsafe std.mm._Node** flu(std.mm._Node* _Pnode)
	{
		return (std.mm._Node**)((long)_Pnode + 4L);
	}

	internal static unsafe std.mm._Node** flv(std.mm._Node* _Pnode)
	{
		return (std.mm._Node**)((long)_Pnode + 8L);
	}

	internal static unsafe std.ml* flw(std.mm._Node* _Pnode)
	{
		return (std.ml*)((long)_Pnode + 16L);
	}

	internal static unsafe std.mm._Node** fly(std.mm._Node* _Pnode)
	{
		return (std.mm._Node**)_Pnode;
	}

	/// <summary>
	/// Same value-plus-flag layout as the me helpers, here holding a CamAlignX.
	/// </summary>
	internal static unsafe mp* fma(mp* _This)
	{
		*(int*)_This = 0;
		*(sbyte*)((long)_This + 4L) = 0;
		return _This;
	}

	internal static unsafe mp* fma(mp* _This, CamAlignX* value)
	{
		*(int*)_This = (int)*(int*)value;
		*(sbyte*)((long)_This + 4L) = 1;
		return _This;
	}

	[SpecialName]
	internal static unsafe mp* fma(mp* _This, mp* x)
	{
		*(int*)_This = *(int*)x;
		*(byte*)((long)_This + 4L) = *(byte*)((long)x + 4L);
		return _This;
	}

	internal static unsafe mt* fmb(ms* _Ptr)
	{
		return (mt*)(*(int*)((long)_Ptr + 4L));
	}

	internal static unsafe mt* fmc(ms* _Cmp)
	{
		return (mt*)(*(int*)((long)_Cmp + 4L));
	}

	/// <summary>
	/// Dereference for the std.mv family, landing on the payload that fmm reads at node offset 16.
	/// </summary>
	internal static unsafe std.mw* fmd(std.mv.const_iterator* _Iter)
	{
		return (std.mw*)(*(int*)_Iter + 16);
	}

	internal static unsafe std.mv.const_iterator* fme(std.mv.const_iterator* _Iter)
	{
		fmi(_Iter);
		return _Iter;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fmf(std.mv.const_iterator* _Iter, std.mv.const_iterator* _Right)
	{
		return *(int*)_Iter != *(int*)_Right;
	}

	internal static unsafe std.mw* fmg(std.mv.const_iterator* _Iter)
	{
		return (std.mw*)(*(int*)_Iter + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fmh(std.mv.const_iterator* _Iter, std.mv.const_iterator* _Right)
	{
		return *(int*)_Iter == *(int*)_Right;
	}

	/// <summary>
	/// Node accessors for std.mx, matching the other node families offset for offset.
	/// </summary>
	internal static unsafe sbyte* fmj(std.mx._Node* _Pnode)
	{
		return (sbyte*)((long)_Pnode + 41L);
	}

	internal static unsafe std.mx._Node** fmk(std.mx._Node* _Pnode)
	{
		return (std.mx._Node**)((long)_Pnode + 4L);
	}

	internal static unsafe std.mx._Node** fml(std.mx._Node* _Pnode)
	{
		return (std.mx._Node**)((long)_Pnode + 8L);
	}

	internal static unsafe std.mw* fmm(std.mx._Node* _Pnode)
	{
		return (std.mw*)((long)_Pnode + 16L);
	}

	internal static unsafe std.mx._Node** fmo(std.mx._Node* _Pnode)
	{
		return (std.mx._Node**)_Pnode;
	}

	/// <summary>
	/// Value-plus-flag helpers again, this time for CamAlignY: zero/zero for empty, flag 1 when
	/// built from a value.
	/// </summary>
	internal static unsafe nb* fmq(nb* _This)
	{
		*(int*)_This = 0;
		*(sbyte*)((long)_This + 4L) = 0;
		return _This;
	}

	internal static unsafe nb* fmq(nb* _This, CamAlignY* value)
	{
		*(int*)_This = (int)*(int*)value;
		*(sbyte*)((long)_This + 4L) = 1;
		return _This;
	}

	[SpecialName]
	internal static unsafe nb* fmq(nb* _This, nb* x)
	{
		*(int*)_This = *(int*)x;
		*(byte*)((long)_This + 4L) = *(byte*)((long)x + 4L);
		return _This;
	}

	internal static unsafe nf* fmr(ne* _Ptr)
	{
		return (nf*)(*(int*)((long)_Ptr + 4L));
	}

	internal static unsafe nf* fms(ne* _Cmp)
	{
		return (nf*)(*(int*)((long)_Cmp + 4L));
	}

	internal static unsafe std.ni* fmt(std.nh.const_iterator* _Iter)
	{
		return (std.ni*)(*(int*)_Iter + 16);
	}

	internal static unsafe std.nh.const_iterator* fmu(std.nh.const_iterator* _Iter)
	{
		fmy(_Iter);
		return _Iter;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fmv(std.nh.const_iterator* _Iter, std.nh.const_iterator* _Right)
	{
		return *(int*)_Iter != *(int*)_Right;
	}

	internal static unsafe std.ni* fmw(std.nh.const_iterator* _Iter)
	{
		return (std.ni*)(*(int*)_Iter + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fmx(std.nh.const_iterator* _Iter, std.nh.const_iterator* _Right)
	{
		return *(int*)_Iter == *(int*)_Right;
	}

	internal static unsafe sbyte* fmz(std.nj._Node* _Pnode)
	{
		return (sbyte*)((long)_Pnode + 41L);
	}

	internal static unsafe std.nj._Node** fna(std.nj._Node* _Pnode)
	{
		return (std.nj._Node**)((long)_Pnode + 4L);
	}

	internal static unsafe std.nj._Node** fnb(std.nj._Node* _Pnode)
	{
		return (std.nj._Node**)((long)_Pnode + 8L);
	}

	internal static unsafe std.ni* fnc(std.nj._Node* _Pnode)
	{
		return (std.ni*)((long)_Pnode + 16L);
	}

	internal static unsafe std.nj._Node** fne(std.nj._Node* _Pnode)
	{
		return (std.nj._Node**)_Pnode;
	}

	/// <summary>
	/// Release helper. A zero slot 0 means an empty handle and skips the ild call, so running it on
	/// a null-constructed handle does nothing.
	/// </summary>
	internal static unsafe void fng(nm* _Node)
	{
		if (*(int*)_Node != 0)
		{
			ild((CamRefCnt*)(*(int*)_Node));
		}
	}

	/// <summary>
	/// Null construction zeroes both slots, producing exactly the state the release helpers treat
	/// as empty.
	/// </summary>
	internal static unsafe ns* fnh(ns* _This, ns.null_proxy* null_proxy)
	{
		*(int*)_This = 0;
		*(int*)((long)_This + 4L) = 0;
		return _This;
	}

	internal static unsafe void fni(ns* _Node)
	{
		if (*(int*)_Node != 0)
		{
			ild((CamRefCnt*)(*(int*)_Node));
		}
	}

	/// <summary>
	/// Returns slot 4, the typed pointer. The release path reads slot 0 instead.
	/// </summary>
	internal static unsafe CamMaterial* fnj(ns* _Node)
	{
		return (CamMaterial*)(*(int*)((long)_Node + 4L));
	}

	internal static unsafe nv* fnl(nu* _Ptr)
	{
		return (nv*)(*(int*)((long)_Ptr + 4L));
	}

	internal static unsafe nv* fnm(nu* _Cmp)
	{
		return (nv*)(*(int*)((long)_Cmp + 4L));
	}

	internal static unsafe std.ny* fnn(std.nx.const_iterator* _Iter)
	{
		return (std.ny*)(*(int*)_Iter + 16);
	}

	internal static unsafe std.nx.const_iterator* fno(std.nx.const_iterator* _Iter)
	{
		fns(_Iter);
		return _Iter;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fnp(std.nx.const_iterator* _Iter, std.nx.const_iterator* _Right)
	{
		return *(int*)_Iter != *(int*)_Right;
	}

	/// <summary>
	/// Copy construction copies both slots, then passes slot 0 to ile when it is non-zero, the same
	/// call the pointer constructor makes. An empty source gives an empty copy and no call.
	/// </summary>
	[SpecialName]
	internal static unsafe ns* fnh(ns* _This, ns* rhs)
	{
		int value = *(int*)rhs;
		*(int*)_This = (int)value;
		*(int*)((long)_This + 4L) = *(int*)((long)rhs + 4L);
		if (value != 0)
		{
			ile((CamRefCnt*)value);
		}
		return _This;
	}

	internal static unsafe std.ny* fnq(std.nx.const_iterator* _Iter)
	{
		return (std.ny*)(*(int*)_Iter + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fnr(std.nx.const_iterator* _Iter, std.nx.const_iterator* _Right)
	{
		return *(int*)_Iter == *(int*)_Right;
	}

	internal static unsafe sbyte* fnt(std.oj._Node* _Pnode)
	{
		return (sbyte*)((long)_Pnode + 41L);
	}

	internal static unsafe std.oj._Node** fnu(std.oj._Node* _Pnode)
	{
		return (std.oj._Node**)((long)_Pnode + 4L);
	}

	internal static unsafe std.oj._Node** fnv(std.oj._Node* _Pnode)
	{
		return (std.oj._Node**)((long)_Pnode + 8L);
	}

	internal static unsafe std.ny* fnw(std.oj._Node* _Pnode)
	{
		return (std.ny*)((long)_Pnode + 16L);
	}

	internal static unsafe std.oj._Node** fny(std.oj._Node* _Pnode)
	{
		return (std.oj._Node**)_Pnode;
	}

	/// <summary>
	/// Stores ptr in both slots, so slot 0 (read by ild and ile) and slot 4 (returned by fnj) name
	/// the same object; _Unused is ignored. Example: ptr at address 5000 gives slots 5000 and 5000
	/// plus one ile call, while a null ptr gives two zeros and no call.
	/// </summary>
	internal static unsafe ns* fnz(ns* _This, CamMaterial* ptr, int _Unused)
	{
		*(int*)_This = (int)ptr;
		*(int*)((long)_This + 4L) = (int)ptr;
		if (ptr != null)
		{
			ile((CamRefCnt*)ptr);
		}
		return _This;
	}

	/// <summary>
	/// Reads slot 4 of a gi handle; foc below works through slot 0 instead.
	/// </summary>
	internal static unsafe CamEngineObject* fob(gi* _Ptr)
	{
		return (CamEngineObject*)(*(int*)((long)_Ptr + 4L));
	}

	internal static unsafe void foc(gi* _Node)
	{
		if (*(int*)_Node != 0)
		{
			ild((CamRefCnt*)(*(int*)_Node));
		}
	}

	/// <summary>
	/// Reinterprets oo as fn with no offset, so fn's two slots are oo's first 8 bytes.
	/// </summary>
	internal static unsafe fn* foe(oo* _This)
	{
		return (fn*)_This;
	}

	internal static unsafe CamAttributeSet* fof(fn* _Pt)
	{
		return (CamAttributeSet*)(*(int*)((long)_Pt + 4L));
	}

	/// <summary>
	/// fn copy follows the same rule as fnh: copy both slots, then ile on a non-zero slot 0.
	/// </summary>
	[SpecialName]
	internal static unsafe fn* fog(fn* _This, fn* rhs)
	{
		int value = *(int*)rhs;
		*(int*)_This = (int)value;
		*(int*)((long)_This + 4L) = *(int*)((long)rhs + 4L);
		if (value != 0)
		{
			ile((CamRefCnt*)value);
		}
		return _This;
	}

	/// <summary>
	/// Passes the address 12 bytes into the error object to ixs and returns whatever ixs yields.
	/// </summary>
	internal static unsafe sbyte* fot(std.logic_error* _This)
	{
		return ixs((std.k*)((long)_This + 12L));
	}

	/// <summary>
	/// Views pb as its first int. The overload further down stores into the same 4 bytes.
	/// </summary>
	internal static unsafe int* fow(pb* _This)
	{
		return (int*)_This;
	}

	internal static unsafe float* foy(pd* _This)
	{
		return (float*)_This;
	}

	internal static unsafe fn* fog(fn* _This, fn.null_proxy* null_proxy)
	{
		*(int*)_This = 0;
		*(int*)((long)_This + 4L) = 0;
		return _This;
	}

	internal static unsafe co* fds(co* _This, co.null_proxy* null_proxy)
	{
		*(int*)_This = 0;
		*(int*)((long)_This + 4L) = 0;
		return _This;
	}

	internal static unsafe pe* fpa(pe* _This, pe.null_proxy* null_proxy)
	{
		*(int*)_This = 0;
		*(int*)((long)_This + 4L) = 0;
		return _This;
	}

	[SpecialName]
	internal static unsafe pe* fpa(pe* _This, pe* rhs)
	{
		int value = *(int*)rhs;
		*(int*)_This = (int)value;
		*(int*)((long)_This + 4L) = *(int*)((long)rhs + 4L);
		if (value != 0)
		{
			ile((CamRefCnt*)value);
		}
		return _This;
	}

	internal static unsafe void fpb(pe* _Node)
	{
		if (*(int*)_Node != 0)
		{
			ild((CamRefCnt*)(*(int*)_Node));
		}
	}

	internal static unsafe CamPalette* fpc(pe* _Node)
	{
		return (CamPalette*)(*(int*)((long)_Node + 4L));
	}

	[SpecialName]
	internal static unsafe ph* fpd(ph* _This, ph* rhs)
	{
		int value = *(int*)rhs;
		*(int*)_This = (int)value;
		*(int*)((long)_This + 4L) = *(int*)((long)rhs + 4L);
		if (value != 0)
		{
			ile((CamRefCnt*)value);
		}
		return _This;
	}

	internal static unsafe void fpe(ph* _Node)
	{
		if (*(int*)_Node != 0)
		{
			ild((CamRefCnt*)(*(int*)_Node));
		}
	}

	internal static unsafe CamUndefinedValue* fpf(ph* _Node)
	{
		return (CamUndefinedValue*)(*(int*)((long)_Node + 4L));
	}

	internal static unsafe pj* fpg(pj* _This, pj.null_proxy* null_proxy)
	{
		*(int*)_This = 0;
		*(int*)((long)_This + 4L) = 0;
		return _This;
	}

	internal static unsafe void fph(pj* _Node)
	{
		if (*(int*)_Node != 0)
		{
			ild((CamRefCnt*)(*(int*)_Node));
		}
	}

	internal static unsafe void fpi(pl* _Node)
	{
		if (*(int*)_Node != 0)
		{
			ild((CamRefCnt*)(*(int*)_Node));
		}
	}

	internal static unsafe CamRaster* fpj(pl* _Node)
	{
		return (CamRaster*)(*(int*)((long)_Node + 4L));
	}

	/// <summary>
	/// Pointer constructor for CamPalette handles, following the fnz pattern; fpc later reads the
	/// pointer back from slot 4.
	/// </summary>
	internal static unsafe pe* fpk(pe* _This, CamPalette* ptr, int _Unused)
	{
		*(int*)_This = (int)ptr;
		*(int*)((long)_This + 4L) = (int)ptr;
		if (ptr != null)
		{
			ile((CamRefCnt*)ptr);
		}
		return _This;
	}

	/// <summary>
	/// Same pattern for an ic pointer, stored unchanged in both slots before the non-null ile call.
	/// </summary>
	internal static unsafe pj* fpl(pj* _This, ic* ptr, int _Unused)
	{
		*(int*)_This = (int)ptr;
		*(int*)((long)_This + 4L) = (int)ptr;
		if (ptr != null)
		{
			ile((CamRefCnt*)ptr);
		}
		return _This;
	}

	internal static unsafe co* fpm(co* _This, CamCrs* ptr, int _Unused)
	{
		*(int*)_This = (int)ptr;
		*(int*)((long)_This + 4L) = (int)ptr;
		if (ptr != null)
		{
			ile((CamRefCnt*)ptr);
		}
		return _This;
	}

	internal static unsafe ph* fpn(ph* _This, CamUndefinedValue* ptr, int _Unused)
	{
		*(int*)_This = (int)ptr;
		*(int*)((long)_This + 4L) = (int)ptr;
		if (ptr != null)
		{
			ile((CamRefCnt*)ptr);
		}
		return _This;
	}

	internal static unsafe void fpp(co* _Node)
	{
		if (*(int*)_Node != 0)
		{
			ild((CamRefCnt*)(*(int*)_Node));
		}
	}

	/// <summary>
	/// Reinterprets gd as a CamString at the same address.
	/// </summary>
	internal static unsafe CamString* fpr(gd* _This)
	{
		return (CamString*)_This;
	}

	/// <summary>
	/// Releases through offset 4 of a 12-byte element, not offset 0 as the two-slot handles do.
	/// </summary>
	internal static unsafe void fpt(std.ps* _Pr)
	{
		if (*(int*)((long)_Pr + 4L) != 0)
		{
			ild((CamRefCnt*)(*(int*)((long)_Pr + 4L)));
		}
	}

	/// <summary>
	/// All of the vector's teardown happens in fqc: elements released, buffer freed, slots zeroed.
	/// </summary>
	internal static unsafe void fpv(std.pt* _This)
	{
		fqc(_This);
	}

	/// <summary>
	/// Element count is (end - begin) / 12. Example: begin 1000 and end 1036 give 36 / 12 = 3.
	/// </summary>
	internal static unsafe uint fpw(std.pt* _Diff)
	{
		return (uint)((*(int*)((long)_Diff + 8L) - *(int*)((long)_Diff + 4L)) / 12);
	}

	internal static unsafe void fpx(std.pw* _This)
	{
	}

	/// <summary>
	/// Builds an iterator at begin (offset 4); fpz below builds one at end (offset 8).
	/// </summary>
	internal static unsafe std.pp* fpy(std.pt* _This, std.pp* _Result)
	{
		*(int*)_Result = *(int*)((long)_This + 4L);
		return _Result;
	}

	internal static unsafe std.pp* fpz(std.pt* _This, std.pp* _Result)
	{
		*(int*)_Result = *(int*)((long)_This + 8L);
		return _Result;
	}

	/// <summary>
	/// Sets up storage for _Capacity elements without constructing any. Begin and end both start at
	/// the new buffer, and capacity-end lies _Capacity * 12 bytes further on. Example: capacity 4
	/// at buffer 1000 gives begin 1000, end 1000 and capacity-end 1048.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fqa(std.pt* _This, uint _Capacity)
	{
		*(int*)((long)_This + 4L) = 0;
		*(int*)((long)_This + 8L) = 0;
		*(int*)((long)_This + 12L) = 0;
		// All three slots are zeroed first, so a zero request leaves an empty vector and returns
		// false without allocating.
		if (_Capacity == 0u)
		{
			return false;
		}
		// 357913941 is also what fqh and fqn return. 357913941 * 12 = 4294967292 still fits in 32
		// bits, but one element more would not, so fqi is called before the size is computed.
		if (357913941u < _Capacity)
		{
			fqi();
		}
		// fqk receives the vector cast to std.pu, the type the allocator helpers take.
		std.ps* buffer = fqk((std.pu*)_This, _Capacity);
		*(int*)((long)_This + 4L) = (int)buffer;
		*(int*)((long)_This + 8L) = (int)buffer;
		*(int*)((long)_This + 12L) = (int)((int)_Capacity * 12 + (long)buffer);
		return true;
	}

	/// <summary>
	/// Runs the element release on each 12-byte element in [_First, _Last) without freeing the
	/// buffer. An empty range does nothing, and _This is not read.
	/// </summary>
	internal static unsafe void fqb(std.pt* _This, std.ps* _First, std.ps* _Last)
	{
		std.ps* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				if (*(int*)((long)ptr + 4L) != 0)
				{
					ild((CamRefCnt*)(*(int*)((long)ptr + 4L)));
				}
				ptr = (std.ps*)((long)ptr + 12L);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Frees only when begin is non-zero. The loop runs from begin to end, not to capacity-end, so
	/// slots past end are never touched.
	/// </summary>
	internal static unsafe void fqc(std.pt* _Myvec)
	{
		int first = *(int*)((long)_Myvec + 4L);
		if (first != 0)
		{
			std.ps* last = (std.ps*)(*(int*)((long)_Myvec + 8L));
			std.ps* ptr = (std.ps*)first;
			if (ptr != last)
			{
				do
				{
					if (*(int*)((long)ptr + 4L) != 0)
					{
						ild((CamRefCnt*)(*(int*)((long)ptr + 4L)));
					}
					ptr = (std.ps*)((long)ptr + 12L);
				}
				while (ptr != last);
			}
			// The buffer is freed only after its elements are released. The slots are then zeroed,
			// so a second call finds begin 0 and does nothing.
			delete((void*)(*(int*)((long)_Myvec + 4L)));
		}
		*(int*)((long)_Myvec + 4L) = 0;
		*(int*)((long)_Myvec + 8L) = 0;
		*(int*)((long)_Myvec + 12L) = 0;
	}

	internal static unsafe std.pw* fqd(std.pw* _This, std.pu* _Al)
	{
		return _This;
	}

	internal static unsafe void fqe(std.pz* _This)
	{
	}

	[SpecialName]
	internal static unsafe std.pu* fqf(std.pu* _This, std.pu* _Other)
	{
		return _This;
	}

	/// <summary>
	/// Frees _Ptr directly; _Count is ignored.
	/// </summary>
	internal static unsafe void fqg(std.pu* _This, std.ps* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Same maximum count as fqn, matching the bound tested in fqa.
	/// </summary>
	internal static unsafe uint fqh(std.pt* _This)
	{
		return 357913941u;
	}

	internal static unsafe std.pz* fqj(std.pz* _This, std.pu* _Al)
	{
		return _This;
	}

	/// <summary>
	/// Wraps a raw element pointer. fre steps it by 12 bytes and frd reads it back.
	/// </summary>
	internal static unsafe std.pp* fql(std.pp* _This, std.ps* _Ptr)
	{
		*(int*)_This = (int)_Ptr;
		return _This;
	}

	/// <summary>
	/// Copies the three ints of a 12-byte element, then passes the int at offset 4 to ile when it
	/// is non-zero. That is the same slot every element release reads.
	/// </summary>
	[SpecialName]
	internal static unsafe std.ps* fqm(std.ps* _This, std.ps* rhs)
	{
		*(int*)_This = *(int*)rhs;
		int* ptr = (int*)((long)_This + 4L);
		*ptr = *(int*)((long)rhs + 4L);
		ptr[1] = *(int*)((long)rhs + 4L + 4L);
		int value = *(int*)ptr;
		if (value != 0)
		{
			ile((CamRefCnt*)value);
		}
		return _This;
	}

	internal static unsafe uint fqn(std.pu* _This)
	{
		return 357913941u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fqo(std.pp* _Iter, std.pp* _Right)
	{
		return *(int*)_Iter != *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fqp(std.pp* _Iter, std.pp* _Right)
	{
		return *(int*)_Iter == *(int*)_Right;
	}

	/// <summary>
	/// Pointer constructor for CamCondition handles: ptr goes into both slots, with ile only when
	/// non-null.
	/// </summary>
	internal static unsafe pq* fqq(pq* _This, CamCondition* ptr, int _Unused)
	{
		*(int*)_This = (int)ptr;
		*(int*)((long)_This + 4L) = (int)ptr;
		if (ptr != null)
		{
			ile((CamRefCnt*)ptr);
		}
		return _This;
	}

	/// <summary>
	/// Same element walk as fqb; the allocator argument is not read.
	/// </summary>
	internal static unsafe void fqs(std.ps* _First, std.ps* _Last, std.pu* _Al)
	{
		std.ps* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				if (*(int*)((long)ptr + 4L) != 0)
				{
					ild((CamRefCnt*)(*(int*)((long)ptr + 4L)));
				}
				ptr = (std.ps*)((long)ptr + 12L);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Only serves to pick an overload; it returns an empty tag value.
	/// </summary>
	internal static unsafe std._Nonscalar_ptr_iterator_tag fqv(std.ps** _First, std.ps** _Last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Same release walk as the untagged overload, stepping the by-value _First by 12 bytes until
	/// it reaches _Last.
	/// </summary>
	internal static unsafe void fqs(std.ps* _First, std.ps* _Last, std.pu* _Al, std._Nonscalar_ptr_iterator_tag _Tag)
	{
		if (_First != _Last)
		{
			do
			{
				if (*(int*)((long)_First + 4L) != 0)
				{
					ild((CamRefCnt*)(*(int*)((long)_First + 4L)));
				}
				_First = (std.ps*)((long)_First + 12L);
			}
			while (_First != _Last);
		}
	}

	/// <summary>
	/// Copy-constructs *_Val into the raw slot at _Ptr, applying the fqm rule. A null _Ptr writes
	/// nothing and calls nothing.
	/// </summary>
	internal static unsafe void fqw(std.pu* _This, std.ps* _Ptr, std.ps* _Val)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)_Val;
			int* ptr2 = (int*)((long)_Ptr + 4L);
			*ptr2 = *(int*)((long)_Val + 4L);
			ptr2[1] = *(int*)((long)_Val + 4L + 4L);
			int value = *(int*)ptr2;
			if (value != 0)
			{
				ile((CamRefCnt*)value);
			}
		}
	}

	/// <summary>
	/// Destroys one element in place without freeing its memory.
	/// </summary>
	internal static unsafe void fqx(std.pu* _This, std.ps* _Ptr)
	{
		if (*(int*)((long)_Ptr + 4L) != 0)
		{
			ild((CamRefCnt*)(*(int*)((long)_Ptr + 4L)));
		}
	}

	internal static unsafe std._Nonscalar_ptr_iterator_tag fqy(std.pp* _Iter, std.ps** _Ptr)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Same as fqw, but without the allocator argument.
	/// </summary>
	internal static unsafe void fra(std.ps* _Ptr, std.ps* _Val)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)_Val;
			int* ptr2 = (int*)((long)_Ptr + 4L);
			*ptr2 = *(int*)((long)_Val + 4L);
			ptr2[1] = *(int*)((long)_Val + 4L + 4L);
			int value = *(int*)ptr2;
			if (value != 0)
			{
				ile((CamRefCnt*)value);
			}
		}
	}

	internal static unsafe void frb(std.ps* _Ptr)
	{
		if (*(int*)((long)_Ptr + 4L) != 0)
		{
			ild((CamRefCnt*)(*(int*)((long)_Ptr + 4L)));
		}
	}

	/// <summary>
	/// Destroys the element, then frees it only when bit 0 of _Count is set: _Count 1 releases and
	/// frees, _Count 0 only releases. The pointer is returned either way, so after a free it must
	/// not be dereferenced.
	/// </summary>
	internal static unsafe void* frc(std.ps* _Ptr, uint _Count)
	{
		if (*(int*)((long)_Ptr + 4L) != 0)
		{
			ild((CamRefCnt*)(*(int*)((long)_Ptr + 4L)));
		}
		if ((_Count & 1u) != 0u)
		{
			delete((void*)_Ptr);
		}
		return (void*)_Ptr;
	}

	internal static unsafe std.ps* frd(std.pp* _Iter)
	{
		return (std.ps*)(*(int*)_Iter);
	}

	/// <summary>
	/// Advances by one 12-byte element, doing the arithmetic on the pointer held as an int.
	/// </summary>
	internal static unsafe std.pp* fre(std.pp* _Iter)
	{
		*(int*)_Iter = (int)*(int*)_Iter + 12;
		return _Iter;
	}

	/// <summary>
	/// Placement form: no memory is obtained. _Where is returned unchanged and _Size is ignored.
	/// </summary>
	internal static unsafe void* @new(uint _Size, void* _Where)
	{
		return _Where;
	}

	[SpecialName]
	internal static unsafe pq* frf(pq* _This, pq* rhs)
	{
		int value = *(int*)rhs;
		*(int*)_This = (int)value;
		*(int*)((long)_This + 4L) = *(int*)((long)rhs + 4L);
		if (value != 0)
		{
			ile((CamRefCnt*)value);
		}
		return _This;
	}

	internal static unsafe void frg(pq* _Node)
	{
		if (*(int*)_Node != 0)
		{
			ild((CamRefCnt*)(*(int*)_Node));
		}
	}

	internal static unsafe void fri(qa* _Node)
	{
		if (*(int*)_Node != 0)
		{
			ild((CamRefCnt*)(*(int*)_Node));
		}
	}

	/// <summary>
	/// Views qb as a uint at the same address.
	/// </summary>
	internal static unsafe uint* frj(qb* _This)
	{
		return (uint*)_This;
	}

	internal static unsafe CamAttributeSetType* frk(qc* _This)
	{
		return (CamAttributeSetType*)_This;
	}

	/// <summary>
	/// qa's default sets both slots to zero, the empty state that fri skips.
	/// </summary>
	internal static unsafe qa* frl(qa* _This)
	{
		*(int*)_This = 0;
		*(int*)((long)_This + 4L) = 0;
		return _This;
	}

	internal static unsafe void frm(qd* _Node)
	{
		if (*(int*)_Node != 0)
		{
			ild((CamRefCnt*)(*(int*)_Node));
		}
	}

	internal static unsafe qd* frn(qd* _This, qd.null_proxy* null_proxy)
	{
		*(int*)_This = 0;
		*(int*)((long)_This + 4L) = 0;
		return _This;
	}

	internal static unsafe void frs(qk* _Node)
	{
		if (*(int*)_Node != 0)
		{
			ild((CamRefCnt*)(*(int*)_Node));
		}
	}

	/// <summary>
	/// frt and fru perform the same read of slot 4.
	/// </summary>
	internal static unsafe qm* frt(qk* _Node)
	{
		return (qm*)(*(int*)((long)_Node + 4L));
	}

	internal static unsafe qm* fru(qk* _Node)
	{
		return (qm*)(*(int*)((long)_Node + 4L));
	}

	[SpecialName]
	internal static unsafe qk* frv(qk* _This, qk* rhs)
	{
		int value = *(int*)rhs;
		*(int*)_This = (int)value;
		*(int*)((long)_This + 4L) = *(int*)((long)rhs + 4L);
		if (value != 0)
		{
			ile((CamRefCnt*)value);
		}
		return _This;
	}

	internal static unsafe qk* frw(qk* _This, qm* ptr, int _Unused)
	{
		*(int*)_This = (int)ptr;
		*(int*)((long)_This + 4L) = (int)ptr;
		if (ptr != null)
		{
			ile((CamRefCnt*)ptr);
		}
		return _This;
	}

	/// <summary>
	/// Casts to CamException and hands the object to ilb; fsb does the same for CamXNotImplemented.
	/// </summary>
	internal static unsafe void frx(CamXInternalError* _This)
	{
		ilb((CamException*)_This);
	}

	internal static unsafe void fsb(CamXNotImplemented* _This)
	{
		ilb((CamException*)_This);
	}

	internal static unsafe CamRect* fsg(qx* _This)
	{
		return (CamRect*)_This;
	}

	/// <summary>
	/// The getter returns the double in place; the overload below overwrites it from *t.
	/// </summary>
	internal static unsafe double* fsh(qy* _This)
	{
		return (double*)_This;
	}

	internal static unsafe void fsh(qy* _This, double* t)
	{
		*(double*)_This = *t;
	}

	internal static unsafe void fsi(dr* _Node)
	{
		if (*(int*)_Node != 0)
		{
			ild((CamRefCnt*)(*(int*)_Node));
		}
	}

	internal static unsafe fl* fsj(dr* _Node)
	{
		return (fl*)(*(int*)((long)_Node + 4L));
	}

	internal static unsafe fl* fsk(dr* _Node)
	{
		return (fl*)(*(int*)((long)_Node + 4L));
	}

	/// <summary>
	/// dr occupies the start of qw, so this cast needs no offset.
	/// </summary>
	internal static unsafe dr* fsl(qw* _This)
	{
		return (dr*)_This;
	}

	internal static unsafe dr* fsm(dr* _This, fl* ptr, int _Unused)
	{
		*(int*)_This = (int)ptr;
		*(int*)((long)_This + 4L) = (int)ptr;
		if (ptr != null)
		{
			ile((CamRefCnt*)ptr);
		}
		return _This;
	}

	internal static unsafe rd* fso(rc* _Ptr)
	{
		return (rd*)(*(int*)((long)_Ptr + 4L));
	}

	internal static unsafe rc* fsp(rb* _This)
	{
		return (rc*)_This;
	}

	/// <summary>
	/// Setter paired with the fow getter above: writes *t over pb's first 4 bytes.
	/// </summary>
	internal static unsafe void fow(pb* _This, int* t)
	{
		*(int*)_This = *t;
	}

	internal static unsafe void fss(re* _Node)
	{
		if (*(int*)_Node != 0)
		{
			ild((CamRefCnt*)(*(int*)_Node));
		}
	}

	internal static unsafe rg* fst(re* _Node)
	{
		return (rg*)(*(int*)((long)_Node + 4L));
	}

	internal static unsafe rg* fsu(re* _Node)
	{
		return (rg*)(*(int*)((long)_Node + 4L));
	}

	/// <summary>
	/// pl copy follows the same two-slot rule; the CamRaster pointer is read back through fpj from
	/// slot 4.
	/// </summary>
	[SpecialName]
	internal static unsafe pl* fsv(pl* _This, pl* rhs)
	{
		int value = *(int*)rhs;
		*(int*)_This = (int)value;
		*(int*)((long)_This + 4L) = *(int*)((long)rhs + 4L);
		if (value != 0)
		{
			ile((CamRefCnt*)value);
		}
		return _This;
	}

	internal static unsafe re* fsw(re* _This, rg* ptr, int _Unused)
	{
		*(int*)_This = (int)ptr;
		*(int*)((long)_This + 4L) = (int)ptr;
		if (ptr != null)
		{
			ile((CamRefCnt*)ptr);
		}
		return _This;
	}

	/// <summary>
	/// CamRaster pointer constructor, storing ptr in both slots with ile only when it is non-null.
	/// </summary>
	internal static unsafe pl* fsx(pl* _This, CamRaster* ptr, int _Unused)
	{
		*(int*)_This = (int)ptr;
		*(int*)((long)_This + 4L) = (int)ptr;
		if (ptr != null)
		{
			ile((CamRefCnt*)ptr);
		}
		return _This;
	}

	internal static unsafe bool* ftb(de* _This)
	{
		return (bool*)_This;
	}

	/// <summary>
	/// Copies exactly one byte from t into the first byte of the de struct.
	/// </summary>
	internal static unsafe void ftb(de* _This, bool* t)
	{
		*(byte*)_This = *(byte*)t;
	}

	/// <summary>
	/// rp copy keeps the same rule: copy both slots, then ile on slot 0 when it is non-zero.
	/// </summary>
	[SpecialName]
	internal static unsafe rp* ftc(rp* _This, rp* rhs)
	{
		int value = *(int*)rhs;
		*(int*)_This = (int)value;
		*(int*)((long)_This + 4L) = *(int*)((long)rhs + 4L);
		if (value != 0)
		{
			ile((CamRefCnt*)value);
		}
		return _This;
	}

	internal static unsafe void ftd(rp* _Node)
	{
		if (*(int*)_Node != 0)
		{
			ild((CamRefCnt*)(*(int*)_Node));
		}
	}

	[SpecialName]
	internal static unsafe qr* fte(qr* _This, qr* rhs)
	{
		int value = *(int*)rhs;
		*(int*)_This = (int)value;
		*(int*)((long)_This + 4L) = *(int*)((long)rhs + 4L);
		if (value != 0)
		{
			ile((CamRefCnt*)value);
		}
		return _This;
	}

	internal static unsafe void ftf(qr* _Node)
	{
		if (*(int*)_Node != 0)
		{
			ild((CamRefCnt*)(*(int*)_Node));
		}
	}

	/// <summary>
	/// pn copy uses the same two-slot pattern, returning _This so the result can be chained.
	/// </summary>
	[SpecialName]
	internal static unsafe pn* ftg(pn* _This, pn* rhs)
	{
		int value = *(int*)rhs;
		*(int*)_This = (int)value;
		*(int*)((long)_This + 4L) = *(int*)((long)rhs + 4L);
		if (value != 0)
		{
			ile((CamRefCnt*)value);
		}
		return _This;
	}
}
