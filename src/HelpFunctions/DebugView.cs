/*
 * Imports Windows OutputDebugString, which sends text to an attached debugger or debug-output
 * viewer.
 */
using System.Runtime.InteropServices;
namespace HelpFunctions {
    public class DebugView {
        [ DllImport( "Kernel32.dll", CharSet=CharSet.Unicode ) ]
        public static extern void OutputDebugString( string debugInfo ); 
    }
}
