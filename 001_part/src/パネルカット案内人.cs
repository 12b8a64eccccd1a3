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
        internal float[] 縦 = new float[RowMax];
        internal float[] 横 = new float[RowMax];
        internal int[] 枚数 = new int[RowMax];
        internal string[] コメント = Enumerable.Repeat("", RowMax).ToArray();
        internal bool[] 回転 = new bool[RowMax];
        #endregion

        public パネルカット案内人(string[] args) {
            InitializeComponent();
            comboBox_Kaiten.SelectedIndex = 0;
            for (int i = 0; i < RowMax; i++) {
                listView_Buhin.Items.Add(new ListViewItem(new string[6]));
            }
            Disp_Buhin();

            // ファイルを指定して起動された場合は開く
            if (args.Length > 0 && File.Exists(args[0])) {
                Open_File(args[0]);
            }
        }

        #region 画面とデータ
        /// <summary>
        /// 画面の入力を MainD に取り込む
        /// </summary>
        internal void Get_GmnData() {
            MainD.Title = textBox_Title.Text;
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
                MainD.Gmn_Panel_list.Add(new InPanel(ToFloat(row.Cells[0].Value), ToFloat(row.Cells[1].Value),
                    ToFloat(row.Cells[2].Value), (int)ToFloat(row.Cells[3].Value)));
            }
            MainD.Panel_list = MainD.Gmn_Panel_list.Where(p => p.Height > 0 && p.Width > 0).ToList();

            MainD.CutData_list = new List<InData>();
            for (int i = 0; i < RowMax; i++) {
                if (縦[i] > 0 && 横[i] > 0 && 枚数[i] > 0) {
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
            comboBox_Kaiten.SelectedIndex = MainD.KTYfree ? 2 : (MainD.TYfree ? 1 : 0);

            dataGridView_Panel.Rows.Clear();
            foreach (InPanel p in MainD.Gmn_Panel_list) {
                dataGridView_Panel.Rows.Add(p.Height.ToString(), p.Width.ToString(), p.Money.ToString(), p.Limit.ToString());
            }

            Array.Clear(縦, 0, RowMax);
            Array.Clear(横, 0, RowMax);
            Array.Clear(枚数, 0, RowMax);
            Array.Clear(回転, 0, RowMax);
            for (int i = 0; i < RowMax; i++) {
                コメント[i] = "";
            }
            for (int i = 0; i < MainD.CutData_list.Count && i < RowMax; i++) {
                InData d = MainD.CutData_list[i];
                縦[i] = d.Height;
                横[i] = d.Width;
                枚数[i] = d.Count;
                コメント[i] = d.Comment;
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
            float.TryParse(Convert.ToString(value), out float f);
            return f;
        }

        private bool Empty_Row(int i) {
            return 縦[i] == 0 && 横[i] == 0 && 枚数[i] == 0 && コメント[i] == "";
        }

        /// <summary>
        /// 選んだ行、無ければ -1
        /// </summary>
        private int Sel_Row() {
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
            if (!float.TryParse(textBox_Tate.Text, out float h) || !float.TryParse(textBox_Yoko.Text, out float w)
                || !int.TryParse(textBox_Maisu.Text, out int n)) {
                MessageBox.Show("縦・横・枚数に数値を入力してください。", "登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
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
            if (index < 0) {
                return;
            }
            int last = RowMax - 1;
            while (last >= 0 && Empty_Row(last)) {
                last--;
            }
            // 最終行まで埋まっている場合は挿入できない
            if (last >= RowMax - 1) {
                MessageBox.Show("これ以上行を挿入できません。", "行挿入", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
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
            int cols = Utility.GetClickBord(rows);
            int r = Sel_Row();
            if (r < 0) {
                r = First_Empty();
            }

            // 列の並びはファイルと同じ：縦, 横, 枚数, コメント, 回転
            List<string> bad = new List<string>();
            for (int k = 0; k < rows.Count && r >= 0 && r < RowMax; k++) {
                string[] c = rows[k].Split('\t');
                int m = Math.Min(Math.Min(cols, c.Length), 5);
                float h = 縦[r], w = 横[r];
                int n = 枚数[r];
                if ((m > 0 && !float.TryParse(c[0], out h)) || (m > 1 && !float.TryParse(c[1], out w))
                    || (m > 2 && !int.TryParse(c[2], out n))) {
                    bad.Add((k + 1).ToString());
                    continue;
                }
                縦[r] = h;
                横[r] = w;
                枚数[r] = n;
                if (m > 3) {
                    コメント[r] = c[3];
                }
                if (m > 4) {
                    回転[r] = c[4].Trim() == "1";
                }
                r++;
            }
            Disp_Buhin();

            if (bad.Count == 0) {
                return "";
            }
            return $"数値でない行（{string.Join(", ", bad)} 行目）は貼り付けませんでした。";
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
            Get_GmnData();
            new SaveFile_Write().Write_file();
        }
        #endregion
    }
}
