/*
 * Translates text between UTF-16 strings and one-byte-per-character arrays using two fixed
 * substitution tables, so a string written by encrypt comes back as text through decrypt. encrypt
 * first pulls any character outside 0x1800–0x18FF into that range through the 80-row
 * OUTSIDE_MONGOLIAN_CHARS table, then turns its offset from 0x1800 into a byte through
 * ENCRYPT_ARRAY. decrypt runs the other way: DECRYPT_ARRAY turns each byte into a character in
 * that range, and the same 80 rows push characters back out of it. The two Hashtables are rebuilt
 * from the shared table on every call and are not cached.
 */
namespace ToUnicodeMongolian
{
    using System;
    using System.Collections;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Holds only static members, so no instance state is shared between calls.
    /// </summary>
    class EncryptionUtility
    {
        public static byte LINE_SPERATOR_BYTE = 0xec;
        /// <summary>
        /// U+18AF lies inside 0x1800–0x18FF and is not a key in the encode map, so encrypt sends it
        /// straight to the ENCRYPT_ARRAY lookup without remapping.
        /// </summary>
        public static String LINE_SPERATOR = "\u18af";
        //将字符串加密成加密狗用到字节
        private static byte[] ENCRYPT_ARRAY = new byte[]{
            (byte)0xa6, (byte)0x8c, (byte)0x1f, (byte)0xde, (byte)0x34, (byte)0x1e, (byte)0x7f, (byte)0x72, (byte)0x0a, (byte)0x99, (byte)0x7a, (byte)0xb0, (byte)0xe2, (byte)0xf3, (byte)0x79, (byte)0x2d, (byte)0x76, (byte)0x4e, (byte)0x9b, (byte)0x51, (byte)0xf6, (byte)0x71, (byte)0x38, (byte)0x44, (byte)0x68, (byte)0xda, (byte)0x33, (byte)0x55,     (byte)0xb7, (byte)0xf7, (byte)0xb4, (byte)0x56, (byte)0x6a, (byte)0x61, (byte)0x67, (byte)0x85, (byte)0x53, (byte)0x4c, (byte)0xc5, (byte)0x4a, (byte)0x86, (byte)0x84, (byte)0x4d, (byte)0x9e, (byte)0x4f, (byte)0x07, (byte)0xed, (byte)0x2e, (byte)0xe0, (byte)0x2c, (byte)0xe5, (byte)0x6e, (byte)0xcb, (byte)0xa4,  (byte)0xc8, (byte)0xa0, (byte)0xff, (byte)0x20, (byte)0xf5, (byte)0xbb, (byte)0xc7, (byte)0xb5, (byte)0x5b, (byte)0x62, (byte)0x74, (byte)0x7c, (byte)0x8d, (byte)0x5d, (byte)0x17, (byte)0xa7, (byte)0x09, (byte)0x83, (byte)0xbf, (byte)0xdb, (byte)0xcc, (byte)0x41, (byte)0x98, (byte)0x3c, (byte)0xaa, (byte)0xe7,      (byte)0xe9, (byte)0xae, (byte)0xfb, (byte)0x70, (byte)0x15, (byte)0x13, (byte)0x7e, (byte)0x43, (byte)0x93, (byte)0x32, (byte)0x19, (byte)0x87, (byte)0x45, (byte)0xd3, (byte)0x7d, (byte)0x05, (byte)0x81, (byte)0x39, (byte)0x42, (byte)0x59, (byte)0xeb, (byte)0xc1, (byte)0x03, (byte)0x95, (byte)0xf9, (byte)0xc6, (byte)0x64,      (byte)0x30, (byte)0x0d, (byte)0x5e, (byte)0x75, (byte)0xb2, (byte)0xb3, (byte)0x1a, (byte)0x25, (byte)0x00, (byte)0xf1, (byte)0xdd, (byte)0x90, (byte)0x8f, (byte)0xc4, (byte)0x96, (byte)0xd5, (byte)0x31, (byte)0xbe, (byte)0x46, (byte)0xe6, (byte)0x82, (byte)0x5f, (byte)0xa9, (byte)0x40, (byte)0xf0,      (byte)0x01, (byte)0xa5, (byte)0x0c, (byte)0xa1, (byte)0x2a, (byte)0x26, (byte)0x2b, (byte)0x78, (byte)0xd6, (byte)0x49, (byte)0xaf, (byte)0x5c, (byte)0x9c, (byte)0x3b, (byte)0x69, (byte)0x35, (byte)0xe8, (byte)0x04, (byte)0xdf, (byte)0x73, (byte)0xb9, (byte)0x77, (byte)0x12, (byte)0x10, (byte)0x3d, (byte)0xb8,      (byte)0x6c, (byte)0xd8, (byte)0x18, (byte)0x8b, (byte)0x6d, (byte)0xc0, (byte)0xd1, (byte)0xbc, (byte)0x89, (byte)0x92, (byte)0x7b, (byte)0x08, (byte)0x2f, (byte)0x22, (byte)0xc2, (byte)0x0f, (byte)0xe1, (byte)0xec, (byte)0x36, (byte)0x65, (byte)0x60, (byte)0xfa, (byte)0x58, (byte)0xfd,      (byte)0x24, (byte)0x37, (byte)0xca, (byte)0x50, (byte)0x9d, (byte)0x3e, (byte)0xb6, (byte)0x5a, (byte)0x80, (byte)0x11, (byte)0x3a, (byte)0xe4, (byte)0xf2, (byte)0xad, (byte)0x02, (byte)0x1c, (byte)0xab, (byte)0xcd, (byte)0x27, (byte)0xea, (byte)0x9f, (byte)0x4b, (byte)0x88, (byte)0x3f,      (byte)0x14, (byte)0xf8, (byte)0xd0, (byte)0x28, (byte)0x0e, (byte)0x1b, (byte)0xd4, (byte)0x48, (byte)0x94, (byte)0x57, (byte)0xa3, (byte)0xb1, (byte)0x8a, (byte)0x6b, (byte)0xa2, (byte)0xba, (byte)0x91, (byte)0xc9, (byte)0xdc, (byte)0xee, (byte)0xce, (byte)0x66, (byte)0x29, (byte)0xd2,      (byte)0xfe, (byte)0x21, (byte)0x47, (byte)0xd9, (byte)0x63, (byte)0xbd, (byte)0x6f, (byte)0x97, (byte)0x06, (byte)0x52, (byte)0x8e, (byte)0xac, (byte)0xa8, (byte)0x1d, (byte)0xfc, (byte)0x16, (byte)0xef, (byte)0x0b, (byte)0xcf, (byte)0xf4, (byte)0x23, (byte)0xe3, (byte)0xd7, (byte)0x9a,      (byte)0x54, (byte)0xc3
         };

        //将加密狗读出的数据解析成字符串用到字符
        private static Char[] DECRYPT_ARRAY = new Char[]{
            (Char)0x1873, (Char)0x1884, (Char)0x18C4, (Char)0x1866, (Char)0x1895, (Char)0x185F, (Char)0x18EE, (Char)0x182D, (Char)0x18A9, (Char)0x1846, (Char)0x1808, (Char)0x18F7, (Char)0x1886, (Char)0x186C, (Char)0x18D2, (Char)0x18AD,
            (Char)0x189B, (Char)0x18BF, (Char)0x189A, (Char)0x1855, (Char)0x18CE, (Char)0x1854, (Char)0x18F5, (Char)0x1844, (Char)0x18A0, (Char)0x185A, (Char)0x1871, (Char)0x18D3, (Char)0x18C5, (Char)0x18F3, (Char)0x1805, (Char)0x1802,
            (Char)0x1839, (Char)0x18E7, (Char)0x18AB, (Char)0x18FA, (Char)0x18B6, (Char)0x1872, (Char)0x1889, (Char)0x18C8, (Char)0x18D1, (Char)0x18E4, (Char)0x1888, (Char)0x188A, (Char)0x1831, (Char)0x180F, (Char)0x182F, (Char)0x18AA,
            (Char)0x186B, (Char)0x187B, (Char)0x1859, (Char)0x181A, (Char)0x1804, (Char)0x1893, (Char)0x18B0, (Char)0x18B7, (Char)0x1816, (Char)0x1861, (Char)0x18C0, (Char)0x1891, (Char)0x184D, (Char)0x189C, (Char)0x18BB, (Char)0x18CD,
            (Char)0x1882, (Char)0x184B, (Char)0x1862, (Char)0x1857, (Char)0x1817, (Char)0x185C, (Char)0x187D, (Char)0x18E8, (Char)0x18D5, (Char)0x188D, (Char)0x1827, (Char)0x18CB, (Char)0x1825, (Char)0x182A, (Char)0x1811, (Char)0x182C,
            (Char)0x18B9, (Char)0x1813, (Char)0x18EF, (Char)0x1824, (Char)0x18FE, (Char)0x181B, (Char)0x181F, (Char)0x18D7, (Char)0x18B4, (Char)0x1863, (Char)0x18BD, (Char)0x183E, (Char)0x188F, (Char)0x1843, (Char)0x186D, (Char)0x1880,
            (Char)0x18B2, (Char)0x1821, (Char)0x183F, (Char)0x18EA, (Char)0x186A, (Char)0x18B1, (Char)0x18E3, (Char)0x1822, (Char)0x1818, (Char)0x1892, (Char)0x1820, (Char)0x18DB, (Char)0x189E, (Char)0x18A2, (Char)0x1833, (Char)0x18EC,
            (Char)0x1853, (Char)0x1815, (Char)0x1807, (Char)0x1897, (Char)0x1840, (Char)0x186E, (Char)0x1810, (Char)0x1899, (Char)0x188B, (Char)0x180E, (Char)0x180A, (Char)0x18A8, (Char)0x1841, (Char)0x185E, (Char)0x1856, (Char)0x1806,
            (Char)0x18BE, (Char)0x1860, (Char)0x187F, (Char)0x1847, (Char)0x1829, (Char)0x1823, (Char)0x1828, (Char)0x185B, (Char)0x18CC, (Char)0x18A6, (Char)0x18DA, (Char)0x18A1, (Char)0x1801, (Char)0x1842, (Char)0x18F0, (Char)0x1877,
            (Char)0x1876, (Char)0x18DE, (Char)0x18A7, (Char)0x1858, (Char)0x18D6, (Char)0x1867, (Char)0x1879, (Char)0x18ED, (Char)0x184C, (Char)0x1809, (Char)0x18FD, (Char)0x1812, (Char)0x1890, (Char)0x18BA, (Char)0x182B, (Char)0x18CA,
            (Char)0x1837, (Char)0x1887, (Char)0x18DC, (Char)0x18D8, (Char)0x1835, (Char)0x1885, (Char)0x1800, (Char)0x1845, (Char)0x18F2, (Char)0x1881, (Char)0x184E, (Char)0x18C6, (Char)0x18F1, (Char)0x18C3, (Char)0x1851, (Char)0x188E,
            (Char)0x180B, (Char)0x18D9, (Char)0x186F, (Char)0x1870, (Char)0x181E, (Char)0x183D, (Char)0x18BC, (Char)0x181C, (Char)0x189D, (Char)0x1898, (Char)0x18DD, (Char)0x183B, (Char)0x18A5, (Char)0x18EB, (Char)0x187C, (Char)0x1848,
            (Char)0x18A3, (Char)0x1865, (Char)0x18AC, (Char)0x18FF, (Char)0x1878, (Char)0x1826, (Char)0x1869, (Char)0x183C, (Char)0x1836, (Char)0x18DF, (Char)0x18B8, (Char)0x1834, (Char)0x184A, (Char)0x18C7, (Char)0x18E2, (Char)0x18F8,
            (Char)0x18D0, (Char)0x18A4, (Char)0x18E5, (Char)0x185D, (Char)0x18D4, (Char)0x187A, (Char)0x188C, (Char)0x18FC, (Char)0x189F, (Char)0x18E9, (Char)0x1819, (Char)0x1849, (Char)0x18E0, (Char)0x1875, (Char)0x1803, (Char)0x1896,
            (Char)0x1830, (Char)0x18AE, (Char)0x180C, (Char)0x18FB, (Char)0x18C1, (Char)0x1832, (Char)0x187E, (Char)0x184F, (Char)0x1894, (Char)0x1850, (Char)0x18C9, (Char)0x1864, (Char)0x18AF, (Char)0x182E, (Char)0x18E1, (Char)0x18F6,
            (Char)0x1883, (Char)0x1874, (Char)0x18C2, (Char)0x180D, (Char)0x18F9, (Char)0x183A, (Char)0x1814, (Char)0x181D, (Char)0x18CF, (Char)0x1868, (Char)0x18B3, (Char)0x1852, (Char)0x18F4, (Char)0x18B5, (Char)0x18E6, (Char)0x1838
        };

        //需要特殊对待的字符编码在Unicode表的对应的Hash Map
        private static int[,] OUTSIDE_MONGOLIAN_CHARS = new int[,] {
                    {6320, 1072}, {6321, 1073}, {6322, 1074}, {6323, 1075}, {6324, 1076}, {6325, 1077}, {6326, 1105}, {6327, 1078}, {6328, 1079}, {6329, 1080},
                    {6330, 1081}, {6331, 1082}, {6332, 1083}, {6333, 1084}, {6334, 1085}, {6335, 1086}, {6336, 1257}, {6337, 1087}, {6338, 1088}, {6339, 1089},
                    {6340, 1090}, {6341, 1091}, {6342, 1199}, {6343, 1092}, {6344, 1093}, {6345, 1094}, {6346, 1095}, {6347, 1096}, {6348, 1097}, {6349, 1098},
                    {6350, 1099}, {6351, 1100}, {6352, 1101}, {6353, 1102}, {6354, 1103},

                    {6355,   32}, {6356,   37}, {6357,   40}, {6358,   45}, {6359,   48}, {6360,   49}, {6361,   50}, {6362,   51}, {6363,   52}, {6364,   53},
                    {6365,   54}, {6366,   55}, {6367,   56}, {6368,   57}, {6369,   61}, {6370, 8204}, {6371, 8205}, {6372, 8216}, {6373, 8217}, {6374, 8220},
                    {6375, 8221}, {6376, 8239}, {6377, 8252}, {6378, 8264}, {6379, 8265}, {6380, 65040}, {6381, 65041}, {6382, 65042}, {6383, 65044}, {6384, 65045},
                    {6385, 65046}, {6386, 65049}, {6387, 65073}, {6388, 65077}, {6389, 65078}, {6390, 65085}, {6391, 65086}, {6392, 65087}, {6393, 65088}, {6394, 65089},
                    {6395, 65090}, {6396, 65091}, {6397, 65092}, {6398, 65095}, {6399, 65096}
        };

        /// <summary>
        /// 将字符串加密成加密狗用到的字节
        /// </summary>
        /// <param name="lineOfText"></param>
        /// <returns></returns>
        public static byte[] encrypt(String lineOfText)
        {
            var outerMongolian = getOutSideMongolianEncodeMap();
            // Each UTF-16 code unit becomes exactly one byte, so the result length always equals
            // lineOfText.Length.
            var bytes = new byte[lineOfText.Length];
            for (int i = 0; i < bytes.Length; i++)
            {
                // Widening the char to int lets it be compared against the range and used as a
                // Hashtable key, where boxed ints compare by value.
                int c = lineOfText[i];
                // Characters already inside 0x1800–0x18FF skip the remap step entirely.
                if (c < 0x1800 || c > 0x18FF)
                {
                    if (outerMongolian.ContainsKey(c))
                    {
                        // For example, a space (32) matches the row {6355, 32}, so c becomes 6355
                        // (0x18D3) and the lookup below reads ENCRYPT_ARRAY[0xD3].
                        c = (int)outerMongolian[c];
                    }
                    else
                    {
                        // One unmappable character discards the whole line, so the caller gets
                        // null rather than a partial array.
                        return null;
                    }
                }
                // After the range check or the remap, c is between 0x1800 and 0x18FF, so the index
                // c - 0x1800 runs from 0 to 255.
                bytes[i] = (byte)(0xff & ENCRYPT_ARRAY[c - 0x1800]);
            }
            // An empty string yields an empty array, not null.
            return bytes;
        }

        /// <summary>
        /// 将加密狗读出的字节写成字符串并返回
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static String decrypt(byte[] data)
        {
            // Keys are the codes 0x18B0–0x18FF and values are the characters they stand for, which
            // is the opposite direction from the map used by encrypt.
            var outerMongolian = getOutSideMongolianDecodeMap();
            var sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // Masking turns the signed view of the byte into 0–255 so that it can index the
                // 256-entry character table directly.
                int c = 0xff & data[i];
                if (c < 0 || c > 0xff)
                {
                    c = 0xff;
                }
                // The table yields a character in 0x1800–0x18FF; the offset of that character from
                // 0x1800 indexes ENCRYPT_ARRAY, so both tables must be edited together.
                c = DECRYPT_ARRAY[c];
                // Only results in 0x18B0–0x18FF are keys here, and each of them is swapped for its
                // mapped character, e.g. 0x18D3 (6355) back to a space (32).
                if (outerMongolian.ContainsKey(c))
                {
                    c = (int)outerMongolian[c];
                }
                // Each byte adds exactly one char, so an empty array returns an empty string.
                sb.Append((char)c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 获取需要换码的蒙古文字符编码的Hash Map
        /// </summary>
        /// <returns>
        /// 通过需要换码的蒙古文的合体头尾连体形字符获取对应的普通形字符的Map
        /// </returns>
        private static Hashtable getOutSideMongolianEncodeMap()
        {
            var hash = new Hashtable();
            // Length of a two-dimensional array counts every element, so halving it gives the row
            // count (80 here).
            var length = OUTSIDE_MONGOLIAN_CHARS.Length / 2;
            for (int i = 0; i < length; i++)
            {
                // Inverts each row so lookups go from the outside character to its in-range code;
                // if two rows ever shared a second column, the later row would overwrite the
                // earlier one.
                hash[OUTSIDE_MONGOLIAN_CHARS[i, 1]] = OUTSIDE_MONGOLIAN_CHARS[i, 0];
            }
            return hash;
        }

        /// <summary>
        /// Builds the decode direction, from each in-range code to the character it stands for,
        /// used only by decrypt.
        /// </summary>
        private static Hashtable getOutSideMongolianDecodeMap()
        {
            var hash = new Hashtable();
            var length = OUTSIDE_MONGOLIAN_CHARS.Length / 2;
            for (int i = 0; i < length; i++)
            {
                // The first column runs from 6320 to 6399 (0x18B0–0x18FF) without repeats, so
                // every row gives its own key.
                hash[OUTSIDE_MONGOLIAN_CHARS[i, 0]] = OUTSIDE_MONGOLIAN_CHARS[i, 1];
            }
            return hash;
        }
    }
}
