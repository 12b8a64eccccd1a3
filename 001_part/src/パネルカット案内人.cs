namespace パネルカット案内人 {
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class パネルカット案内人 : Form {
        public パネルカット案内人(string[] args) {
            InitializeComponent();
        }
    }
}
