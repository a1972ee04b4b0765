/*
 * Converts a line of text written in private-use glyph codes into Unicode Mongolian text. convert
 * walks the trimmed line and groups letter codes and the separator code U+E263 into words. It
 * closes a word at a glyph listed by isMenkSoftMonglianLastCharacter or at any other character,
 * and hands each word, and each other character, to convertMenkSoftToMongolOneWord. That method
 * applies context rules that look at the codes before and after the current one, and otherwise
 * uses the table that getMap builds from CONVERT_DATA. Every member is static and no state changes
 * between calls.
 */
using System.Collections;
using System.Text;
namespace ToUnicodeMongolian {
/// <summary>
/// Holds only static members and the fixed table, so calls are independent and need no setup or
/// order.
/// </summary>
class MenkSoftConverter {
    /// <summary>
    /// Each row pairs one private-use code in column 0 with the Unicode text written for it in
    /// column 1. The output may be one character, a character followed by a mark such as U+180B, or
    /// several characters. Many codes share one output, so the mapping is many to one. Row order
    /// matters only if a code is listed twice, because the later row then overwrites the earlier
    /// one in getMap.
    /// </summary>
    private static string[,] CONVERT_DATA = new string[,] {
      { "\uE234", "᠀" }, { "\uE235", "᠁" }, { "\uE236", "᠂" }, { "\uE237", "᠃" }, { "\uE238", "᠄" }, { "\uE239", "᠅" }, { "\uE23A", "᠆" }, { "\uE23B", "᠇" }, { "\uE23C", "᠈" }, { "\uE23D", "᠉" }, { "\uE23E", "᠊" },
      { "\uE23F", "᠀\u180B" }, { "\uE240", "᠀\u180C" }, { "\uE241", "᠀\u180D" }, { "\uE242", "᠀\u200D" },
      { "\uE244", "᠐" }, { "\uE243", "·" }, { "\uE245", "᠑" }, { "\uE246", "᠒" }, { "\uE247", "᠓" }, { "\uE248", "᠔" }, { "\uE249", "᠕" }, { "\uE24A", "᠖" }, { "\uE24B", "᠗" }, { "\uE24C", "᠘" }, { "\uE24D", "᠙" },
      { "\uE24E", "⁈" }, { "\uE24F", "⁉" }, { "\uE250", "︕" }, { "\uE251", "︖" }, { "\uE252", "︔" }, { "\uE253", "︵" }, { "\uE254", "︶" }, { "\uE255", "︿" }, { "\uE256", "﹀" }, { "\uE257", "﹇" }, { "\uE258", "﹈" }, { "\uE259", "︽" }, { "\uE25A", "︾" }, { "\uE25B", "﹃" }, { "\uE25C", "﹄" }, { "\uE25D", "︐" },
      { "\uE260", "︱" }, { "\uE261", "︱" },
      { "\uE264", "ᠠ" }, { "\uE265", "ᠠ\u180B" }, { "\uE266", "ᠠ" }, { "\uE267", "ᠡ" }, { "\uE268", "ᠠ" }, { "\uE269", "ᠠ" }, { "\uE26A", "\u180Eᠠ" }, { "\uE26B", "ᠠ" }, { "\uE26C", "ᠠ" }, { "\uE26D", "ᠠ" }, { "\uE26E", "ᠠ" }, { "\uE26F", "ᠠ" },
      { "\uE270", "ᠡ" }, { "\uE271", "ᠡ" }, { "\uE272", "ᠡ\u180B" }, { "\uE273", "ᠡ" }, { "\uE274", "\u180Eᠡ" }, { "\uE275", "ᠡ" }, { "\uE276", "ᠡ" }, { "\uE277", "ᠡ" }, { "\uE278", "ᠡ" },
      { "\uE279", "ᠢ" }, { "\uE27A", "ᠢ" }, { "\uE27B", "ᠢ" }, { "\uE27C", "ᠢ" }, { "\uE27D", "ᠢ\u180B" }, { "\uE27E", "ᠢ" }, { "\uE27F", "ᠢ" }, { "\uE280", "ᠢ" }, { "\uE281", "ᠢ" }, { "\uE282", "ᠢ" },
      { "\uE283", "ᠣ" }, { "\uE284", "ᠣ" }, { "\uE285", "ᠣ" }, { "\uE286", "ᠣ" }, { "\uE287", "ᠣ" }, { "\uE288", "ᠣ\u180B" }, { "\uE289", "ᠣ" }, { "\uE28A", "ᠣ" },
      { "\uE28B", "ᠤ" }, { "\uE28C", "ᠤ" }, { "\uE28D", "ᠤ" }, { "\uE28E", "ᠤ" }, { "\uE28F", "ᠤ" }, { "\uE290", "ᠤ\u180B" }, { "\uE291", "ᠤ" }, { "\uE292", "ᠤ" },
      { "\uE293", "ᠥ" }, { "\uE294", "ᠥ\u180B" }, { "\uE295", "ᠥ" }, { "\uE296", "ᠥ" }, { "\uE297", "ᠥ\u180B" }, { "\uE298", "ᠥ\u180B" }, { "\uE299", "ᠥ" }, { "\uE29A", "ᠥ" }, { "\uE29B", "ᠥ\u180C" }, { "\uE29C", "ᠥ" }, { "\uE29D", "ᠥ" }, { "\uE29E", "ᠥ" }, { "\uE29F", "ᠥ" },
      { "\uE2A0", "ᠦ" }, { "\uE2A1", "ᠦ\u180B" }, { "\uE2A2", "ᠦ" }, { "\uE2A3", "ᠦ" }, { "\uE2A4", "ᠦ\u180B" }, { "\uE2A5", "ᠦ\u180B" }, { "\uE2A6", "ᠦ" }, { "\uE2A7", "ᠦ" }, { "\uE2A8", "ᠦ\u180C" }, { "\uE2A9", "ᠦ" }, { "\uE2AA", "ᠦ" }, { "\uE2AB", "ᠦ" }, { "\uE2AC", "ᠦ" },
      { "\uE2AD", "ᠧ" }, { "\uE2AE", "ᠧ" }, { "\uE2AF", "ᠧ" }, { "\uE2B0", "ᠧ" },
      { "\uE2B1", "ᠨ" }, { "\uE2B2", "ᠨ" }, { "\uE2B3", "ᠨ" }, { "\uE2B4", "ᠨ" }, { "\uE2B5", "ᠨ" }, { "\uE2B6", "ᠨ" }, { "\uE2B7", "ᠨ" }, { "\uE2B8", "ᠨ" }, { "\uE2B9", "ᠨ" }, { "\uE2BA", "ᠨ" }, { "\uE2BF", "ᠨ" }, { "\uE2C0", "ᠨ" },
      { "\uE2BB", "ᠩ" }, { "\uE2BC", "ᠩ" }, { "\uE2BD", "ᠩ" }, { "\uE2BE", "ᠩ" },
      { "\uE2C1", "ᠪ" }, { "\uE2C2", "ᠪ" }, { "\uE2C3", "ᠪ" }, { "\uE2C4", "ᠪ" }, { "\uE2C5", "ᠪ" }, { "\uE2C6", "ᠪ" }, { "\uE2C7", "ᠪ" },
      { "\uE2C8", "ᠫ" }, { "\uE2C9", "ᠫ" }, { "\uE2CA", "ᠫ" }, { "\uE2CB", "ᠫ" }, { "\uE2CC", "ᠫ" }, { "\uE2CD", "ᠫ" },
      { "\uE2CE", "ᠬ" }, { "\uE2CF", "ᠭ" }, { "\uE2D0", "ᠬ" }, { "\uE2D1", "ᠬ" }, { "\uE2D2", "ᠬ" }, { "\uE2D3", "ᠬ" }, { "\uE2D4", "ᠬ" }, { "\uE2D5", "ᠬ" }, { "\uE2D6", "ᠬ" }, { "\uE2D7", "ᠬ" },
      { "\uE2D8", "ᠭ" }, { "\uE2D9", "ᠬ" }, { "\uE2DA", "ᠬ" }, { "\uE2DB", "ᠬ" }, { "\uE2DC", "ᠭ" }, { "\uE2DD", "ᠬ" }, { "\uE2DE", "ᠬ" }, { "\uE2DF", "ᠬ" }, { "\uE2E0", "ᠬ" }, { "\uE2E1", "ᠭ" }, { "\uE2E2", "ᠬ" },
      { "\uE2E3", "ᠭ" }, { "\uE2E4", "ᠭ" }, { "\uE2E5", "ᠭ" }, { "\uE2E6", "ᠭ" }, { "\uE2E7", "ᠭ" }, { "\uE2E8", "ᠭ" }, { "\uE2E9", "ᠭ" }, { "\uE2EA", "ᠭ" }, { "\uE2EB", "ᠭ" }, { "\uE2EC", "ᠭ" }, { "\uE2ED", "ᠭ" }, { "\uE2EE", "ᠭ" }, { "\uE2EF", "ᠭ" }, { "\uE2F0", "ᠭ" },
      { "\uE2F1", "ᠮ" }, { "\uE2F2", "ᠮ" }, { "\uE2F3", "ᠮ" }, { "\uE2F4", "ᠮ" }, { "\uE2F5", "ᠮ" }, { "\uE2F6", "ᠮ" },
      { "\uE2F7", "ᠯ" }, { "\uE2F8", "ᠯ" }, { "\uE2F9", "ᠯ" }, { "\uE2FA", "ᠯ" }, { "\uE2FB", "ᠯ" }, { "\uE2FC", "ᠯ" },
      { "\uE2FD", "ᠰ" }, { "\uE2FE", "ᠰ" }, { "\uE2FF", "ᠰ" }, { "\uE300", "ᠰ" }, { "\uE301", "ᠰ" }, { "\uE302", "ᠰ" },
      { "\uE303", "ᠱ" }, { "\uE304", "ᠱ" }, { "\uE305", "ᠱ" }, { "\uE306", "ᠱ" }, { "\uE307", "ᠱ" },
      { "\uE308", "ᠲ" }, { "\uE309", "ᠲ" }, { "\uE30A", "ᠲ" }, { "\uE30B", "ᠲ" }, { "\uE30C", "ᠲ\u180B" }, { "\uE30D", "ᠲ" }, { "\uE30E", "ᠲ" },
      { "\uE30F", "ᠳ" }, { "\uE310", "ᠳ" }, { "\uE311", "ᠳ" }, { "\uE312", "ᠳ\u180B" }, { "\uE313", "ᠳ" }, { "\uE314", "ᠳ" },
      { "\uE315", "ᠴ" }, { "\uE316", "ᠴ" }, { "\uE317", "ᠴ" },
      { "\uE318", "ᠵ" }, { "\uE319", "ᠵ" }, { "\uE31A", "ᠵ" }, { "\uE31B", "ᠵ" }, { "\uE31C", "ᠵ" }, { "\uE31D", "ᠵ" },
      { "\uE31E", "ᠶ" }, { "\uE31F", "ᠶ" }, { "\uE320", "ᠶ" }, { "\uE321", "ᠶ" },
      { "\uE322", "ᠷ" }, { "\uE323", "ᠷ" }, { "\uE324", "ᠷ" }, { "\uE325", "ᠷ" }, { "\uE326", "ᠷ" }, { "\uE327", "ᠷ" }, { "\uE328", "ᠷ" },
      { "\uE329", "ᠸ" }, { "\uE32A", "ᠸ" }, { "\uE32B", "ᠸ" }, { "\uE32C", "ᠸ" },
      { "\uE32D", "ᠹ" }, { "\uE32E", "ᠹ" }, { "\uE32F", "ᠹ" }, { "\uE330", "ᠹ" }, { "\uE331", "ᠹ" }, { "\uE332", "ᠹ" },
      { "\uE333", "ᠺ" }, { "\uE334", "ᠺ" }, { "\uE335", "ᠺ" }, { "\uE336", "ᠺ" }, { "\uE337", "ᠺ" }, { "\uE338", "ᠺ" },
      { "\uE339", "ᠻ" }, { "\uE33A", "ᠻ" }, { "\uE33B", "ᠻ" }, { "\uE33C", "ᠻ" }, { "\uE33D", "ᠻ" }, { "\uE33E", "ᠻ" },
      { "\uE33F", "ᠼ" }, { "\uE340", "ᠼ" }, { "\uE341", "ᠼ" },
      { "\uE342", "ᠽ" }, { "\uE343", "ᠽ" }, { "\uE344", "ᠽ" },
      { "\uE345", "ᠾ" }, { "\uE346", "ᠾ" }, { "\uE347", "ᠾ" },
      { "\uE348", "ᠿ" }, { "\uE349", "ᠿ" }, { "\uE34A", "ᠿ" },
      { "\uE34B", "ᡀ" }, { "\uE34C", "ᡀ" }, { "\uE34D", "ᡀ" }, { "\uE34E", "ᡁ" }, { "\uE34F", "ᡂ" },
      { "\uE36E", "︐" }, { "\uE36F", "︑" }, { "\uE370", "︒" },
      { "\uE371", "ᠠ" }, { "\uE372", "ᠠ" }, { "\uE373", "ᠠ" }, { "\uE374", "ᠠ" }, { "\uE375", "ᠠ" }, { "\uE376", "ᠠᡃ" }, { "\uE377", "ᡃ" }, { "\uE378", "ᡃ\u180B" }, { "\uE379", "ᠠ" }, { "\uE37A", "ᡃ" }, { "\uE37B", "ᡃ" },
      { "\uE37C", "ᡄ" }, { "\uE37D", "ᡄ" }, { "\uE37E", "ᡄ" }, { "\uE37F", "ᡄ" }, { "\uE380", "ᡄ" },
      { "\uE381", "ᡅ" }, { "\uE382", "ᡅ" }, { "\uE383", "ᡅ" }, { "\uE384", "ᡅ" }, { "\uE385", "ᡅ\u180B" }, { "\uE386", "ᡅ" },
      { "\uE387", "ᡆ" }, { "\uE388", "ᡆ" }, { "\uE389", "ᡆ" }, { "\uE38A", "ᡆ" }, { "\uE38B", "ᡆ\u180B" }, { "\uE38C", "ᡆ" }, { "\uE38D", "ᡆ" },
      { "\uE38E", "ᡇ" }, { "\uE38F", "ᡇ" }, { "\uE390", "ᡇ" }, { "\uE391", "ᡇ" }, { "\uE392", "ᡇ" }, { "\uE393", "ᡇ" }, { "\uE394", "ᡇ\u180B" }, { "\uE395", "ᡇ" }, { "\uE396", "ᡇ" }, { "\uE397", "ᡇ" },
      { "\uE398", "ᡈ" }, { "\uE399", "ᡈ" }, { "\uE39A", "ᡈ" }, { "\uE39B", "ᡈ" }, { "\uE39C", "ᡈ\u180B" }, { "\uE39D", "ᡈ" }, { "\uE39E", "ᡈ" },
      { "\uE39F", "ᡉ" }, { "\uE3A0", "ᡉ" }, { "\uE3A1", "ᡉ" }, { "\uE3A2", "ᡉ" }, { "\uE3A3", "ᡉ" }, { "\uE3A4", "ᡉ\u180B" }, { "\uE3A5", "ᡉ" }, { "\uE3A6", "ᡉ" },
      { "\uE3A7", "ᠨ" }, { "\uE3A8", "ᠨ" }, { "\uE3A9", "ᠨ" }, { "\uE3AA", "ᠨ" }, { "\uE3AB", "ᠨ" }, { "\uE3AC", "ᡊ" }, { "\uE3AD", "ᡊ" }, { "\uE3AE", "ᠨ" }, { "\uE3AF", "ᠨ" },
      { "\uE3B0", "ᡋ" }, { "\uE3B1", "ᡋ" }, { "\uE3B2", "ᡋ" }, { "\uE3B3", "ᡋ" }, { "\uE3B4", "ᡋ" }, { "\uE3B5", "ᡋ" },
      { "\uE3B6", "ᡌ" }, { "\uE3B7", "ᡌ" }, { "\uE3B8", "ᡌ" }, { "\uE3B9", "ᡌ" }, { "\uE3BA", "ᡌ" }, { "\uE3BB", "ᡌ" },
      { "\uE3BC", "ᡍ" }, { "\uE3BD", "ᡍ" }, { "\uE3BE", "ᡍ" }, { "\uE3BF", "ᡍ" }, { "\uE3C0", "ᡍ" }, { "\uE3C1", "ᡍ" }, { "\uE3C2", "ᡍ" }, { "\uE3C3", "ᡍ" },
      { "\uE3C4", "ᡎ" }, { "\uE3C5", "ᡎ" }, { "\uE3C6", "ᡎ" }, { "\uE3C7", "ᡎ" }, { "\uE3C8", "ᡎ" }, { "\uE3C9", "ᡎ" }, { "\uE3CA", "ᡎ" }, { "\uE3CB", "ᡎ" },
      { "\uE3CC", "ᡏ" }, { "\uE3CD", "ᡏ" }, { "\uE3CE", "ᡏ" },
      { "\uE3CF", "ᠯ" }, { "\uE3D0", "ᠯ" }, { "\uE3D1", "ᠯ" },
      { "\uE3D2", "ᠰ" }, { "\uE3D3", "ᠰ" }, { "\uE3D4", "ᠰ" },
      { "\uE3D5", "ᠱ" }, { "\uE3D6", "ᠱ" }, { "\uE3D7", "ᠱ" },
      { "\uE3D8", "ᡐ" }, { "\uE3D9", "ᡐ" }, { "\uE3DA", "ᡐ" },
      { "\uE3DB", "ᡑ" }, { "\uE3DC", "ᡑ" },
      { "\uE3DD", "ᡒ" }, { "\uE3DE", "ᡒ" }, { "\uE3DF", "ᡒ" },
      { "\uE3E0", "ᡓ" }, { "\uE3E1", "ᡓ" }, { "\uE3E2", "ᡓ" },
      { "\uE3E3", "ᡔ" }, { "\uE3E4", "ᡔ" }, { "\uE3E5", "ᡔ" },
      { "\uE3E6", "ᠴ" }, { "\uE3E7", "ᠴ" }, { "\uE3E8", "ᠴ" },
      { "\uE3E9", "ᡕ" }, { "\uE3EA", "ᡕ" },
      { "\uE3EC", "ᠷ" }, { "\uE3EB", "ᠷ" }, { "\uE3ED", "ᠷ" },
      { "\uE3EE", "ᠶ" },
      { "\uE3EF", "ᡖ" }, { "\uE3F0", "ᡖ" },
      { "\uE3F1", "ᠸ" }, { "\uE3F2", "ᠸ" },
      { "\uE3F3", "ᡗ" }, { "\uE3F4", "ᡗ" }, { "\uE3F5", "ᡗ" }, { "\uE3F6", "ᡗ" }, { "\uE3F7", "ᡗ" }, { "\uE3F8", "ᡗ" },
      { "\uE3F9", "ᡘ" }, { "\uE3FA", "ᡘ" }, { "\uE3FB", "ᡘ" }, { "\uE3FC", "ᡘ" }, { "\uE3FD", "ᡘ" }, { "\uE3FE", "ᡘ" },
      { "\uE3FF", "ᡙ" }, { "\uE400", "ᡙ" }, { "\uE401", "ᡙ" },
      { "\uE402", "ᡀ" }, { "\uE403", "ᡀ" },
      { "\uE404", "ᡚ" }, { "\uE405", "ᡚ" },
      { "\uE406", "ᡛ" }, { "\uE407", "ᡛ" },
      { "\uE408", "ᡜ" }, { "\uE409", "ᡜ" }, { "\uE40A", "ᡜ" },
      { "\uE40B", ">-<" }, { "\uE40C", "ᡁ" }, { "\uE40D", "ᠠᡃ" } };

    /// <summary>
    /// Builds a new Hashtable from CONVERT_DATA on every call. convertMenkSoftToMongolOneWord calls
    /// it once for each non-blank word, so no map is shared between calls.
    /// </summary>
    private static Hashtable getMap()
    {
      Hashtable m = new Hashtable();
      // Length of a two-dimensional array counts every cell, so halving it gives the row count.
      // For example, a table of 3 rows has Length 6, giving 3.
      int length = CONVERT_DATA.Length / 2;
      for(int i = 0; i < length; i++)
      {
        // Indexer assignment, unlike Add, does not throw on a repeated key; the later value
        // replaces the earlier one.
        m[ CONVERT_DATA[ i ,0] ] = CONVERT_DATA[ i, 1 ];
      }
      return m;
    }

    /// <summary>
    /// Converts one line of legacy text. The line is trimmed first, so leading and trailing
    /// whitespace is dropped from the result. Glyph codes and the separator glyph are gathered
    /// into a word that is converted as one unit; every other character ends the current word and
    /// is converted on its own, or with its twin when two like bracket glyphs stand together.
    /// Throws on a null line; an empty line gives an empty string.
    /// </summary>
    public static string convert(string lineOfText)
    {
      StringBuilder sb = new StringBuilder();
      string line = lineOfText.Trim();
      // ch holds the current code and nch the one after it. nch is reset to a space each turn so
      // that on the last character the lookahead sees a space.
      char ch = ' ';
      char nch = ' ';
      int length = line.Length;
      StringBuilder word = new StringBuilder();
      for(int i = 0; i < length; i++)
      {
        ch = line[i];
        nch = ' ';
        // Only reads ahead when a next character exists. A space is not one of the codes tested
        // below, so a final-form glyph at the end of the line closes its word normally.
        if(i < (length-1))
        {
          nch = line[i+1];
        }
        // U+E263 is kept inside the word rather than breaking it, so the word converter can choose
        // its output from the code that follows it.
        if(isMenkSoftMonglianCharacter(ch) || ch == 0xE263)
        {
          word.Append(ch);
          // A listed final-form glyph closes the word at once unless the next code is E269, E26A,
          // E26B, E274 or E275. Those stay in the same word so the word converter can see the
          // pair. For example, E27C followed by E26A becomes U+1836, and a separator just before
          // any of the five becomes empty.
          if((isMenkSoftMonglianLastCharacter(ch))
            && (nch != 0xE269) && (nch != 0xE26A)
            && (nch != 0xE26B) && (nch != 0xE274)
            && (nch != 0xE275))
          {
            sb.Append(convertMenkSoftToMongolOneWord(word.ToString()));
            // A fresh builder starts the next word; the closed word has already been written to
            // sb.
            word = new StringBuilder("");
          }
        }
        else
        {
          // A non-letter first flushes any open word, so output keeps the input order.
          if(word.Length > 0)
          {
            sb.Append(convertMenkSoftToMongolOneWord(word.ToString()));
            word = new StringBuilder("");
          }
          // A non-glyph character goes through the word converter too, so a punctuation glyph or
          // space is mapped the same way as inside a word; a single space comes back unchanged
          // because a blank word is returned as given. Two like bracket glyphs go in together, so
          // that they merge into one double bracket.
          if((ch == 0xE255 || ch == 0xE256) && nch == ch)
          {
            // Advancing i skips the twin so it is not converted twice. The pair E255 E255 comes
            // back from the word converter as the single character U+FE3D, and E256 E256 as
            // U+FE3E.
            i++;
            sb.Append(convertMenkSoftToMongolOneWord(""+ch+nch));
          }
          else
          {
            // Any other non-letter is converted alone; with no neighbours, its previous and next
            // default to spaces inside the word converter.
            sb.Append(convertMenkSoftToMongolOneWord(""+ch));
          }
        }
      }

      // The loop only flushes on a final-form glyph or a non-letter, so a word that runs to the
      // end of the line is written here.
      if(word.Length > 0)
      {
        sb.Append(convertMenkSoftToMongolOneWord(word.ToString()));
        word = new StringBuilder("");
      }
      // An empty trimmed line skips the loop and returns an empty string.
      return sb.ToString();
    }

    /// <summary>
    /// Converts one word code by code, left to right. For each code a chain of rules is tested in
    /// order and the first match decides the output piece. Some rules also consume the next code by
    /// advancing i. Codes without a rule are looked up in the table or copied through as they are.
    /// Each piece is then checked for a vowel replacement before it is appended.
    /// </summary>
    private static string convertMenkSoftToMongolOneWord(string word)
    {
      // A null word returns null and a blank word returns itself with its whitespace intact,
      // before any map is built.
      if(word == null || word.Trim().Length <= 0)
      {
        return word;
      }
      Hashtable m = getMap();
      StringBuilder sb = new StringBuilder();
      // The word is trimmed again so that neighbours are taken within the trimmed text. len is the
      // last index, for example 4 for a five-code word.
      string items = word.Trim();
      int len = items.Length-1;
      for(int i = 0; i < items.Length; i++)
      {
        string ch = "" + items[i];
        // previous and next default to a space outside the word: at i == 0 the previous is a
        // space, and at the last index the next is a space. Rules that test for a space or for a
        // non-letter therefore fire at the word edges.
        string item = " ";
        string previous = " ";
        string next = " ";
        if(i > 0)
        {
          previous = "" + items[i-1];
        }
        if(i < len)
        {
          next = "" + items[i+1];
        }
        // A space or separator takes its output from the code after it. Before E289, E28A, E291
        // and the other codes in the first list it becomes U+202F. Before the punctuation and
        // suffix codes in the second list it vanishes. Otherwise it becomes one space.
        if(" ".Equals(ch) || "\uE263".Equals(ch))
        {
          if(next.Equals("\uE289") || next.Equals("\uE28A")
            || next.Equals("\uE291") || next.Equals("\uE292")
            || next.Equals("\uE29E") || next.Equals("\uE29F")
            || next.Equals("\uE2AB") || next.Equals("\uE2AC")
            || next.Equals("\uE285")
            || next.Equals("\uE28D") || next.Equals("\uE296")
            || next.Equals("\uE2A3"))
          {
            item = "\u202F";
          }
          else if(next.Equals("\uE235") || next.Equals("\uE236")
            || next.Equals("\uE237") || next.Equals("\uE238")
            || next.Equals("\uE239") || next.Equals("\uE24E")
            || next.Equals("\uE24F") || next.Equals("\uE250")
            || next.Equals("\uE251") || next.Equals("\uE252")
            || next.Equals("\uE256") || next.Equals("\uE258")
            || next.Equals("\uE25A") || next.Equals("\uE25C")
            || next.Equals("\uE269") || next.Equals("\uE26A")
            || next.Equals("\uE26B") || next.Equals("\uE274")
            || next.Equals("\uE275"))
          {
            item = "";
          }
          else
          {
            item = " ";
          }
        }
        else if("\uE236".Equals(ch))
        {
          // One space is added after the mark unless the next code is already a space. At the end
          // of the word the next code defaults to a space, so nothing is added there.
          item = m[ch].ToString();
          if(!next.Equals(" "))
          {
            item = item + " ";
          }
        }
        else if("\uE237".Equals(ch))
        {
          item = m[ch].ToString();
          if(!next.Equals(" "))
          {
            item = item + " ";
          }
        }
        else if("\uE255".Equals(ch))
        {
          // Two E255 codes merge into U+FE3D. i is advanced so the second one is not read again; a
          // single E255 uses its table entry.
          if(next.Equals("\uE255"))
          {
            item = "\ufe3d";
            i += 1;
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE256".Equals(ch))
        {
          if(next.Equals("\uE256"))
          {
            item = "\ufe3e";
            i += 1;
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE267".Equals(ch))
        {
          // When E267 is followed by E26C or E26D, E289, E291, E29E or E2AB, both codes together
          // give one letter and the second is consumed. The E27E case gives U+1822 without
          // consuming, so E27E is still converted on the next turn.
          if(next.Equals("\uE26C") || next.Equals("\uE26D"))
          {
            item = "\u1820";
            i += 1;
          }
          else if(next.Equals("\uE27E"))
          {
            item = "\u1822";
          }
          else if(next.Equals("\uE289"))
          {
            item = "\u1823";
            i += 1;
          }
          else if(next.Equals("\uE291"))
          {
            item = "\u1824";
            i += 1;
          }
          else if(next.Equals("\uE29E"))
          {
            item = "\u1825";
            i += 1;
          }
          else if(next.Equals("\uE2AB"))
          {
            item = "\u1826";
            i += 1;
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE26C".Equals(ch))
        {
          // At the end of the word, or before any non-letter, this code gives U+1820 followed by
          // U+180A; inside a word it uses its table entry.
          if(!isMenkSoftMonglianCharacter(next[0]))
          {
            item = "\u1820" + "\u180A";
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE26D".Equals(ch))
        {
          if(!isMenkSoftMonglianCharacter(next[0]))
          {
            item = "\u1820" + "\u180A";
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE276".Equals(ch))
        {
          // E276 becomes U+1829 only when it stands between a code from the first list and one of
          // E2EB, E2EE, E2EF or E2F0. The following code is then consumed. For example, E266 E276
          // E2EB gives the E266 entry and then U+1829.
          if((previous.Equals("\uE266") || previous.Equals("\uE26C")
            || previous.Equals("\uE271") || previous.Equals("\uE276")
            || previous.Equals("\uE27A") || previous.Equals("\uE27E")
            || previous.Equals("\uE284") || previous.Equals("\uE289")
            || previous.Equals("\uE28C") || previous.Equals("\uE291")
            || previous.Equals("\uE295") || previous.Equals("\uE29B")
            || previous.Equals("\uE29C") || previous.Equals("\uE29D")
            || previous.Equals("\uE29E") || previous.Equals("\uE2A2")
            || previous.Equals("\uE2A8") || previous.Equals("\uE2A9")
            || previous.Equals("\uE2AA") || previous.Equals("\uE2AB")
            )
            && (next.Equals("\uE2EB") || next.Equals("\uE2EE")
              || next.Equals("\uE2EF") || next.Equals("\uE2F0")))
          {
            item = "\u1829";
            i += 1;
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE27C".Equals(ch))
        {
          // Before E26A or E274 this code gives U+1836. Nothing is consumed, so the following code
          // is still converted on its own afterwards.
          if("\uE26A".Equals(next) || "\uE274".Equals(next))
          {
            item = "\u1836";
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE27E".Equals(ch))
        {
          // A doubled E27E collapses to one table entry by skipping the second code.
          item = m[ch].ToString();
          if(next.Equals("\uE27E"))
          {
            i += 1;
          }
        }
        else if("\uE285".Equals(ch))
        {
          // At the start of the word, or right after a separator, this code gives U+1824 instead
          // of its table entry.
          if(previous.Equals("\uE263") || previous.Equals(" "))
          {
            item = "\u1824";
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE286".Equals(ch))
        {
          // At the end of the word or before a non-letter this code gives U+1823 U+180B. If the
          // word has three or more codes, the final vowel pass turns the U+1823 into U+1824.
          if(!isMenkSoftMonglianCharacter(next[0]))
          {
            item = "\u1823" + "\u180b";
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE289".Equals(ch))
        {
          // The word-start test comes first. So E289 at i == 0 gives U+1824 even when E26C
          // follows, and that E26C is then converted separately.
          if(previous.Equals("\uE263") || previous.Equals(" "))
          {
            item = "\u1824";
          }
          else if(next.Equals("\uE26C") || next.Equals("\uE276"))
          {
            item = "\u1833";
            i += 1;
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE28E".Equals(ch))
        {
          if(!isMenkSoftMonglianCharacter(next[0]))
          {
            item = "\u1823" + "\u180b";
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE291".Equals(ch))
        {
          // Before E26C or E276 the pair becomes U+1833 and the second code is consumed.
          if(next.Equals("\uE26C") || next.Equals("\uE276"))
          {
            item = "\u1833";
            i += 1;
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE2AB".Equals(ch))
        {
          // E2AB followed by E321 becomes U+1826 U+180B, consuming E321.
          if(next.Equals("\uE321"))
          {
            item = "\u1826" + "\u180b";
            i += 1;
          }
          else
          {
            item = m[ch].ToString();
          }
        }

        else if("\uE2C0".Equals(ch))
        {
          // Before E2E8, E2EF or E2F0 the pair becomes U+1829 and the second code is consumed.
          if(next.Equals("\uE2E8") || next.Equals("\uE2EF")
            || next.Equals("\uE2F0"))
          {
            item = "\u1829";
            i += 1;
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE2D8".Equals(ch))
        {
          // E2D8, E2DC and E2EE share this same list of following codes and all give U+182C.
          // Nothing is consumed, so the following code is converted next.
          if(next.Equals("\uE26C") || next.Equals("\uE26D")
            || next.Equals("\uE26F") || next.Equals("\uE276")
            || next.Equals("\uE277") || next.Equals("\uE278")
            || next.Equals("\uE285") || next.Equals("\uE286")
            || next.Equals("\uE287") || next.Equals("\uE289")
            || next.Equals("\uE28D") || next.Equals("\uE28E")
            || next.Equals("\uE28F") || next.Equals("\uE291")
            || next.Equals("\uE292"))
          {
            item = "\u182c";
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE2DC".Equals(ch))
        {
          if(next.Equals("\uE26C") || next.Equals("\uE26D")
            || next.Equals("\uE26F") || next.Equals("\uE276")
            || next.Equals("\uE277") || next.Equals("\uE278")
            || next.Equals("\uE285") || next.Equals("\uE286")
            || next.Equals("\uE287") || next.Equals("\uE289")
            || next.Equals("\uE28D") || next.Equals("\uE28E")
            || next.Equals("\uE28F") || next.Equals("\uE291")
            || next.Equals("\uE292"))
          {
            item = "\u182c";
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE2EE".Equals(ch))
        {
          if(next.Equals("\uE26C") || next.Equals("\uE26D")
            || next.Equals("\uE26F") || next.Equals("\uE276")
            || next.Equals("\uE277") || next.Equals("\uE278")
            || next.Equals("\uE285") || next.Equals("\uE286")
            || next.Equals("\uE287") || next.Equals("\uE289")
            || next.Equals("\uE28D") || next.Equals("\uE28E")
            || next.Equals("\uE28F") || next.Equals("\uE291")
            || next.Equals("\uE292"))
          {
            item = "\u182c";
          }
          else
          {
            item = m[ch].ToString();
          }
        }

        else if("\uE30B".Equals(ch))
        {
          // At word start the previous code is a space, and a separator is not a letter either, so
          // after either of them this code gives U+1833 U+180B. E310 and E313 follow the same
          // rule.
          if(!isMenkSoftMonglianCharacter(previous[0]))
          {
            item = "\u1833" + "\u180b";
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE310".Equals(ch))
        {
          if(!isMenkSoftMonglianCharacter(previous[0]))
          {
            item = "\u1833" + "\u180b";
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if("\uE313".Equals(ch))
        {
          if(!isMenkSoftMonglianCharacter(previous[0]))
          {
            item = "\u1833" + "\u180b";
          }
          else
          {
            item = m[ch].ToString();
          }
        }

        else if("\uE32C".Equals(ch))
        {
          // After E2EF this code gives U+1827 instead of its table entry.
          if(previous.Equals("\uE2EF"))
          {
            item = "\u1827";
          }
          else
          {
            item = m[ch].ToString();
          }
        }
        else if(m.ContainsKey(ch))
        {
          item = m[ch].ToString();
        }
        else
        {
          // Anything absent from the table, such as ordinary letters or digits, is copied
          // unchanged.
          item = ch;
        }

        // In words of three or more codes (len counts from 0), a piece that starts with U+1823 has
        // every U+1823 in it turned into U+1824, and a piece that starts with U+1825 has every
        // U+1825 turned into U+1826. For example, in a three-code word, E283 maps to U+1823 and is
        // written as U+1824. The check reads item[0] and so expects a non-empty piece.
        if(len >= 2)
        {
          if(item[0] == 0x1823)
          {
            item = item.Replace('\u1823', '\u1824');
          }
          else if(item[0] == 0x1825)
          {
            item = item.Replace('\u1825', '\u1826');
          }
        }


        // Pieces are appended in input order; consumed codes add nothing of their own.
        sb.Append(item);
      }
      return sb.ToString();
    }

    /// <summary>
    /// True for codes in the two private-use ranges used for letters, U+E264..U+E34F and
    /// U+E371..U+E40D. Punctuation, digits and the separator glyph below U+E264, and the gap
    /// U+E350..U+E370, count as non-letters; all but the separator break words in convert.
    /// </summary>
    private static bool isMenkSoftMonglianCharacter(char character)
    {
      bool returnValue = false;
      if(character >= 0xE264 && character <= 0xE34F)
      {
        returnValue = true;
      }
      // The two ranges are tested separately; a code in either one sets the result to true.
      if(character >= 0xE371 && character <= 0xE40D)
      {
        returnValue = true;

      }
      return returnValue;
    }

    /// <summary>
    /// Lists by exact code the glyphs after which convert closes the current word. Any code not
    /// listed gives false, including every non-letter and the separator.
    /// </summary>
    private static bool isMenkSoftMonglianLastCharacter(char ch)
    {
      bool returnValue = false;
      if(0xE264 == ch || 0xE265 == ch || 0xE268 == ch || 0xE269 == ch
        || 0xE26A == ch || 0xE26B == ch || 0xE270 == ch || 0xE273 == ch
        || 0xE274 == ch || 0xE279 == ch || 0xE275 == ch || 0xE27B == ch
        || 0xE27C == ch || 0xE282 == ch || 0xE283 == ch || 0xE285 == ch
        || 0xE286 == ch || 0xE28B == ch || 0xE28D == ch || 0xE28E == ch
        || 0xE293 == ch || 0xE294 == ch || 0xE296 == ch || 0xE297 == ch
        || 0xE298 == ch || 0xE299 == ch || 0xE2A0 == ch || 0xE2A1 == ch
        || 0xE2A3 == ch || 0xE2A4 == ch || 0xE2A5 == ch || 0xE2A6 == ch
        || 0xE2AD == ch || 0xE2AF == ch || 0xE2B5 == ch || 0xE2B6 == ch
        || 0xE2BB == ch || 0xE2C3 == ch || 0xE2C4 == ch || 0xE2CA == ch
        || 0xE2D6 == ch || 0xE2D7 == ch || 0xE2E7 == ch || 0xE2E8 == ch
        || 0xE2E9 == ch || 0xE2F3 == ch || 0xE2F9 == ch || 0xE2FF == ch
        || 0xE300 == ch || 0xE305 == ch || 0xE30A == ch || 0xE312 == ch
        || 0xE316 == ch || 0xE31B == ch || 0xE31C == ch || 0xE31F == ch
        || 0xE325 == ch || 0xE32A == ch || 0xE32B == ch || 0xE32F == ch
        || 0xE335 == ch || 0xE33B == ch || 0xE340 == ch || 0xE343 == ch
        || 0xE346 == ch
        )
      {
        returnValue = true;
      }

      return returnValue;
    }



}}
