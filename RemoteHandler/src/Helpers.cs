/*
 * Turns raw window messages aimed at one control into mouse and key handler calls through WinForms
 * message filters, and adds small helpers: a byte-pattern search, a key-code-to-digit converter
 * and an XElement comparer keyed on one attribute. Each filter stores its control and delegates at
 * construction. Once added to the application's message loop, it compares each message's handle
 * with that control's handle before acting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RemoteHandler
{
    public class PropertyGridMessageFilter : IMessageFilter
    {
        public Control Control;
        public MouseEventHandler MouseUp;
        public KeyEventHandler KeyPress;

        public PropertyGridMessageFilter(Control c, MouseEventHandler meh, KeyEventHandler kpeh)
        {
            Control   = c;
            MouseUp   = meh;
            KeyPress  = kpeh;
        }

        /// <summary>
        /// Acts only while the control is alive, the message targets its handle and MouseUp is set.
        /// Left or right button-up messages become MouseUp calls, key-down becomes a KeyPress call,
        /// and anything else returns false.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (!Control.IsDisposed)
            if (m.HWnd == Control.Handle)
            if (MouseUp != null)
            {
                MouseButtons mb = MouseButtons.None;
                Keys kc = Keys.None;
                switch (m.Msg)
                {
                    case 0x0202:
                        mb = MouseButtons.Left;
                        break;
                    case 0x0205:
                        mb = MouseButtons.Right;
                        break;
                    case 0x0100:
                        // Keys.Next only marks that a key-down arrived; the real key is read from
                        // WParam below.
                        kc = Keys.Next;
                        break;
                }
                if (mb!= MouseButtons.None)
                {                
                    // LParam packs client x in its low 16 bits and y above them, so 0x00320014
                    // gives x 20, y 50.
                    MouseEventArgs e = new MouseEventArgs(mb, 1, m.LParam.ToInt32() & 0xffff, m.LParam.ToInt32() >> 16, 0);
                    MouseUp(Control, e);
                }
                else
                if (kc!= Keys.None)
                {
                    KeyEventArgs e = new KeyEventArgs((Keys)(int)m.WParam);
                    KeyPress(Control, e);                    
                    // A handler that sets SuppressKeyPress makes this return true, which consumes
                    // the message before the control sees it.
                    return e.SuppressKeyPress;
                }
            }
            return false;
        }
    }

    public static class Helpers
    {
        /// <summary>
        /// Returns the index of the first occurrence of pattern in src, or -1. Each start is
        /// screened on the first byte, then the rest is compared from the last byte backwards; j
        /// reaching 0 means all matched. For src {1,2,3,2,3} and pattern {2,3}, i=1 returns 1.
        /// </summary>
        public static int Search(byte[] src, byte[] pattern)
        {
            int maxFirstCharSlot = src.Length - pattern.Length + 1;
            for (int i = 0; i < maxFirstCharSlot; i++)
            {
                if (src[i] != pattern[0]) continue;
                int j = pattern.Length - 1;
                while (j >= 1 && src[i + j] == pattern[j]) j--;
                if (j == 0) return i;
            }
            return -1;
        }
        /// <summary>
        /// Maps a top-row digit key code (48–57) or keypad digit code (96–105) to 0–9, so 53 gives
        /// 5 and 99 gives 3; other codes give -1.
        /// </summary>
        public static int GetKeyValue(this int keyValue)
        {
            if (keyValue >= 48 && keyValue <= 57)
                return keyValue - 48;

            if (keyValue >= 96 && keyValue <= 105)
                return keyValue - 96;

            return -1;
        }


        public class TouchMessageFilter : IMessageFilter
        {
            public Control _Control;
            public MouseEventHandler MouseDown;
            public MouseEventHandler MouseUp;

            public TouchMessageFilter(Control c, MouseEventHandler mousedown, MouseEventHandler mouseup)
            {
                _Control = c;
                MouseDown = mousedown;
                MouseUp = mouseup;
            }
            /// <summary>
            /// Ignores paint, timer, move, hover and pointer-update traffic, and turns pointer down
            /// and up on the control into left-button MouseDown and MouseUp calls. It always
            /// returns false, so messages still reach the control.
            /// </summary>
            public bool PreFilterMessage(ref Message m)
            {
                if (!_Control.IsDisposed)
                    if (m.HWnd == _Control.Handle)
                    {
                        MouseEventArgs e;
                        switch (m.Msg)
                        {
                            case 0x000F:   // WM_PAINT
                            case 0x0118:   // WM_SYSTIMER
                            case 0x0200:   // WM_MOUSEMOVE
                            case 0x0245:   // WM_POINTERUPDATE
                            case 0x0249:   // WM_POINTERENTER
                            case 0x024A:   // WM_POINTERLEAVE
                            case 0x02A1:   // WM_MOUSEHOVER
                            case 0x02A3:   // WM_MOUSELEAVE
                            case 0xC08C:
                                break;
                            case 0x0246:// WM_POINTERDOWN
                                if (MouseDown != null)
                                {
                                    // Pointer messages carry the position in the same LParam
                                    // layout as mouse messages, but in screen coordinates, so the
                                    // point is converted to client coordinates.
                                    Point p = _Control.PointToClient(new Point(m.LParam.ToInt32() & 0xffff, m.LParam.ToInt32() >> 16));
                                    e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
                                    MouseDown(_Control, e);
                                }
                                break;
                            case 0x0247:// WM_POINTERUP
                                if (MouseUp != null)
                                {
                                    Point p = _Control.PointToClient(new Point(m.LParam.ToInt32() & 0xffff, m.LParam.ToInt32() >> 16));
                                    e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
                                    MouseUp(_Control, e);
                                }
                                break;
                        }
                    }
                return false;
            }
        }

        /// <summary>
        /// Elements are equal when the attribute named by _Key, Name by default, has the same
        /// value, and the hash uses that value too.
        /// </summary>
        public class ClassComparer : IEqualityComparer<XElement>
        {
            private string _Key = "Name";

            public ClassComparer() { }

            public ClassComparer(string key) { _Key = key; }

            public bool Equals(XElement x, XElement y)
            {
                return x.Attribute(_Key).Value == y.Attribute(_Key).Value;
            }
            public int GetHashCode(XElement obj)
            {
                return obj.Attribute(_Key).Value.GetHashCode();
            }
        }
    }

}
