namespace パネルカット案内人 {
    /// <summary>
    /// プログラム全体で共有するデータ
    /// </summary>
    internal static class MainD {
        #region 入力データ
        public static string Title = "";                                      // タイトル
        public static List<InData> CutData_list = new List<InData>();         // カットする部品
        public static List<InPanel> Panel_list = new List<InPanel>();         // 割付に使うパネル（Pid の添字）
        public static List<InPanel> Gmn_Panel_list = new List<InPanel>();     // 画面のパネル行
        public static float Cut_Width;                                        // 切りしろ
        public static bool TYfree;                                            // 全部品の回転可（モード1）
        public static bool KTYfree;                                           // 部品ごとの回転指定（モード2）
        public static string SaveDirectory = "";                              // 最後に保存したフォルダ
        #endregion

        #region 割付
        public static double TotalBuhin;                                      // 全部品の面積合計
        public static bool Kakaku;                                            // 金額で比較する
        #endregion

        #region 表示・印刷データ
        public static List<Disp_AllocD> Disp_AllocData_list = new List<Disp_AllocD>();
        public static List<int> Occupancy = new List<int>();                  // 使用面積（％）
        public static string Panel_Title = "";
        public static List<string> Panel_info = new List<string>();
        public static string Cutsize_Title = "";
        public static List<string> Cutsize_info = new List<string>();
        public static string Cutsize_Total = "";
        public static string Footer_Text = "";
        public static int Header_type;                                        // 0:日付なし
        public static bool Double_Line;                                       // 寸法表を2列
        public static bool Right_shift;                                       // 右から配置
        public static bool Cut_Price2;                                        // 合計を印刷
        #endregion
    }
}
