namespace パネルカット案内人 {
    internal static class Program {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            // Must run before any form is created.
            ApplicationConfiguration.Initialize();
            Application.Run(new パネルカット案内人(args));
        }
    }
}
