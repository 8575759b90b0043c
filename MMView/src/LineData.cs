using System;
using System.Drawing;
using System.Xml;
using MMView.math;

namespace MMView
{
    /// <summary>
    /// Pen is not serializable, so binary serialization of this type may fail; the XML pair below
    /// is the persistence path that carries the pen.
    /// </summary>
    [Serializable]
    public class LineData
    {
        public LineData Clone()
        {
            // The point array and the Pen are copied, so changing Color or Width on the clone
            // leaves the original as it is. The hit rectangle is copied so the clone can be erased.
            LineData nu = new LineData();
            nu._pen = (Pen)_pen.Clone();
            nu._hitRect = _hitRect;
            nu._line = new Point[_line.Length];
            for (int i = 0; i < _line.Length; i++)
            {
                nu._line[i] = _line[i];
            }
            return nu;
        }

        /// <summary>
        /// 線。
        /// </summary>
        private Point[] _line;
        /// <summary>
        /// 線を取得または設定します。
        /// </summary>
        public Point[] Line
        {
            get
            {
                return this._line;
            }
            set
            {
                this._line = value;
                // Keeps the hit rectangle in step with the points; assigning _line directly leaves
                // it stale until MakeHitRect is called.
                MakeHitRect();
            }
        }
        /// <summary>
        /// ペン。
        /// </summary>
        private Pen _pen = new Pen(Color.Black, 2);

        private Rectangle _hitRect = new Rectangle();

        /// <summary>
        /// Penを取得します。
        /// </summary>
        public Pen Pen
        {
            get
            {
                return this._pen;
            }

            set
            {
                _pen = value;
            }
        }

        public Color Color
        {
            get { return _pen.Color; }
            set { _pen.Color = value; }
        }

        public float Width
        {
            get { return _pen.Width; }
            set { _pen.Width = value; }
        }

        public int Length
        {
            get { return _line.Length; }
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public LineData()
        {
        }


        public void OutputXml(XmlTextWriter xtw)
        {
            xtw.WriteStartElement("LineData");

            // ペン
            // Color is stored as a signed ARGB integer, e.g. opaque black is -16777216, which
            // FromArgb(int) reads back.
            xtw.WriteElementString("Color", _pen.Color.ToArgb().ToString());
            // Width and the parsers below use the current culture, so a file written with a comma
            // decimal separator may not parse under another culture.
            xtw.WriteElementString("Width", _pen.Width.ToString());
            // line
            string vertStr = "";
            foreach (Point p in _line)
            {
                // Format is "x,y/x,y", e.g. {(1,2),(3,4)} gives "1,2/3,4"; the trailing slash is
                // trimmed after the loop.
                vertStr += p.X.ToString() + "," + p.Y.ToString() + "/";
            }
            vertStr = vertStr.TrimEnd('/');
            xtw.WriteElementString("Verts", vertStr);

            xtw.WriteEndElement();
        }

        static public LineData CreateFromXml(XmlNode xmlNode)
        {
            LineData nu = new LineData();

            foreach (XmlNode xn in xmlNode.ChildNodes)
            {
                switch (xn.Name)
                {
                    case "Color":
                        nu._pen.Color = Color.FromArgb(Convert.ToInt32(xn.InnerText));
                        break;
                    case "Width":
                        nu._pen.Width = Convert.ToSingle(xn.InnerText);
                        break;
                    case "Verts":
                        string[] vertStr = xn.InnerText.Split('/');
                        int vnum = vertStr.Length;
                        // Allows a trailing slash in the input, but an empty Verts element still
                        // yields one empty entry and Convert on "" throws.
                        if (vertStr[vnum - 1] == "") vnum--;
                        Point[] verts = new Point[vnum];
                        for (int i = 0; i < vnum; i++)
                        {
                            string[] vstr = vertStr[i].Split(',');
                            verts[i].X = Convert.ToInt32(vstr[0]);
                            verts[i].Y = Convert.ToInt32(vstr[1]);
                        }

                        nu.Line = verts;
                        break;
                }
            }

            return nu;
        }

        /// <summary>
        /// ポイント列から不要なものを削除して最適化
        /// </summary>
        static public Point[] OptimizePoints(Point[] points)
        {
            int pnum = points.Length;
            // Zero or one point is returned as a copy, never the same array.
            if (pnum < 2) return (Point[])points.Clone();
            Point[] ret = new Point[pnum];

            ret[0] = points[0];
            ret[1] = points[1];
            if (pnum <= 2) return ret;

            Point prevLead = points[0];
            Point lead = points[1];

            PointF lvec = new PointF();
            lvec.X = lead.X - prevLead.X;
            lvec.Y = lead.Y - prevLead.Y;
            // Two equal consecutive points give len 0, so the unit vector becomes NaN, and a NaN
            // dot product fails the < 1 test, dropping the point.
            float len = (float)Math.Sqrt(lvec.X * lvec.X + lvec.Y * lvec.Y);
            lvec.X /= len;
            lvec.Y /= len;

            // ret[1] stays only when points[1] is a corner; otherwise it is overwritten.
            int outi = 1;
            PointF nvec = new PointF();
            for (int i = 2; i < pnum; i++)
            {
                nvec.X = points[i].X - points[i - 1].X;
                nvec.Y = points[i].Y - points[i - 1].Y;
                len = (float)Math.Sqrt(nvec.X * nvec.X + nvec.Y * nvec.Y);
                nvec.X /= len;
                nvec.Y /= len;

                float internalDot = lvec.X * nvec.X + lvec.Y * nvec.Y;

                // A dot of exactly 1 means the same direction; any float rounding below 1 keeps
                // the point, so nearly straight runs are not always thinned. On a turn the point
                // before it, the corner, is kept and the new direction is followed.
                if (internalDot < 1f)
                {
                    prevLead.X = points[i - 1].X;
                    prevLead.Y = points[i - 1].Y;
                    lead.X = points[i].X;
                    lead.Y = points[i].Y;
                    lvec.X = lead.X - prevLead.X;
                    lvec.Y = lead.Y - prevLead.Y;
                    len = (float)Math.Sqrt(lvec.X * lvec.X + lvec.Y * lvec.Y);
                    lvec.X /= len;
                    lvec.Y /= len;
                    ret[outi].X = points[i - 1].X;
                    ret[outi].Y = points[i - 1].Y;
                    outi++;
                }
            }
            // The last point is always appended; the loop keeps only points before it, so it is
            // never added twice.
            ret[outi].X = points[pnum - 1].X;
            ret[outi].Y = points[pnum - 1].Y;
            outi++;

            Point[] retVert = new Point[outi];
            for (int i = 0; i < outi; ++i)
            {
                retVert[i] = ret[i];
            }

            return retVert;
        }

        /// <summary>
        /// 判定矩形の作成
        /// </summary>
        public void MakeHitRect()
        {
            if (_line == null) return;
            // Seeds assume coordinates within ±100000; points outside that range give a wrong
            // rectangle.
            Point rt = new Point(-100000, -100000);
            Point lt = new Point( 100000,  100000);
            // 最大値、最小値を調べる
            foreach (Point v in _line)
            {
                if (v.X > rt.X) rt.X = v.X;
                if (v.X < lt.X) lt.X = v.X;
                if (v.Y > rt.Y) rt.Y = v.Y;
                if (v.Y < lt.Y) lt.Y = v.Y;
            }

            // Width is max minus min, so a single point gives a zero-size rectangle that still
            // hits on its own point because CheckInner uses inclusive bounds.
            rt.X -= lt.X;
            rt.Y -= lt.Y;
            _hitRect.Location = lt;
            _hitRect.Width = rt.X;
            _hitRect.Height = rt.Y;
        }

        /// <summary>
        /// 矩形と点の当たり判定
        /// </summary>
        public bool CheckInner(Point p)
        {
            // Rectangle.Right and Bottom are Left+Width and Top+Height, so the inclusive test
            // covers one pixel beyond the strict rectangle.
            if (p.X >= _hitRect.Left && p.X <= _hitRect.Right &&
                p.Y >= _hitRect.Top && p.Y <= _hitRect.Bottom)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 線分と円の当たり判定
        /// </summary>
        public bool CheckCross(Point p, int r)
        {
            // Throws if Line was never set, since _line starts null.
            int num = _line.Length;
            if (num <= 0)
            {
                return false;
            }
            FVec sp = new FVec(p);
            if (num == 1)
            {
                FVec sp2 = new FVec(_line[0]);
                float dist = sp.CalcDistSq(sp2);

                // A single point hits on a distance equal to r, while segments below need strictly
                // less than r.
                if (dist <= r * r)
                {
                    return true;
                }
                return false;
            }

            FVec s = new FVec();
            FVec e = new FVec();
            for (int i = 0; i < num - 1; i++)
            {
                s.Set(_line[i]);
                e.Set(_line[i + 1]);

                // Compares squared distances so no square root is needed; r*r overflows only for
                // very large r.
                FVec cp = Calc.ClosestPtPointSegment(s, e, sp);
                float dist = (cp - sp).GetLenSq();
                if (dist < r*r)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
