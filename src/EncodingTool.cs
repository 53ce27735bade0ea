using System.Text;

/// <summary>
/// 编码工具: 字符串和字节 (UTF-8), 长度头, unicode转义
/// </summary>
public class EncodingTool
{
    public static byte[] GetByteData(string text)
    {
        return Encoding.UTF8.GetBytes(text);
    }

    /// <summary>
    /// 消息长度头: 4个字节, 高位在前 (网络字节序)
    /// </summary>
    public static byte[] GetByteData(int value)
    {
        // Example: 300 gives {0, 0, 1, 44}; negative values keep their two's-complement bits.
        return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
    }

    public static string GetString(byte[] bytes)
    {
        return Encoding.UTF8.GetString(bytes);
    }

    /// <summary>
    /// 每个字符写成 \uXXXX, 如 "玩家" 得到 "\u73a9\u5bb6"
    /// </summary>
    public static string changeStr2Unicode(string text)
    {
        if (text == null)
        {
            return null;
        }
        StringBuilder sb = new StringBuilder();
        foreach (char c in text)
        {
            // Works per UTF-16 code unit, so a character outside the basic plane becomes two
            // escapes; the hex digits are lowercase.
            sb.Append("\\u").Append(((int)c).ToString("x4"));
        }
        return sb.ToString();
    }

    /// <summary>
    /// 把 \uXXXX 还原成字符, 其余字符原样保留
    /// </summary>
    public static string changeUnicode2Str(string text)
    {
        if (text == null)
        {
            return null;
        }
        StringBuilder sb = new StringBuilder();
        int i = 0;
        while (i < text.Length)
        {
            int code;
            // Needs all four hex digits inside the string. A backslash without a valid escape
            // after it is copied as is, and an upper-case U is accepted too.
            if (text[i] == '\\' && i + 5 < text.Length && (text[i + 1] == 'u' || text[i + 1] == 'U')
                && int.TryParse(text.Substring(i + 2, 4), System.Globalization.NumberStyles.HexNumber, null, out code))
            {
                sb.Append((char)code);
                i += 6;
            }
            else
            {
                sb.Append(text[i]);
                i++;
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// 中文(双字节宽)字符数和其他字符数: [中文数, 其他数]
    /// </summary>
    public static int[] getZhAndEnCharNum(string text)
    {
        int zh = 0;
        int en = 0;
        if (text != null)
        {
            foreach (char c in text)
            {
                // Any character above ASCII counts as zh, not only Chinese; null text gives [0,
                // 0].
                if (c > 127)
                {
                    zh++;
                }
                else
                {
                    en++;
                }
            }
        }
        return new int[] { zh, en };
    }
}
