/*
 * xUnit tests for ShellCommandParser. Fixed cases cover path extraction, file name and product
 * name. A theory covers quoted, unquoted, extensionless and empty commands, and further cases
 * cover null and missing-file input.
 */
using System;
using HelpFunctions;
using Xunit;
namespace HelpFunctions.Tests {
    public class ShellCommandParserTests {
        [Fact]
        public void FullPathFromShellCommand() {
            Assert.Equal( @"C:\Tools\run.exe", ShellCommandParser.GetFullPathFromShellCommand( @"C:\Tools\run.exe /s" ) );
        } // FullPathFromShellCommand
        [Fact]
        public void FileNameFromFullPath() {
            Assert.Equal( "notepad.exe", ShellCommandParser.GetFileNameFromFullPath( @"C:\Windows\notepad.exe" ) );
        } // FileNameFromFullPath
        [Fact]
        public void FileProductName() {
            // The library's own assembly is a file that exists and whose product name is expected
            // to be HelpFunctions.
            String strDllPath = typeof( ShellCommandParser ).Assembly.Location;
            Assert.Equal( "HelpFunctions", ShellCommandParser.GetFileProductName( strDllPath ) );
        } // FileProductName
        /// <summary>
        /// Surrounding spaces and quotes are stripped, and only the first quoted token counts. An
        /// unquoted extensionless path gains .exe, and arguments after the executable are dropped.
        /// Empty or one-character input yields "".
        /// </summary>
        [Theory]
        [InlineData( "  \"C:\\Program Files\\App\\app.exe\" /min  ", @"C:\Program Files\App\app.exe" )]
        [InlineData( "\"C:\\App\\app.exe\" \"C:\\in.txt\"", @"C:\App\app.exe" )]
        [InlineData( @"C:\Program Files\App\app /min", @"C:\Program Files\App\app.exe" )]
        [InlineData( @"C:\Tools\run.exe /f C:\tmp\x.txt", @"C:\Tools\run.exe" )]
        [InlineData( "notepad /a", "notepad.exe" )]
        [InlineData( "cmd.exe /c dir", "cmd.exe" )]
        [InlineData( "", "" )]
        [InlineData( "a", "" )]
        public void FullPathBranches( String strShellCommand, String strExpected ) {
            Assert.Equal( strExpected, ShellCommandParser.GetFullPathFromShellCommand( strShellCommand ) );
        } // FullPathBranches
        [Fact]
        public void FileNameWithoutBackslashOrPath() {
            Assert.Equal( "app.exe", ShellCommandParser.GetFileNameFromFullPath( "app.exe" ) );
            // A null path gives null back rather than throwing.
            Assert.Null( ShellCommandParser.GetFileNameFromFullPath( null ) );
        } // FileNameWithoutBackslashOrPath
        [Fact]
        public void ProductNameOfMissingFile() {
            Assert.Null( ShellCommandParser.GetFileProductName( "no_such_file.exe" ) );
        } // ProductNameOfMissingFile
    }
}
