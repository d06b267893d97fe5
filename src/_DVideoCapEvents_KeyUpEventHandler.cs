/*
 * Handler signature for key-up events; KeyCode is passed by reference, so a handler can change it.
 */
namespace VIDEOCAPLib
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVideoCapEvents_KeyUpEventHandler(ref short KeyCode, short Shift);
}
