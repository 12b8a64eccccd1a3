/*
 * Wraps a Graphics surface for a printed cutting map. Panel and part rectangles are given in
 * layout units, then scaled and offset to page pixels, labelled with sizes that shrink to fit, and
 * framed by a title, a date header and a page footer. Callers set Set_margin and Set_scale before
 * using the box and size methods, because ShiftPos multiplies every coordinate by Scale and adds
 * Left and Top; until then Scale is 0 and every rectangle collapses to zero size. The constructor
 * sizes the footer font so that ninety characters span the page width and derives the title font
 * from it, so all measured text depends on the page width passed in.
 */
using System.Drawing.Drawing2D;

namespace パネルカット案内人
{
    internal class Draw
    {
        /// <summary>
        /// One-pixel black pen shared by box outlines, the overlap layers and Draw_line.
        /// </summary>
        Pen pen = new Pen(Color.Black, 1);             // 細い線用のペン作成
        /// <summary>
        /// Dashed pen built in the constructor, used by DrawBoxDot.
        /// </summary>
        Pen dotpen;
        string fontname = "MS UI Gothic";
        Font Tfnt = new Font("MS UI Gothic", 16);          // 表示には貧弱

        /// <summary>
        /// Both initial fonts are replaced in the constructor; this one is used there only to
        /// measure the ninety-character sample at 11 points.
        /// </summary>
        Font Ffnt = new Font("BIZ UDゴシック", 11);

        /// <summary>
        /// 枠の縦方向の余白
        /// </summary>
        private float Top { get; set; }
        /// <summary>
        /// 枠の横方向の余白
        /// </summary>
        private float Left { get; set; }
        /// <summary>
        /// Multiplier from layout units to page pixels, applied in ShiftPos and DrawPanelsize.
        /// </summary>
        private float Scale { get; set; }

        /// <summary>
        /// The surface that every method draws on; this class never disposes it.
        /// </summary>
        readonly private System.Drawing.Graphics g;
        private int Paper_Height;
        private int Paper_Width;

        /// <param name="g"></param>
        /// <param name="height">ページの縦サイズ</param>
        /// <param name="width">ページの横サイズ</param>
        public Draw(Graphics g, int height, int width)
        {
            this.g = g;
            Paper_Height = height;
            Paper_Width = width;

            // カットMAPのフォントサイズはページ下部のフォントサイズに合わせる
            string digits = "a".PadLeft(90, 'a');
            // The font is scaled linearly by measured width: if the 90 characters at 11 pt measure
            // 600 px on an 800 px page, fsize becomes 11 × 800 / 600 ≈ 14.67.
            float fsize = 11;
            Tfnt = new Font("BIZ UDゴシック", fsize);
            SizeF fsz = g.MeasureString(digits, Ffnt);         // サイズ測定

            fsize = fsize * Paper_Width / fsz.Width;

            Ffnt = new Font("BIZ UDゴシック", fsize);
            // fsize * 16 is a float before the division by 11, so the title keeps the 16:11 ratio
            // of the initial fonts, e.g. 14.67 gives about 21.33.
            Tfnt = new Font(fontname, fsize * 16/11);

            dotpen = new Pen(Color.Black, 1);
            // Custom dash pattern: 6 units drawn, then 6 units skipped, in pen-width units.
            dotpen.DashStyle = DashStyle.Custom;
            dotpen.DashPattern = new float[] { 6.0F, 6.0F };

        }
        /// <summary>
        /// 描画枠の余白設定
        /// </summary>
        /// <param name="top">上部余白</param>
        /// <param name="left">左部余白</param>
        public void Set_margin(float top, float left)
        {
            // The margins are in pixels and are added after scaling, so they do not depend on
            // Scale.
            Top = top;
            Left = left; 
        }

        /// <summary>
        /// 描画枠の倍率設定
        /// </summary>
        /// <param name="scale">倍率</param>
        public void Set_scale(float scale)
        {
            Scale = scale; 
        }

        /// <summary>
        /// 外枠取り用の枠描画
        /// </summary>
        /// <param name="fx"></param>
        /// <param name="fy"></param>
        /// <param name="height"></param>
        /// <param name="width"></param>
        public void DrawBox(float fx, float fy, float height, float width)
        {
            // Outlines the scaled rectangle with the solid one-pixel pen.
            Rectangle rect = ShiftPos(fx, fy, height, width);
            g.DrawRectangle(pen, rect);
        }

        public void DrawBoxDot(float fx, float fy, float height, float width)
        {
            // Same geometry as DrawBox, drawn with the dashed pen.
            Rectangle rect = ShiftPos(fx, fy, height, width);
            g.DrawRectangle(dotpen, rect);
        }

        /// <summary>
        /// 素材カットした外枠部分のハッチング
        /// </summary>
        /// <param name="fx"></param>
        /// <param name="fy"></param>
        /// <param name="height"></param>
        /// <param name="width"></param>
        public void FillBox(float fx, float fy, float height, float width)
        {
            // Hatches the scaled rectangle diagonally in black on white; the brush is disposed
            // when the method ends.
            Rectangle rect = ShiftPos(fx, fy, height, width);

            using HatchBrush brsh = new HatchBrush(HatchStyle.LightDownwardDiagonal, Color.Black, Color.White);
            g.FillRectangle(brsh, rect);
        }

        public void ClearBox(float fx, float fy, float height, float width)
        {
            // Painting with the window colour erases the area, outlines included.
            Rectangle rect = ShiftPos(fx, fy, height, width);

            //外枠を白で塗りつぶす（枠も消える）
            using SolidBrush sb = new SolidBrush(SystemColors.Window);
            g.FillRectangle(sb, rect);

        }

        /// <summary>
        /// パネルにサイズを描画
        /// </summary>
        /// <param name="fx"></param>
        /// <param name="fy"></param>
        /// <param name="height"></param>
        /// <param name="width"></param>
        public void DrawSize(float fx, float fy, float height, float width, string ttxt, string ytxt, string itxt)
        {
            //指定文字のフォント設定
            Font boldFont = new Font(fontname, 9);
            Font yokoFont = new Font(fontname, 9);    //横文字フォント
            Font itaFont = new Font(fontname, 9);

            // tfsz and yfsz stay 0 when their text is empty, which later skips that label. ttxt
            // goes at the left edge, centred vertically; ytxt is centred along the top; itxt goes
            // in italics at the bottom-right corner.
            int tfsz = 0;
            int yfsz = 0;
            int ifsz = 0;

            RectPos tpos = new RectPos();
            RectPos ypos = new RectPos();
            RectPos ipos = new RectPos();

            Rectangle rect = ShiftPos(fx, fy, height, width);

            // Shrinks ttxt from 9 pt one point at a time until it is under 90% of the box width,
            // but never below 5 pt.
            if (ttxt != "")
            {
                tfsz = 9;

                boldFont = new Font(fontname, tfsz);
                SizeF sfont = g.MeasureString(ttxt, boldFont);
                while (sfont.Width > rect.Width * 0.9)
                {
                    if (tfsz == 5) break;
                    tfsz--;
                    boldFont = new Font(fontname, tfsz);
                    sfont = g.MeasureString(ttxt, boldFont);
                }

                // When both labels exist and the box is less than three label widths wide, shrinks
                // further until twice the text height fits within 80% of the box height.
                if (ytxt != "" && rect.Width < sfont.Width * 3)
                {
                    while (sfont.Height * 2 > rect.Height * 0.8)
                    {
                        if (tfsz == 5) break;
                        tfsz--;
                        boldFont = new Font(fontname, tfsz);
                        sfont = g.MeasureString(ttxt, boldFont);

                    }
                }

                tpos.FX = rect.X;
                tpos.FY = rect.Y + (rect.Height - sfont.Height) / 2;
                tpos.LX = tpos.FX + sfont.Width;
                tpos.LY = tpos.FY + sfont.Height;

            }


            // Same fitting for ytxt, except the stacking check compares three text heights with
            // the full box height.
            if (ytxt != "")
            {
                yfsz = 9;
                yokoFont = new Font(fontname, yfsz);
                SizeF sfont = g.MeasureString(ytxt, yokoFont);
                while (sfont.Width > rect.Width * 0.9)
                {
                    if (yfsz == 5) break;
                    yfsz--;
                    yokoFont = new Font(fontname, yfsz);
                    sfont = g.MeasureString(ytxt, yokoFont);
                }
                if (ttxt != "" && rect.Width < sfont.Width * 3)
                {
                    while (sfont.Height * 3 > rect.Height)
                    {
                        if (yfsz == 5) break;
                        yfsz--;
                        yokoFont = new Font(fontname, yfsz);
                        sfont = g.MeasureString(ytxt, yokoFont);

                    }
                }

                ypos.FX = rect.X + (rect.Width - sfont.Width) / 2;
                ypos.FY = rect.Y;
                ypos.LX = ypos.FX + sfont.Width;
                ypos.LY = ypos.FY + sfont.Height;


            }
            // The italic label is always drawn, even when itxt is empty; because the decrement
            // comes before the break at 1, the smallest font actually used is 2 pt.
            ifsz = 9;
            itaFont = new Font(fontname, ifsz, FontStyle.Italic);
            SizeF sifont = g.MeasureString(itxt, itaFont);
            while (sifont.Width > rect.Width / 2 || sifont.Height > rect.Height / 2)
            {
                ifsz--;
                if (ifsz == 1) break;
                itaFont = new Font(fontname, ifsz, FontStyle.Italic);
                sifont = g.MeasureString(itxt, itaFont);

            }
            // Sits 2 px inside the right edge and rests on the bottom edge.
            ipos.FX = rect.X + rect.Width - sifont.Width - 2;
            ipos.FY = rect.Y + rect.Height - sifont.Height;
            ipos.LX = ipos.FX + sifont.Width;
            ipos.LY = ipos.FY + sifont.Height;

            // Drawing waits until all three fonts are final.
            if (tfsz > 0)
            {
                g.DrawString(ttxt, boldFont, Brushes.Black, tpos.FX, tpos.FY);
            }
            if (yfsz > 0)
            {
                g.DrawString(ytxt, yokoFont, Brushes.Black, ypos.FX, ypos.FY);
            }
            g.DrawString(itxt, itaFont, Brushes.Black, ipos.FX, ipos.FY);



        }

        /// <summary>
        /// パネルサイズの描画
        /// </summary>
        /// <param name="height"></param>
        /// <param name="width"></param>
        public void DrawPanelsize( float height, float width, float Maxwidth)
        {
            // Shrinks "height x width" from 9 pt until it fits within Maxwidth scaled to pixels;
            // fsize is decremented after each measurement, so the loop keeps the last measured
            // font, and it ends at 1 pt even if the text is still too wide.
            Font Font;
            int fsize = 9;
            string slen = height.ToString();
            SizeF sfont;
            string wlen = width.ToString();
            string txt = slen + "x" + wlen;

            float mxwidth = Maxwidth * Scale;

            do
            {
                Font = new Font(fontname, fsize);
                sfont = g.MeasureString(txt, Font);
                fsize--;
            }
            while (mxwidth < sfont.Width && fsize > 0);

            // Drawn above the frame: 5 px right of the left margin and 22 px above the top margin.
            g.DrawString(txt, Font, Brushes.Black, Left + 5, Top - 22);

        }


        /// <summary>
        /// 枚数分の線を描く
        /// </summary>
        /// <param name="cnt"></param>
        /// <param name="fx"></param>
        /// <param name="fy"></param>
        /// <param name="height"></param>
        /// <param name="width"></param>
        public void DrawOverlapping(int cnt, float fx, float fy, float height, float width, bool right_shift)
        {

            // Draws offset copies of the outline behind a part to show stacked pieces: one layer 5
            // px away, a second at 10 px when cnt exceeds 2. Only the edges not covered by the
            // rectangle are drawn. With right_shift the layers move left and down; otherwise they
            // move right and up.
            Rectangle rect = ShiftPos(fx, fy, height, width);

            if (right_shift)
            {
                g.DrawLine(pen, rect.X - 5, rect.Y + 5, rect.X, rect.Y + 5);
                g.DrawLine(pen, rect.X - 5, rect.Y + 5, rect.X - 5, rect.Y + rect.Height + 5);
                g.DrawLine(pen, rect.X - 5, rect.Y + rect.Height + 5, rect.X + rect.Width - 5, rect.Y + rect.Height + 5);
                g.DrawLine(pen, rect.X + rect.Width - 5, rect.Y + rect.Height + 5, rect.X + rect.Width - 5, rect.Y + rect.Height);
                if (cnt > 2)
                {
                    g.DrawLine(pen, rect.X - 10, rect.Y + 10, rect.X - 5, rect.Y + 10);
                    g.DrawLine(pen, rect.X - 10, rect.Y + 10, rect.X - 10, rect.Y + rect.Height + 10);
                    g.DrawLine(pen, rect.X - 10, rect.Y + rect.Height + 10, rect.X + rect.Width - 10, rect.Y + rect.Height + 10);
                    g.DrawLine(pen, rect.X + rect.Width - 10, rect.Y + rect.Height + 10, rect.X + rect.Width - 10, rect.Y + rect.Height + 5);
                }


            }
            else
            {
                g.DrawLine(pen, rect.X + 5, rect.Y, rect.X + 5, rect.Y - 5);
                g.DrawLine(pen, rect.X + 5, rect.Y - 5, rect.X + rect.Width + 5, rect.Y - 5);
                g.DrawLine(pen, rect.X + rect.Width + 5, rect.Y - 5, rect.X + rect.Width + 5, rect.Y + rect.Height - 5);
                g.DrawLine(pen, rect.X + rect.Width + 5, rect.Y + rect.Height - 5, rect.X + rect.Width, rect.Y + rect.Height - 5);

                if (cnt > 2)
                {
                    g.DrawLine(pen, rect.X + 10, rect.Y - 5, rect.X + 10, rect.Y - 10);
                    g.DrawLine(pen, rect.X + 10, rect.Y - 10, rect.X + rect.Width + 10, rect.Y - 10);
                    g.DrawLine(pen, rect.X + rect.Width + 10, rect.Y - 10, rect.X + rect.Width + 10, rect.Y + rect.Height - 10);
                    g.DrawLine(pen, rect.X + rect.Width + 10, rect.Y + rect.Height - 10, rect.X + rect.Width + 5, rect.Y + rect.Height - 10);
                }
            }



            Font boldFont = new Font(fontname, 10);
            string lntxt = cnt.ToString() + "枚";
            SizeF sfont = g.MeasureString(lntxt, boldFont);

            // The count label sits 15 px below the rectangle when the layers extend downward,
            // clearing the 10 px layer, and 5 px below otherwise.
            float yshift = right_shift ? 15 : 5;

            g.DrawString(lntxt, boldFont, Brushes.Black, rect.X + (rect.Width - sfont.Width) / 2, rect.Y + rect.Height + yshift);
        }





        /// <summary>
        /// サイズの倍数を計算
        /// </summary>
        /// <param name="fx">起点数</param>
        /// <param name="fy">起点数</param>
        /// <param name="height"></param>
        /// <param name="width"></param>
        /// <returns>倍数を適用した座標とサイズ</returns>
        private Rectangle ShiftPos(float fx, float fy, float height, float width)
        {
            // Example: fx 100 with Scale 0.5 and Left 20 gives X = 70; every value is truncated to
            // int after scaling and offsetting.
            Rectangle rect;

            rect = new Rectangle();
            fx = fx * Scale;
            fy = fy * Scale;
            height = height * Scale;
            width = width * Scale;

            rect.X = (int)(fx + Left);
            rect.Y = (int)(fy + Top);
            rect.Width = (int)width;
            rect.Height = (int)height;

            return rect;
        }


        /// <summary>
        /// 印刷用色で図を消す
        /// </summary>
        public void Clear_Gmn()
        {
            using SolidBrush sb = new SolidBrush(SystemColors.Window);    //外枠を白で塗りつぶす（枠も消える）
            // Fills the whole page in the window colour.
            g.FillRectangle(sb, 0, 0, Paper_Width, Paper_Height);
        }

        /// <summary>
        /// 文字サイズのテキスト長を返す
        /// </summary>
        /// <param name="text"></param>
        /// <returns>文字長</returns>
        public float Text_Height(string text)
        {
            // Both measurements use the footer font, so they match what Disp_text draws.
            return g.MeasureString(text, Ffnt).Height;
        }
        public float Text_Width(string text)
        {
            return g.MeasureString(text, Ffnt).Width;
        }
        public void Disp_text(string text, float xpos, float ypos)
        {
            g.DrawString(text, Ffnt, Brushes.Black, xpos, ypos);
        }

        public void Draw_line(float fx, float fy, float lx, float ly)
        {
            g.DrawLine(pen, fx, fy, lx, ly);
        }

        /// <summary>
        /// ページ上部に日付を表示
        /// </summary>
        /// <param name="header_type">表示タイプ</param>
        public void Disp_Header( int header_type)
        {
            // 0 suppresses the header; any other value prints today's date at the top right, 10 px
            // from the edge.
            if (header_type == 0)
            {
                return;
            }

            DateTime dt = DateTime.Now;
            string dt_s = dt.ToString("yyyy/MM/dd");
            SizeF sfont = g.MeasureString(dt_s, Ffnt);
            g.DrawString(dt_s, Ffnt, Brushes.Black, Paper_Width - sfont.Width - 10, 1);
        }

        /// <summary>
        /// ページ上部にタイトルを表示
        /// </summary>
        /// <param name="title"></param>
        public void Disp_Title(string title)
        {
            // An empty title draws nothing; otherwise the title is drawn at a fixed 20,20 in the
            // title font.
            if (title == "")
            {
                return;
            }
            
            g.DrawString(title, Tfnt, Brushes.Black, 20, 20);
        }

        /// <summary>
            /// ページ下部にテキストを表示
            /// </summary>
            /// <param name="pageNo">ページ番号</param>
        public void Disp_Footer(int pageNo, string Ftext)
        {
            // Ftext is right-aligned 5 px from the page edge, and the page number is centred.
            SizeF tsize = g.MeasureString(Ftext, Ffnt);

            float right = Paper_Width - tsize.Width - 5;

            string txt = $"-  {pageNo}  -";
            SizeF fsize = g.MeasureString(txt, Ffnt);

            float left = (Paper_Width - fsize.Width)/ 2;
            
            //ページ番号の横に情報テキストがかかったらずらす（極端に長いテキストは無視）
            if(left + fsize.Width+40  >right)
            {
                left = right - fsize.Width -40;
            }

            // Both footer strings sit two text heights above the bottom of the page.
            float height = Paper_Height - fsize.Height * 2;

            g.DrawString(txt, Ffnt, Brushes.Black, left, height);

            g.DrawString(Ftext, Ffnt, Brushes.Black, right, height);
            
        }

        public float TitleFontSize()
        {
            // Returns the size chosen in the constructor, which depends on the page width.
            return Tfnt.Size;
        }

        public float FooterFontSize()
        {
            return Ffnt.Size;
        }

    }
}
