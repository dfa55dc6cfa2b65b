/*
 * Renderer choices numbered 0 to 6, with a software variant for each of Gdi, OpenGL and DirectX.
 */
namespace Daldatec.Engine
{
    public enum Renderer
    {
        DirectXSoftware = 6,
        DirectX = 5,
        OpenGLSoftware = 4,
        OpenGL = 3,
        GdiSoftware = 2,
        Gdi = 1,
        Software = 0,
    }
}
