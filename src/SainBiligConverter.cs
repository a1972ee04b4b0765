/*
 * Rewrites text whose Mongolian letters are private-use code points (U+E244 to U+E354) into
 * standard Mongolian Unicode letters and punctuation. convert splits the trimmed input into words.
 * It closes each word at a character that isSianBiligMonglianLastCharacter accepts, and it sends
 * every word, and every character outside U+E244–U+E294, to convertOneWord. convertOneWord maps
 * characters one at a time through the table that getMap builds from CONVERT_DATA, but many
 * characters first look at their neighbours and may give a different letter or take the next
 * character as a pair. A final pass then swaps vowel letters across the whole word, depending on
 * which code points the raw word contains.
 */
using System;
using System.Collections;
using System.Text;

namespace ToUnicodeMongolian
{
    /// <summary>
    /// Sian bilig encoding to Mongol unicode encoding converter.<br/>
    /// Хуучин бичгийг Unicode бичиг рүү хөрвүүлэгч.
    /// </summary>
    class SainBiligConverter
    {
        /// <summary>
        /// Sainbilig混合vowel based code structure.<br/>
        /// Sainbilig 混合 按照元音结构排列. <br/>
        /// Sainbilig混合辅音-VOWEL代码结构.<br/>
        /// Sainbilig у холимог дуудаглага үсгээр үгс бүтээж болно.
        /// </summary>
        private static string[,] CONVERT_DATA = {
        {"\uE234","᠀"},
        {"\uE235","︕"},
        {"\uE236","·"},
        {"\uE237","᠁"},
        {"\uE238","᠂"},
        {"\uE239","᠃"},
        {"\uE23A","᠄"},
        {"\uE23B","︐"},
        {"\uE23C","︔"},
        {"\uE23D","︖"},
        {"\uE23E","⁈"},
        {"\uE23F","⁉"},
        {"\uE240","℃"},
        {"\uE241","%"},
        {"\uE242","\u0089"},
        {"\uE243","︱"},
        {"\uE244","᠊"},
        {"\uE245",""},
        {"\uE246","ᠠ"},// Урд, хойд
        {"\uE247","ᠠ"},// Урд, хойд
        {"\uE248","ᠠ"},// Урд, хойд
        {"\uE249","ᠠ"},// Урд, хойд
        {"\uE24A","ᠡ"},
        {"\uE24B","ᠧ"},// Урд, хойд
        {"\uE24C","ᠢ"},// Урд, хойд
        {"\uE24D","ᠢ"},// Урд, хойд
        {"\uE24E","ᠤ"},// Урд, хойд
        {"\uE24F","ᠤ"},// Урд, хойд
        {"\uE250","ᠪ"},
        {"\uE251","ᠨ"},
        {"\uE252","ᠨ"},
        {"\uE253","\u180Eᠠ"},// Урд, хойд
        {"\uE254","ᠩ"},
        {"\uE255","ᠩ"},
        {"\uE256","ᠪ"},
        {"\uE257","ᠪᠠ"},
        {"\uE258","ᠪᠯ"},
        {"\uE259","ᠪᠮ"},
        {"\uE25A","ᠪᠧ"},
        {"\uE25B","ᠪᠢ"},// Урд, хойд
        {"\uE25C","ᠪᠤ"},
        {"\uE25D","ᠫ"},
        {"\uE25E","ᠫᠠ"},
        {"\uE25F","ᠫᠧ"},
        {"\uE260","ᠫᠢ"},// Урд, хойд
        {"\uE261","ᠫᠤ"},// Урд, хойд
        {"\uE262","ᠫ"},
        {"\uE263","ᠬ"},
        {"\uE264","ᠭ"},// Урд, хойд
        {"\uE265","ᠭ"},// Урд, хойд
        {"\uE266","ᠭᠡ"},
        {"\uE267","ᠭᠯ"},
        {"\uE268","ᠭᠮ"},
        {"\uE269","ᠭᠧ"},
        {"\uE26A","ᠭᠢ"},// Урд, хойд
        {"\uE26B","ᠭᠦ"},
        {"\uE26C","ᠭ"},
        {"\uE26D","ᠭ"},
        {"\uE26E","\u180Eᠠ"},// Урд, хойд
        {"\uE26F","ᠭ"},// Урд, хойд
        {"\uE270","ᠭ"},
        {"\uE271","ᠮ"},
        {"\uE272","ᠮ"},
        {"\uE273","ᠮ"},
        {"\uE274","ᠯ"},
        {"\uE275","ᠯ"},
        {"\uE276","ᠯ"},
        {"\uE277","ᠰ"},
        {"\uE278","ᠰ"},
        {"\uE279","ᠰ"},
        {"\uE27A","ᠱ"},
        {"\uE27B","ᠱ"},
        {"\uE27C","ᠱ"},
        {"\uE27D","ᠲ"},
        {"\uE27E","ᠳ"},
        {"\uE27F","ᠴ"},
        {"\uE280","ᠵ"},
        {"\uE281","ᠶ"},// Урд, хойд
        {"\uE282","ᠿ"},
        {"\uE283","ᠷ"},
        {"\uE284","ᠷ"},
        {"\uE285","ᠼ"},
        {"\uE286","ᠽ"},
        {"\uE287","ᡁ"},
        {"\uE288","ᠹ"},
        {"\uE289","ᠹ"},
        {"\uE28A","ᠹᠠ"},
        {"\uE28B","ᠹᠧ"},
        {"\uE28C","ᠹᠢ"},
        {"\uE28D","ᠹᠤ"},
        {"\uE28E","ᠺ"},
        {"\uE28F","ᠺ"},
        {"\uE290","ᠺᠠ"},
        {"\uE291","ᠺᠧ"},
        {"\uE292","ᠺᠢ"},// Урд, хойд
        {"\uE293","ᠺᠣ"},
        {"\uE294","\u180Eᠠ"},// Урд, хойд
        {"\uE2F2","︵"},
        {"\uE2F3","︶"},
        {"\uE2F4","︽"},
        {"\uE2F5","︾"},
        {"\uE2F6","︿"},
        {"\uE2F7","﹀"},
        {"\uE2F8","﹁"},
        {"\uE2F9","﹂"},
        {"\uE2FA","﹃"},
        {"\uE2FB","﹄"},
        {"\uE2FC","﹄"},
        {"\uE2FD","﹅"},
        {"\uE2FE","‛"},
        {"\uE2FF","᠆"},
        {"\uE301","︒"},
        {"\uE302","︑"},
        {"\uE303","ᡃ"},// Урд, хойд
        {"\uE304","ᡃ"},
        {"\uE305","ᠠ"},
        {"\uE306","ᠠ"},// Урд, хойд
        {"\uE307","ᠠ"},// Урд, хойд
        {"\uE308","ᠠ"},
        {"\uE309","ᡄ"},
        {"\uE30A","ᡅ"},// Урд, хойд
        {"\uE30B","ᡅ"},
        {"\uE30C","ᡆ"}, // Урд, хойд
        {"\uE30D","ᡆᡃ"},
        {"\uE30E","ᡇ"},// Урд, хойд
        {"\uE30F","ᡇ"},// Урд, хойд
        {"\uE310","ᡈ"}, // Урд, хойд
        {"\uE311","ᡈ"},// Урд, хойд
        {"\uE312","ᡉ"},// Урд, хойд
        {"\uE313","ᡉ"},// Урд, хойд
        {"\uE314","ᠨ"},// Хойд
        {"\uE315","ᠨ"},// Хойд
        {"\uE316","ᡊ"},
        {"\uE317","ᡋ"},// Урд, хойд
        {"\uE318","ᡋ"},// Урд, хойд
        {"\uE319","ᡋᠠ"},
        {"\uE31A","ᡋᡄ"},
        {"\uE31B","ᡋᡅ"},
        {"\uE31C","ᡋᡆ"},
        {"\uE31D","ᡋᡇ"},
        {"\uE31E","ᡋᡈ"},
        {"\uE31F","ᡌ"},// Урд, хойд
        {"\uE320","ᡌᠠ"},
        {"\uE321","ᡌᡄ"},
        {"\uE322","ᡌᡅ"},
        {"\uE323","ᡌᡆ"},
        {"\uE324","ᡌᡇ"},
        {"\uE325","ᡌᡈ"},
        {"\uE326","ᡍ"},// Урд, хойд
        {"\uE327","ᡍ"},// Урд, хойд
        {"\uE328","ᡍᡄ"},
        {"\uE329","ᡍᡅ"},
        {"\uE32A","ᡍᡈ"},
        {"\uE32B","ᡍᡉ"},
        {"\uE32C","ᡎ"},// Урд, хойд
        {"\uE32D","ᡎ"},// Урд, хойд
        {"\uE32E","ᡎ"},// Урд, хойд
        {"\uE32F","ᡎ"},// Урд, хойд
        {"\uE330","ᡎᡄ"},
        {"\uE331","ᡎᡅ"},
        {"\uE332","ᡎᡈ"},
        {"\uE333","ᡎᡉ"},
        {"\uE334","ᠮ"},
        {"\uE335","ᠮ"},// Урд, хойд
        {"\uE336","ᠮ"},// Урд, хойд
        {"\uE337","ᠯ"},
        {"\uE338","ᠯ"},// Урд, хойд
        {"\uE339","ᠯ"},// Урд, хойд
        {"\uE33A","ᠰ"},
        {"\uE33B","ᠰ"},// Урд, хойд
        {"\uE33C","ᠰ"},// Урд, хойд
        {"\uE33D","ᠱ"},
        {"\uE33E","ᠱ"},// Урд, хойд
        {"\uE33F","ᠱ"},// Урд, хойд
        {"\uE340","ᡐ"},
        {"\uE341","ᡑ"},
        {"\uE342","ᡒ"},
        {"\uE343","ᡔ"},
        {"\uE344","ᡚ"},
        {"\uE345","ᡓ"},
        {"\uE346","ᡕ"},
        {"\uE347","ᠷ"},
        {"\uE348","ᠷ"},// Урд, хойд
        {"\uE349","ᠴ"},// Урд, хойд
        {"\uE34A","ᡗᠠ"},
        {"\uE34B","ᡗᡉ"},
        {"\uE34C","ᡜ"},
        {"\uE34D","ᡙ"},
        {"\uE34E","ᡖ"},
        {"\uE34F","ᠸ"},
        {"\uE350","ᡗᡈ"},
        {"\uE351","ᠺᠠ"},
        {"\uE352","ᠺᡉ"},
        {"\uE353","ᠺᡈ"},
        {"\uE354","ᠶ"}// Урд, хойд
        };

        /// <summary>
        /// Input hash map<br/>
        /// 输入hashmap<br/>
        /// Оруулах hash map<br/>
        /// Холимог хувиргулагч-ийн hashmap
        /// </summary>
        /// <returns>Mongolian HashMap</returns>
        private static Hashtable getMap()
        {
            // The table is built fresh on each call, so every convertOneWord call pays the cost of
            // filling it from CONVERT_DATA.
            Hashtable returnValue = new Hashtable();
            //General convert table
            int n = CONVERT_DATA.Length / 2;
            // Length of a two-dimensional array counts every element, so dividing by the two
            // columns gives the row count; each row is a key and its replacement.
            for (int i=0; i < n; i++)
            {
                // Indexer assignment adds the pair, and a later row with the same key would
                // replace the earlier one instead of throwing, as Hashtable.Add would.
                returnValue[CONVERT_DATA[i, 0]]= CONVERT_DATA[i, 1];
            }
            return returnValue;
        }

        /// <summary>
        /// Convert from ‘SainBilig‘ vowel-consonant based encoding to ‘Mongol unicode’ encoding.<br/>
        /// 从「SainBilig」的vowel-consonant基于编码格式转换为「蒙古unicode」。<br/>
        /// Дуудах-Сэдьс суурилсан кодчлолоос «монгол юникод', руу хөрвүүлэлт хийж байна.
        /// </summary>
        /// <param name="lineOfText">Convertible paragraphs<br/>一节可以转换文字<br/>Хөрвүүлгийг догол мөр</param>
        /// <returns>Converted texts<br/>已转换文字<br/>Хувирч текст</returns>
        public static String convert(String lineOfText)
        {
            // lineOfText must not be null, because Trim is called on it directly; leading and
            // trailing whitespace never reaches the output, while inner whitespace is kept.
            String temp = lineOfText.Trim();

            int len = temp.Length;
            char ch = ' ';
            char nch = ' ';
            StringBuilder resultString = new StringBuilder();
            StringBuilder oneWord = new StringBuilder();

            for (int i = 0; i < len; i++)
            {
                ch = temp[i];
                // At the last position nch resets to a space, which is none of the four hold-open
                // code points, so a last-form character there always closes its word.
                nch = ' ';
                if (i < len - 1)
                {
                    nch = temp[i + 1];
                }
                // Only U+E244 through U+E294 count as word letters here; the rows from U+E2F2
                // upward in CONVERT_DATA, and any ordinary character, end the current word and are
                // converted one at a time, so the neighbour rules in convertOneWord never see them
                // together.
                if (isSianBiligMonglianCharacter(ch))
                {
                    oneWord.Append(ch);

                    // A word normally closes at its last-form character. It stays open when the
                    // next character is 0xE248, 0xE253, 0xE26E or 0xE294. Those characters must
                    // reach convertOneWord together with the character before them, because its
                    // rules look at the previous character.
                    if (isSianBiligMonglianLastCharacter(ch) && nch != '\uE248' && nch != '\uE253' && nch != '\uE26E' && nch != '\uE294')
                    {
                        // Example: for input U+E249 U+E248, U+E249 is a last-form character but
                        // the next is U+E248, so the word stays open; U+E248 then closes it, and
                        // convertOneWord receives both, giving "ᠠ", U+180E, "ᠠ".
                        resultString.Append(convertOneWord(oneWord.ToString()));
                        // A fresh builder starts the next word; the text of the previous one has
                        // already been converted and appended.
                        oneWord = new StringBuilder("");
                    }
                }
                else // Монгол үсэг биш.
                {
                    // Letters collected so far are flushed first, so the output keeps the input
                    // order.
                    if (oneWord.Length > 0)
                    {
                        resultString.Append(convertOneWord(oneWord.ToString()));
                        oneWord = new StringBuilder("");
                    }
                    // A whitespace character comes back unchanged, because convertOneWord returns
                    // any input that trims to empty as it is; other characters go through the
                    // table or are copied as they are.
                    resultString.Append(convertOneWord(new string(ch, 1)));
                }
            }
            // The last word may have no closing character, for example when the text ends in the
            // middle of a word, so it is flushed here.
            if (oneWord.Length > 0)
            {
                resultString.Append(convertOneWord(oneWord.ToString()));
                oneWord = new StringBuilder("");
            }
            return resultString.ToString();
        }

        /// <summary>
        /// Харин бичгээр бичигдсэн нэг үгийг монгол юникод код руу хөрвүүлэж байна.
        /// </summary>
        public static String convertOneWord(string word)
        {
            // Null, empty or all-whitespace input is returned exactly as given, null included.
            if (word == null || word.Trim().Length <= 0)
            {
                return word;
            }

            // Language front or back. default value = false
            bool vowelModification = false;
            Hashtable convertTable = getMap();
            // Trimming means the edge characters of the word have no whitespace neighbours, so ch0
            // and nch there keep their default space.
            String temp = word.Trim();
            int len = temp.Length;
            StringBuilder result = new StringBuilder();
            // True when the character before i gave an output of its own, not as part of a pair.
            bool previousAlone = false;
            for (int i = 0; i < len; i++)
            {
                // start records where this step began; when a branch advances i to take the next
                // character as a pair, previousAlone becomes false at the end of the step.
                int start = i;
                String value;
                String ch = new string(temp[i], 1); // одоогйин байрлаж байгаа тэмдэг
                // A missing neighbour reads as a space, which matches none of the tested code
                // points and lies outside U+E244–U+E294, so the first character of a word counts
                // as having no letter before it.
                String ch0 = " ";
                String ch00 = " ";
                String nch = " ";
                if (i > 1)
                {
                    ch00 = new string(temp[i - 2], 1); // хоёр хүртлэх тэмдэг байрласан байгаа
                }
                if (i > 0)
                {
                    ch0 = new string(temp[i - 1], 1); // өмнөх тэмдэг
                }
                if (i < len - 1)
                {
                    nch = new string(temp[i + 1], 1); // дараагийн тэмдэг
                }
                // A space right before U+E248, U+E253, U+E26E or U+E294 is dropped, and any other
                // space is kept.
                if (" ".Equals(ch))
                {
                    if (nch.Equals("\uE248") || nch.Equals("\uE253") || nch.Equals("\uE26E") || nch.Equals("\uE294"))
                    {
                        value = "";
                    }
                    else
                    {
                        value = " ";
                    }
                }
                else if ("\uE246".Equals(ch))
                {
                    // Example: U+E246 U+E247 gives one "ᠠ" and skips U+E247, and U+E246 U+E24E
                    // gives one "ᠤ"; otherwise U+E246 uses its table value "ᠠ" and the next
                    // character is handled on its own.
                    if ("\uE247".Equals(nch))
                    {
                        value = "ᠠ";
                        i += 1;
                    }
                    else if ("\uE24E".Equals(nch))
                    {
                        value = "ᠤ";
                        i += 1;
                    }
                    else
                    {
                        value = convertTable[ch].ToString();
                    }
                }
                else if ("\uE247".Equals(ch))
                {
                    if ("\uE247".Equals(ch0) && previousAlone
                        && ("\uE24E".Equals(nch) || "\uE24F".Equals(nch)
                        || "\uE250".Equals(nch)))
                    {
                        // This undoes the single character the previous 0xE247 appended, so the
                        // pair 0xE247 0xE247 becomes "ᠬᠤ" rather than "ᠠᠬᠤ". That 0xE247 gave
                        // its own output, which is exactly one character long.
                        result.Length -= 1;
                        value = "ᠬᠤ";
                        i += 1;
                    }
                    else if (("\uE247".Equals(ch0) || "\uE24B".Equals(ch0) || "\uE24C".Equals(ch0) || "\uE24E".Equals(ch0) || "\uE257".Equals(ch0) || "\uE25B".Equals(ch0) || "\uE25C".Equals(ch0) || "\uE25E".Equals(ch0) || "\uE260".Equals(ch0) || "\uE261".Equals(ch0) || "\uE266".Equals(ch0) || "\uE26A".Equals(ch0) || "\uE26B".Equals(ch0))
                        && ("\uE265".Equals(nch) || "\uE26F".Equals(nch)))
                    {
                        // After one of the listed code points, U+E247 followed by U+E265 or U+E26F
                        // collapses to "ᠩ" and the following character is taken, so its own table
                        // value "ᠭ" is never appended.
                        value = "ᠩ";
                        i += 1;
                    }
                    else
                    {
                        value = convertTable[ch].ToString();
                    }

                }
                else if ("\uE248".Equals(ch))
                {
                    // After U+E249, U+E24D, U+E270, U+E273, U+E276, U+E279 or U+E284, U+E248
                    // becomes U+180E followed by "ᠠ".
                    if ("\uE249".Equals(ch0) || "\uE24D".Equals(ch0) || "\uE270".Equals(ch0) || "\uE273".Equals(ch0) || "\uE276".Equals(ch0) || "\uE279".Equals(ch0) || "\uE284".Equals(ch0))
                    {
                        value = "\u180Eᠠ";
                    }
                    else if ("\uE257".Equals(ch0) || "\uE25E".Equals(ch0) || "\uE266".Equals(ch0) || "\uE28A".Equals(ch0) || "\uE290".Equals(ch0))
                    {
                        // Each of these previous code points maps in the table to a string that
                        // already ends in "ᠠ" or "ᠡ", and U+E248 adds nothing after them.
                        value = "";
                    }
                    else
                    {
                        value = convertTable[ch].ToString();
                    }
                }
                else if ("\uE249".Equals(ch))
                {
                    // U+E249 becomes "ᠨ" instead of its table value "ᠠ" when either the previous
                    // or the next code point is in these lists; the test reads the raw input, not
                    // what the neighbour produced.
                    if ("\uE247".Equals(ch0) || "\uE24C".Equals(ch0) || "\uE257".Equals(ch0) || "\uE25A".Equals(ch0) || "\uE25B".Equals(ch0) || "\uE25C".Equals(ch0) || "\uE25C".Equals(ch0)
                        || "\uE25E".Equals(ch0) || "\uE25F".Equals(ch0) || "\uE260".Equals(ch0) || "\uE261".Equals(ch0) || "\uE266".Equals(ch0) || "\uE269".Equals(ch0) || "\uE26A".Equals(ch0)
                        || "\uE26B".Equals(ch0) || "\uE28A".Equals(ch0) || "\uE28B".Equals(ch0) || "\uE28C".Equals(ch0) || "\uE28D".Equals(ch0) || "\uE293".Equals(ch0)
                        || "\uE253".Equals(nch) || "\uE257".Equals(nch) || "\uE25A".Equals(nch) || "\uE25B".Equals(nch) || "\uE25C".Equals(nch) || "\uE25F".Equals(nch) || "\uE260".Equals(nch) || "\uE261".Equals(nch) || "\uE266".Equals(nch)
                        || "\uE269".Equals(nch) || "\uE26A".Equals(nch) || "\uE26B".Equals(nch) || "\uE28A".Equals(nch) || "\uE28B".Equals(nch) || "\uE28C".Equals(nch) || "\uE28D".Equals(nch) || "\uE293".Equals(nch))
                    {
                        value = "ᠨ";
                    }
                    else
                    {
                        value = convertTable[ch].ToString();
                    }
                }
                else if ("\uE24A".Equals(ch))
                {
                    // This is the same pairing as for U+E246: with U+E247 next it gives "ᠠ", with
                    // U+E24E next it gives "ᠤ", and in both cases it takes the next character.
                    if ("\uE247".Equals(nch))
                    {
                        value = "ᠠ";
                        i += 1;
                    }
                    else if ("\uE24E".Equals(nch))
                    {
                        value = "ᠤ";
                        i += 1;
                    }
                    else
                    {
                        value = convertTable[ch].ToString();
                    }
                }
                else if ("\uE24B".Equals(ch))
                {
                    // Example: U+E24B U+E24B gives "ᠸ" for the first, since its next is U+E24B,
                    // and "ᠧ" for the second, whose previous is a word letter and whose next is
                    // not U+E24B.
                    if (isSianBiligMonglianCharacter(ch0[0])==false||
                        "\uE24B".Equals(nch))
                    {
                        value = "ᠸ";
                    }
                    else
                    {
                        value = convertTable[ch].ToString();
                    }

                }
                else if ("\uE24C".Equals(ch))
                {
                    // At the start of a word, U+E24C becomes "ᠵ" and none of its other rules is
                    // tried.
                    if (isSianBiligMonglianCharacter(ch0[0])==false)
                    {
                        value = "ᠵ";
                    }
                    else
                    {
                        // Example: for U+E247 U+E247 U+E24C U+E248, both U+E247 stand alone and
                        // append "ᠠ" each; at U+E24C the last "ᠠ" is removed, "ᠩ" is written and
                        // U+E248 is skipped, giving "ᠠᠩ".
                        if (("\uE247".Equals(ch00) || "\uE24C".Equals(ch00) || "\uE24E".Equals(ch00))
                            && "\uE247".Equals(ch0) && previousAlone && "\uE248".Equals(nch))
                        {
                            result.Length -= 1;
                            value = "ᠩ";
                            i += 1;
                        }
                        else if ("\uE248".Equals(nch))
                        {
                            // Otherwise U+E24C U+E248 gives "ᠭ" and takes U+E248, and it forces
                            // the front-vowel pass at the end even when no listed code point is
                            // present.
                            value = "ᠭ";
                            i += 1;
                            vowelModification = true;
                        }
                        else
                        {
                            value = convertTable[ch].ToString();
                            // A doubled U+E24C is written once: the table value "ᠢ" is appended
                            // and the second copy is skipped.
                            if ("\uE24C".Equals(nch))
                            {
                                i += 1;
                            }
                        }
                    }

                }
                else if ("\uE24D".Equals(ch))
                {
                    // Before U+E248 or U+E294, U+E24D becomes "ᠶ"; the following character is not
                    // taken and gets its own step.
                    if ("\uE248".Equals(nch) || "\uE294".Equals(nch))
                    {
                        value = "ᠶ";
                    }
                    else
                    {
                        value = convertTable[ch].ToString();
                    }
                }
                else if ("\uE24E".Equals(ch))
                {
                    // After a listed code point and before U+E247 or U+E249, U+E24E becomes "ᠳ"
                    // and takes the next character; this test is made before the plain U+E249
                    // pairing below, which applies only when the previous code point is not
                    // listed.
                    if (("\uE247".Equals(ch0) || "\uE24C".Equals(ch0) || "\uE24E".Equals(ch0) || "\uE257".Equals(ch0) || "\uE25B".Equals(ch0) || "\uE25C".Equals(ch0) || "\uE25E".Equals(ch0) || "\uE260".Equals(ch0) || "\uE261".Equals(ch0) || "\uE266".Equals(ch0) || "\uE26A".Equals(ch0) || "\uE26B".Equals(ch0))
                        && ("\uE247".Equals(nch) || "\uE249".Equals(nch)))
                    {
                        value = "ᠳ";
                        i += 1;
                    }
                    else if ("\uE248".Equals(nch))
                    {
                        value = "ᠤᠭ";
                        i += 1;
                    }
                    else if ("\uE249".Equals(nch))
                    {
                        value = "ᠤᠨ";
                        i += 1;
                    }
                    else
                    {
                        value = convertTable[ch].ToString();
                    }
                }
                else if ("\uE250".Equals(ch))
                {
                    // After U+E264, U+E26D, U+E27E, U+E27F or U+E280, U+E250 writes "ᠤ" in place
                    // of its table value "ᠪ"; the U+E256 branch below uses the same list.
                    if ("\uE264".Equals(ch0) || "\uE26D".Equals(ch0) || "\uE27E".Equals(ch0) || "\uE27F".Equals(ch0) || "\uE280".Equals(ch0))
                    {
                        value = "ᠤ";
                    }
                    else
                    {
                        value = convertTable[ch].ToString();
                    }
                }
                else if ("\uE256".Equals(ch))
                {
                    if ("\uE264".Equals(ch0) || "\uE26D".Equals(ch0) || "\uE27E".Equals(ch0) || "\uE27F".Equals(ch0) || "\uE280".Equals(ch0))
                    {
                        value = "ᠤ";
                    }
                    else
                    {
                        value = convertTable[ch].ToString();
                    }
                }
                else if ("\uE264".Equals(ch))
                {
                    // U+E264 gives "ᠬ" instead of its table value "ᠭ" when followed by U+E247,
                    // U+E24E, U+E24F or U+E256; any U+E264 in the word also sets off the
                    // back-vowel pass at the end.
                    if ("\uE247".Equals(nch) || "\uE24E".Equals(nch) || "\uE24F".Equals(nch) || "\uE256".Equals(nch))
                    {
                        value = "ᠬ";
                    }
                    else
                    {
                        value = convertTable[ch].ToString();
                    }
                }
                else if ("\uE270".Equals(ch))
                {
                    // Before U+E248 or U+E294, U+E270 becomes "ᠬ"; its presence in the word also
                    // sets off the back-vowel pass.
                    if ("\uE248".Equals(nch) || "\uE294".Equals(nch))
                    {
                        value = "ᠬ";
                    }
                    else
                    {
                        value = convertTable[ch].ToString();
                    }
                }
                else if ("\uE27E".Equals(ch))
                {
                    // After U+E281, U+E27E gives "ᠤᠨ" instead of its table value "ᠳ".
                    if ("\uE281".Equals(ch0))
                    {
                        value = "ᠤᠨ";
                    }
                    else
                    {
                        value = convertTable[ch].ToString();
                    }
                }
                else if (convertTable.ContainsKey(ch))
                {
                    value = convertTable[ch].ToString();
                }
                else
                {
                    // A character missing from the table, such as an ordinary letter or digit
                    // passed in directly, is copied unchanged.
                    value = ch;
                }
                result.Append(value);
                // A branch that took the next character moved i past start, so previousAlone is
                // false and the next step's rules that remove one character do not fire.
                previousAlone = i == start;
            }
            String returnVal = result.ToString();
            // The back-vowel test is checked first and wins: if the raw word holds U+E264, U+E26C,
            // U+E26D or U+E270, the front vowels in the whole output are turned back, even when
            // other code points would call for front vowels.
            if (returnVal.Length > 0)
            {
                //ᠡ-ийг ᠠ, ᠦ-ийг ᠤ болгов
                if (temp.IndexOf('\uE264') >= 0
                    || temp.IndexOf('\uE26C') >= 0
                    || temp.IndexOf('\uE26D') >= 0
                    || temp.IndexOf('\uE270') >= 0)
                {
                    returnVal = returnVal.Replace("ᠡ", "ᠠ");
                    returnVal = returnVal.Replace("ᠦ", "ᠤ");
                }
                else
                    //ᠠ-ийг ᠡ, ᠤ-ийг ᠦ болгов
                    if (vowelModification || returnVal[0] == '\u1821'
                        || temp.IndexOf('\uE265') >= 0
                        || temp.IndexOf('\uE266') >= 0
                        || temp.IndexOf('\uE267') >= 0
                        || temp.IndexOf('\uE268') >= 0
                        || temp.IndexOf('\uE26B') >= 0
                        || temp.IndexOf('\uE26F') >= 0)
                    {
                        // This branch runs when the U+E24C U+E248 rule fired, when the output
                        // starts with U+1821, or when the raw word holds U+E265, U+E266, U+E267,
                        // U+E268, U+E26B or U+E26F. Example: U+E246 U+E266 first gives "ᠠᠭᠡ", and
                        // because U+E266 is present it becomes "ᠡᠭᠡ".
                        returnVal = returnVal.Replace("ᠠ", "ᠡ");
                        returnVal = returnVal.Replace("ᠤ", "ᠦ");
                    }
            }
            return returnVal;
        }

        /// <summary>
        /// SainBilig холимог VOWEL + Consonant бүтцийн төрлөөс ер бусын үсэг үү.<br/>
        /// </summary>
        /// <param name="ch">Үзэж байгаа үсэг.</param>
        /// <returns>Sainbilig үсэг үү.</returns>
        private static bool isSianBiligMonglianCharacter(char ch)
        {
            bool returnValue = false;
            // The range is inclusive at both ends; the CONVERT_DATA rows from U+E2F2 upward fall
            // outside it.
            if (('\ue244' <= ch && ch <= ('\ue294')))
            {
                returnValue = true;
            }
            return returnValue;
        }


        /// <summary>
        /// SainBilig холимог VOWEL + Consonant бүтцийн төрлөөс үгийн хамгийн сүүлчийн үсэг үү.<br/>
        /// </summary>
        /// <param name="ch">Үзэж байгаа үсэг.</param>
        /// <returns>Sainbilig үгийг төгсгөх үсэг үү.</returns>
        private static bool isSianBiligMonglianLastCharacter(char ch)
        {
            bool returnValue = false;
            // Only these code points end a word in convert; a run of letters with none of them
            // stays one word until a non-letter or the end of the text. U+E248, U+E253, U+E26E and
            // U+E294 are also the characters that keep a word open in convert, so a run such as
            // U+E249 U+E248 ends only at the second.
            if (ch == '\ue245' || ch == '\ue248' //вокал төгсгөл
                || ch == '\ue249' || ch == '\ue24D'
                || ch == '\ue24F'
                || ch == '\ue250' || ch == '\ue253'
                || ch == '\ue255' || ch == '\ue262'
                || ch == '\ue265' || ch == '\ue26E' ||
                ch == '\ue270' || ch == '\ue273' ||
                ch == '\ue276' || ch == '\ue279' ||
                ch == '\ue27C' || ch == '\ue284' ||
                ch == '\ue289' || ch == '\ue28F' ||
                ch == '\ue294') //консонант төгсгөл
            {
                returnValue = true;
            }
            return returnValue;
        }
    }
}
