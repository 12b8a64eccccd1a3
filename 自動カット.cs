/*
 * Runs the automatic allocation of all parts to panels on a background worker while this dialog
 * shows progress. Showing the form starts the worker. The worker computes per-panel limits and
 * passes them to AllWariateClass. On completion the dialog closes, with Cancel on error or
 * cancellation and OK with Result filled otherwise.
 */
namespace パネルカット案内人 {
    /// <summary>
    /// 自動カットの実行画面（バックグラウンドで全割当てを行う）
    /// </summary>
    public partial class 自動カット : Form {
        /// <summary>
        /// 部品を試す順（CutData_list の添字、面積の大きい順）
        /// </summary>
        public int[] Mlist;
        /// <summary>
        /// 割付結果
        /// </summary>
        internal List<Panel_AllocD> Result = new List<Panel_AllocD>();

        public 自動カット() {
            InitializeComponent();
            // Largest BMen first: BMen values 5, 9, 2 give Mlist {1, 0, 2}, and equal areas keep
            // list order.
            Mlist = Enumerable.Range(0, MainD.CutData_list.Count)
                .OrderByDescending(i => MainD.CutData_list[i].BMen).ToArray();
        }

        private void 自動カット_Shown(object sender, EventArgs e) {
            backgroundWorker1.RunWorkerAsync();
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            // 枚数の指定が無いパネルは全部品数まで使える（1枚に1部品は入る）
            int all = MainD.CutData_list.Sum(d => d.Count);
            // A Limit of zero or less means unlimited: with part counts 3 and 4, such a panel gets
            // 7.
            int[] panelplan = MainD.Panel_list.Select(p => p.Limit > 0 ? p.Limit : all).ToArray();
            e.Result = new AllWariateClass(backgroundWorker1, panelplan, this).AllWariate();
            if (backgroundWorker1.CancellationPending) {
                e.Cancel = true;
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            if ((e.UserState as string) == "Work3") {
                label1.Text = $"計算中です。あと {e.ProgressPercentage} 秒";
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            if (e.Error != null) {
                MessageBox.Show(e.Error.Message, "自動カット", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
                return;
            }
            // Return before reading e.Result, because reading it after cancellation throws.
            if (e.Cancelled) {
                DialogResult = DialogResult.Cancel;
                return;
            }
            Result = (List<Panel_AllocD>)e.Result;
            DialogResult = DialogResult.OK;
        }

        private void button_Cancel_Click(object sender, EventArgs e) {
            // The dialog closes only when the worker finishes, so the button is disabled to block
            // repeated requests.
            button_Cancel.Enabled = false;
            backgroundWorker1.CancelAsync();
        }
    }
}
