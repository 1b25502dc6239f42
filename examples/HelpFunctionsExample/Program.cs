/*
 * Each argument goes through ShellCommandParser: the executable path is extracted first, and that
 * path then gives the file name and product name. Each result line goes to both Console.WriteLine
 * and DebugView.OutputDebugString. After the loop, the UI language and the
 * AdjustBriveria.IsBriveria(true) result are reported.
 */
using System;
using HelpFunctions;
namespace HelpFunctionsExample {
    public class Program {
        // Each argument is a shell command as a startup entry holds it.
        static public void Main( String[] args ) {
            foreach( String strShellCommand in args ) {
                String strFullPath = ShellCommandParser.GetFullPathFromShellCommand( strShellCommand );
                String strFileName = ShellCommandParser.GetFileNameFromFullPath( strFullPath );
                String strProductName = ShellCommandParser.GetFileProductName( strFullPath );
                // GetFileProductName returns null for a missing file, so ?? prints "(null)"
                // instead of an empty slot.
                WriteLine( String.Format( "[{0}] path: [{1}] file: [{2}] product: [{3}]", strShellCommand, strFullPath, strFileName, strProductName ?? "(null)" ) );
            } // foreach
            WriteLine( String.Format( "UI language: 0x{0:X}", Win32Native.GetUserDefaultUILanguage() ) );
            WriteLine( String.Format( "IsBriveria: {0}", AdjustBriveria.IsBriveria( true ) ) );
        } // Main
        static private void WriteLine( String strLine ) {
            Console.WriteLine( strLine );
            DebugView.OutputDebugString( strLine );
        } // WriteLine
    }
}
