/*
 * Converts Windows Forms mouse button flags into the engine's MouseButtons flags, testing each
 * button separately so that combined presses keep every bit.
 */
namespace Daldatec.Engine.Forms
{
    internal class ToolHelper
    {
        public static MouseButtons ToEngine(System.Windows.Forms.MouseButtons button)
        {
            // The bits 1, 2, 4, 8 and 16 set below match the engine's Left, Right, Middle, X1 and
            // X2 values.
            int b = 0;
            if ((button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
            {
                b = 1;
            }
            if ((button & System.Windows.Forms.MouseButtons.Right) == System.Windows.Forms.MouseButtons.Right)
            {
                b |= 2;
            }
            if ((button & System.Windows.Forms.MouseButtons.Middle) == System.Windows.Forms.MouseButtons.Middle)
            {
                b |= 4;
            }
            if ((button & System.Windows.Forms.MouseButtons.XButton1) == System.Windows.Forms.MouseButtons.XButton1)
            {
                b |= 8;
            }
            if ((button & System.Windows.Forms.MouseButtons.XButton2) == System.Windows.Forms.MouseButtons.XButton2)
            {
                b |= 16;
            }
            // Example: Left plus Right gives 1 | 2 = 3; with no buttons pressed the result is None
            // (0).
            return (MouseButtons)b;
        }
    }
}
