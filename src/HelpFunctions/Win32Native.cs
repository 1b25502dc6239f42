/*
 * Imports PostMessage, which queues a window message without waiting for it to be handled, and
 * GetUserDefaultUILanguage, which returns the user's UI language identifier.
 */
using System;
using System.Runtime.InteropServices;
namespace HelpFunctions {
    public class Win32Native {
        [ DllImport( "user32.dll" ) ]
        public static extern bool PostMessage( IntPtr hWnd, UInt32 Msg, Int32 wParam, Int32 lParam ); 
        [ DllImport( "Kernel32.dll", CharSet=CharSet.Unicode ) ]
        public static extern UInt32 GetUserDefaultUILanguage();
    }
}
