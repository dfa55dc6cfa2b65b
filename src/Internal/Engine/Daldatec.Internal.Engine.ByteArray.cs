using System;
using System.Runtime.InteropServices;

namespace Daldatec.Internal.Engine
{
	/// <summary>
	/// バイト列の配列データ。 (一次元配列)
	/// </summary>
	public partial class ByteArray : System.IO.UnmanagedMemoryStream
	{
		#region Daldatec.Internal.Engine.ByteArray

		private IntPtr memory_;
		private long length_;
		private IntPtr memoryOwner_;
		private bool ownsMemory_;

		/// <summary>
		/// Read-only stream over the memory. With an owner it holds a reference to the owner;
		/// without one, release frees the memory only when Copy allocated it.
		/// </summary>
		private unsafe ByteArray(byte* memory, long length, IntPtr memoryOwner)
			: base(memory, length)
		{
			this.memory_ = new IntPtr(memory);
			this.length_ = length;
			this.memoryOwner_ = memoryOwner;
			addRef();
			if (memoryOwner == IntPtr.Zero && length > 0)
			{
				System.GC.AddMemoryPressure(length);
			}
		}

		~ByteArray()
		{
			Dispose(false);
		}

		/// <summary>
		/// バイト列データのコピー
		/// </summary>
		/// <param name="memory">メモリブロック（実際にはuint8*）</param>
		/// <param name="length">バッファの長さ</param>
		/// <returns>データのコピーを作成し、それを返します。</returns>
		public static unsafe System.IO.Stream Copy(IntPtr memory, long length)
		{
			// AllocHGlobal takes an int, so lengths above int.MaxValue are rejected before
			// anything is allocated.
			if (int.MaxValue < length)
			{
				throw new ArgumentException("Buffer length is to large.");
			}

			var dst = Marshal.AllocHGlobal((int)length);

			var dst_ = (byte*)dst.ToPointer();
			var src_ = (byte*)memory.ToPointer();

			// dst = src にメモリを移す。
			var size = (uint)length;
			// The copy goes into memory this stream owns, so the caller's buffer can be freed as
			// soon as Copy returns.
			NativeMethods.memcpy_s((void*)dst_, size, (void*)src_, size);

			// メモリオーナーが無いバージョン(釈放できるようにしておく)
			var result = new ByteArray(dst_, length, IntPtr.Zero);
			result.ownsMemory_ = true;
			return result;
		}

		/// <summary>
		/// バイト列データのラップ
		/// </summary>
		/// <param name="memory">メモリブロック（実際にはuint8*）</param>
		/// <param name="length">バッファの長さ</param>
		/// <param name="memoryOwner">メモリ所有オブジェクト | null</param>
		/// <returns>データのラップを作成し、それを返します。</returns>
		public static unsafe System.IO.Stream Wrap(IntPtr memory, long length, IntPtr memoryOwner)
		{
			// No copy is made. The memory must stay valid for the stream's lifetime, and that
			// lifetime is tied to memoryOwner's reference count when one is given.
			return new ByteArray((byte*)memory.ToPointer(), length, memoryOwner);
		}

		//
		// デストラクタ
		//
		private void OnDestruct()
		{
			OnFinalize();
		}

		//
		// ファイナライザ
		//
		private void OnFinalize()
		{
			release();
		}

		/// <summary>
		/// 参照カウントをインクリメント
		/// </summary>
		private unsafe void addRef()
		{
			if (memoryOwner_ != IntPtr.Zero)
			{
				NativeMethods.CamRefCnt_Retain((CamRefCnt*)this.memoryOwner_.ToPointer());
			}
		}

		/// <summary>
		/// 参照カウントのデクリメント + 解放
		/// </summary>
		private unsafe void release()
		{
			// With an owner, only its reference is released and memory_ is not freed here, because
			// the owner holds the buffer. Without an owner, a buffer allocated by Copy is freed with FreeHGlobal.
			if (memoryOwner_ != IntPtr.Zero)
			{
				NativeMethods.CamRefCnt_Release((CamRefCnt*)this.memoryOwner_.ToPointer());
				this.memoryOwner_ = IntPtr.Zero;
			}
			else if (memory_ != IntPtr.Zero)
			{
				if (this.ownsMemory_)
				{
					Marshal.FreeHGlobal(this.memory_);
				}

				// リソースを使用するが、GCは気付かないので、
				// 他が排除されないことが有る。
				// それで、それを教える。
				if (this.length_ > 0)
				{
					System.GC.RemoveMemoryPressure(this.length_);
				}
			}

			// Both pointers are cleared, so a second call does nothing.
			this.memory_ = IntPtr.Zero;
			this.memoryOwner_ = IntPtr.Zero;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			//
			// マネージ、アンマネージ両者が破棄
			//
			if (disposing)
			{
				// base.Dispose runs even if releasing throws, so the stream is still closed.
				try
				{
					OnDestruct();
				}
				finally
				{
					base.Dispose(true);
				}
			}

			//
			// アンマネージ側だけの場合
			//
			//	Finalizatorから呼ばれる。
			//
			else
			{
				// When finalizing, only native resources are released, the same way as an explicit
				// Dispose.
				try
				{
					OnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		#endregion Daldatec.Internal.Engine.ByteArray

	}
}
