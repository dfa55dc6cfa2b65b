/*
 * Gives the engine's native-layout types their operations by reading and writing raw fields at
 * fixed byte offsets: equality tests, iterator steps, node field accessors, tree teardown,
 * attribute-value getters, stream bridging and buffer setup and teardown. The helpers share no
 * state of their own; each works only on the memory its pointer arguments name. Several groups
 * work together: hnp, hod, hoy and hoz read a container's head node at offset 4, and the node
 * accessors read its links. htk and htn allocate arrays that hsa and hrz later release. hqu or hrb
 * wrap a managed stream in a GCHandle that hqv, hqw and hrd read back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using std;
using boost;
using io = boost.io;
using mpl = boost.mpl;
using optional_detail = boost.optional_detail;

internal partial class Module1
{
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hnf(CamTileLayer3DResolution* self, CamTileLayer3DResolution* x)
	{
		// Compares three consecutive doubles at offsets 0, 8 and 16, so two values are equal only
		// if all three match; a NaN in any slot makes the result false.
		return *(double*)self==*(double*)x && *(double*)((IntPtr)self+8)==*(double*)((IntPtr)x+8) && *(double*)((IntPtr)self+16)==*(double*)((IntPtr)x+16);
	}

	internal unsafe static qy* hng(qy* self, double* value)
	{
		*(double*)self=*value;
		return (qy*)self;
	}

	internal static void hni()
	{
		Daldatec.Internal.Engine.Api.CleanUp();
	}

	internal unsafe static void hnl(po* self)
	{
		hoe((std.avt*)self);
	}

	internal unsafe static void hnn(avt* self)
	{
		hoe(self);
	}

	/// <summary>
	/// Fills the iterator from the pointer at offset 4 of the container, the same head node that
	/// hod returns.
	/// </summary>
	internal unsafe static avt.iterator* hnp(avt* self, avt.iterator* result)
	{
		*(int*)result=*(int*)((IntPtr)self+4);
		return (avt.iterator*)result;
	}

	internal unsafe static uint* hnq(avt.const_iterator* self)
	{
		// Yields the address 12 bytes into the node the iterator points at, the same payload
		// offset that hob uses on a node directly.
		return (uint*)(*(int*)self+12);
	}

	internal unsafe static avt.const_iterator* hnr(avt.const_iterator* self)
	{
		hoi((avt.const_iterator*)self);
		return (avt.const_iterator*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hns(avt.const_iterator* self, avt.const_iterator* _Right)
	{
		// Returns true when the two iterators hold different node pointers; it is the negation of
		// hoh.
		return ((((*(int*)self==*(int*)_Right) ? 1 : 0)==0) ? 1 : 0)!=0;
	}

	internal unsafe static aut* hnt(auu* self)
	{
		return (aut*)(*(int*)((IntPtr)self+4));
	}

	internal unsafe static CamAttributeValue* hnu(avv* self)
	{
		return (CamAttributeValue*)(*(int*)self);
	}

	internal unsafe static avv* hnv(avv* self)
	{
		*(int*)self=*(int*)self+16;
		return (avv*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hnw(avv* self, avv* _Right)
	{
		// Inequality test for this element iterator; hok is its equality counterpart.
		return ((((*(int*)self==*(int*)_Right) ? 1 : 0)==0) ? 1 : 0)!=0;
	}

	internal unsafe static void hnx(avw* self)
	{
	}

	internal unsafe static void hny(avx* self)
	{
	}

	internal unsafe static void hnz(avy* self)
	{
	}

	internal unsafe static void hoa(avz* self)
	{
	}

	/// <summary>
	/// Each node keeps three links at offsets 0, 4 and 8 (hom, hon, hoo), a byte flag at 16 (hpc),
	/// a byte flag at 17 (hol) and its payload at 12.
	/// </summary>
	internal unsafe static uint* hob(avy._Node* _Pnode)
	{
		return (uint*)((IntPtr)_Pnode+12);
	}

	internal unsafe static avy._Node** hod(avt* self)
	{
		return (avy._Node**)(*(int*)((IntPtr)self+4));
	}

	internal unsafe static void hof(sg* self)
	{
	}

	internal unsafe static sh* hog(sh* self)
	{
		return (sh*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hoh(avt.const_iterator* self, avt.const_iterator* _Right)
	{
		return *(int*)self==*(int*)_Right;
	}

	internal unsafe static avt.iterator* hoj(avt.iterator* self, avy._Node* _Pnode)
	{
		*(int*)self=(int)_Pnode;
		return (avt.iterator*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hok(avv* self, avv* _Right)
	{
		return *(int*)self==*(int*)_Right;
	}

	internal unsafe static sbyte* hol(avy._Node* _Pnode)
	{
		return (sbyte*)((IntPtr)_Pnode+17);
	}

	internal unsafe static avy._Node** hom(avy._Node* _Pnode)
	{
		return (avy._Node**)_Pnode;
	}

	internal unsafe static avy._Node** hon(avy._Node* _Pnode)
	{
		return (avy._Node**)((IntPtr)_Pnode+4);
	}

	internal unsafe static avy._Node** hoo(avy._Node* _Pnode)
	{
		return (avy._Node**)((IntPtr)_Pnode+8);
	}

	internal unsafe static avw* hos(avw* self, avu* _Parg, sh* _Al)
	{
		avu value=*_Parg;
		return (avw*)self;
	}

	[SpecialName]
	internal unsafe static sh* hog(sh* self, sh* other)
	{
		return (sh*)self;
	}

	internal unsafe static void hot(awd* self, avy._Node* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void hou(awe* self, avy._Node** _Ptr)
	{
	}

	internal unsafe static avt.const_iterator* hov(avt.const_iterator* self, avy._Node* _Pnode)
	{
		*(int*)self=(int)_Pnode;
		return (avt.const_iterator*)self;
	}

	internal unsafe static avy._Node** hoy(avt* self)
	{
		// Reads the link at offset 8 of the head node; hoz reads the link at offset 4 of the same
		// node.
		return (avy._Node**)(*(int*)((IntPtr)self+4)+8);
	}

	internal unsafe static avy._Node** hoz(avt* self)
	{
		return (avy._Node**)(*(int*)((IntPtr)self+4)+4);
	}

	internal unsafe static avx* hpb(avx* self, avu* _Parg, sh* _Al)
	{
		avu value=*_Parg;
		return (avx*)self;
	}

	internal unsafe static sbyte* hpc(avy._Node* _Pnode)
	{
		return (sbyte*)((IntPtr)_Pnode+16);
	}

	/// <summary>
	/// Frees a subtree. Each pass calls itself on the link at offset 8 and then walks the link at
	/// offset 0 in a loop, so recursion depth follows only one side of the tree. The walk stops at
	/// the first node whose byte at offset 17 is nonzero, and that node itself is never deleted.
	/// </summary>
	internal unsafe static void hpd(avt* self, avy._Node* _Rootnode)
	{
		var node=_Rootnode;
		if (*(sbyte*)((IntPtr)_Rootnode+17)==0)
		{
			do
			{
				// The child must be freed before the current node is deleted, because the link is
				// read from that node's memory.
				hpd(self, (avy._Node*)(*(int*)((IntPtr)node+8)));
				// The next node is read before the delete for the same reason: once the current
				// node is freed its memory can no longer be read.
				node=(avy._Node*)(*(int*)node);
				delete((void*)_Rootnode);
				_Rootnode=node;
			}
			while (*(sbyte*)((IntPtr)node+17)==0);
		}
	}

	internal unsafe static avy* hph(avy* self, avu* _Parg, sh* _Al)
	{
		avu value=*_Parg;
		return (avy*)self;
	}

	internal unsafe static void hpj(awd* self, avy._Node* _Ptr)
	{
	}

	/// <summary>
	/// A null destination is skipped. Otherwise the pointer-sized value is copied into it.
	/// </summary>
	internal unsafe static void hpk(awe* self, avy._Node** _Ptr, avy._Node** _Val)
	{
		if (_Ptr!=null)
		{
			*(int*)_Ptr=*(int*)_Val;
		}
	}

	internal unsafe static avy._Node* hpl(avt.const_iterator* self)
	{
		return (avy._Node*)(*(int*)self);
	}

	internal unsafe static avz* hpm(avz* self, avu _Parg, sh* _Al)
	{
		return (avz*)self;
	}

	internal unsafe static sg* hpn(sg* self, sh* other)
	{
		return (sg*)self;
	}

	internal unsafe static void hpp(CamAttributeSet* self, uint s, CamAttributeValue* val)
	{
		kxh((CamAttributeSet*)self, (uint)s, (CamAttributeValue*)val);
	}

	internal unsafe static void hpq(avy._Node** _Ptr)
	{
	}

	internal unsafe static awe* hpr(awe* self, sh* other)
	{
		return (awe*)self;
	}

	internal unsafe static awd* hps(awd* self, sh* other)
	{
		return (awd*)self;
	}

	internal unsafe static void hpu(avy._Node* _Ptr)
	{
	}

	internal unsafe static void hpv(avy._Node** _Ptr, avy._Node** _Val)
	{
		if (_Ptr!=null)
		{
			*(int*)_Ptr=*(int*)_Val;
		}
	}

	internal unsafe static dj* hqd(dh* self)
	{
		return (dj*)(*(int*)((IntPtr)self+4));
	}

	internal unsafe static awn* hqe(awn* self, sbyte* _Ptr)
	{
		*(int*)self=(int)_Ptr;
		return (awn*)self;
	}

	internal unsafe static void hqf(awn* self)
	{
		// Deletes whatever pointer is held. After hqh has taken ownership the held value is 0.
		delete((void*)(*(int*)self));
	}

	internal unsafe static sbyte* hqg(awn* self)
	{
		return (sbyte*)(*(int*)self);
	}

	/// <summary>
	/// Hands the held pointer to the caller and zeroes the slot, so a later hqf does not delete
	/// memory the caller now owns.
	/// </summary>
	internal unsafe static sbyte* hqh(awn* self)
	{
		var pointer=*(int*)self;
		*(int*)self=0;
		return (sbyte*)pointer;
	}

	/// <summary>
	/// Swaps both 4-byte fields of two handles, offset 4 and offset 0, without touching any count
	/// they refer to.
	/// </summary>
	internal unsafe static void hqi(df* self, df* rhs)
	{
		var camOperator=*(int*)((IntPtr)self+4);
		*(int*)((IntPtr)self+4)=*(int*)((IntPtr)rhs+4);
		*(int*)((IntPtr)rhs+4)=camOperator;
		var camRefCnt=*(int*)self;
		*(int*)self=*(int*)rhs;
		*(int*)rhs=camRefCnt;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hqj(CamAttributeValue* self, long* @out)
	{
		// kzf gives a pointer to the stored value or null. Only a non-null result is copied into
		// the output, and the bool return reports which case happened. hqk through hqn follow the
		// same pattern for other types.
		var stored=(long*)kzf((CamAttributeValue*)self, 0);
		int result;
		if (stored!=null)
		{
			*(long*)@out=*stored;
			result=1;
		}
		else
		{
			result=0;
		}
		return result!=0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hqk(CamAttributeValue* self, bool* @out)
	{
		var flag=kzf((CamAttributeValue*)self, 0);
		int result;
		if (flag!=null)
		{
			*(byte*)@out=*(byte*)flag;
			result=1;
		}
		else
		{
			result=0;
		}
		return result!=0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hql(CamAttributeValue* self, uint* @out)
	{
		var stored=kzf((CamAttributeValue*)self, 0);
		int result;
		if (stored!=null)
		{
			*(int*)@out=*(int*)stored;
			result=1;
		}
		else
		{
			result=0;
		}
		return result!=0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hqm(CamAttributeValue* self, double* @out)
	{
		var stored=(double*)kzf((CamAttributeValue*)self, 0);
		int result;
		if (stored!=null)
		{
			*(double*)@out=*stored;
			result=1;
		}
		else
		{
			result=0;
		}
		return result!=0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hqn(CamAttributeValue* self, CamString* @out)
	{
		var stored=kzf((CamAttributeValue*)self, 0);
		int result;
		if (stored!=null)
		{
			// Strings are copied through jdu rather than by raw bytes.
			jdu((CamString*)@out, (CamString*)stored);
			result=1;
		}
		else
		{
			result=0;
		}
		return result!=0;
	}

	internal unsafe static CamAttributeValue* hqo(CamAttributeValue* self, [MarshalAs(UnmanagedType.U1)] bool value, void* __unnamed001)
	{
		*(int*)((IntPtr)self+8)=5;
		*(bool*)self=value;
		return (CamAttributeValue*)self;
	}

	internal unsafe static ulong* hqp(gb* self)
	{
		return (ulong*)self;
	}

	internal unsafe static StreamWrapper* hqu(StreamWrapper* self, System.IO.Stream stream)
	{
		// The GCHandle keeps the managed stream reachable while native code holds it. The handle
		// is stored as a 4-byte value at offset 0 and turned back into a GCHandle on every access.
		var value=(IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(stream);
		*(int*)self=(int)value.ToPointer();
		return (StreamWrapper*)self;
	}

	internal unsafe static int hqv(StreamWrapper* self)
	{
		var value=new IntPtr(*(int*)self);
		// ReadByte returns -1 at end of stream, so that value passes straight through to the
		// caller.
		return ((System.IO.Stream)((System.Runtime.InteropServices.GCHandle)value).Target).ReadByte();
	}

	internal unsafe static int hqw(StreamWrapper* self, long offset, int dir)
	{
		// dir 0, 1 and 2 select SeekOrigin.Begin, Current and End. Any other value returns -1
		// without touching the stream.
		switch (dir)
		{
			case 0:
				{
					var value=new IntPtr(*(int*)self);
					var startWrapper=(System.Runtime.InteropServices.GCHandle)value;
					var position=((System.IO.Stream)startWrapper.Target).Seek(offset, System.IO.SeekOrigin.Begin);
					// Positions above int.MaxValue cannot fit the int return and fall through to
					// -1. For example, 3,000,000,000 fails the test, while 4096 is returned as is.
					if ((ulong)position <= 2147483647UL)
					{
						return (int)position;
					}
					break;
				}
			case 1:
				{
					var value=new IntPtr(*(int*)self);
					var startWrapper=(System.Runtime.InteropServices.GCHandle)value;
					var position=((System.IO.Stream)startWrapper.Target).Seek(offset, System.IO.SeekOrigin.Current);
					if ((ulong)position <= 2147483647UL)
					{
						return (int)position;
					}
					break;
				}
			case 2:
				{
					var value=new IntPtr(*(int*)self);
					var startWrapper=(System.Runtime.InteropServices.GCHandle)value;
					var position=((System.IO.Stream)startWrapper.Target).Seek(offset, System.IO.SeekOrigin.End);
					if ((ulong)position <= 2147483647UL)
					{
						return (int)position;
					}
					break;
				}
			default:
				return -1;
		}
		return -1;
	}

	internal unsafe static CamFeature* hqx(cq* self)
	{
		return (CamFeature*)(*(int*)((IntPtr)self+4));
	}

	internal unsafe static int hqy(adw* self)
	{
		// Collapses the position record into one int by adding the long at offset 8 to the int at
		// offset 0. For example, 10 and 5 give 15.
		return (int)(*(long*)((IntPtr)self+8)+(long)(*(int*)self));
	}

	internal unsafe static CamRaster* hqz(pl* self)
	{
		return (CamRaster*)(*(int*)((IntPtr)self+4));
	}

	internal unsafe static CamImageTextureMap* hra(arj* self)
	{
		return (CamImageTextureMap*)(*(int*)((IntPtr)self+4));
	}

	internal unsafe static awo* hrb(awo* self, System.IO.Stream stream)
	{
		var value=(IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(stream);
		*(int*)self=(int)value.ToPointer();
		return (awo*)self;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void hrc(awo* self)
	{
		// Frees the handle that hrb allocated and zeroes the slot, so the stream is no longer kept
		// alive by this wrapper.
		var value=new IntPtr(*(int*)self);
		var obj=(System.Runtime.InteropServices.GCHandle)value;
		obj.Free();
		*(int*)self=0;
	}

	internal unsafe static System.IO.Stream hrd(awo* self)
	{
		var value=new IntPtr(*(int*)self);
		return (System.IO.Stream)((System.Runtime.InteropServices.GCHandle)value).Target;
	}

	internal unsafe static sbyte* hrj(runtime_error* self)
	{
		return ixs((k*)((IntPtr)self+12));
	}

	/// <summary>
	/// Builds the same position record that hsp fills in: the offset at 0, a zero long at 8 and a
	/// zero int at 16.
	/// </summary>
	internal unsafe static adw* hrl(adw* self, int _Off)
	{
		*(int*)self=_Off;
		*(long*)((IntPtr)self+8)=0L;
		*(int*)((IntPtr)self+16)=0;
		return (adw*)self;
	}

	internal unsafe static k._Size_type_nosscl* hrn(k._Size_type_nosscl* self, uint _Val)
	{
		*(int*)self=unchecked((int)_Val);
		return (k._Size_type_nosscl*)self;
	}

	internal unsafe static void hrr(awx* self)
	{
		// The byte at offset 0 marks whether the locale at offset 4 is engaged. ldo runs only when
		// it is, and the flag is cleared so a second call does nothing.
		if (*(sbyte*)self != 0)
		{
			ldo((locale*)((IntPtr)self+4));
			*(sbyte*)self=0;
		}
	}

	internal unsafe static void hrt(awy* self)
	{
		hsa((awy*)self);
	}

	internal unsafe static void hrv(axa* self)
	{
	}

	internal unsafe static void hrx(optional_detail.axb* self)
	{
		if (*(sbyte*)self != 0)
		{
			ldo((locale*)((IntPtr)self+4));
			*(sbyte*)self=0;
		}
	}

	internal unsafe static void hry(afn* self)
	{
	}

	internal unsafe static void hrz(afo* self)
	{
		// Releases the block at offset 4 if there is one, then zeroes all three pointers so the
		// object reads as empty.
		var buffer=*(int*)((IntPtr)self+4);
		if (buffer!=0)
		{
			delete((void*)buffer);
		}
		*(int*)((IntPtr)self+4)=0;
		*(int*)((IntPtr)self+8)=0;
		*(int*)((IntPtr)self+12)=0;
	}

	internal unsafe static void hsa(awy* self)
	{
		// Offsets 4, 8 and 12 hold first, last and capacity end. Each element is 100 bytes and is
		// passed to huj before the whole block is deleted.
		var buffer=*(int*)((IntPtr)self+4);
		if (buffer!=0)
		{
			var last=*(int*)((IntPtr)self+8);
			var current=buffer;
			if (current!=last)
			{
				do
				{
					huj((io.detail.axd*)current);
					// The stride of 100 has to match htk, htd and hte, or the walk would miss last
					// and never stop.
					current+=100;
				}
				while (current!=last);
			}
			delete((void*)(*(int*)((IntPtr)self+4)));
		}
		*(int*)((IntPtr)self+4)=0;
		*(int*)((IntPtr)self+8)=0;
		*(int*)((IntPtr)self+12)=0;
	}

	internal unsafe static void hsb(axc* self)
	{
	}

	internal unsafe static void hsc(aft* self)
	{
	}

	internal unsafe static void hsd(optional_detail.axb* self)
	{
		if (*(sbyte*)self != 0)
		{
			ldo((locale*)((IntPtr)self+4));
			*(sbyte*)self=0;
		}
	}

	internal unsafe static void hse(afo* self)
	{
		var buffer=*(int*)((IntPtr)self+4);
		if (buffer!=0)
		{
			delete((void*)buffer);
		}
		*(int*)((IntPtr)self+4)=0;
		*(int*)((IntPtr)self+8)=0;
		*(int*)((IntPtr)self+12)=0;
	}

	internal unsafe static void hsf(afv* self)
	{
	}

	/// <summary>
	/// Runs huj on every 100-byte element in the half-open range from _First to _Last. Equal
	/// pointers mean an empty range and no calls.
	/// </summary>
	internal unsafe static void hsg(awy* self, io.detail.axd* _First, io.detail.axd* _Last)
	{
		var current=_First;
		if (current!=_Last)
		{
			do
			{
				huj((io.detail.axd*)current);
				current=(io.detail.axd*)((IntPtr)current+100);
			}
			while (current!=_Last);
		}
	}

	internal unsafe static void hsh(axe* self, io.detail.axd* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Unlike hsd, this calls ldo without checking the engaged flag, so callers must make sure the
	/// locale is present.
	/// </summary>
	internal unsafe static void hsi(optional_detail.axb* self, mpl.awr tag)
	{
		ldo((locale*)((IntPtr)self+4));
		*(sbyte*)self=0;
	}

	internal unsafe static void hsj(afo* self, uint* _First, uint* _Last)
	{
	}

	internal unsafe static void hsk(age* self, uint* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static locale* hsl(optional_detail.axb* self)
	{
		return (locale*)((IntPtr)self+4);
	}

	internal unsafe static locale* hsm(optional_detail.axb* self)
	{
		return (locale*)((IntPtr)self+4);
	}

	internal unsafe static locale* hsn(optional_detail.axb* self, locale* p, mpl.awr __unnamed001)
	{
		return p;
	}

	internal unsafe static void* hso(optional_detail.axg* self)
	{
		return (void*)self;
	}

	internal unsafe static adw* hsp(io.awz* self, adw* result, int off, int way, int which)
	{
		// The int at offset 60 tracks the highest ldl position seen: it is raised to ldl's value
		// whenever ldl has moved past it. It then serves as the end limit for seeks.
		if (ldl((std.adu*)self) != null && (uint)(*(int*)((IntPtr)self+60)) < (uint)ldl((std.adu*)self))
		{
			*(int*)((IntPtr)self+60)=(int)ldl((std.adu*)self);
		}
		// Bit 1 of which selects the ldk-side pointer and bit 2 selects the ldl side. The ldk
		// branch is taken first whenever bit 1 is set and ldk is non-null.
		if ((which&1) != 0 && ldk((std.adu*)self) != null)
		{
			if (way==2)
			{
				// With way 2, the position is taken from the offset-60 mark. For example, a mark
				// of 1000, ldk at 990 and off -5 turn off into 5, a move forward of 5.
				off=*(int*)((IntPtr)self+60)-(int)ldk((std.adu*)self)+off;
			}
			else if (way==0)
			{
				// With way 0, the absolute offset becomes relative to ldk by measuring from lbb.
				var relative=off-(int)ldk((std.adu*)self);
				off=(int)lbb((std.adu*)self)+relative;
			}
			else if (way!=1 || (which&2)!=0)
			{
				*(int*)result=-1;
				*(long*)((IntPtr)result+8)=0L;
				*(int*)((IntPtr)result+16)=0;
				return (adw*)result;
			}
			var target=(uint)(off+(int)ldk((std.adu*)self));
			// The target must lie between lbb and the offset-60 mark. In the example, 995 is
			// within that range, so ldj moves by 5. Otherwise off becomes -1.
			if ((uint)lbb((std.adu*)self) <= target && (uint)((int)ldk((std.adu*)self)+off) <= (uint)(*(int*)((IntPtr)self+60)))
			{
				ldj((std.adu*)self, off);
				if ((which&2) != 0 && ldl((std.adu*)self) != null)
				{
					// When both sides are requested, the ldl side is moved by the same distance so
					// that it ends up where ldk now is.
					ldi((std.adu*)self, (int)ldk((std.adu*)self)-(int)ldl((std.adu*)self));
				}
			}
			else
			{
				off=-1;
			}
		}
		else if ((which&2) != 0 && ldl((std.adu*)self) != null)
		{
			if (way==2)
			{
				off=*(int*)((IntPtr)self+60)-(int)ldl((std.adu*)self)+off;
			}
			else if (way==0)
			{
				var relative=off-(int)ldl((std.adu*)self);
				off=(int)lbc((std.adu*)self)+relative;
			}
			else
			{
				*(int*)result=-1;
				*(long*)((IntPtr)result+8)=0L;
				*(int*)((IntPtr)result+16)=0;
				return (adw*)result;
			}
			var target=(uint)(off+(int)ldl((std.adu*)self));
			if ((uint)lbc((std.adu*)self) <= target && (uint)((int)ldl((std.adu*)self)+off) <= (uint)(*(int*)((IntPtr)self+60)))
			{
				ldi((std.adu*)self, off);
			}
			else
			{
				off=-1;
			}
		}
		else
		{
			off=-1;
		}
		*(int*)result=off;
		*(long*)((IntPtr)result+8)=0L;
		*(int*)((IntPtr)result+16)=0;
		return (adw*)result;
	}

	internal unsafe static int hsr(io.awz* self)
	{
		if (ldk((std.adu*)self) == null)
		{
			return ldh();
		}
		// A character still available before lbd is returned directly through ldg.
		if ((uint)ldk((std.adu*)self) < (uint)lbd((std.adu*)self))
		{
			return ldg(ldk((std.adu*)self));
		}
		// Bit 1 of the field at offset 68 allows reading past lbd into data written up to ldl or
		// the offset-60 mark. lbe first widens the range to that mark, and then the character is
		// returned.
		if ((*(int*)((IntPtr)self+68)&1) != 0 && ldl((std.adu*)self) != null && ((uint)ldk((std.adu*)self) < (uint)ldl((std.adu*)self) || (uint)ldk((std.adu*)self) < (uint)(*(int*)((IntPtr)self+60))))
		{
			if ((uint)(*(int*)((IntPtr)self+60)) < (uint)ldl((std.adu*)self))
			{
				*(int*)((IntPtr)self+60)=(int)ldl((std.adu*)self);
			}
			lbe((std.adu*)self, lbb((std.adu*)self), ldk((std.adu*)self), (sbyte*)(*(int*)((IntPtr)self+60)));
			return ldg(ldk((std.adu*)self));
		}
		// ldh's value is the result when nothing can be read.
		return ldh();
	}

	internal unsafe static void hsu(io.awz* self)
	{
		// While the byte at offset 64 is set, the contents from lbb to the end are handed to ldq
		// on the member at offset 72. The end is lbf if ldl is set and lbd otherwise.
		if (*(sbyte*)((IntPtr)self+64) != 0)
		{
			sbyte* end;
			if (ldl((std.adu*)self) != null)
			{
				end=(sbyte*)lbf((std.adu*)self);
			}
			else
			{
				end=(sbyte*)lbd((std.adu*)self);
			}
			ldq((std.fs*)((IntPtr)self+72), lbb((std.adu*)self), (uint)((int)end-(int)lbb((std.adu*)self)));
		}
		*(sbyte*)((IntPtr)self+64)=0;
		// Clearing the pointers must come after ldq, because the range passed to ldq is computed
		// from them.
		lbe((std.adu*)self, null, null, null);
		lbg((std.adu*)self, null, null);
		*(int*)((IntPtr)self+60)=0;
	}

	internal unsafe static aww* hsx(aww* self, CamString* x)
	{
		return (aww*)hue(self, x);
	}

	internal unsafe static void hsy(io.detail.axd* _First, io.detail.axd* _Last, axe* _Al)
	{
		var current=_First;
		if (current!=_Last)
		{
			do
			{
				huj((io.detail.axd*)current);
				current=(io.detail.axd*)((IntPtr)current+100);
			}
			while (current!=_Last);
		}
	}

	internal unsafe static void hsz(uint* _First, uint* _Last, age* _Al)
	{
	}

	internal unsafe static awx* hta(awx* self)
	{
		*(sbyte*)self=0;
		return (awx*)self;
	}

	internal unsafe static afa* htb(afa* self)
	{
		*(int*)self=0;
		var blocks=(afo*)((IntPtr)self+4);
		*(int*)((IntPtr)blocks+4)=0;
		*(int*)((IntPtr)blocks+8)=0;
		*(int*)((IntPtr)blocks+12)=0;
		return (afa*)self;
	}

	internal unsafe static awy* htc(awy* self)
	{
		*(int*)((IntPtr)self+4)=0;
		*(int*)((IntPtr)self+8)=0;
		*(int*)((IntPtr)self+12)=0;
		return (awy*)self;
	}

	internal unsafe static uint htd(awy* self)
	{
		// Element count is (last - first) / 100. For example, a 500-byte span gives 5.
		return (uint)((*(int*)((IntPtr)self+8)-*(int*)((IntPtr)self+4))/100);
	}

	internal unsafe static io.detail.axd* hte(awy* self, uint _Pos)
	{
		// Element _Pos starts _Pos * 100 bytes past first; for example, position 3 is first + 300.
		// There is no bounds check.
		return (io.detail.axd*)((int)(_Pos*100u)+*(int*)((IntPtr)self+4));
	}

	internal unsafe static optional_detail.axb* htg(optional_detail.axb* self)
	{
		*(sbyte*)self=0;
		return (optional_detail.axb*)self;
	}

	internal unsafe static afn* hth(afn* self, axh* other)
	{
		return (afn*)self;
	}

	internal unsafe static axh* hti(axh* self)
	{
		return (axh*)self;
	}

	[SpecialName]
	internal unsafe static axh* hti(axh* self, axh* other)
	{
		return (axh*)self;
	}

	internal unsafe static afo* htj(afo* self)
	{
		*(int*)((IntPtr)self+4)=0;
		*(int*)((IntPtr)self+8)=0;
		*(int*)((IntPtr)self+12)=0;
		return (afo*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool htk(awy* self, uint _Capacity)
	{
		*(int*)((IntPtr)self+4)=0;
		*(int*)((IntPtr)self+8)=0;
		*(int*)((IntPtr)self+12)=0;
		// The three pointers are zeroed first, so a zero capacity or a rejected request leaves an
		// empty array.
		if (_Capacity == 0)
		{
			return false;
		}
		// Requests above htq's limit call htr before any allocation is attempted.
		if (_Capacity > htq((awy*)self))
		{
			htr();
		}
		var storage=htt((axe*)self, _Capacity);
		*(int*)((IntPtr)self+4)=(int)storage;
		*(int*)((IntPtr)self+8)=(int)storage;
		*(int*)((IntPtr)self+12)=(int)_Capacity*100+(int)storage;
		return true;
	}

	internal unsafe static axa* htl(axa* self, axe* _Al)
	{
		return (axa*)self;
	}

	internal unsafe static axe* htm(axe* self)
	{
		return (axe*)self;
	}

	[SpecialName]
	internal unsafe static axe* htm(axe* self, axe* other)
	{
		return (axe*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool htn(afo* self, uint _Capacity)
	{
		*(int*)((IntPtr)self+4)=0;
		*(int*)((IntPtr)self+8)=0;
		*(int*)((IntPtr)self+12)=0;
		if (_Capacity == 0)
		{
			return false;
		}
		if (_Capacity > htu((afo*)self))
		{
			htv();
		}
		var storage=htx((age*)self, _Capacity);
		*(int*)((IntPtr)self+4)=(int)storage;
		*(int*)((IntPtr)self+8)=(int)storage;
		*(int*)((IntPtr)self+12)=(int)_Capacity*4+(int)storage;
		return true;
	}

	internal unsafe static aft* hto(aft* self, age* _Al)
	{
		return (aft*)self;
	}

	internal unsafe static age* htp(age* self)
	{
		return (age*)self;
	}

	[SpecialName]
	internal unsafe static age* htp(age* self, age* other)
	{
		return (age*)self;
	}

	internal unsafe static uint htq(awy* self)
	{
		return 42949672u;
	}

	internal unsafe static axc* hts(axc* self, axe* other)
	{
		return (axc*)self;
	}

	internal unsafe static uint htu(afo* self)
	{
		return 1073741823u;
	}

	internal unsafe static afv* htw(afv* self, age* other)
	{
		return (afv*)self;
	}

	internal unsafe static uint hty(axe* self)
	{
		return 42949672u;
	}

	internal unsafe static uint htz(age* self)
	{
		return 1073741823u;
	}

	internal unsafe static byte huc(aww* self)
	{
		return *(byte*)((IntPtr)self+80);
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag huf(io.detail.axd** first, io.detail.axd** last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static void hsy(io.detail.axd* _First, io.detail.axd* _Last, axe* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		var current=_First;
		if (current!=_Last)
		{
			do
			{
				huj((io.detail.axd*)current);
				current=(io.detail.axd*)((IntPtr)current+100);
			}
			while (current!=_Last);
		}
	}

	internal unsafe static std._Scalar_ptr_iterator_tag hug(uint** first, uint** last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	internal unsafe static void hsz(uint* _First, uint* _Last, age* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal unsafe static void huo(io.detail.axk* self)
	{
		// The optional locale lives at offset 24 of this object, and the same engaged-flag check
		// as hrr applies there.
		var axwPart=(awx*)((IntPtr)self+24);
		if (*(sbyte*)axwPart != 0)
		{
			ldo((locale*)((IntPtr)axwPart+4));
			*(sbyte*)axwPart=0;
		}
	}

	[SpecialName]
	internal unsafe static io.detail.axk* hus(io.detail.axk* self, io.detail.axk* other)
	{
		*(int*)self=*(int*)other;
		*(int*)((IntPtr)self+4)=*(int*)((IntPtr)other+4);
		*(sbyte*)((IntPtr)self+8)=*(sbyte*)((IntPtr)other+8);
		*(int*)((IntPtr)self+12)=*(int*)((IntPtr)other+12);
		*(int*)((IntPtr)self+16)=*(int*)((IntPtr)other+16);
		*(int*)((IntPtr)self+20)=*(int*)((IntPtr)other+20);
		// The plain fields at offsets 0 to 20 are copied byte for byte. The optional locale is
		// instead rebuilt: the flag is cleared and lco copy-constructs the locale only if the
		// source is engaged, then the flag is set.
		var axwPart=(awx*)((IntPtr)self+24);
		*(sbyte*)axwPart=0;
		var engaged=*(byte*)((IntPtr)other+24);
		if (engaged != 0)
		{
			var storage=(locale*)((IntPtr)axwPart+4);
			if (storage!=null)
			{
				lco((locale*)storage, (locale*)((IntPtr)other+28));
			}
			*(sbyte*)axwPart=1;
		}
		return self;
	}

	[SpecialName]
	internal unsafe static awx* hta(awx* self, awx* rhs)
	{
		*(sbyte*)self=0;
		// Engaged state follows rhs. The locale is built with lco before the flag is set, so a
		// copy that stops early leaves self marked disengaged.
		var engaged=*(byte*)rhs;
		if (engaged != 0)
		{
			var storage=(locale*)((IntPtr)self+4);
			if (storage!=null)
			{
				lco((locale*)storage, (locale*)((IntPtr)rhs+4));
			}
			*(sbyte*)self=1;
		}
		return (awx*)self;
	}

	internal unsafe static uint hut(afa* self)
	{
		return (uint)(*(int*)self);
	}

	internal unsafe static int huw(v* self, v* _Right)
	{
		// Returns the difference of the ints at offset 4. The sign gives the order of the two
		// values and zero means equal.
		return *(int*)((IntPtr)self+4)-*(int*)((IntPtr)_Right+4);
	}

	internal unsafe static io.detail.axd* lhw(awy* self, uint _Pos)
	{
		return (io.detail.axd*)((int)(_Pos*100u)+*(int*)((IntPtr)self+4));
	}

	internal unsafe static void huy(axe* self, io.detail.axd* _Ptr)
	{
		huj((io.detail.axd*)_Ptr);
	}

	[SpecialName]
	internal unsafe static optional_detail.axb* htg(optional_detail.axb* self, optional_detail.axb* rhs)
	{
		*(sbyte*)self=0;
		// Same copy rule as hta: the target locale is built only when rhs is engaged.
		if (*(sbyte*)rhs != 0)
		{
			var storage=(locale*)((IntPtr)self+4);
			if (storage!=null)
			{
				lco((locale*)storage, (locale*)((IntPtr)rhs+4));
			}
			*(sbyte*)self=1;
		}
		return (optional_detail.axb*)self;
	}

	internal unsafe static acz* hve(afa* self, acz* result)
	{
		*(int*)result=*(int*)((IntPtr)self+8);
		*(int*)((IntPtr)result+4)=0;
		return (acz*)result;
	}

	internal unsafe static axl* hvf(awy* self, axl* result)
	{
		*(int*)result=*(int*)((IntPtr)self+4);
		return (axl*)result;
	}

	internal unsafe static axl* hvg(awy* self, axl* result)
	{
		*(int*)result=*(int*)((IntPtr)self+8);
		return (axl*)result;
	}

	internal static int hvj()
	{
		return lcp();
	}

	internal unsafe static uint* hvk(afb* self)
	{
		return (uint*)(*(int*)self);
	}

	internal unsafe static uint hvl(afb* self)
	{
		// The shift count is masked to 0–31. For example, a field value of 5 gives 32 and 33 gives
		// 2.
		return 1u << (*(int*)((IntPtr)self+4)&31);
	}
}
