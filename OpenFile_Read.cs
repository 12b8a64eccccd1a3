using Microsoft.VisualBasic.FileIO;

namespace パネルカット案内人 {
    /// <summary>
    /// ファイル読込処理を行う（SaveFile_Write の書式）
    /// </summary>
    internal class OpenFile_Read {

        /// <summary>
        /// ファイルを読み込んで MainD に設定する。書式が違う場合は false を返し、MainD は変えない
        /// </summary>
        public bool Read_file(string path) {
            List<string[]> lines = new List<string[]>();
            try {
                using (TextFieldParser parser = new TextFieldParser(path, System.Text.Encoding.GetEncoding("SHIFT_JIS"))) {
                    parser.TextFieldType = FieldType.Delimited;
                    parser.SetDelimiters(",");
                    parser.HasFieldsEnclosedInQuotes = true;
                    parser.TrimWhiteSpace = false;
                    while (!parser.EndOfData) {
                        lines.Add(parser.ReadFields());
                    }
                }
            } catch (Exception) {
                return false;
            }

            // タイトル（無い場合もある）
            int n = 0;
            string title = "";
            if (lines.Count > 0 && lines[0][0] != "パネルサイズ") {
                title = lines[0][0];
                n = 1;
            }
            if (n >= lines.Count || lines[n][0] != "パネルサイズ") {
                return false;
            }
            n++;

            // パネルサイズ：縦,横,金額,枚数
            List<string[]> panels = new List<string[]>();
            for (; n < lines.Count && lines[n][0] != "パネルサイズ"; n++) {
                if (lines[n].Length < 4 || !float.TryParse(lines[n][0], out _) || !float.TryParse(lines[n][1], out _)
                    || !float.TryParse(lines[n][2], out _) || !int.TryParse(lines[n][3], out _)) {
                    return false;
                }
                panels.Add(lines[n]);
            }

            // 切りしろ,回転モード
            n++;
            if (n >= lines.Count || lines[n].Length < 2 || !float.TryParse(lines[n][0], out float cut_width)
                || !int.TryParse(lines[n][1], out int mode) || mode < 0 || mode > 2) {
                return false;
            }
            n++;

            // カット寸法：縦,横,枚数,"コメント"(,回転)
            List<string[]> parts = lines.Skip(n).ToList();
            foreach (string[] f in parts) {
                if (f.Length < (mode == 2 ? 5 : 4) || !float.TryParse(f[0], out _) || !float.TryParse(f[1], out _)
                    || !int.TryParse(f[2], out _) || (mode == 2 && !int.TryParse(f[4], out _))) {
                    return false;
                }
            }

            // InPanel, InData の面積は切りしろを読むので先に設定する
            MainD.Title = title;
            MainD.Cut_Width = cut_width;
            MainD.TYfree = mode == 1;
            MainD.KTYfree = mode == 2;
            MainD.Gmn_Panel_list = panels.Select(f => new InPanel(float.Parse(f[0]), float.Parse(f[1]), float.Parse(f[2]), int.Parse(f[3]))).ToList();
            MainD.Panel_list = MainD.Gmn_Panel_list.Where(p => p.Height > 0 && p.Width > 0).ToList();
            MainD.CutData_list = parts.Select((f, i) => new InData(i, float.Parse(f[0]), float.Parse(f[1]), int.Parse(f[2]), f[3],
                mode == 1 ? 1 : mode == 2 ? int.Parse(f[4]) : 0)).ToList();
            return true;
        }
    }
}
