using System;
using System.Text;

namespace RadioControl
{
    /// <summary>
    /// Puts a login name or password into the 16-byte field of the LAN login packets: its ASCII
    /// bytes, cut at 16 and padded with zeros. The radio's own scrambling of these fields is not
    /// reproduced here.
    /// </summary>
    internal static class HexCodec
    {
        public static byte[] Encode(string text)
        {
            byte[] field = new byte[16];
            byte[] ascii = Encoding.ASCII.GetBytes(text ?? "");
            Array.Copy(ascii, field, Math.Min(ascii.Length, field.Length));
            return field;
        }
    }
}
