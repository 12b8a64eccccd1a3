/*
 * Data types shared by the cut-layout code: requested parts (InData) and stock panels (InPanel),
 * whose areas are padded by MainD.Cut_Width in each dimension; free and allocated rectangles
 * (FreeR, AllocD); per-panel placement records; and equality helpers. AllocD has value equality
 * over position, size and ID. PanelKey and PanelComparer build on it, so two placements compare
 * equal only when their Pid matches and their AllocD lists match element by element in the same
 * order, which lets them serve as keys in hash-based collections.
 */
namespace パネルカット案内人
{
    public class InData
    {
        public int ID { get; set; } // template内ID

        public float Height { get; set; } // 高さ
        public float Width { get; set; } // 幅
        public double BMen { get; set; } // 面積
        public int Count { get; set; } // 枚数

        public string Comment { get; set; } = "";

        public bool KTY { get; set; }
        public InData()
        {
        }

        public InData(int id, float height, float width, int count, string comment, int kty)
        {
            ID = id;
            Height = height;
            Width = width;
            // The area includes one cut width on each dimension: height 100, width 200 and
            // Cut_Width 3 give 103 × 203 = 20909.
            BMen = (height + MainD.Cut_Width) * (width + MainD.Cut_Width);
            Count = count;
            Comment = comment;
            // kty 1 maps to true; any other value maps to false.
            KTY = kty == 1;
        }

    }
    public class InPanel
    {
        public float Height { get; set; } // 高さ
        public float Width { get; set; } // 幅
        public double PMen { get; set; } // 面積
        public float Money { get; set; } // 金額
        public int Limit { get; set; } // 配列枚数
        public InPanel()
        {
        }
        public InPanel(float height, float width, float money, int limit)
        {
            Height = height;
            Width = width;
            // The panel area gets the same cut-width padding, so part and panel areas are compared
            // on an equal footing.
            PMen = (height + MainD.Cut_Width)* (width + MainD.Cut_Width);
            Money = money;
            Limit = limit;
        }

    }

    public class FreeR
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Height { get; set; }
        public float Width { get; set; }

        public FreeR() { }
        public FreeR(float x, float y, float height, float width)
        {
            X = x;
            Y = y;
            Height=height;
            Width=width;
        }

        public FreeR DeepCopy()
        {
            // All members are floats, so the new instance is fully independent of the original.
            return new FreeR
            {
                X = this.X,
                Y = this.Y,
                Height = this.Height,
                Width = this.Width
            };
        }
    }

    /// <summary>
    /// パネルに配置されたスペースのクラス
    /// </summary>
    public class AllocD
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Height { get; set; }
        public float Width { get; set; }
        public int ID { get; set; }

        public AllocD() { }
        /// <summary>
        /// Turns a free rectangle into a placement by copying its geometry and attaching the given
        /// id.
        /// </summary>
        public AllocD(FreeR other, int id)   // コピーコンストラクタ
        {
            X = other.X; Y = other.Y; Height = other.Height; Width = other.Width;
            ID = id;
        }

        public AllocD(AllocD other)   // コピーコンストラクタ
        {
            X = other.X; Y = other.Y; Height = other.Height; Width = other.Width;
            ID = other.ID;
        }

        public override bool Equals(object obj)
        {
            AllocD other = obj as AllocD;
            if (other == null)
                return false;

            // Floats are compared exactly, so rectangles that differ by rounding are unequal.
            return X == other.X && Y == other.Y && Height == other.Height
                && Width == other.Width && ID == other.ID ;
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap on overflow instead of throwing in a
            // checked build; the hash uses the same five members as Equals.
            unchecked
            {
                int hash = 17;
                hash = hash * 23 + X.GetHashCode();
                hash = hash * 23 + Y.GetHashCode();
                hash = hash * 23 + Height.GetHashCode();
                hash = hash * 23 + Width.GetHashCode();
                hash = hash * 23 + ID.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// ディープコピー
        /// </summary>
        /// <returns></returns>
        public AllocD DeepCopy()
        {
            return new AllocD
            {
                X = this.X,
                Y = this.Y,
                Height = this.Height,
                Width = this.Width,
                ID = this.ID
            };
        }
    }

    /// <summary>
    /// 使用枚数＞配置情報
    /// </summary>
    public class Panel_AllocD
    {
        public int Pid { get; set; }  // パネルの型
        public List<AllocD> AllocData_list { get; set; } = new List<AllocD>();  // パネルにつき、素材を何枚配置するかの情報
        public int Cut { get; set; }
        public Panel_AllocD()
        {
        }
        public Panel_AllocD DeepCopy()
        {
            return new Panel_AllocD
            {
                Pid = this.Pid,
                Cut = this.Cut,
                AllocData_list = this.AllocData_list.Select(alloc => alloc.DeepCopy()).ToList()
            };
        }

    }

    /// <summary>
    /// 使用枚数＞配置情報
    /// </summary>
    public class Disp_AllocD
    {
        public List<AllocD> AllocData_list { get; set; } = new List<AllocD>();  // パネルにつき、素材を何枚配置するかの情報
        public int Cnt { get; set; }
        public int Pid { get; set; }
        public Disp_AllocD()
        {
        }
    }

    /// <summary>
    /// フリースペース＞配置情報
    /// </summary>   
    public class PanelKey
    {
        public List<AllocD> AllocData_list { get; set; } = new List<AllocD>();
        public int Pid { get; set; }
        public override bool Equals(object obj)
        {
            PanelKey other = obj as PanelKey;
            if (other == null)
                return false;

            // SequenceEqual calls AllocD.Equals element by element, so the same rectangles in a
            // different order are unequal.
            return Pid == other.Pid && AllocData_list.SequenceEqual(other.AllocData_list);
        }

        public override int GetHashCode()
        {
            // Combines Pid and each element in list order, matching Equals; changing the list
            // after the key is stored changes the hash.
            int hash = 17;
            hash = hash * 23 + Pid.GetHashCode();
            foreach (var rect in AllocData_list)
            {
                hash = hash * 23 + rect.GetHashCode();
            }
            return hash;
        }
    }

    /// <summary>
    /// Panel_AllocDのHashCodeを計算してくれるクラス
    /// </summary>
    public class PanelComparer : IEqualityComparer<object>
    {
        /// <summary>
        /// Any argument that is not a Panel_AllocD, null included, compares unequal even to itself
        /// and hashes to 0.
        /// </summary>
        public bool Equals(object x, object y)
        {
            Panel_AllocD a = x as Panel_AllocD;
            if (a != null)
            {
                Panel_AllocD b = y as Panel_AllocD;
                if (b != null)
                {
                    // Cut is not compared, so placements that differ only in Cut count as equal.
                    return a.Pid == b.Pid && a.AllocData_list.SequenceEqual(b.AllocData_list);
                }
            }
            return false;
        }

        public int GetHashCode(object obj)
        {
            Panel_AllocD pad = obj as Panel_AllocD;
            if (pad != null)
            {
                // 独自のハッシュコード生成ロジックを実装する
                int hash = 17;
                hash = hash * 23 + pad.Pid.GetHashCode();
                foreach (var alloc in pad.AllocData_list)
                {
                    hash = hash * 23 + alloc.GetHashCode();
                }
                return hash;
            }
            return 0;
        }
    }


    /// <summary>
    /// 配置候補を記録するクラス
    /// </summary>
    public class AllocKoho
    {
        public Panel_AllocD Narabi { get; set; } = new Panel_AllocD();
        /// <summary>
        /// Defaults to an empty array rather than null.
        /// </summary>
        public int[] Buhinsu { get; set; } = Array.Empty<int>();
    }


    public class RectPos
    {
        /// <summary>
        /// Label rectangle used by DrawSize: FX and FY are the top-left corner, LX and LY the
        /// bottom-right corner.
        /// </summary>
        public float FX { get; set; }
        public float FY { get; set; }
        public float LX { get; set; }
        public float LY { get; set; }
    }

    public class ClassMessage
    {
        public bool Error { get; set; }
        public int LastPage { get; set; }
        public string Message { get; set; } = "";
    }
}
