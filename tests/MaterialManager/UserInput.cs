using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.MaterialManagerPart
{
    /// <summary>
    /// Puts mouse clicks and keys into the UI thread's message queue, as the window system does for
    /// a user, so the message loop that shows a dialog handles them. Mono keeps its posting internal.
    /// </summary>
    internal static class UserInput
    {
        private static readonly Type XplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
        private static readonly Type Msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");

        private static void Post(Control control, int message, int wParam, int lParam)
        {
            XplatUI.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), Msg, typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { control.Handle, Enum.ToObject(Msg, message), (IntPtr)wParam, (IntPtr)lParam });
        }

        /// <summary>The left button goes down and up at a point of the control.</summary>
        public static void Click(Control control, Point at)
        {
            Post(control, 0x0201, 1, (at.Y << 16) | at.X);
            Post(control, 0x0202, 0, (at.Y << 16) | at.X);
        }

        public static void Click(Control control) => Click(control, new Point(control.Width / 2, control.Height / 2));

        /// <summary>Characters typed into the control, as the keyboard sends them once translated.</summary>
        public static void Type(Control control, string text)
        {
            foreach (char c in text)
                Post(control, 0x0102, c, 0);
        }

        /// <summary>A key goes down and up in the control.</summary>
        public static void Press(Control control, Keys key)
        {
            Post(control, 0x0100, (int)key, 0);
            Post(control, 0x0101, (int)key, 0);
        }
    }
}
