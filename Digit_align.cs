/*
 * Measures a set of numbers or strings, then pads values to fixed-width text so that columns line
 * up in a monospaced font. Each numeric constructor scans the values' ToString output and records
 * the widest integer part in overDec and the widest fractional part in underDec. Ftext and Ctext
 * read those two fields to right-align the integer part and left-align the fraction. The string
 * constructor instead stores the widest Shift_JIS byte count in MaxStrLen, and Stext pads or cuts
 * a string to a given byte width.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace パネルカット案内人
{
    /// <summary>
    /// 小数点を除き最大文字列長を返す
    /// </summary>
    /// <value>最大文字列長</value>
    /// <remarks>
    /// 整数部分、小数部分の最大桁数を基に文字列長を求める
    /// それを固定幅フォントでコントロールに表示する時に使用できる
    /// 小数点は含めない（幅が半分なので長さ数が多くなってしまう）
    /// </remarks>
    internal class Digit_align
    {
        /// <summary>
        /// Widest integer part seen, counted as the characters before the point, so a minus sign
        /// counts too; Ftext uses it as the PadLeft width.
        /// </summary>
        private int overDec;
        /// <summary>
        /// Widest count of digits after the point; zero means no value had a fraction, and Ftext
        /// and Ctext then print the integer part only.
        /// </summary>
        private int underDec;

        /// <summary>
        /// Getter-only; only the List&lt;string&gt; constructor sets it, so it stays 0 for every
        /// numeric constructor.
        /// </summary>
        public int MaxStrLen
        {
            get;
        }

        public Digit_align(float[] num)
        {
            char point = '.';

            // Example: 12.5 and -3.25 give "12.5" (point at 2, one fraction digit) and "-3.25"
            // (point at 2, two digits), so overDec becomes 2 and underDec becomes 2.
            for (int i = 0; i < num.Length; i++)
            {
                string text = num[i].ToString(); // string 化する
                int id = text.IndexOf(point); // '.'の位置を調べる
                // With no point the whole string counts as the integer part, and underlen comes
                // out as -1, which the next check clamps to 0.
                if (id == -1) { id = text.Length; } // .が無い場合、全体長

                int underlen = text.Length - id - 1;

                if (underlen < 0)
                {
                    underlen = 0;
                }

                if (id > overDec)
                {
                    overDec = id;
                }

                if (underlen > underDec)
                {
                    underDec = underlen;
                }
            }
        }

        /// <summary>
        /// Same scan as the float[] constructor, applied to a list.
        /// </summary>
        public Digit_align(List<float> num)
        {
            char point = '.';

            for (int i = 0; i < num.Count; i++)
            {
                string text = num[i].ToString(); // string 化する
                int id = text.IndexOf(point); // '.'の位置を調べる
                if (id == -1) { id = text.Length; } // .が無い場合、全体長

                int underlen = text.Length - id - 1;

                if (underlen < 0)
                {
                    underlen = 0;
                }

                if (id > overDec)
                {
                    overDec = id;
                }

                if (underlen > underDec)
                {
                    underDec = underlen;
                }
            }
        }

        /// <summary>
        /// Sets only the integer width; underDec stays 0, so Ftext(float) on such an instance
        /// returns just the padded integer.
        /// </summary>
        public Digit_align(int[] num)
        {

            for (int i = 0; i < num.Length; i++)
            {
                int datalen = num[i].ToString().Length;

                if (overDec < datalen) { overDec = datalen; }
            }
        }

        /// <summary>
        /// Width is the digit count of the single value, e.g. 1234 gives 4 and -5 gives 2.
        /// </summary>
        public Digit_align(int num)
        {

            string str = num.ToString();

            {
                overDec = str.Length;
            }
        }

        /// <summary>
        /// Full-width characters count as two bytes in Shift_JIS, so "ab" and "あ" both measure 2;
        /// overDec and underDec stay 0.
        /// </summary>
        public Digit_align(List<string> strs)
        {
            int len = 0;
            foreach (string s in strs)
            {
                int n = ByteLength(s);
                if (n > len) { len = n; }
            }
            MaxStrLen = len;
        }

        /// <summary>
        /// Splits the value into its truncated integer part and the absolute remainder, then pads
        /// each half to the widths found by the constructor.
        /// </summary>
        public string Ftext(float num)
        {
            string results;
            int jnum = (int)System.Math.Truncate(num);
            // Truncating -0.5 gives 0, whose text has no sign, so "-0" is written explicitly to
            // keep the sign.
            string inum = (num < 0 && jnum == 0 ? "-0" : jnum.ToString()).PadLeft(overDec, ' '); // 右揃え
            if (underDec == 0) { return inum; }

            // Example with overDec 2 and underDec 2: 12.5 gives "12" and a remainder of 0.5; "0.5"
            // minus its leading "0" is ".5", padded to ".5 ", so the result is "12.5 ".
            decimal dec = System.Math.Abs((decimal)num - (decimal)jnum);
            if (dec == (decimal)0)
            {
                // A whole value gets underDec + 1 spaces in place of the point and fraction, so
                // its width still matches the fractional rows.
                string nufil = new string(' ', underDec + 1);
                return (inum + nufil);
            }

            // Substring(1) drops the leading "0" of the remainder's text; the result is padded to
            // the point plus underDec places.
            string dnum = dec.ToString().Substring(1).PadRight(underDec + 1, ' ');

            results = inum + dnum;

            return results;

        }

        /// <summary>
        /// 整数専用
        /// </summary>
        public string Ftext(int num)
        {
            string results;
            // Ignores underDec, so on an instance that also saw fractions the result is narrower
            // than Ftext(float) output.
            string inum = num.ToString().PadLeft(overDec, ' '); // 右揃え

            results = inum;

            return results;
        }

        /// <summary>
        /// Same as Ftext(float), but the integer part carries group separators from the "N0"
        /// format.
        /// </summary>
        public string Ctext(float num)
        {
            string results;
            int jnum = (int)System.Math.Truncate(num);

            // Adds one separator per three digits: overDec 7 gives 7 + 6/3 = 9, which fits
            // "1,234,567".
            int len1 = overDec + (overDec - 1) / 3;

            string inum = (num < 0 && jnum == 0 ? "-0" : jnum.ToString("N0")).PadLeft(len1, ' '); // 右揃え
            if (underDec == 0) { return inum; }

            decimal dec = System.Math.Abs((decimal)num - (decimal)jnum);
            if (dec == (decimal)0)
            {
                string nufil = new string(' ', underDec + 1);
                return (inum + nufil);
            }

            string dnum = dec.ToString().Substring(1).PadRight(underDec + 1, ' ');

            results = inum + dnum;

            return results;

        }

        /// <summary>
        /// 半角のみの文字列を指定の文字数で切る
        /// </summary>
        /// <param name="str">切り出したい文字列</param>
        /// <param name="strlen">指定文字長</param>
        /// <returns>文字列</returns>
        public string Stext(string str, int strlen)
        {
            var enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            string outstr = "";

            var byte_array = enc.GetBytes(str);
            if (byte_array.Length < strlen)
            {
                // Example: "あa" is 3 bytes, so with strlen 5 two spaces are appended.
                int filcnt = strlen - byte_array.Length;
                outstr = str + new string(' ', filcnt);

                return outstr;
            }
            else if (byte_array.Length == strlen)
            {
                outstr = str; 
            }
            else
            {

                // i walks bytes and k walks characters; a double-byte lead moves i one extra step,
                // and if that step reaches strlen the character would straddle the limit, so a
                // space is written instead. Example: "aあb" with strlen 2 gives "a ".
                int k = 0;
                for (int i =0; i < strlen; i++)
                {
                    if (Zenkaku(byte_array[i])) { i++; }
                    if (i < strlen)
                    {
                        outstr += str.Substring(k, 1);
                    }
                    else
                    {
                        outstr += " ";
                    }
                    k++;
                }

            }



            return outstr;
        }

        /// <summary>
        /// データから全角文字かどうか判別
        /// </summary>
        /// <param name="a"></param>
        /// <returns>全角なり ture</returns>
        private static bool Zenkaku(byte a)
        {
            // Bytes 32–126 (printable ASCII) and 161–223 (half-width katakana) are single-byte in
            // Shift_JIS; every other byte is treated as the lead of a double-byte character.
            if (32 <= a && a <= 126) { return false; }
            if (161 <= a && a <= 223) { return false; }
            return true;
        }

        /// <summary>
        /// 文字列のバイト長を返す
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>バイト数</returns>
        public int ByteLength(string str)
        {
            // The Shift_JIS byte count serves as the display width in half-width columns.
            var enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            int len = enc.GetByteCount(str);
            return len;
        }
    }
}
