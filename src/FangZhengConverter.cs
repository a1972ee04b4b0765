/*
 * Reads a FangZheng 2000 byte stream and produces Unicode text one input unit at a time. convert
 * walks the bytes with a single index; each recognised lead byte or byte pair picks a branch that
 * consumes its unit, may skip a whole bracketed command span, and leaves a four-digit hex code in
 * str. Ordinary two-byte codes go through a GB2312-to-Unicode Hashtable that is built from six
 * external tables on every call. BytesToHexString produces the uppercase hex keys that both the
 * literal comparisons and the map lookups rely on. includeCommand decides whether an A1 BC … A1 BD
 * span is dropped whole or converted.
 */
namespace ToUnicodeMongolian
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// All members are static and no state is kept between calls.
    /// </summary>
    class FangZhengConverter
    {
        //GB2312碼字元編碼到UnicodeMap的轉換
        private static Hashtable getGB2312ToUnicodeMap()
        {
            int length = 0;
            var hash = new Hashtable();
            // A two-dimensional array's Length counts every cell, so halving it gives the number
            // of code/Unicode rows in each table.
            length = GB2312UnicodeA.GB2312_UNICODE_A.Length / 2;
            for (int i = 0; i < length; i++)
            {
                // Lookups in convert use four-digit uppercase hex strings as keys, so rows only
                // match when their first column holds that form; a code repeated in a later table
                // overwrites the earlier value.
                hash[GB2312UnicodeA.GB2312_UNICODE_A[i, 0]] = GB2312UnicodeA.GB2312_UNICODE_A[i, 1];
            }
            length = GB2312UnicodeB.GB2312_UNICODE_B.Length / 2;
            for (int i = 0; i < length; i++)
            {
                hash[GB2312UnicodeB.GB2312_UNICODE_B[i, 0]] = GB2312UnicodeB.GB2312_UNICODE_B[i, 1];
            }
            length = GB2312UnicodeC.GB2312_UNICODE_C.Length / 2;
            for (int i = 0; i < length; i++)
            {
                hash[GB2312UnicodeC.GB2312_UNICODE_C[i, 0]] = GB2312UnicodeC.GB2312_UNICODE_C[i, 1];
            }
            length = GB2312UnicodeD.GB2312_UNICODE_D.Length / 2;
            for (int i = 0; i < length; i++)
            {
                hash[GB2312UnicodeD.GB2312_UNICODE_D[i, 0]] = GB2312UnicodeD.GB2312_UNICODE_D[i, 1];
            }
            length = GB2312UnicodeE.GB2312_UNICODE_E.Length / 2;
            for (int i = 0; i < length; i++)
            {
                hash[GB2312UnicodeE.GB2312_UNICODE_E[i, 0]] = GB2312UnicodeE.GB2312_UNICODE_E[i, 1];
            }
            length = GB2312UnicodeF.GB2312_UNICODE_F.Length / 2;
            for (int i = 0; i < length; i++)
            {
                hash[GB2312UnicodeF.GB2312_UNICODE_F[i, 0]] = GB2312UnicodeF.GB2312_UNICODE_F[i, 1];
            }

            return hash;
        }

        /// <summary>
        /// 将方正2000文件读入并转换成Unicode文本
        /// </summary>
        /// <returns>转换好的Unicode文本</returns>
        public static String convert(byte[] fileContents, bool includeCommand)
        {
            // The map is rebuilt from all six tables on every conversion.
            var gB2312ToUnicodeMap = getGB2312ToUnicodeMap();

            StringBuilder unicodeSb = new StringBuilder();
            string str = "";
            for (int i = 0; i < fileContents.Length; i++)
            {
                int c1 = -1;
                int c2 = -1;
                // An empty str at the bottom of the loop means nothing is appended for this unit.
                str = "";

                // nextChar holds the byte after the current one, or -1 at the last byte.
                // Each branch below moves i to the last byte it used, and the for loop's i++ then
                // steps past it.
                int curChar = 0xff & fileContents[i];
                int nextChar = -1;
                if (i < fileContents.Length - 1)
                {
                    nextChar = 0xff & fileContents[i + 1];
                }
                // A CR LF pair is copied through as a Windows line break and both bytes are
                // consumed.
                if (curChar == 0x0d && nextChar == 0x0a)
                {
                    i++;
                    unicodeSb.Append("\r\n");
                    continue;
                }
                if (curChar == 0x0e)
                {
                    // Together with the loop's i++, this drops 0x0E and the six bytes after it,
                    // seven bytes in all.
                    i += 6;
                    continue;
                }
                if (curChar == 0x18)
                {
                    byte[] temp = new byte[2];
                    temp[0] = fileContents[i];
                    // Subtracting 0x20 and then casting wraps modulo 256, e.g. 0x18 0x9A gives
                    // "187A", which the branch below maps to FE31.
                    temp[1] = (byte)(fileContents[i + 1] - 0x20);
                    str = BytesToHexString(temp);
                    // Codes with no special case stay as "18XX" and become that Mongolian code
                    // point directly, e.g. 0x18 0x7A gives "185A" and U+185A.
                    if ("18AD".Equals(str) || "180F".Equals(str))
                    {
                        str = "202F";
                    }
                    else if ("181F".Equals(str))
                    {
                        str = "180A";
                    }
                    else if ("187A".Equals(str))
                    {
                        str = "FE31";
                    }
                    else if ("187B".Equals(str))
                    {
                        str = "00B7";
                    }
                    else if ("187C".Equals(str))
                    {
                        str = "FE16";
                    }
                    else if ("187D".Equals(str))
                    {
                        str = "FE15";
                    }
                    else if ("187E".Equals(str))
                    {
                        str = "FE14";
                    }
                    else if ("18AE".Equals(str))
                    {
                        str = "2048";
                    }
                    else if ("18AF".Equals(str))
                    {
                        str = "2049";
                    }

                    // With the loop's i++, this unit spans three bytes; the third byte is never
                    // read.
                    i += 2;
                }
                else if ((curChar == 0xA1) && (nextChar == 0xBC))
                {
                    if (!includeCommand)
                    {
                        // Skips the A1 BC opener, then scans pairwise until A1 BD, so the whole
                        // span, both markers included, produces no output.
                        i += 2;
                        c1 = 0xff & fileContents[i];
                        c2 = 0xff & fileContents[i + 1];
                        while (true)
                        {
                            if (c1 == 0xA1 && c2 == 0xBD)
                            {
                                break;
                            }
                            i++;
                            c1 = 0xff & fileContents[i];
                            c2 = 0xff & fileContents[i + 1];
                        }
                        // This moves i onto the BD byte so that the loop's increment steps past
                        // the closing marker.
                        i++;
                    }
                    else
                    {
                        // When commands are kept, only the A1 BC pair itself is converted here,
                        // and the bytes inside the span are then handled by the normal branches.
                        byte[] temp = new byte[2];
                        temp[0] = fileContents[i];
                        temp[1] = fileContents[i + 1];
                        str = BytesToHexString(temp);
                        if (gB2312ToUnicodeMap.ContainsKey(str))
                        {
                            str = gB2312ToUnicodeMap[str].ToString();
                        }
                        else
                        {
                            str = "";
                        }
                        i++;
                    }
                }
                else if (curChar == 0xAA && nextChar == 0xA1)
                {
                    // Scans up to the AA A3 closer and emits one character for the whole span:
                    // U+01F0 if any byte equals 0x4A, otherwise U+010D if any byte equals 0x63,
                    // otherwise nothing.
                    i += 2;
                    c1 = 0xff & fileContents[i];
                    c2 = 0xff & fileContents[i + 1];
                    bool isJ = false;
                    bool isC = false;
                    while (true)
                    {
                        if (c1 == 0x4A)
                        {
                            isJ = true;
                        }
                        if (c1 == 0x63)
                        {
                            isC = true;
                        }
                        if (c1 == 0xAA && c2 == 0xA3)
                        {
                            break;
                        }
                        i++;
                        c1 = 0xff & fileContents[i];
                        c2 = 0xff & fileContents[i + 1];
                    }
                    if (isJ)
                    {
                        str = "01F0";
                    }
                    else if (isC)
                    {
                        str = "010D";
                    }
                    i++;
                }
                else if (curChar == 0xAA && nextChar == 0xAC)
                {
                    // Scans to AD BB, or to the end of the input, and emits U+026A only if any
                    // byte equals 0x6A; the span's other bytes produce no output.
                    i += 2;
                    c1 = 0xff & fileContents[i];
                    c2 = 0xff & fileContents[i + 1];
                    bool isA = false;
                    while (true)
                    {
                        if (c1 == 0x6A)
                        {
                            isA = true;
                        }
                        // The end-of-input checks here and below stop the scan at the last bytes
                        // even when no AD BB closer is found.
                        if ((c1 == 0xAD && c2 == 0xBB) || i >= fileContents.Length - 1)
                        {
                            break;
                        }
                        i++;
                        c1 = 0xff & fileContents[i];
                        if (i >= fileContents.Length - 2)
                        {
                            break;
                        }
                        c2 = 0xff & fileContents[i + 1];
                    }
                    if (isA)
                    {
                        str = "026A";
                    }
                    i++;
                }
                else if (curChar >= 0xA1 && curChar <= 0xfe && nextChar != -1)
                {
                    // A lead byte of A1–FE forms a GB2312 pair, e.g. B0 A1 is looked up as "B0A1".
                    byte[] temp = new byte[2];
                    temp[0] = fileContents[i];
                    temp[1] = fileContents[i + 1];
                    str = BytesToHexString(temp);
                    if (gB2312ToUnicodeMap.ContainsKey(str))
                    {
                        str = gB2312ToUnicodeMap[str].ToString();
                    }
                    else
                    {
                        // Pairs that are not in the map become U+231A instead of being dropped.
                        str = "231A";
                    }
                    i++;
                }
                else if (curChar == 0x20 && nextChar != 0x18) // "空格"
                {
                    // A space directly before a 0x18 unit falls through every branch and is
                    // dropped.
                    str = "0020";
                }
                else if (curChar == 0x5B)
                {
                    // An unterminated bracket skips the rest of the file.
                    while (c1 != 0x5D && i < fileContents.Length - 1)
                    {
                        // c1 starts at -1, so the loop always runs at least once and consumes
                        // through the closing ']' with no output.
                        i++;
                        c1 = 0xff & fileContents[i];
                    }
                }
                else if (curChar >= 0x22 && curChar <= 0x7E)
                {
                    byte[] temp = new byte[1];
                    temp[0] = fileContents[i];
                    // Printable ASCII from '"' to '~' keeps its code point, e.g. 'A' (0x41) gives
                    // "0041"; 0x21 and the remaining unlisted bytes fall through and are dropped.
                    str = "00" + BytesToHexString(temp);
                }
                if (str.Length != 0)
                {
                    // Every str here is four hex digits, so parsing it yields one UTF-16 code
                    // unit.
                    unicodeSb.Append((char)int.Parse(str, System.Globalization.NumberStyles.HexNumber));
                }
            }
            // Empty input returns an empty string.
            return unicodeSb.ToString();
        }

        //convert bytes array to hex format string.
        private static String BytesToHexString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                // Uppercase two-digit formatting, e.g. 0x0A gives "0A", matches the uppercase
                // literals and map keys used in convert.
                sb.Append(bytes[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// convert the hex format string to bytes array.
        /// </summary>
        /// <param name="byteString">the string to convert</param> 
        /// <returns>the bytes array from string.</returns>
        private static byte[] HexStringToBytes(String byteString)
        {
            int len = byteString.Length;
            if (len % 2 == 1)
            {
                // An odd-length string is padded on the left, so "ABC" becomes "0ABC" and then {
                // 0x0A, 0xBC }.
                byteString = "0" + byteString;
                len++;
            }
            List<byte> buff = new List<byte>();
            for (int i = 0; i < len - 1; i += 2)
            {
                String tmpStr = byteString.Substring(i, 2);
                // Any two-character chunk that is not valid hex becomes a zero byte instead of
                // raising an error.
                if (Regex.IsMatch(tmpStr, @"^[0-9a-fA-F]{2}$"))
                {
                    buff.Add(Convert.ToByte(tmpStr, 16));
                }
                else
                {
                    buff.Add(Convert.ToByte("00", 16));
                }
            }
            // An empty string returns an empty array.
            return buff.ToArray();
        }
    }
}
