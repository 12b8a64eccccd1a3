/*
 * Handles the form's help-menu actions: opening a compiled HTML help file kept beside the running
 * assembly, and showing a fixed about box, plus releasing the form's component container when the
 * form is disposed.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace パネルカット案内人
{
    public partial class パネルカット案内人 : Form
    {
        private void トピックの検索HToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Resolving from the assembly's folder rather than the working directory finds the
            // help file however the program is launched.
            string helpFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "BCAHelp.chm");
            Help.ShowHelp(this, helpFilePath);
        }

        private void バージョン情報AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string message = "棒材カット案内人 Version 3.3 \r\n\r\nCopyright(C) 2026 Taro Yamada";
            string caption = "バージョン情報";
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal; the finalizer path
            // (disposing false) must not touch other objects.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
