[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace パネルカット案内人.Tests {
    public class AssignCommonTests {
        static AssignCommon Page(params float[][] parts) {
            MainD.Cut_Width = 0;
            MainD.Panel_list = new List<InPanel> { new InPanel(3, 3, 0, 0) };
            var ac = new AssignCommon(new List<Panel_AllocD>(), 0);
            foreach (var p in parts) {
                ac.Add_Data(0, new AllocD { X = p[0], Y = p[1], Height = p[2], Width = p[3] });
            }
            return ac;
        }

        [Fact]
        public void CutPossible_CountsStraightCuts_AndRefusesPinwheel() {
            // 2 x 2 grid: one cut through, one cut in each half.
            var grid = Page(new[] { 0f, 0, 1, 1 }, new[] { 1f, 0, 1, 1 }, new[] { 0f, 1, 1, 1 }, new[] { 1f, 1, 1, 1 });
            Assert.Equal(3, grid.CutPossible(0));

            // Four parts around a hole: no straight cut goes through.
            var pinwheel = Page(new[] { 0f, 0, 1, 2 }, new[] { 2f, 0, 2, 1 }, new[] { 1f, 2, 1, 2 }, new[] { 0f, 1, 2, 1 });
            Assert.Equal(-1, pinwheel.CutPossible(0));
        }
    }
}
