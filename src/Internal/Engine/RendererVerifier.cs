/*
 * Reports whether a Renderer value is one of seven named renderers: Software, Gdi, GdiSoftware,
 * OpenGL, OpenGLSoftware, DirectX or DirectXSoftware.
 */
using System;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;

namespace Daldatec.Internal.Engine
{
	public sealed class RendererVerifier
	{
		private RendererVerifier()
		{ }

		public static bool Verify(Daldatec.Engine.Renderer value)
		{
			switch (value)
			{
			case Daldatec.Engine.Renderer.Software: return true;
			case Daldatec.Engine.Renderer.Gdi: return true;
			case Daldatec.Engine.Renderer.GdiSoftware: return true;
			case Daldatec.Engine.Renderer.OpenGL: return true;
			case Daldatec.Engine.Renderer.OpenGLSoftware: return true;
			case Daldatec.Engine.Renderer.DirectX: return true;
			case Daldatec.Engine.Renderer.DirectXSoftware: return true;
			}
			// Any other value gives false.
			return false;
		}
	}
}
