/*
 * Handler signature for key-down events; KeyCode is passed by reference, so a handler can change
 * it.
 */
namespace VIDEOCAPLib
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVideoCapEvents_KeyDownEventHandler(ref short KeyCode, short Shift);
}
