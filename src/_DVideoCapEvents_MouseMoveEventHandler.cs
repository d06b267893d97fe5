/*
 * Handler signature for mouse-move events, giving button and shift state plus the pointer
 * position.
 */
namespace VIDEOCAPLib
{
    /// <summary>
    /// The x and y parameters carry OLE pixel-position aliases, so they are measured in pixels.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVideoCapEvents_MouseMoveEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
}
