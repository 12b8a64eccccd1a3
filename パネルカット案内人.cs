/*
 * Manages a parts list of up to 100 rows and a panel-size grid, and turns them into panel cut
 * drawings. Each part row lives at the same index in five parallel arrays, which are shown in a
 * fixed 100-item list view. Get_GmnData copies the screen and those arrays into MainD, and
 * Disp_GmnData does the reverse after a file is read. A cut runs in order: Start_Cut checks the
 * input, a dialog returns a plan, Set_DispData groups it and builds the tables, Set_Layout picks
 * the scale and page layout, and Draw_Gmn draws the bitmap. Make_Print reuses the layout fields
 * that Set_Layout last set.
 */
namespace パネルカット案内人 {
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class パネルカット案内人 : Form {

        #region 変数定義
        /// <summary>
        /// 部品の入力行数
        /// </summary>
        internal const int RowMax = 100;
        /// <summary>
        /// Index i across 縦, 横, 枚数, コメント and 回転 is one part row, so every edit, paste and display
        /// step must touch all five arrays at the same index to keep rows aligned.
        /// </summary>
        internal float[] 縦 = new float[RowMax];
        internal float[] 横 = new float[RowMax];
        internal int[] 枚数 = new int[RowMax];
        /// <summary>
        /// Starts as empty strings, not null, because Empty_Row compares each entry with "" and
        /// Disp_Buhin shows it as is.
        /// </summary>
        internal string[] コメント = Enumerable.Repeat("", RowMax).ToArray();
        internal bool[] 回転 = new bool[RowMax];
        #endregion

        #region 表示レイアウト（印刷も同じ値を使う）
        /// <summary>
        /// 画面1ページの大きさ（A4 縦と同じ形）
        /// </summary>
        const int GmnWidth = 600;
        /// <summary>
        /// Integer math gives 600 * 297 / 210 = 848, which is the A4 portrait ratio.
        /// </summary>
        internal int GmnHeight = GmnWidth * 297 / 210;
        /// <summary>
        /// Ycount is the number of panels side by side (1 or 2) and Tcount is the number of panel
        /// rows per page, both set by Set_Layout.
        /// </summary>
        internal int Ycount = 1;
        internal int Tcount = 1;
        internal float DScale = 1;
        internal float MaxPanelHeight;
        internal float MaxPanelWidth;
        /// <summary>
        /// Height of one text line, measured in Set_Layout; each panel row leaves room for four
        /// such lines.
        /// </summary>
        private float LineDot;
        #endregion

        public パネルカット案内人(string[] args) {
            InitializeComponent();
            comboBox_Kaiten.SelectedIndex = 0;
            // Creates exactly RowMax items with six empty subitems, because Disp_Buhin indexes
            // Items[i] and SubItems[0..5] directly.
            for (int i = 0; i < RowMax; i++) {
                listView_Buhin.Items.Add(new ListViewItem(new string[6]));
            }
            Disp_Buhin();

            // ファイルを指定して起動された場合は開く
            if (args.Length > 0 && File.Exists(args[0])) {
                // If the file is not recognized, Open_File warns and the form stays blank.
                Open_File(args[0]);
            }
        }

        #region 画面とデータ
        /// <summary>
        /// 画面の入力を MainD に取り込む
        /// </summary>
        internal void Get_GmnData() {
            MainD.Title = textBox_Title.Text;
            MainD.Footer_Text = textBox_Footer.Text;
            MainD.Right_shift = 右から配置ToolStripMenuItem.Checked;
            MainD.Double_Line = 寸法表を2列ToolStripMenuItem.Checked;
            MainD.Header_type = 日付を印刷ToolStripMenuItem.Checked ? 1 : 0;
            MainD.Cut_Price2 = 合計を印刷ToolStripMenuItem.Checked;
            // InPanel, InData の面積は切りしろを読むので先に設定する
            MainD.Cut_Width = ToFloat(textBox_CutWidth.Text);
            int mode = comboBox_Kaiten.SelectedIndex;
            MainD.TYfree = mode == 1;
            MainD.KTYfree = mode == 2;

            MainD.Gmn_Panel_list = new List<InPanel>();
            foreach (DataGridViewRow row in dataGridView_Panel.Rows) {
                if (row.IsNewRow) {
                    continue;
                }
                // Every cell goes through ToFloat, so blanks become 0, and the limit is cut to an
                // int, e.g. "3.7" becomes 3.
                MainD.Gmn_Panel_list.Add(new InPanel(ToFloat(row.Cells[0].Value), ToFloat(row.Cells[1].Value),
                    ToFloat(row.Cells[2].Value), (int)ToFloat(row.Cells[3].Value)));
            }
            // Gmn_Panel_list keeps every grid row, zeros included, so the grid can be shown again
            // exactly as typed. The calculation uses only Panel_list, so a Pid can differ from the
            // grid row number when a zero row is dropped.
            MainD.Panel_list = MainD.Gmn_Panel_list.Where(p => p.Height > 0 && p.Width > 0).ToList();

            MainD.CutData_list = new List<InData>();
            for (int i = 0; i < RowMax; i++) {
                // Incomplete rows are skipped, but the row index i is kept as the ID, so labels
                // show the list row. For example, if only rows 0 and 2 are filled, the parts are
                // labeled No.1 and No.3.
                if (縦[i] > 0 && 横[i] > 0 && 枚数[i] > 0) {
                    // kty is 1 for every part in mode 1, only for checked parts in mode 2, and
                    // never in mode 0.
                    int kty = (mode == 1 || (mode == 2 && 回転[i])) ? 1 : 0;
                    MainD.CutData_list.Add(new InData(i, 縦[i], 横[i], 枚数[i], コメント[i], kty));
                }
            }
        }

        /// <summary>
        /// MainD の内容を画面に表示する
        /// </summary>
        private void Disp_GmnData() {
            textBox_Title.Text = MainD.Title;
            textBox_CutWidth.Text = MainD.Cut_Width.ToString();
            // Reverses the mapping from Get_GmnData; KTYfree wins if both flags are set.
            comboBox_Kaiten.SelectedIndex = MainD.KTYfree ? 2 : (MainD.TYfree ? 1 : 0);

            dataGridView_Panel.Rows.Clear();
            foreach (InPanel p in MainD.Gmn_Panel_list) {
                dataGridView_Panel.Rows.Add(p.Height.ToString(), p.Width.ToString(), p.Money.ToString(), p.Limit.ToString());
            }

            // Clears all rows first so rows left over from earlier data do not survive a load.
            Array.Clear(縦, 0, RowMax);
            Array.Clear(横, 0, RowMax);
            Array.Clear(枚数, 0, RowMax);
            Array.Clear(回転, 0, RowMax);
            for (int i = 0; i < RowMax; i++) {
                コメント[i] = "";
            }
            // Loaded parts fill rows 0, 1, 2 in order, and any parts beyond RowMax are dropped.
            for (int i = 0; i < MainD.CutData_list.Count && i < RowMax; i++) {
                InData d = MainD.CutData_list[i];
                縦[i] = d.Height;
                横[i] = d.Width;
                枚数[i] = d.Count;
                コメント[i] = d.Comment;
                // The rotation mark is kept only in per-part mode.
                回転[i] = MainD.KTYfree && d.KTY;
            }
            Disp_Buhin();
        }

        /// <summary>
        /// 部品の一覧を表示する
        /// </summary>
        private void Disp_Buhin() {
            listView_Buhin.BeginUpdate();
            for (int i = 0; i < RowMax; i++) {
                ListViewItem item = listView_Buhin.Items[i];
                // Zero values are shown blank so unused rows look empty.
                item.SubItems[0].Text = (i + 1).ToString();
                item.SubItems[1].Text = 縦[i] == 0 ? "" : 縦[i].ToString();
                item.SubItems[2].Text = 横[i] == 0 ? "" : 横[i].ToString();
                item.SubItems[3].Text = 枚数[i] == 0 ? "" : 枚数[i].ToString();
                item.SubItems[4].Text = コメント[i];
                item.SubItems[5].Text = 回転[i] ? "○" : "";
            }
            listView_Buhin.EndUpdate();
        }

        private static float ToFloat(object value) {
            // When parsing fails f stays 0, so null, blank or non-numeric input all become 0.
            float.TryParse(Convert.ToString(value), out float f);
            return f;
        }

        private bool Empty_Row(int i) {
            // The rotation flag is ignored here, so a row with only 回転 set still counts as empty.
            return 縦[i] == 0 && 横[i] == 0 && 枚数[i] == 0 && コメント[i] == "";
        }

        /// <summary>
        /// 選んだ行、無ければ -1
        /// </summary>
        private int Sel_Row() {
            // With several rows selected, only the first one is used.
            return listView_Buhin.SelectedIndices.Count > 0 ? listView_Buhin.SelectedIndices[0] : -1;
        }

        /// <summary>
        /// 最初の空き行、無ければ -1
        /// </summary>
        private int First_Empty() {
            for (int i = 0; i < RowMax; i++) {
                if (Empty_Row(i)) {
                    return i;
                }
            }
            return -1;
        }
        #endregion

        #region 部品の入力
        private void listView_Buhin_SelectedIndexChanged(object sender, EventArgs e) {
            int i = Sel_Row();
            if (i < 0) {
                return;
            }
            textBox_Tate.Text = listView_Buhin.Items[i].SubItems[1].Text;
            textBox_Yoko.Text = listView_Buhin.Items[i].SubItems[2].Text;
            textBox_Maisu.Text = listView_Buhin.Items[i].SubItems[3].Text;
            textBox_Comment.Text = コメント[i];
            checkBox_Kaiten.Checked = 回転[i];
        }

        private void button_Touroku_Click(object sender, EventArgs e) {
            // All three fields must parse or nothing is stored. Zero or negative values are
            // accepted here but dropped later by Get_GmnData.
            if (!float.TryParse(textBox_Tate.Text, out float h) || !float.TryParse(textBox_Yoko.Text, out float w)
                || !int.TryParse(textBox_Maisu.Text, out int n)) {
                MessageBox.Show("縦・横・枚数に数値を入力してください。", "登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Overwrites the selected row, or else fills the first empty row; if neither exists,
            // nothing happens.
            int i = Sel_Row();
            if (i < 0) {
                i = First_Empty();
            }
            if (i < 0) {
                return;
            }
            縦[i] = h;
            横[i] = w;
            枚数[i] = n;
            コメント[i] = textBox_Comment.Text;
            回転[i] = checkBox_Kaiten.Checked;
            Disp_Buhin();
        }
        #endregion

        #region 編集メニュー
        private void 行挿入IToolStripMenuItem_Click(object sender, EventArgs e) {
            Insert_Row(Sel_Row());
        }

        private void 行削除DToolStripMenuItem_Click(object sender, EventArgs e) {
            Delete_Row(Sel_Row());
        }

        private void 貼り付けVToolStripMenuItem_Click(object sender, EventArgs e) {
            string msg = Paste_Rows();
            if (msg != "") {
                MessageBox.Show(msg, "貼り付け", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 指定行に空行を挿入する
        /// </summary>
        internal void Insert_Row(int index) {
            // -1 from Sel_Row means no row is selected.
            if (index < 0) {
                return;
            }
            // Walks back to the last row that holds data.
            int last = RowMax - 1;
            while (last >= 0 && Empty_Row(last)) {
                last--;
            }
            // 最終行まで埋まっている場合は挿入できない
            if (last >= RowMax - 1) {
                MessageBox.Show("これ以上行を挿入できません。", "行挿入", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Every array gets the same call with the same index and last row, which keeps them
            // parallel.
            Utility.InsertArray(縦, index, last);
            Utility.InsertArray(横, index, last);
            Utility.InsertArray(枚数, index, last);
            Utility.InsertArray(コメント, index, last);
            Utility.InsertArray(回転, index, last);
            Disp_Buhin();
        }

        /// <summary>
        /// 指定行を削除する
        /// </summary>
        internal void Delete_Row(int index) {
            if (index < 0) {
                return;
            }
            // Every array is changed at the same index, as in Insert_Row.
            Utility.RemoveArray(縦, index);
            Utility.RemoveArray(横, index);
            Utility.RemoveArray(枚数, index);
            Utility.RemoveArray(コメント, index);
            Utility.RemoveArray(回転, index);
            Disp_Buhin();
        }

        /// <summary>
        /// クリップボードの行を選んだ行（無ければ最初の空き行）から貼り付ける
        /// </summary>
        /// <returns>数値でない行の知らせ（無ければ ""）</returns>
        internal string Paste_Rows() {
            List<string> rows = new List<string>();
            // The return value is used below as the column count for each line.
            int cols = Utility.GetClipboard(rows);
            int r = Sel_Row();
            if (r < 0) {
                r = First_Empty();
            }

            // 列の並びはファイルと同じ：縦, 横, 枚数, コメント, 回転
            List<string> bad = new List<string>();
            // Stops when the clipboard lines run out, when the form's last row is passed, or at
            // once if there is no start row (r is -1).
            for (int k = 0; k < rows.Count && r >= 0 && r < RowMax; k++) {
                string[] c = rows[k].Split('\t');
                // m is the number of usable fields: the smallest of cols, this line's field count,
                // and 5. For example, "900\t600" with cols 2 gives m = 2, so height and width
                // change and the count is kept.
                int m = Math.Min(Math.Min(cols, c.Length), 5);
                // Starts from the row's current values, so columns missing from the clipboard
                // leave the existing data untouched.
                float h = 縦[r], w = 横[r];
                int n = 枚数[r];
                if ((m > 0 && !float.TryParse(c[0], out h)) || (m > 1 && !float.TryParse(c[1], out w))
                    || (m > 2 && !int.TryParse(c[2], out n))) {
                    bad.Add((k + 1).ToString());
                    // A rejected line does not advance r, so the next valid line fills the same
                    // form row.
                    continue;
                }
                縦[r] = h;
                横[r] = w;
                枚数[r] = n;
                if (m > 3) {
                    コメント[r] = c[3];
                }
                if (m > 4) {
                    // Only the text "1" turns rotation on; any other value turns it off.
                    回転[r] = c[4].Trim() == "1";
                }
                r++;
            }
            Disp_Buhin();

            if (bad.Count == 0) {
                return "";
            }
            // The listed numbers are 1-based clipboard line numbers, not form rows.
            return $"数値でない行（{string.Join(", ", bad)} 行目）は貼り付けませんでした。";
        }
        #endregion

        #region 計算メニュー
        private void 自動カットAToolStripMenuItem_Click(object sender, EventArgs e) {
            string msg = Start_Cut();
            if (msg != "") {
                MessageBox.Show(msg, "自動カット", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            List<Panel_AllocD> plan;
            // Cancelling the dialog keeps the previous drawing.
            using (自動カット dlg = new 自動カット()) {
                if (dlg.ShowDialog(this) != DialogResult.OK) {
                    return;
                }
                plan = dlg.Result;
            }
            if (plan.Count == 0) {
                MessageBox.Show("パネルの枚数が足りないため、割り付けできません。", "自動カット", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The order matters: Set_Layout reads Disp_AllocData_list, and Draw_Gmn reads
            // Occupancy and Panel_info, all of which Set_DispData builds.
            Set_DispData(plan);
            Set_Layout();
            Draw_Gmn();
            印刷PToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// 画面を取り込んで割付の準備をする
        /// </summary>
        /// <returns>割付できない理由（無ければ ""）</returns>
        internal string Start_Cut() {
            Get_GmnData();
            MainD.TotalBuhin = MainD.CutData_list.Sum(d => d.BMen * d.Count);
            // 全パネルに金額があれば金額で、無ければ面積で比べる
            MainD.Kakaku = MainD.Panel_list.All(p => p.Money > 0);
            // Write_file2 runs before the checks below, so it runs even when the cut is refused.
            new SaveFile_Write().Write_file2();

            if (MainD.Panel_list.Count == 0) {
                return "パネルサイズを入力してください。";
            }
            if (MainD.CutData_list.Count == 0) {
                return "カット寸法を入力してください。";
            }
            for (int bid = 0; bid < MainD.CutData_list.Count; bid++) {
                // Every part must fit at least one panel; the message shows the part's list row
                // number.
                if (!Enumerable.Range(0, MainD.Panel_list.Count).Any(pid => Utility.Buhin_in_Panel(pid, bid))) {
                    return $"No.{MainD.CutData_list[bid].ID + 1} の部品はどのパネルにも入りません。";
                }
            }
            return "";
        }

        /// <summary>
        /// 割付結果から表示・印刷用のデータを作る
        /// </summary>
        internal void Set_DispData(List<Panel_AllocD> plan) {
            // 同じ並びが続くパネルは1枚にまとめて枚数を数える
            PanelComparer comparer = new PanelComparer();
            MainD.Disp_AllocData_list = new List<Disp_AllocD>();
            for (int i = 0; i < plan.Count; i++) {
                // Only neighboring panels are compared, so equal panels separated by a different
                // one stay separate entries.
                if (i > 0 && comparer.Equals(plan[i - 1], plan[i])) {
                    MainD.Disp_AllocData_list.Last().Cnt++;
                    continue;
                }
                MainD.Disp_AllocData_list.Add(new Disp_AllocD { AllocData_list = plan[i].AllocData_list, Pid = plan[i].Pid, Cnt = 1 });
            }

            // 使用面積（部品もパネルも切りしろ1つ分を含む）
            MainD.Occupancy = MainD.Disp_AllocData_list.Select(d => {
                InPanel p = MainD.Panel_list[d.Pid];
                // For example, a 1820 x 910 panel with a 3 cut width gives 1823 * 913 = 1,664,399.
                // The percentage is truncated, so only full use gives exactly 100, which Draw_Gmn
                // shows with a solid outline.
                double all = (double)(p.Height + MainD.Cut_Width) * (p.Width + MainD.Cut_Width);
                double used = d.AllocData_list.Sum(a => (double)a.Height * a.Width);
                return used >= all ? 100 : (int)(used * 100 / all);
            }).ToList();

            // パネルサイズ表
            int[] cnt = new int[MainD.Panel_list.Count];
            foreach (Disp_AllocD d in MainD.Disp_AllocData_list) {
                cnt[d.Pid] += d.Cnt;
            }
            // used_p and used_c are both in ascending Pid order, so index i refers to the same
            // panel in both.
            List<InPanel> used_p = Enumerable.Range(0, cnt.Length).Where(i => cnt[i] > 0).Select(i => MainD.Panel_list[i]).ToList();
            int[] used_c = cnt.Where(c => c > 0).ToArray();
            Digit_align ph = new Digit_align(used_p.Select(p => p.Height).ToArray());
            Digit_align pw = new Digit_align(used_p.Select(p => p.Width).ToArray());
            Digit_align pc = new Digit_align(used_c);
            Digit_align pm = new Digit_align(used_p.Select(p => p.Money).ToArray());
            MainD.Panel_Title = "パネルサイズ";
            MainD.Panel_info = used_p.Select((p, i) => $"{ph.Ftext(p.Height)} x {pw.Ftext(p.Width)}  {pc.Ftext(used_c[i])}枚"
                + (MainD.Kakaku ? $"  {pm.Ctext(p.Money)}円" : "")).ToList();

            // カット寸法表
            List<InData> cd = MainD.CutData_list;
            // Each Digit_align is built from one whole column and then formats each value in that
            // column.
            Digit_align no = new Digit_align(cd.Select(d => d.ID + 1).ToArray());
            Digit_align ch = new Digit_align(cd.Select(d => d.Height).ToArray());
            Digit_align cw = new Digit_align(cd.Select(d => d.Width).ToArray());
            Digit_align cc = new Digit_align(cd.Select(d => d.Count).ToArray());
            Digit_align cm = new Digit_align(cd.Select(d => d.Comment).ToList());
            MainD.Cutsize_Title = "カット寸法";
            MainD.Cutsize_info = cd.Select(d => $"{no.Ftext(d.ID + 1)}: {ch.Ftext(d.Height)} x {cw.Ftext(d.Width)}  {cc.Ftext(d.Count)}枚  {cm.Stext(d.Comment, cm.MaxStrLen)}").ToList();
            MainD.Cutsize_Total = $"合計  {cd.Sum(d => d.Count)}枚";
        }

        /// <summary>
        /// 画面1ページ（A4 縦の形）に合わせて表示の倍率と並びを決める
        /// </summary>
        internal void Set_Layout() {
            List<InPanel> used = MainD.Disp_AllocData_list.Select(d => MainD.Panel_list[d.Pid]).ToList();
            // The cut width is added to match the panel outline drawn in Draw_Gmn.
            MaxPanelHeight = used.Max(p => p.Height) + MainD.Cut_Width;
            MaxPanelWidth = used.Max(p => p.Width) + MainD.Cut_Width;
            // Panels wider than they are tall go one per row; otherwise two go side by side.
            Ycount = MaxPanelWidth > MaxPanelHeight ? 1 : 2;
            // Takes the smaller of two limits: 85% of the page width shared by Ycount panels, and
            // 60% of the page height. For a 1823 x 913 panel: 510 / 1826 = 0.2793 and 508.8 / 1823
            // = 0.2791, so DScale is 0.2791.
            DScale = Math.Min(GmnWidth * 0.85f / (Ycount * MaxPanelWidth), GmnHeight * 0.6f / MaxPanelHeight);
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp)) {
                // The 1x1 bitmap exists only to get a Graphics object for measuring text.
                LineDot = new Draw(g, GmnHeight, GmnWidth).Text_Height("パネルサイズ");
            }
            // Counts how many panel rows, each with four text lines, fit in 80% of the page
            // height, and never less than 1.
            Tcount = Math.Max(1, (int)(GmnHeight * 0.8f / (MaxPanelHeight * DScale + LineDot * 4)));
        }

        /// <summary>
        /// カット図を画面に描く
        /// </summary>
        private void Draw_Gmn() {
            float top = GmnHeight * 0.1f;
            float left = GmnWidth * 0.1f;
            float ypitch = (GmnWidth - left) / Ycount;
            float tpitch = MaxPanelHeight * DScale + LineDot * 4;
            // Rounds up: 5 entries with Ycount 2 need 3 rows.
            int rows = (MainD.Disp_AllocData_list.Count + Ycount - 1) / Ycount;
            // The on-screen bitmap is tall enough to hold every row on one image.
            Bitmap bmp = new Bitmap(GmnWidth, (int)(top + tpitch * rows));
            using (Graphics g = Graphics.FromImage(bmp)) {
                Draw d = new Draw(g, bmp.Height, bmp.Width);
                d.Clear_Gmn();
                d.Set_scale(DScale);
                for (int i = 0; i < MainD.Disp_AllocData_list.Count; i++) {
                    Disp_AllocD dd = MainD.Disp_AllocData_list[i];
                    InPanel p = MainD.Panel_list[dd.Pid];
                    float ph = p.Height + MainD.Cut_Width;
                    float pw = p.Width + MainD.Cut_Width;
                    // Entry i goes in row i / Ycount and column i % Ycount.
                    d.Set_margin(top + tpitch * (i / Ycount), left + ypitch * (i % Ycount));
                    d.FillBox(0, 0, ph, pw);
                    if (MainD.Occupancy[i] == 100) {
                        d.DrawBox(0, 0, ph, pw);
                    } else {
                        d.DrawBoxDot(0, 0, ph, pw);
                    }
                    if (dd.Cnt > 1) {
                        d.DrawOverlapping(dd.Cnt, 0, 0, ph, pw, false);
                    }
                    // Panel sizes are labeled only when more than one size is used.
                    if (MainD.Panel_info.Count > 1) {
                        d.DrawPanelsize(p.Height, p.Width, MaxPanelWidth);
                    }
                    foreach (AllocD a in dd.AllocData_list) {
                        d.ClearBox(a.X, a.Y, a.Height, a.Width);
                        d.DrawBox(a.X, a.Y, a.Height, a.Width);
                        // Allocated sizes include the cut width, so it is subtracted for the
                        // labels. a.ID indexes CutData_list, and the label shows that part's list
                        // row number.
                        d.DrawSize(a.X, a.Y, a.Height, a.Width, (a.Height - MainD.Cut_Width).ToString(),
                            (a.Width - MainD.Cut_Width).ToString(), (MainD.CutData_list[a.ID].ID + 1).ToString());
                    }
                }
            }
            // Disposes the old image before replacing it.
            pictureBox_Gmn.Image?.Dispose();
            pictureBox_Gmn.Image = bmp;
        }
        #endregion

        #region ファイルメニュー
        private void 開くOToolStripMenuItem_Click(object sender, EventArgs e) {
            using (OpenFileDialog open = new OpenFileDialog {
                Filter = "csvファイル|*.csv|すべてのファイル(*.*)|*.*",
                Title = "開くファイルを選択してください",
            }) {
                if (open.ShowDialog() == DialogResult.OK) {
                    Open_File(open.FileName);
                }
            }
        }

        /// <summary>
        /// ファイルを読み込んで画面に表示する
        /// </summary>
        internal void Open_File(string path) {
            if (!new OpenFile_Read().Read_file(path)) {
                MessageBox.Show($"{path}\r\nはパネルカット案内人のファイルではありません。", "開く", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Disp_GmnData();
        }

        private void 名前を付けて保存AToolStripMenuItem_Click(object sender, EventArgs e) {
            // Refreshes MainD from the screen before writing.
            Get_GmnData();
            new SaveFile_Write().Write_file();
        }

        private void 印刷PToolStripMenuItem_Click(object sender, EventArgs e) {
            Make_Print().Print_Result();
        }

        /// <summary>
        /// 画面を取り込み、画面の表示レイアウトで印刷を用意する（印刷ごとに新しく作る）
        /// </summary>
        internal Print_Document Make_Print() {
            // MainD is refreshed, but the layout fields copied below come from the last Set_Layout
            // run.
            Get_GmnData();
            return new Print_Document {
                Ycount = Ycount,
                Tcount = Tcount,
                DScale = DScale,
                GmnHeight = GmnHeight,
                MaxPanelHeight = MaxPanelHeight,
                MaxPanelWidth = MaxPanelWidth,
            };
        }
        #endregion
    }
}
