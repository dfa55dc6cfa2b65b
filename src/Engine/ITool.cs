/*
 * Contract for interactive tools bound to a view. OnConnect receives the control and the view, and
 * OnDisconnect detaches the tool. The key, mouse, wheel and timer handlers each return a bool
 * result, and IsActive reports the tool's state.
 */
namespace Daldatec.Engine
{
    using System;

    public interface ITool
    {
        bool IsActive();
        void OnConnect(object control, View view);
        void OnDisconnect();
        bool OnKeyDown(int key, bool shift, bool ctrl, bool alt);
        bool OnKeyUp(int key, bool shift, bool ctrl, bool alt);
        bool OnMouseDoubleClick(MouseButtons button, int x, int y, bool shift, bool ctrl, bool alt);
        bool OnMouseDown(MouseButtons button, int x, int y, bool shift, bool ctrl, bool alt);
        bool OnMouseMove(MouseButtons button, int x, int y, bool shift, bool ctrl, bool alt);
        bool OnMouseUp(MouseButtons button, int x, int y, bool shift, bool ctrl, bool alt);
        bool OnMouseWheel(Int32 delta, int x, int y, bool shift, bool ctrl, bool alt);
        bool OnTimer(int deltaTime);
    }
}
