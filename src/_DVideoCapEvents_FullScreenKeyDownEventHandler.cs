/*
 * Handler signature for full-screen key-down events, passing character and flag values.
 */
namespace VIDEOCAPLib
{
    /// <summary>
    /// Kept out of COM type information.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVideoCapEvents_FullScreenKeyDownEventHandler(short iChar, short iFlags);
}
