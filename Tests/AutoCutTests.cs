namespace パネルカット案内人.Tests {
    public class AutoCutTests {
        /// <summary>
        /// The main form filled as a user would: panel rows, kerf, mode 2 and part rows.
        /// </summary>
        internal static パネルカット案内人 Form(string[] panels, params string[] parts) {
            var f = new パネルカット案内人(new string[0]);
            var grid = (DataGridView)f.Controls.Find("dataGridView_Panel", true)[0];
            foreach (string p in panels) {
                grid.Rows.Add(p.Split(','));
            }
            f.Controls.Find("textBox_CutWidth", true)[0].Text = "3";
            ((ComboBox)f.Controls.Find("comboBox_Kaiten", true)[0]).SelectedIndex = 2;
            for (int i = 0; i < parts.Length; i++) {
                string[] c = parts[i].Split(',');
                f.縦[i] = float.Parse(c[0]);
                f.横[i] = float.Parse(c[1]);
                f.枚数[i] = int.Parse(c[2]);
                f.回転[i] = c[3] == "1";
            }
            return f;
        }

        [Fact]
        public void AutoCut_PlacesEveryPartOnce_OnTwoPanels() {
            using (var f = Form(new[] { "910,1820,0,0" }, "400,600,5,1", "300,200,10,1", "450,450,2,0")) {
                Assert.Equal("", f.Start_Cut());
                List<Panel_AllocD> plan;
                using (var dlg = new 自動カット()) {
                    Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                    plan = dlg.Result;
                }
                Assert.Equal(2, plan.Count);
                var all = plan.SelectMany(p => p.AllocData_list).ToList();
                Assert.Equal(new[] { 5, 10, 2 }, Enumerable.Range(0, 3).Select(id => all.Count(a => a.ID == id)));
                foreach (var page in plan) {
                    InPanel panel = MainD.Panel_list[page.Pid];
                    var list = page.AllocData_list;
                    foreach (var a in list) {
                        InData d = MainD.CutData_list[a.ID];
                        Assert.True(a.X >= 0 && a.Y >= 0 && a.X + a.Width <= panel.Width + 3 && a.Y + a.Height <= panel.Height + 3);
                        Assert.Contains((a.Height - 3, a.Width - 3), new[] { (d.Height, d.Width), d.KTY ? (d.Width, d.Height) : (d.Height, d.Width) });
                    }
                    for (int i = 0; i < list.Count; i++)
                        for (int j = i + 1; j < list.Count; j++)
                            Assert.False(list[i].X < list[j].X + list[j].Width && list[j].X < list[i].X + list[i].Width
                                && list[i].Y < list[j].Y + list[j].Height && list[j].Y < list[i].Y + list[i].Height);
                }
            }
        }

        [Fact]
        public void AutoCut_KeepsThePanelStockLimit() {
            // 16 parts fill two 910 x 1820 panels, but only one is in stock.
            using (var f = Form(new[] { "910,1820,0,1", "1220,2440,0,0" }, "450,450,16,0")) {
                Assert.Equal("", f.Start_Cut());
                using (var dlg = new 自動カット()) {
                    dlg.ShowDialog();
                    Assert.Equal(1, dlg.Result.Count(p => p.Pid == 0));
                }
            }
        }

        [Fact]
        public void AutoCut_LeavesOutPanelsThatNoPartIsCutFrom() {
            // The 400 x 500 part fits only the larger panel, so the search passes empty smaller ones.
            using (var f = Form(new[] { "300,1100,0,0", "700,1400,0,0" }, "197,97,1,0", "297,397,3,1", "397,497,1,0")) {
                Assert.Equal("", f.Start_Cut());
                using (var dlg = new 自動カット()) {
                    dlg.ShowDialog();
                    Assert.Equal(new[] { 0, 0, 1 }, dlg.Result.Select(p => p.Pid));
                    Assert.DoesNotContain(dlg.Result, p => p.AllocData_list.Count == 0);
                }
            }
        }

        static Panel_AllocD Page(int pid, params AllocD[] a) => new Panel_AllocD { Pid = pid, AllocData_list = a.ToList() };

        [Fact]
        public void DispData_GroupsEqualRuns_AndFullPanelIs100() {
            using (var f = Form(new[] { "97,197,0,0" }, "100,50,4,0", "10,10,1,0")) {
                f.Get_GmnData();
                AllocD Half(float x) => new AllocD { X = x, Y = 0, Height = 100, Width = 50, ID = 0 };
                var full = Page(0, Half(0), Half(50), Half(100), Half(150));
                f.Set_DispData(new List<Panel_AllocD> { full, full.DeepCopy(), Page(0, Half(0)), Page(0, Half(0)), Page(0, new AllocD { Height = 13, Width = 13, ID = 1 }) });
                Assert.Equal(new[] { 2, 2, 1 }, MainD.Disp_AllocData_list.Select(d => d.Cnt));
                Assert.Equal(new[] { 100, 25, 0 }, MainD.Occupancy);
            }
        }

        [Fact]
        public void StartCut_StopsOnMissingInputOrAPartTooLarge() {
            using (var f = Form(new string[0], "100,100,1,0")) {
                Assert.Contains("パネルサイズ", f.Start_Cut());
            }
            using (var f = Form(new[] { "910,1820,0,0" })) {
                Assert.Contains("カット寸法", f.Start_Cut());
            }
            using (var f = Form(new[] { "910,1820,0,0", "600,2440,0,0" }, "100,100,1,0", "1000,800,1,1", "2000,500,1,0")) {
                Assert.Contains("No.3", f.Start_Cut());
                f.回転[2] = true;
                Assert.Equal("", f.Start_Cut());
            }
        }

        class Cost : AutoCutBase {
            public int Compare(List<Panel_AllocD> a, List<Panel_AllocD> b) => Good_Result(a, b);
        }

        [Fact]
        public void Plans_CompareByPrice_WhenEveryPanelHasOne_ElseByArea() {
            var small = new List<Panel_AllocD> { Page(0) };
            var large = new List<Panel_AllocD> { Page(1) };
            using (var f = Form(new[] { "910,1820,3000,0", "1220,2440,2000,0" }, "100,100,1,0")) {
                f.Start_Cut();
                Assert.True(MainD.Kakaku);
                Assert.Equal(1, new Cost().Compare(small, large));
            }
            using (var f = Form(new[] { "910,1820,3000,0", "1220,2440,0,0" }, "100,100,1,0")) {
                f.Start_Cut();
                Assert.False(MainD.Kakaku);
                Assert.Equal(-1, new Cost().Compare(small, large));
            }
        }
    }
}
