namespace パネルカット案内人.Tests {
    public class PrintTests {
        static Panel_AllocD Page(int pid, params int[] ids) => new Panel_AllocD {
            Pid = pid,
            AllocData_list = ids.Select((id, i) => new AllocD { X = 0, Y = i * 400, Height = 303, Width = 403, ID = id }).ToList(),
        };

        static パネルカット案内人 Planned() {
            var f = AutoCutTests.Form(new[] { "910,1820,1500,1", "1220,2440,2600,0" }, "300,400,2,0", "25.5,400,12,0", "100,80,1,0");
            f.Get_GmnData();
            MainD.Kakaku = true;
            MainD.CutData_list[0].Comment = "扉";
            f.Set_DispData(new List<Panel_AllocD> { Page(0, 0, 0), Page(1, 1, 2) });
            f.Set_Layout();
            return f;
        }

        [Fact]
        public void Print_GetsTheOptionsAndTheScreenLayout() {
            using (var f = Planned()) {
                foreach (string item in new[] { "寸法表を2列ToolStripMenuItem", "日付を印刷ToolStripMenuItem", "合計を印刷ToolStripMenuItem" }) {
                    f.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(m => m.Name == item).Checked = true;
                }
                f.Controls.Find("textBox_Footer", true)[0].Text = "Shop B";
                Print_Document pd = f.Make_Print();
                Assert.True(MainD.Double_Line && MainD.Cut_Price2 && !MainD.Right_shift);
                Assert.Equal(1, MainD.Header_type);
                Assert.Equal("Shop B", MainD.Footer_Text);
                Assert.Equal((f.Ycount, f.Tcount, f.DScale, f.GmnHeight), (pd.Ycount, pd.Tcount, pd.DScale, pd.GmnHeight));
                Assert.Equal((1223f, 2443f), (pd.MaxPanelHeight, pd.MaxPanelWidth));
                // The widest panel is wider than tall: one across, scaled to 85 % of the page width.
                Assert.Equal(1, pd.Ycount);
                Assert.Equal(600 * 0.85f / 2443, pd.DScale, 5);
                Assert.True(pd.Tcount >= 1);
            }
        }

        [Fact]
        public void SizeTable_LinesAreAlignedAndTotalled() {
            using (Planned()) {
                Assert.Equal(2, MainD.Panel_info.Count);
                Assert.Equal(MainD.Panel_info[0].Length, MainD.Panel_info[1].Length);
                Assert.Equal(MainD.Panel_info[0].IndexOf('x'), MainD.Panel_info[1].IndexOf('x'));
                Assert.EndsWith("2,600円", MainD.Panel_info[1]);

                Assert.Equal(3, MainD.Cutsize_info.Count);
                Assert.StartsWith("1:", MainD.Cutsize_info[0]);
                var x = MainD.Cutsize_info.Select(l => l.IndexOf('x')).Distinct();
                Assert.Single(x);
                Assert.Single(MainD.Cutsize_info.Select(l => l.IndexOf('枚')).Distinct());
                Assert.Contains("15枚", MainD.Cutsize_Total);
            }
            // Negative values keep their integer part and sign.
            var neg = new Digit_align(new[] { -2.5f, -0.5f, 1234f });
            Assert.Equal(new[] { "  -2.5", "  -0.5", "1234  " }, new[] { neg.Ftext(-2.5f), neg.Ftext(-0.5f), neg.Ftext(1234f) });
            Assert.Equal(new[] { "   -2.5", "   -0.5", "1,234  " }, new[] { neg.Ctext(-2.5f), neg.Ctext(-0.5f), neg.Ctext(1234f) });
        }

        [Fact]
        public void PanelSize_TooWideForItsFrame_StillDraws() {
            using (var bmp = new System.Drawing.Bitmap(100, 100))
            using (var g = System.Drawing.Graphics.FromImage(bmp)) {
                // The scale is not set, so no font size fits the label.
                new Draw(g, 100, 100).DrawPanelsize(910, 1820, 1820);
            }
        }

        [Fact]
        public void HelpFile_IsBesideTheProgram() {
            string dir = Path.GetDirectoryName(typeof(パネルカット案内人).Assembly.Location);
            Assert.True(File.Exists(Path.Combine(dir, "BCAHelp.chm")));
        }
    }
}
