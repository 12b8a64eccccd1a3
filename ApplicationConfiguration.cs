namespace パネルカット案内人 {
    /// <summary>
    /// net48 では生成されないアプリケーション初期化の代わり
    /// </summary>
    internal static class ApplicationConfiguration {
        public static void Initialize() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
