/* Stand-in for the native libraries that HelpFunctions calls on Windows: Kernel32.dll, user32.dll
 * and the maker's HelpFunc library. None of them exists on Linux; stubs/build.sh builds this one file
 * under each of their names. It exports only the called functions, with the signatures that the C#
 * declarations marshal. On Windows the real DLLs serve and this file is not used. */
#include <stdint.h>
#include <stdio.h>

/* CharSet.Unicode: the string arrives as UTF-16. It goes to stderr as UTF-8, one line a call. */
void OutputDebugString( const uint16_t *debugInfo ) {
    for( ; debugInfo != NULL && *debugInfo != 0; debugInfo++ ) {
        uint32_t c = *debugInfo;
        if( c >= 0xD800 && c < 0xDC00 && debugInfo[1] >= 0xDC00 && debugInfo[1] < 0xE000 ) {
            c = 0x10000 + ( ( c - 0xD800 ) << 10 ) + ( *++debugInfo - 0xDC00 );
        }
        if( c < 0x80 ) {
            fputc( (int)c, stderr );
        } else if( c < 0x800 ) {
            fprintf( stderr, "%c%c", 0xC0 | c >> 6, 0x80 | ( c & 0x3F ) );
        } else if( c < 0x10000 ) {
            fprintf( stderr, "%c%c%c", 0xE0 | c >> 12, 0x80 | ( c >> 6 & 0x3F ), 0x80 | ( c & 0x3F ) );
        } else {
            fprintf( stderr, "%c%c%c%c", 0xF0 | c >> 18, 0x80 | ( c >> 12 & 0x3F ), 0x80 | ( c >> 6 & 0x3F ), 0x80 | ( c & 0x3F ) );
        }
    }
    fputc( '\n', stderr );
}

/* The one UI language of this stand-in: en-US. */
uint32_t GetUserDefaultUILanguage( void ) {
    return 0x0409;
}

/* No window exists here to queue a message to, so the message is never posted (a 4-byte BOOL). */
int32_t PostMessage( void *hWnd, uint32_t Msg, int32_t wParam, int32_t lParam ) {
    return 0;
}

/* The machine lock check stays in force: this stand-in always refuses, whatever the flag. */
int32_t BriveriaLock( int32_t isCheckSystemOnly ) {
    return 0;
}
