using System;
using System.Text.RegularExpressions;
using System.Diagnostics;
namespace HelpFunctions {
    public class ShellCommandParser {
        private static readonly String m_strQuotePtn = @"(?<=\"").*?(?=\"")"; // Text between the first two double quotes
        static public String GetFullPathFromShellCommand( String strShellCommand ) {
            String strFullPath = strShellCommand.Trim();
            Match mt = null;
            String strExePartBefore = null;
            try {
                // Quoted commands return after the finally block with the trimmed match; the
                // lazy pattern stops at the quote that closes the path.
                if( strFullPath[0] == '\"' ) { // "*.*
                    mt = Regex.Match( strFullPath, m_strQuotePtn );
                } else {
                    Int32 iPathEnd = 0;
                    // The second character is read without a length check, so a one-character or
                    // empty command throws and yields String.Empty.
                    if( strFullPath[1] == ':' ) { // C:\*.* or C:\*".*...
                        // The search starts at the first extension followed by a space (e.g. ".exe "),
                        // so a backslash in the arguments is not taken for the path's last one.
                        Match mtExt = Regex.Match( strFullPath, @"\.[^\\ ]+ " );
                        iPathEnd = mtExt.Success ? mtExt.Index : strFullPath.Length - 1;
                        for( ; iPathEnd > 0; iPathEnd-- ) {
                            if( strFullPath[iPathEnd] == '\\' ) {
                                break;
                            }
                        }
                        // Splitting at the first space after the path's last backslash keeps spaces in
                        // the directory part, e.g. "C:\Tools\run.exe /s" gives "C:\Tools\run.exe".
                        Int32 iSpace = strFullPath.IndexOf( ' ', iPathEnd );
                        if( iSpace == -1 ) {
                            iSpace = strFullPath.Length;
                        }
                        strExePartBefore = strFullPath.Substring( 0, iSpace );
                    } else { // xxx.*
                        iPathEnd = strFullPath.IndexOf( ' ' ); // Space start
                        if( iPathEnd == -1 ) {
                            iPathEnd = strFullPath.Length;
                        }
                        strExePartBefore = strFullPath.Substring( 0, iPathEnd ).Trim();
                        // Resetting to 0 makes the dot search below cover the whole bare name,
                        // e.g. "notepad /a" gives "notepad.exe".
                        iPathEnd = 0;
                    } // C:\*.* or xxx.*
                    // A dot after the last backslash counts as an existing extension, so ".exe" is
                    // only appended when none is present.
                    if( strExePartBefore.EndsWith( ".exe|.dll" ) | ( strExePartBefore.IndexOf( '.', iPathEnd ) != -1 ) ) { // xxx.*
                        return strExePartBefore;
                    } else {
                        return strExePartBefore + ".exe";
                    }
                } // "*.*
            } catch( Exception ) {
                ; // No action, skip if not find
            } finally {
                // Assigning the local here does not change a value already returned from the try
                // block; it only sets the result for the quoted and failing paths.
                if( mt == null ) {
                    strExePartBefore = String.Empty;
                } else if( !mt.Success ) {
                    strExePartBefore = String.Empty;
                } else {
                    strExePartBefore = mt.Value.Trim();
                } // mt == null
            } // try-catch-finally
            return strExePartBefore;
        } // GetFullPathFromShellCommand
        static public String GetFileNameFromFullPath( String strFullPath ) {
            String strFileName = null;
            try {
                Int32 iPathEnd = strFullPath.Length - 1;
                // With no backslash the index ends at -1, so the whole string is the file name; a
                // null path throws and yields null.
                for( ; iPathEnd >= 0; iPathEnd-- ) {
                    if( strFullPath[iPathEnd] == '\\' ) {
                        break;
                    }
                }
                strFileName = strFullPath.Substring( iPathEnd + 1 );
            } catch( Exception ) {
                ; // No action, skip if not find
            } // try-catch-finally
            return strFileName;
        } // GetFileNameFromFullPath
        static public String GetFileProductName( String filePath ) {
            String productName = null;
            try {
                // A missing or unreadable file makes this throw, so the caller gets null.
                FileVersionInfo fileVersionInfo =  FileVersionInfo.GetVersionInfo( filePath );
                productName = fileVersionInfo.ProductName;
            } catch( Exception ) {
                ; // No action, skip if not find
            } // try-catch-finally
            return productName;
        } // GetFileProductName
    }
}
