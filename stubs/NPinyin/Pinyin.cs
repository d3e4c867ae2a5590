// A small working replacement of the outside package NPinyin (served by no registry here), written for this
// project, with only the members its callers call (ContactsListManager: ConvertEncoding, GetInitials, StrReplace).
// GetInitials covers all 6,763 Chinese characters of GB2312: the first level by its pinyin order, the second level by
// a table of initials; characters outside GB2312 pass through unchanged.
using System;
using System.Text;

namespace NPinyin
{
    public static class Pinyin
    {
        // GB2312's first-level Chinese characters (rows 16-55, 0xB0A1-0xD7F9) are ordered by pinyin: each entry is
        // the GB2312 code at which an initial letter starts (no words start with I, U or V); the last ends at 0xD7F9.
        private static readonly int[] Starts =
        {
            0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8,
            0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1,
        };
        private const string Letters = "ABCDEFGHJKLMNOPQRSTWXYZ";
        private const int LastFirstLevel = 0xD7F9;

        // GB2312's second-level Chinese characters (rows 56-87, 0xD8A1-0xF7FE, 3,008 in all) are ordered by radical,
        // not by pinyin: one initial letter each, in code order, a line a row of 94. The letters are the first letters
        // of the readings that the npm package pinyin-pro 3.29.4 gives, used once to make this table.
        private static readonly string SecondLevel =
            "CQWGNSPGCGNEGYPBTYYZDXYKYGTZJNNJQMBSGZSCYJSYYFPGKBZGYDYWJKGKLJYWKPJQHYJWRDZLSYMRYPYWWCCKZNKYYG" +
            "TTNJJEYKKZYTCJNMCYLQLYPYSFQRPZSLWBTGKJFYXJWZLTBNCXJJJJTXDTTSQZYCDXXHGCKBPHFFSSTYBGMXLPBYLLBHLX" +
            "SMZMYJHSOJNGHDZQYKLGJHSGQZHXQGKEZZWYSCSCJXYEYXADZPMDSSMZJZQJYZCJJFWQJBYZBXGZNZCPWHWXHQKMWFBPBY" +
            "DTJZZKXHYLYGCFPTYJYYZPSZLFCHMQSHGMXXSXJYKDCSBBQBEFSJYHXWGZKPYLQBGLDLCDTNMAYDDKSSNGYCSGXLYZAYPN" +
            "PTSDKDYLHGYMYLCXPYAJNDQJWXQXFYYFJLEJPZRXCCQWQQSBZKYMGPLBMJRQCFLNYMYQMTQYRBZJTHZTQFRXQHXMQJCJLY" +
            "QGJMSHZKBSWYEMYLTXPSYDSWLYCJQXSJNQBSCTYHBFTDCYZDJWYGHQFSXWCKQKXEBPTLPXJZSRMEBWHJLBJSLYYSMDXLCL" +
            "QKXLHXJRZJMFQHXHWYWSBHTRXXGLHQHFNMGYKLDYXZPWLGGSMTCFPAJJZYLJTYANJGBJPLQGDZYQYAXBKYSECJSZNSLYZH" +
            "ZXLZCGHPXZHZNYTDSBCJKDLZAYFFYDLEBBGQYZKXGLDNDNYSKJSHDLYXBCGYXYPKDJMMZNGMMCLGWZSZXZJFZNMLZZTHCS" +
            "YDBDLLSCDDNLKJYKJSYCJLKWHQASDKNHCSGANHDAASHTCPLCPQYBSDMPJLPZJOQLCDHJJYSPRCHNWJNLHLYYQYHWZPTCZG" +
            "WWMZFFJQQQQYXACLBHKDJXDGMMYDQXZLLSYGXGKJRYWZWYCLZMSSJZLDBYDCPCXYHLXCHYZJQSQQAGMNYXPFRKSSBJLYXY" +
            "SYGLNSCMHCWWMNZJJLXXHCHSYZSTTXRYCYXBYHCSMXJSZNPWGPXXTAYBGAJCXLYXDCCWZOCWKCCSBNHCPDYZNFCYYTYCKX" +
            "KYBSQKKYTQQXFCWCHCYKELZQBSQYJQCCLMTHSYWHMKTLKJLYCXWHEQQHTQKPPQSQSCFYMMDMGBWHWLGSLLYSDLMLXPTHMJ" +
            "HWLJZYHZJXHTXJLHXRSWLWZJCBXMHZQXSDZPMGFCSGLSXYMQSHXPJXWMYZKSMYPLRTHBXFTPMHYXLCHLHLZYLXGSSSSTCL" +
            "SLDCLRPBHZHXYYFHBMGDMYCNQQWLQHJJCYWJZYEJJDHPBLQXTQKWHLCHQXAGTLXLJXMSLJHTZKZJECXJCJNMFBYCSFYWYB" +
            "JZGNYSDZSQYRSLJPCLPWXSDWEJBJCBCNAYTWGMPAPCLYQPCLZXSBNMSGGFNZJJBZSFZYNDXHPLQKZCZWALSPCCJXSYZHWK" +
            "YPSGXFZFCDKHJGXTLQFSGDSLQWZKXTMHSBGZMJZRGLYJBPMLMSXLZJQQHZYJCZYDJWBMJKLDDPMJEGXYHYLXHLQYQHKYCW" +
            "CJMYYXNATJHYCCXZPCQLBZWWYTWSQCMLPMYRJCCCXFPZNZZLJPLXXYZTZLGDLTCKLYRZZGQTGJHHGJLJAXFGFJZSLCFDQZ" +
            "LCLGJDJCSNZLLJPJQDCCLCJXMYZFTSXGCGSBRZXJQQCCZHGYQTJQQLZXJYLYLBCYAMCSTYLPDJBYREGKLZYZHLYSZQLZNW" +
            "CZCLLWJQJJJKDGJZOLBBZPPGLGHTGZXYJHZMYCNQSYCYHBHGXKAMTXYXNBSKYZZGJZLQJDFCJXDYGJQJJPMGWGJJJPKQSB" +
            "GBMMCJSSCLPQPDXCDYYKYPCJDDYYGYWRHJRTGZNYQLDKLJSZZGZQZJGDYKSGPZMTLCPWNJYFYZDJCNMWESCYGLBTZCGMSS" +
            "LLYXQSXXBSJSBBSGGHFJLWPMZJNLYYWDQSHZXTYYWHMCYHYWDBXBTLMSYYYFSXJCHTXXLHJHFSSXZQHFZMZCZTQCXZXRTT" +
            "DJHNNYZQQMTQDMMGYYTXMJGDHCDYZBFFALLZTDLTFXMXQZDNGWQDBDCZJDXBZGSQQDDJCMBKZFFXMKDMDSYYSZCMLJDSYN" +
            "SPRSKMKMPCKLGTBQTFZSWTFGGLYPLLJZHGJJGYPZLTCSMCNBTJBQFKTHBYZGKPBBYMTDSSXTBNPDKLEYCJNYDDYKZTDHQH" +
            "SYZSCTARLLTKZLGECLLKJLQJAQNBDKKGHPJTZQKSECSHALQFMMGJNLYJBBTMLYZXDTJPLDLPCQDHZYCBZSCZBZMSLJFLKR" +
            "ZJSNFRGJHXPDHYJYBZGDLQCSEZGXLBLHYXTWMABCHECMWYJYZLLJJYHLGNDJLSLYGKDZPZXJYYZLWCXSZFGWYYDLYHCLJS" +
            "CMBJHBLYZLYCBLYDPDQYSXQZBYTDKYXJYYCNRJMPDJGKLCLJBCTBJDDBBLBLCZQRPPXJCJLZCSHLTOLJNMDDDLNGKAQHQH" +
            "JHYKHEZNMSHRPHQQJCHGMFPRXHJGDYCHGKLYRZQLCYQJNZSQTKQJYMSZSWLCFQQQXYFGGYPTQWLMCRNFKKFSYYLYBMQAMM" +
            "MYXCTPSHCPTXXZZSMPHPSHMCLMLDQFYQXSZYJDJJZZHQPDSZGLSTJBCKBXYQZYSGPSXJZQZRQTBDKYXZKHHGFLBCSMDLDG" +
            "DZDBLZYYCXNNCSYBZBFGLZZXSWMSCCMQNJQSBDQSJTXXMBLTXZCLZSHZCXRQJGJYLXZFJPHYMZQQYDFQJJLZZNZJCDGZYG" +
            "CTXMZYSCTLKPHTXHTLBJXJLXSCDQXCBBTJFQZFSLTJBTKQBXXJJLJCHCZDBZJDCZJDCPRNPQCJPFCZLCLZXZDMXMPHJSGZ" +
            "GSZZQLYLWTJPFSYAXMCJBTZYYCWMYTZSJJLQCQLWZMALBXYFBPNLSFHTGJWEJJXXGLLJSTGSHJQLZFKCGNNDSZFDEQFHBS" +
            "AQTGYLBXMMYJSZLDYDQMJJRGBJTKHDHGKBLQKBDMBYLXWCXYTTYBKMRTJZXQJBHLMHMJJZMQASLDCYXYQDLQCAFYWYXQHZ";

        /// <summary>Converts text through srcEncoding's bytes into dstEncoding: characters dstEncoding can't hold
        /// become its replacement ('?'), the others come back unchanged.</summary>
        public static string ConvertEncoding(string text, Encoding srcEncoding, Encoding dstEncoding)
        {
            if (text == null) return null;
            byte[] bytes = Encoding.Convert(srcEncoding, dstEncoding, srcEncoding.GetBytes(text));
            return dstEncoding.GetString(bytes);
        }

        /// <summary>The pinyin initials of text, upper-cased as NPinyin does (the text is trimmed first).
        /// A GB2312 Chinese character (first or second level) gives its initial letter; every other character
        /// (letters, digits, spaces, punctuation, and Chinese characters outside GB2312, such as GBK's 喆) passes
        /// through unchanged, letters upper-cased. The lookup is by GB2312 code whatever
        /// encoding the caller names (its caller names GB2312 itself); encoding is kept for NPinyin's form.</summary>
        public static string GetInitials(string text, Encoding encoding)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            text = text.Trim();
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            var result = new StringBuilder(text.Length);
            var one = new char[1];
            foreach (char ch in text)
            {
                char initial = ch;
                if (ch > 0x7F)
                {
                    one[0] = ch;
                    byte[] b = gb2312.GetBytes(one);
                    if (b.Length == 2)
                    {
                        int code = (b[0] << 8) | b[1];
                        if (code >= Starts[0] && code <= LastFirstLevel)
                        {
                            int i = Starts.Length - 1;
                            while (code < Starts[i]) i--;
                            initial = Letters[i];
                        }
                        else if (b[0] >= 0xD8 && b[0] <= 0xF7 && b[1] >= 0xA1 && b[1] <= 0xFE)
                        {
                            initial = SecondLevel[(b[0] - 0xD8) * 94 + b[1] - 0xA1];
                        }
                    }
                }
                result.Append(initial);
            }
            return result.ToString().ToUpperInvariant();
        }

        /// <summary>Cleans an initials string for the contact's pinyin column: drops every character that is not a
        /// letter or digit (spaces, punctuation, symbols, the '?' of characters GB2312 can't hold).</summary>
        public static string StrReplace(string str)
        {
            if (string.IsNullOrEmpty(str)) return str;
            var result = new StringBuilder(str.Length);
            foreach (char ch in str)
            {
                if (char.IsLetterOrDigit(ch)) result.Append(ch);
            }
            return result.ToString();
        }
    }
}
