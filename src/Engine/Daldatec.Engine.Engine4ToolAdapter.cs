/*
 * Translates ITool key and mouse callbacks into window-message triples (msg, wParam, lParam) and
 * feeds them to an abstract start, manipulate and end protocol that derived classes implement.
 * Each mouse callback updates per-button down flags where relevant, packs modifier and held-button
 * bits into wParam and the coordinates into lParam, then calls Dispatch. Dispatch calls
 * StartManipulation with the connected control for the first message of an operation, then
 * Manipulate for that message and each later one until Manipulate returns false, when
 * EndManipulation runs and ToolUsed is raised. OnConnect should run first so control_ is set and
 * all flags start cleared; every ITool callback returns false.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Daldatec.Engine
{
    #region Daldatec.Engine.Engine4ToolAdapter

    /// <summary>
    /// Engine4のインターフェイス「ITool」のイベントを、ウィンドウメッセージ形式の
    /// 操作呼び出しへ橋渡しをする為のクラス。
    /// </summary>
    public abstract class Engine4ToolAdapter : ITool
    {
        /// <summary>
        /// True between a successful StartManipulation and the Manipulate call that returns false;
        /// IsActive reports it and Dispatch uses it to decide whether a new operation must be
        /// started.
        /// </summary>
        private bool isManipulating_;
        /// <summary>
        /// Connection target from OnConnect, passed only to StartManipulation; OnDisconnect sets it
        /// to null.
        /// </summary>
        private object control_;
        /// <summary>
        /// Down state per mouse button, set on down and double-click and cleared on up, folded into
        /// every wParam built here, so a move while dragging carries the held buttons.
        /// </summary>
        private bool lButtonDown_;
        private bool mButtonDown_;
        private bool rButtonDown_;
        private bool x1ButtonDown_;
        private bool x2ButtonDown_;

        /// <summary>
        /// ツールの操作が終了したときに発生する。
        /// </summary>
        public event EventHandler ToolUsed;

        /// <summary>
        /// ツールが接続されるとき
        /// </summary>
        /// <param name="control">接続先</param>
        /// <param name="view">ビュー</param>
        public virtual void OnConnect(object control, View view)
        {
            // Resets the operation and every button flag so state from an earlier connection does
            // not carry into the first messages of this one.
            isManipulating_ = false;
            control_ = control;

            x2ButtonDown_ = false;
            x1ButtonDown_ = false;
            rButtonDown_ = false;
            mButtonDown_ = false;
            lButtonDown_ = false;
        }

        /// <summary>
        /// ツールが切断されるとき
        /// </summary>
        public virtual void OnDisconnect()
        {
            control_ = null;
        }

        /// <summary>
        /// キーが押されたとき
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>falseを返すことになっている。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ITool.OnKeyDown(int key, [MarshalAs(UnmanagedType.U1)] bool shift, [MarshalAs(UnmanagedType.U1)] bool ctrl, [MarshalAs(UnmanagedType.U1)] bool alt)
        {
            // Key messages carry the key code as wParam; the modifier arguments are not encoded,
            // and the down message passes an lParam of zero.
            Dispatch(0x0100, new IntPtr(key), new IntPtr(0));

            return false;
        }

        /// <summary>
        /// キーが離されたとき
        /// </summary>
        /// <returns>falseを返すことになっている。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ITool.OnKeyUp(int key, [MarshalAs(UnmanagedType.U1)] bool shift, [MarshalAs(UnmanagedType.U1)] bool ctrl, [MarshalAs(UnmanagedType.U1)] bool alt)
        {
            // The up message passes a fixed lParam with only the two top bits set (0xC0000000),
            // while the key code again goes in wParam.
            Dispatch(0x0101, new IntPtr(key), new IntPtr(-1073741824));

            return false;
        }

        /// <summary>
        /// マウスがダブルクリックされたら
        /// </summary>
        /// <returns>falseを返すことになっている。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ITool.OnMouseDoubleClick(MouseButtons button, int x, int y, [MarshalAs(UnmanagedType.U1)] bool shift, [MarshalAs(UnmanagedType.U1)] bool ctrl, [MarshalAs(UnmanagedType.U1)] bool alt)
        {
            // Buttons are tested in the order Left, Middle, Right, X1, X2, so with several flags
            // combined only the first match is reported; if none matches, msg and xbutton stay 0
            // and that zero message is still dispatched.
            int msg = 0;
            int xbutton = 0;
            if ((button & MouseButtons.Left) == MouseButtons.Left)
            {
                msg = 0x0203;
                lButtonDown_ = true;
            }
            else if ((button & MouseButtons.Middle) == MouseButtons.Middle)
            {
                msg = 0x0209;
                mButtonDown_ = true;
            }
            else if ((button & MouseButtons.Right) == MouseButtons.Right)
            {
                rButtonDown_ = true;
                msg = 0x0206;
            }
            else if ((button & MouseButtons.X1) == MouseButtons.X1)
            {
                x1ButtonDown_ = true;
                msg = 0x020D;
                xbutton = 1;
            }
            else if ((button & MouseButtons.X2) == MouseButtons.X2)
            {
                x2ButtonDown_ = true;
                msg = 0x020D;
                xbutton = 2;
            }

            // Packs y into the high 16 bits and x into the low 16 bits: x = 10, y = 20 gives
            // 0x0014000A, and x = -1 becomes 0xFFFF in the low word.
            var lParam = new IntPtr(y << 16 | x & 0xffff);
            // The flag is set before this call, so the double-clicked button appears in its own
            // wParam; for X buttons, xbutton 1 or 2 lands in the high word.
            var wParam = this.wParam(shift, ctrl, alt, xbutton);

            Dispatch(msg, wParam, lParam);

            return false;
        }

        /// <summary>
        /// マウスボタンが押されたら
        /// </summary>
        /// <returns>falseを返すことになっている。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ITool.OnMouseDown(MouseButtons button, int x, int y, [MarshalAs(UnmanagedType.U1)] bool shift, [MarshalAs(UnmanagedType.U1)] bool ctrl, [MarshalAs(UnmanagedType.U1)] bool alt)
        {
            // Same button order and encoding as the double-click handler, with button-down message
            // numbers; the flag is set first, so Left with Shift gives wParam 0x05.
            int msg = 0;
            int xbutton = 0;
            if ((button & MouseButtons.Left) == MouseButtons.Left)
            {
                msg = 0x0201;
                lButtonDown_ = true;
            }
            else if ((button & MouseButtons.Middle) == MouseButtons.Middle)
            {
                msg = 0x0207;
                mButtonDown_ = true;
            }
            else if ((button & MouseButtons.Right) == MouseButtons.Right)
            {
                rButtonDown_ = true;
                msg = 0x0204;
            }
            else if ((button & MouseButtons.X1) == MouseButtons.X1)
            {
                x1ButtonDown_ = true;
                msg = 0x020B;
                xbutton = 1;
            }
            else if ((button & MouseButtons.X2) == MouseButtons.X2)
            {
                x2ButtonDown_ = true;
                msg = 0x020B;
                xbutton = 2;
            }

            var lParam = new IntPtr(y << 16 | x & 0xffff);
            var wParam = this.wParam(shift, ctrl, alt, xbutton);

            Dispatch(msg, wParam, lParam);

            return false;
        }

        /// <summary>
        /// マウスが動いたら
        /// </summary>
        /// <returns>falseを返すことになっている。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ITool.OnMouseMove(MouseButtons button, int x, int y, [MarshalAs(UnmanagedType.U1)] bool shift, [MarshalAs(UnmanagedType.U1)] bool ctrl, [MarshalAs(UnmanagedType.U1)] bool alt)
        {
            // A move has no button of its own and the button argument is not read; held buttons
            // enter wParam only through the stored down flags.
            var lParam = new IntPtr(y << 16 | x & 0xffff);
            var wParam = this.wParam(shift, ctrl, alt, 0);

            Dispatch(0x0200, wParam, lParam);

            return false;
        }

        /// <summary>
        /// マウスボタンが離されたら
        /// </summary>
        /// <returns>falseを返すことになっている。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ITool.OnMouseUp(MouseButtons button, int x, int y, [MarshalAs(UnmanagedType.U1)] bool shift, [MarshalAs(UnmanagedType.U1)] bool ctrl, [MarshalAs(UnmanagedType.U1)] bool alt)
        {
            // The down flag is cleared before wParam is built, so the released button no longer
            // shows in the state bits of its own up message.
            int msg = 0;
            int xbutton = 0;
            if ((button & MouseButtons.Left) == MouseButtons.Left)
            {
                msg = 0x0202;
                lButtonDown_ = false;
            }
            else if ((button & MouseButtons.Middle) == MouseButtons.Middle)
            {
                msg = 0x0208;
                mButtonDown_ = false;
            }
            else if ((button & MouseButtons.Right) == MouseButtons.Right)
            {
                rButtonDown_ = false;
                msg = 0x0205;
            }
            else if ((button & MouseButtons.X1) == MouseButtons.X1)
            {
                x1ButtonDown_ = false;
                msg = 0x020C;
                xbutton = 1;
            }
            else if ((button & MouseButtons.X2) == MouseButtons.X2)
            {
                x2ButtonDown_ = false;
                msg = 0x020C;
                xbutton = 2;
            }

            var lParam = new IntPtr(y << 16 | x & 0xffff);
            var wParam = this.wParam(shift, ctrl, alt, xbutton);

            Dispatch(msg, wParam, lParam);

            return false;
        }

        /// <summary>
        /// マウスホイールが回ったら
        /// </summary>
        /// <returns>falseを返すことになっている。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ITool.OnMouseWheel(int delta, int x, int y, [MarshalAs(UnmanagedType.U1)] bool shift, [MarshalAs(UnmanagedType.U1)] bool ctrl, [MarshalAs(UnmanagedType.U1)] bool alt)
        {
            var lParam = new IntPtr(y << 16 | x & 0xffff);
            // The wheel delta takes the xbutton slot and is shifted into the high word of wParam:
            // a delta of 120 gives 0x00780000 plus any modifier and button bits.
            var wParam = this.wParam(shift, ctrl, alt, delta);

            Dispatch(0x020A, wParam, lParam);

            return false;
        }

        /// <summary>
        /// タイマーイベント
        /// </summary>
        /// <returns>falseを返すことになっている。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ITool.OnTimer(int deltaTime)
        {
            // Timer ticks are not forwarded to the manipulation protocol.
            return false;
        }

        /// <summary>
        /// ツールの操作中にtrueを返す。
        /// </summary>
        /// <returns>ツールの操作中ならtrue。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ITool.IsActive()
        {
            return isManipulating_;
        }

        /// <summary>
        /// The first message of an operation both starts it and is passed to Manipulate; an
        /// operation ends only when Manipulate returns false.
        /// </summary>
        private void Dispatch(int msg, IntPtr wParam, IntPtr lParam)
        {
            if (!isManipulating_)
            {
                // When StartManipulation returns false the flag stays false and the message is
                // dropped, so the next message tries to start again.
                var result = StartManipulation(control_, msg, wParam.ToInt32(), lParam.ToInt32());
                isManipulating_ = result;
                if (result != true)
                {
                    return;
                }
            }

            // 操作を伴うメッセージに対する処理が、
            // 失敗を返したら、操作を打ち切る。
            if (!Manipulate(msg, wParam.ToInt32(), lParam.ToInt32()))
            {
                // EndManipulation receives false for its aborted flag, with the message that ended
                // the operation; the flag is reset after this call and ToolUsed is raised last.
                EndManipulation(false, msg, wParam.ToInt32(), lParam.ToInt32());

                isManipulating_ = false;

                var ev = System.EventArgs.Empty;
                // The handler is copied to a local before the null check so an unsubscribe between
                // check and call cannot leave it null.
                var eh = ToolUsed;
                if (eh != null)
                {
                    eh(this, ev);
                }
            }
        }

        /// <summary>
        /// ツールの操作を開始したときに呼ばれます。
        /// </summary>
        /// <param name="control">接続先</param>
        /// <param name="msg">メッセージ</param>
        /// <param name="wParam">WPARAM値</param>
        /// <param name="lParam">LPARAM値</param>
        /// <returns>trueが返された場合のみ、操作を続ける。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool StartManipulation(object control, int msg, int wParam, int lParam);

        /// <summary>
        /// ツールの操作中に呼ばれます。
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <param name="wParam">WPARAM値</param>
        /// <param name="lParam">LPARAM値</param>
        /// <returns>trueを返した場合のみ操作を続ける。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Manipulate(int msg, int wParam, int lParam);

        /// <summary>
        /// ツールの操作が終了した時に呼ばれます。
        /// </summary>
        /// <param name="aborted">操作が中断された場合true</param>
        /// <param name="msg">メッセージ</param>
        /// <param name="wParam">WPARAM値</param>
        /// <param name="lParam">LPARAM値</param>
        public abstract void EndManipulation([MarshalAs(UnmanagedType.U1)] bool aborted, int msg, int wParam, int lParam);

        /// <summary>
        /// Combines modifier bits and stored button bits in the low word with xbutton in the high
        /// word; with only X2 held and xbutton 2, the result is 0x40 | 0x20000 = 0x20040.
        /// </summary>
        private IntPtr wParam([MarshalAs(UnmanagedType.U1)] bool shift, [MarshalAs(UnmanagedType.U1)] bool ctrl, [MarshalAs(UnmanagedType.U1)] bool alt, int xbutton)
        {
            uint result = 0;

            if (shift)
            {
                // Plain assignment suffices because result is still 0 at this point.
                result = 0x04;
            }
            if (ctrl)
            {
                result |= 0x08;
            }
            if (alt)
            {
                result |= 0x20;
            }
            if (lButtonDown_)
            {
                result |= 0x01;
            }
            if (mButtonDown_)
            {
                result |= 0x10;
            }
            if (rButtonDown_)
            {
                result |= 0x02;
            }
            if (x1ButtonDown_)
            {
                result |= 0x20;
            }
            if (x2ButtonDown_)
            {
                result |= 0x40;
            }

            // Zero adds nothing, so moves and the Left, Middle and Right buttons leave the high
            // word empty.
            if (xbutton != 0)
            {
                result |= (uint)(xbutton << 16);
            }

            return new IntPtr((int)result);
        }

        private IntPtr lParam(int x, int y)
        {
            var result = (uint)(y << 16 | x & 0xffff);
            return new IntPtr((int)result);
        }
    }

    #endregion Daldatec.Engine.Engine4ToolAdapter
}
