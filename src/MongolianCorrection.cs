/*
 * Normalizes a line of Mongolian Unicode text in two passes. correct splits the line into runs of
 * Mongolian code points and drops redundant doubled characters inside each run. It replaces each
 * run by its entry in the caller's Hashtable when one exists, and turns a space before any run
 * found in the DAGABVRI set into U+202F narrow no-break space. Outside runs it drops U+200C and
 * writes U+200D as U+180A. The result then goes through correctDagabvri, which regroups runs with
 * U+202F and U+200D counted as Mongolian and passes runs holding an inner U+202F back through
 * itself.
 */
using System;
using System.Collections;
using System.Text;

namespace ToUnicodeMongolian
{
    class MongolianCorrection
    {
        /// <summary>
        /// Walks the line once with a one-character look-behind and look-ahead, treating positions
        /// before the start and past the end as a space, so neither edge ever matches a doubling
        /// rule. Mongolian characters build up in mongolianWord, and any other character flushes
        /// that buffer before being written, so words and separators keep their order.
        /// </summary>
        public static String correct(String lineOfText, Hashtable map) {

            // The set is rebuilt from DAGABVRI on every call, and only its keys are used.
            Hashtable dagabvriMap = getDagabvriMap();

            StringBuilder correctLine = new StringBuilder();
            StringBuilder mongolianWord = new StringBuilder();
            int textSize = lineOfText.Length;
            for (int a = 0; a < textSize; a++) {
                char character = lineOfText[a];
                char previousChar = ' ';
                if(a > 0){
                    previousChar = lineOfText[a - 1];
                }
                char nextChar = ' ';
                if(a < textSize - 1){
                    nextChar = lineOfText[a + 1];
                }
                if (isMonglianCharacter(character, false)) {

                    /*
                     * A doubled U+1822 Mongolian I that follows a vowel (U+1820 to U+1827)
                     * is reduced by dropping the first of the pair.
                     */
                    if (character == '\u1822' && nextChar == '\u1822' &&
                        (previousChar == '\u1820' || previousChar == '\u1821' || previousChar == '\u1822' || previousChar == '\u1823' ||
                        previousChar == '\u1824' || previousChar == '\u1825' || previousChar == '\u1826' || previousChar == '\u1827')) {
                            
                        /* ignore */

                    /* Doubled free variation selectors and vowel separators (U+180B to U+180E)
                     * are reduced to one.
                     */
                    } else if (((character == '\u180b') && (nextChar == '\u180b'))||
                        ((character == '\u180c') && (nextChar == '\u180c'))||
                        ((character == '\u180d') && (nextChar == '\u180d'))||
                        ((character == '\u180e') && (nextChar == '\u180e'))) {
                        
                        /* ignore */

                    }else {
                        mongolianWord.Append(character);
                    }

                } else {

                    // The finished run is swapped for its map value if it has one, and the
                    // dagabvriMap lookup uses the swapped text, not the raw run.
                    if (mongolianWord.Length > 0) {

                        String word = mongolianWord.ToString();
                        if (map.ContainsKey(word)) {
                            word = map[word].ToString();
                        }
                        if (dagabvriMap.ContainsKey(word)) {
                            // Only a single plain space directly before the run is changed. For "X
                            // " followed by the NAR sequence, the trailing space is cut and U+202F
                            // appended, giving X, U+202F, NAR. A run at the line start or after
                            // any other character is appended unchanged.
                            if ((correctLine.Length > 0) && (correctLine[correctLine.Length - 1] == ' ')) {
                                correctLine.Length -= 1;
                                correctLine.Append("\u202f");
                            }
                        }
                        correctLine.Append(word);
                        mongolianWord = new StringBuilder("");

                    }
                    // U+200C is dropped and U+200D becomes U+180A. Both are non-Mongolian for this
                    // pass, so they also end a run.
                    if (character == '\u200c') {
                    }
                    else if (character == '\u200d') {
                        correctLine.Append("\u180a");
                    }
                    else {
                        correctLine.Append(character);
                    }
                }
            }

            // Same flush as inside the loop, for a run that reaches the end of the line; without
            // it the last word would be lost.
            if(mongolianWord.Length > 0){

                String word = mongolianWord.ToString();
                if (map.ContainsKey(word)){
                    word = map[word].ToString();
                }
                if (dagabvriMap.ContainsKey(word))
                {
                    if ((correctLine.Length > 0) && (correctLine[correctLine.Length - 1] == ' '))
                    {
                        correctLine.Length -= 1;
                        correctLine.Append("\u202f");
                    }
                }
                correctLine.Append(word);
                mongolianWord = new StringBuilder("");

            }

            // correct never passes null here, since StringBuilder.ToString returns a string.
            return correctDagabvri(correctLine.ToString());
        }

        /// <summary>
        /// Assigning through the indexer rather than Add lets duplicate entries overwrite each
        /// other instead of throwing. The null values mean callers must test with ContainsKey, not
        /// by reading the value.
        /// </summary>
        private static Hashtable getDagabvriMap()
        {
            Hashtable map = new Hashtable();
            for(int a = 0;a < DAGABVRI.Length;a++)
            {
                map[DAGABVRI[a]] = null;
            }
            return map;
        }

        /// <summary>
        /// Mongolian here means U+180A to U+180E or U+1820 to U+185C; the two upper branches
        /// together cover one contiguous range. With the flag set, U+202F and U+200D also count,
        /// which lets correctDagabvri keep suffixes joined by a narrow space in the same run.
        /// </summary>
        private static bool isMonglianCharacter(char character, bool include200D202F) {
            
		    bool condition = false;
		    if(character >= '\u180a' && character <= '\u180e'){
			    condition = true;
		    } else if(character >= '\u1820' && character <= '\u1842'){
			    condition = true;
		    } else if(character >= '\u1843' && character <= '\u185c'){
			    condition = true;
		    } else if(include200D202F){
			    if(character == '\u202f'){
				    condition = true;
			    }  else if(character == '\u200d'){
				    condition = true;
			    }  
		    }

		    return condition;
	    }

        /// <summary>
        /// A run is handled here only when a non-Mongolian character ends it. The recursive call
        /// then sees a string made only of run characters, so it collects the string whole and
        /// returns it through its trailing flush. A run at the very end of the line is appended
        /// without the U+202F check.
        /// </summary>
        private static String correctDagabvri(String lineOfText){

            if(lineOfText == null){
                return lineOfText;
            }

            StringBuilder correctLine = new StringBuilder();
            StringBuilder mongolianWord = new StringBuilder();
            int textSize = lineOfText.Length;
            for (int a = 0; a < textSize; a++) {
                char character = lineOfText[a];
                if (isMonglianCharacter(character, true)) {
                    mongolianWord.Append(character);
                } else {
                    if (mongolianWord.Length > 0) {
                        String word = mongolianWord.ToString();
                        // IndexOf > 0 skips both runs that start with U+202F and runs that lack
                        // it.
                        if (word.IndexOf("\u202f") > 0){
                            correctLine.Append(correctDagabvri(word));
                        } else {
                            correctLine.Append(word);
                        }
                        mongolianWord = new StringBuilder("");
                    }
                    correctLine.Append(character);
                }
            }

            if (mongolianWord.Length > 0) {

                String word = mongolianWord.ToString();
                correctLine.Append(word);
                mongolianWord = new StringBuilder("");

            }
            return correctLine.ToString();
        }

        /// <summary>
        /// Each constant is a sequence of Mongolian code points, and entries such as DV_BAN also
        /// contain U+202F. The runs that correct builds never contain U+202F, because it is not
        /// Mongolian without the flag, so those entries can only match text produced by the
        /// caller's map.
        /// </summary>
        private static String NAR = "\u1828\u1820\u1837"; 
        private static String NER = "\u1828\u1821\u1837"; 
        private static String NVGVD = "\u1828\u1824\u182d\u1824\u1833"; 
        private static String NUGUD = "\u1828\u1826\u182d\u1826\u1833"; 
        private static String VD = "\u1824\u1833"; 
        private static String UD = "\u1826\u1833"; 
        private static String VN = "\u1824\u1828"; 
        private static String UN = "\u1826\u1828"; 
        private static String V = "\u1824"; 
        private static String U = "\u1826"; 
        private static String VV = "\u1824\u1824"; 
        private static String UU = "\u1826\u1826"; 
        private static String QV = "\u1834\u1824"; 
        private static String QU = "\u1834\u1826"; 
        private static String DA = "\u1833\u1820"; 
        private static String DE = "\u1833\u1821"; 
        private static String DAHI = "\u1833\u1820\u182c\u1822"; 
        private static String DEHI = "\u1833\u1821\u182c\u1822"; 
        private static String DAGAN = "\u1833\u1820\u182d\u1820\u1828"; 
        private static String DV_BAN = "\u1833\u1824\u202f\u182a\u1820\u1828"; 
        private static String DEGEN = "\u1833\u1821\u182d\u1821\u1828"; 
        private static String DU_BEN = "\u1833\u180b\u1826\u202f\u182a\u1821\u1828"; 
        private static String DV = "\u1833\u1824"; 
        private static String DU = "\u1833\u1826"; 
        private static String DVNI = "\u1833\u1824\u1828\u1822"; 
        private static String DV_NI = "\u1833\u1824\u202f\u1828\u1822"; 
        private static String DUNI = "\u1833\u1826\u1828\u1822"; 
        private static String DU_NI = "\u1833\u1826\u202f\u1828\u1822"; 
        private static String DVR = "\u1833\u1824\u1837"; 
        private static String DUR = "\u1833\u1826\u1837"; 
        private static String TAHI = "\u1832\u1820\u182c\u1822"; 
        private static String TEHI = "\u1832\u1821\u182c\u1822"; 
        private static String TAGAN = "\u1832\u1820\u182d\u1820\u1828"; 
        private static String TV_BAN = "\u1832\u1824\u202f\u182a\u1820\u1828"; 
        private static String TEGEN = "\u1832\u1821\u182d\u1821\u1828"; 
        private static String TU_BEN = "\u1832\u1826\u202f\u182a\u1821\u1828"; 
        private static String TV = "\u1832\u1824"; 
        private static String TU = "\u1832\u1826"; 
        private static String TVNI = "\u1832\u1824\u1828\u1822"; 
        private static String TV_NI = "\u1832\u1824\u202f\u1828\u1822"; 
        private static String TUNI = "\u1832\u1826\u1828\u1822"; 
        private static String TU_NI = "\u1832\u1826\u202f\u1828\u1822"; 
        private static String TVR = "\u1832\u1824\u1837"; 
        private static String TUR = "\u1832\u1826\u1837"; 
        private static String I = "\u1822"; 
        private static String YI = "\u1836\u1822"; 
        private static String AQA = "\u1820\u1834\u1820"; 
        private static String EQE = "\u1821\u1834\u1821"; 
        private static String BAR = "\u182a\u1820\u1837"; 
        private static String BER = "\u182a\u1821\u1837"; 
        private static String BAN = "\u182a\u1820\u1828"; 
        private static String BEN = "\u182a\u1821\u1828"; 
        private static String IYAN = "\u1822\u1836\u1820\u1828"; 
        private static String IYEN = "\u1822\u1836\u1821\u1828"; 
        private static String IYAR = "\u1822\u1836\u1820\u1837"; 
        private static String IYER = "\u1822\u1836\u1821\u1837"; 
        private static String TAI = "\u1832\u1820\u1822"; 
        private static String TEI = "\u1832\u1821\u1822"; 
        private static String LVGA = "\u182f\u1824\u182d\u180e\u1820"; 
        private static String LUGE = "\u182f\u1826\u182d\u1821"; 
        private static String YIN = "\u1836\u1822\u1828"; 
        private static String MINI = "\u182e\u1822\u1828\u1822"; 
        private static String QINI = "\u1834\u1822\u1828\u1822"; 
        private static String NI = "\u1828\u1822"; 
        private static String UGEI = "\u1826\u182d\u1821\u1822"; 

        /// <summary>
        /// Static initializers run in text order, so this array must stay after the strings it
        /// lists. Moved above them, it would hold nulls, and getDagabvriMap would throw when using
        /// null as a Hashtable key.
        /// </summary>
        private static String[] DAGABVRI = {NAR, NER, NVGVD, NUGUD, VD, UD, VN, UN, V, U, VV, UU, QV, QU, DA, DE, DAHI, DEHI, DAGAN, DV_BAN, DEGEN, DU_BEN, DV, DU, DVNI, DV_NI, DUNI, DU_NI, DVR, DUR, TAHI, TEHI, TAGAN, TV_BAN, TEGEN, TU_BEN, TV, TU, TVNI, TV_NI, TUNI, TU_NI, TVR, TUR, I, YI, AQA, EQE, BAR, BER, BAN, BEN, IYAN, IYEN, IYAR, IYER, TAI, TEI, LVGA, LUGE, YIN, MINI, QINI, NI, UGEI};


    }

}
