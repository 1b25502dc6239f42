/*
 * IsBriveria passes its flag unchanged to the native BriveriaLock in the HelpFunc library and
 * returns that call's result.
 */
using System.Runtime.InteropServices;
namespace HelpFunctions {
    public class AdjustBriveria {
        [ DllImport( "HelpFunc", CharSet=CharSet.Unicode ) ]
        public static extern bool BriveriaLock( bool isCheckSystemOnly );
        static public bool IsBriveria( bool isCheckSystemOnly ) {
            return BriveriaLock( isCheckSystemOnly );
        }
    }
}
