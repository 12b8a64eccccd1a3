/*
 * Writes the panel sizes, the cut width and mode, and the cut list as a Shift_JIS CSV. Write_file
 * asks for the path and records its directory. Write_file2 then rewrites LastCutData.csv in that
 * directory without asking, using the same layout.
 */
namespace パネルカット案内人 {
    /// <summary>
    /// ファイル保存処理を行う（改前との互換性「ある」）
    /// </summary>
    internal class SaveFile_Write {

        /// <summary>
        /// The chosen file's directory is stored in MainD.SaveDirectory, and Write_file2 writes
        /// only once it is non-empty.
        /// </summary>
        public void Write_file() {
            SaveFileDialog save = new SaveFileDialog {
                FileName = "",
                InitialDirectory = @"",
                Filter = "csvファイル|*.csv|すべてのファイル(*.*)|*.*",
                Title = "保存先のファイルを選択してください",
            };

            // OKボタンがクリックされたとき
            if (save.ShowDialog() == DialogResult.OK) {
                // 方向入れ確認に再利用する為に取得しておく処理
                MainD.SaveDirectory = Path.GetDirectoryName(save.FileName);

                // ファイル処理
                using (StreamWriter file = new StreamWriter(save.FileName, false, System.Text.Encoding.GetEncoding("SHIFT_JIS"))) {
                    if (MainD.Title != "") {
                        // The title is CSV-quoted: inner quotes are doubled and the whole is
                        // wrapped, e.g. a"b becomes "a""b". An empty title writes no line.
                        string tt = MainD.Title.Replace("\"", "\"\"");
                        tt = "\"" + tt + "\"";
                        file.WriteLine(tt);
                    }
                    file.WriteLine("パネルサイズ");
                    foreach (InPanel row in MainD.Gmn_Panel_list) {
                        file.WriteLine($"{row.Height},{row.Width},{row.Money},{row.Limit}");
                    }
                    // The same marker line is written again, ahead of the cut-width and mode line.
                    file.WriteLine("パネルサイズ");
                    // The mode is 0 or 1 from TYfree, and 2 whenever KTYfree is set, regardless of
                    // TYfree.
                    int tn = (MainD.TYfree == false) ? 0 : 1;
                    if (MainD.KTYfree == true) { tn = 2; }
                    file.WriteLine($"{MainD.Cut_Width},{tn}");
                    foreach (InData row in MainD.CutData_list) {
                        string cc = "";
                        if (row.Comment != "") {
                            cc = row.Comment.Replace("\"", "\"\"");
                            cc = "\"" + cc + "\"";
                        }
                        // With KTYfree, each row gets a fifth column, 1 or 0 from KTY. An empty
                        // comment leaves an empty field, e.g. 1200,600,2,.
                        if (MainD.KTYfree == true) {
                            int kk = (row.KTY == false) ? 0 : 1;
                            file.WriteLine($"{row.Height},{row.Width},{row.Count},{cc},{kk}");
                        } else {
                            file.WriteLine($"{row.Height},{row.Width},{row.Count},{cc}");
                        }
                    }
                    file.Close();
                }
            }
        }

        public void Write_file2() {
            // An empty SaveDirectory means no file has been saved yet, so there is no folder to
            // write into.
            if (MainD.SaveDirectory == "") {
                return;
            }

            // エラーは無視する。
            string old_file = MainD.SaveDirectory + @"\LastCutData.csv";
            // The file is overwritten each time, and any exception is dropped, so the caller gets
            // no sign of failure.
            try {
                // ファイル処理
                using (StreamWriter file = new StreamWriter(old_file, false, System.Text.Encoding.GetEncoding("SHIFT_JIS"))) {
                    if (MainD.Title != "") {
                        string tt = MainD.Title.Replace("\"", "\"\"");
                        tt = "\"" + tt + "\"";
                        file.WriteLine(tt);
                    }
                    file.WriteLine("パネルサイズ");
                    foreach (InPanel row in MainD.Gmn_Panel_list) {
                        file.WriteLine($"{row.Height},{row.Width},{row.Money},{row.Limit}");
                    }
                    file.WriteLine("パネルサイズ");
                    int tn = (MainD.TYfree == false) ? 0 : 1;
                    if (MainD.KTYfree == true) { tn = 2; }
                    file.WriteLine($"{MainD.Cut_Width},{tn}");
                    foreach (InData row in MainD.CutData_list) {
                        string cc = "";
                        if (row.Comment != "") {
                            cc = row.Comment.Replace("\"", "\"\"");
                            cc = "\"" + cc + "\"";
                        }
                        if (MainD.KTYfree == true) {
                            int kk = (row.KTY == false) ? 0 : 1;
                            file.WriteLine($"{row.Height},{row.Width},{row.Count},{cc},{kk}");
                        } else {
                            file.WriteLine($"{row.Height},{row.Width},{row.Count},{cc}");
                        }
                    }
                }
            } catch {
                // Exception        --->       何もしない
            }
        }
    }
}
