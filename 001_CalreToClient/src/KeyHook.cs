using System;
using System.Windows.Forms;

namespace CalreTo.Client
{
    /// <summary>
    /// Reads the key presses of this process (an application message filter, without user32)
    /// and reports each key with its scan code (set 1).
    /// </summary>
    internal class KeyHook : IMessageFilter, IDisposable
    {
        internal struct KeyInfo
        {
            internal int scancode;
            internal Keys key;
        }

        internal delegate void KeyEvent_EventHandler(KeyInfo keyinfo);
        internal event KeyEvent_EventHandler KeyEvent;

        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;

        // Characters of the main keyboard (German layout) per scan code; '\0' = no character
        private const string tastatur =
            "\0\0" + "1234567890ß´" + "\0\0" + "QWERTZUIOPÜ+" + "\0\0" + "ASDFGHJKLÖÄ^" + "\0#" + "YXCVBNM,.-" + "\0\0\0 ";

        internal KeyHook()
        {
            Application.AddMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
            {
                Keys key = (Keys)(int)m.WParam;
                // Bits 16-23 of lParam: Windows gives the scan code, Mono (X11) the X keycode, which is the scan code + 8
                int scancode = (int)((m.LParam.ToInt64() >> 16) & 0xFF);
                if (Type.GetType("Mono.Runtime") != null)
                    scancode = Math.Max(scancode - 8, 0);
                if (scancode == 0)
                    scancode = GetScancode(key);
                if (scancode > 0)
                    KeyEvent?.Invoke(new KeyInfo { scancode = scancode, key = key });
            }
            return false;
        }

        private static int GetScancode(Keys key)
        {
            if (key >= Keys.F1 && key <= Keys.F10)
                return 0x3B + (key - Keys.F1);
            if (key == Keys.F11 || key == Keys.F12)
                return 0x57 + (key - Keys.F11);
            if ((key >= Keys.A && key <= Keys.Z) || (key >= Keys.D0 && key <= Keys.D9) || key == Keys.Space)
                return Math.Max(tastatur.IndexOf((char)key), 0);
            return 0;
        }

        internal static char? scan2ascii(int scancode)
        {
            if (scancode <= 0 || scancode >= tastatur.Length || tastatur[scancode] == '\0')
                return null;
            return tastatur[scancode];
        }

        public void Dispose()
        {
            Application.RemoveMessageFilter(this);
        }
    }
}
