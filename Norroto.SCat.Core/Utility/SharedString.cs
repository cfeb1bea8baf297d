using System.Text;

namespace Norroto.SCat.Core.Utility
{
/// <summary>
/// Byte counts are those of Shift_JIS, where a double-byte character counts two.
/// </summary>
public static class SharedString
{
    //クラス内変数-----------------------
    private static readonly Encoding _sjis = Encoding.GetEncoding("shift_jis");

    //パブリックメソッド-----------------
    public static int GetByteCount(string text)
    {
        return _sjis.GetByteCount(text);
    }

    /// <summary>
    /// The longest leading part of text within byteCount bytes, never splitting a character.
    /// </summary>
    public static string ByteSubString(string text, int byteCount)
    {
        int length = 0;
        int bytes = 0;
        while(length < text.Length){
            bytes += GetByteCount(text.Substring(length, 1));
            if(bytes > byteCount){
                break;
            }
            length++;
        }
        return text.Substring(0, length);
    }
}

}
