namespace パネルカット案内人.Tests {
    public class InputTests {
        static string WriteAndRead(int mode, string title, params InData[] parts) {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            MainD.Cut_Width = 3;
            MainD.Title = title;
            MainD.TYfree = mode == 1;
            MainD.KTYfree = mode == 2;
            MainD.Gmn_Panel_list = new List<InPanel> { new InPanel(910, 1820, 1500, 2), new InPanel(0, 0, 0, 0) };
            MainD.CutData_list = parts.ToList();
            MainD.SaveDirectory = dir;
            new SaveFile_Write().Write_file2();
            MainD.CutData_list = new List<InData>();
            MainD.Title = "";
            Assert.True(new OpenFile_Read().Read_file(Path.Combine(dir, "LastCutData.csv")));
            return dir;
        }

        [Fact]
        public void SavedFile_ReadsBack_Mode2WithQuotesAndCommas() {
            WriteAndRead(2, "棚 \"A\"", new InData(0, 400, 600, 5, "扉, 左", 1), new InData(1, 450, 450.5f, 2, "", 0));
            Assert.Equal("棚 \"A\"", MainD.Title);
            Assert.True(MainD.KTYfree);
            Assert.False(MainD.TYfree);
            Assert.Equal(3, MainD.Cut_Width);
            Assert.Equal(2, MainD.Gmn_Panel_list.Count);
            Assert.Single(MainD.Panel_list);
            Assert.Equal(new[] { 910f, 1820, 1500, 2 }, new[] { MainD.Panel_list[0].Height, MainD.Panel_list[0].Width, MainD.Panel_list[0].Money, MainD.Panel_list[0].Limit });
            Assert.Equal(2, MainD.CutData_list.Count);
            Assert.Equal("扉, 左", MainD.CutData_list[0].Comment);
            Assert.True(MainD.CutData_list[0].KTY);
            Assert.False(MainD.CutData_list[1].KTY);
            Assert.Equal(450.5f, MainD.CutData_list[1].Width);
            Assert.Equal(2, MainD.CutData_list[1].Count);
            Assert.Equal(403 * 603, MainD.CutData_list[0].BMen);
        }

        [Fact]
        public void SavedFile_Mode0_HasNoFifthColumn_AndBadFileLeavesDataAlone() {
            string dir = WriteAndRead(0, "", new InData(0, 100, 200, 3, "x", 1));
            string file = Path.Combine(dir, "LastCutData.csv");
            Assert.Equal("100,200,3,\"x\"", File.ReadAllLines(file).Last());
            Assert.False(MainD.KTYfree || MainD.TYfree);
            Assert.False(MainD.CutData_list[0].KTY);
            Assert.Equal("", MainD.Title);

            File.WriteAllText(file, "パネルサイズ\r\n910,1820,0,0\r\nパネルサイズ\r\n3,0\r\nabc,200,3,\r\n");
            Assert.False(new OpenFile_Read().Read_file(file));
            Assert.Equal(100, MainD.CutData_list[0].Height);
        }

        static パネルカット案内人 Form(params string[] rows) {
            var f = new パネルカット案内人(new string[0]);
            for (int i = 0; i < rows.Length; i++) {
                string[] c = rows[i].Split('\t');
                f.縦[i] = float.Parse(c[0]);
                f.横[i] = float.Parse(c[1]);
                f.枚数[i] = int.Parse(c[2]);
                f.コメント[i] = c[3];
                f.回転[i] = c[4] == "1";
            }
            return f;
        }

        static string Row(パネルカット案内人 f, int i) => $"{f.縦[i]}\t{f.横[i]}\t{f.枚数[i]}\t{f.コメント[i]}\t{(f.回転[i] ? 1 : 0)}";

        [Fact]
        public void InsertAndDelete_KeepTheFiveArraysInStep() {
            using (var f = Form("1\t2\t3\ta\t1", "4\t5\t6\tb\t0", "7\t8\t9\tc\t1")) {
                f.Insert_Row(1);
                Assert.Equal(new[] { "1\t2\t3\ta\t1", "0\t0\t0\t\t0", "4\t5\t6\tb\t0", "7\t8\t9\tc\t1" }, Enumerable.Range(0, 4).Select(i => Row(f, i)));
                f.Delete_Row(0);
                Assert.Equal(new[] { "0\t0\t0\t\t0", "4\t5\t6\tb\t0", "7\t8\t9\tc\t1", "0\t0\t0\t\t0" }, Enumerable.Range(0, 4).Select(i => Row(f, i)));

                // The screen's take skips the empty row and keeps each part's row number.
                f.Get_GmnData();
                Assert.Equal(new[] { 1, 2 }, MainD.CutData_list.Select(d => d.ID));
            }
        }

        [Fact]
        public void Paste_FillsFromFirstEmptyRow_AndNamesBadRows() {
            using (var f = Form("1\t2\t3\ta\t0")) {
                Clipboard.SetText("10\t20\r\n30\t40\r\n");
                Assert.Equal("", f.Paste_Rows());
                Assert.Equal(new[] { "10\t20\t0\t\t0", "30\t40\t0\t\t0" }, new[] { Row(f, 1), Row(f, 2) });

                Clipboard.SetText("5\t6\t7\t扉\t1\r\n5\tx\t7\t\t0\r\n8\t9\t2\t棚\t0\r\n");
                string msg = f.Paste_Rows();
                Assert.Contains("2", msg);
                Assert.Equal(new[] { "5\t6\t7\t扉\t1", "8\t9\t2\t棚\t0", "0\t0\t0\t\t0" }, new[] { Row(f, 3), Row(f, 4), Row(f, 5) });

                // Copied empty text is one empty row, which is no number.
                Clipboard.SetDataObject(new DataObject(DataFormats.UnicodeText, ""));
                Assert.Contains("1", f.Paste_Rows());
            }
        }
    }
}
