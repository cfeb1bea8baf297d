/*
 * Declares three entry points into the native Unlha32 library, which is loaded by name on the
 * first call.
 */
using System.Runtime.InteropServices;

namespace hanyo_upd_tool_2017.Utility
{
public class Unlha32Utility
{
    [DllImport("Unlha32.dll", CallingConvention = CallingConvention.Winapi, CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
    public static extern ushort UnlhaGetVersion();

    /// <summary>
    /// Without an extension Windows appends .dll, so this names the same library as the declaration
    /// above.
    /// </summary>
    [DllImport("Unlha32", CallingConvention = CallingConvention.Winapi, CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
    public static extern int UnlhaGetRunning();

    /// <summary>
    /// Both strings are marshaled by reference as VB-style strings, so the native side can write
    /// back into them; dwsize is passed through as given.
    /// </summary>
    [DllImport("Unlha32", CallingConvention = CallingConvention.Winapi, CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
    public static extern int Unlha(int hWnd, [MarshalAs(UnmanagedType.VBByRefStr)] ref string szCmdLine, [MarshalAs(UnmanagedType.VBByRefStr)] ref string szOutPut, int dwsize);
}

}
