/*
 * Handler signature for sample-buffer events, giving frame width, height, sample time and a
 * buffer.
 */
namespace VIDEOCAPLib
{
    /// <summary>
    /// The pBuffer parameter is passed by reference together with iBufferLen.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVideoCapEvents_SampleBufferEventHandler(short iwidth, short iheight, double iSampleTime, ref int pBuffer, int iBufferLen);
}
