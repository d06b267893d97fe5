/*
 * Handler signature for full-screen key-up events, passing character and flag values.
 */
namespace VIDEOCAPLib
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVideoCapEvents_FullScreenKeyUpEventHandler(short iChar, short iFlags);
}
