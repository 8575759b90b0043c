/*
 * Provides two-dimensional vector math in float (FVec) and int (IVec) forms, built from
 * System.Drawing points, with component-wise operators, length, dot product and distance.
 * Calc.ClosestPtPointSegment projects a point onto a segment and clamps the result to the
 * segment's ends. The squared-length members let a caller compare against a squared radius without
 * taking a square root.
 */
using System;
using System.Drawing;

namespace MMView.math
{
    /// <summary>
    /// Being a struct, each copy is independent, so Set changes only the variable it is called on;
    /// one value can be reset on every loop pass instead of being built anew.
    /// </summary>
    public struct FVec
    {
        public float _x;
        public float _y;

        public FVec(Point p)
        {
            _x = p.X;
            _y = p.Y;
        }
        public FVec(float x, float y)
        {
            _x = x;
            _y = y;
        }

        public void Set(float x, float y)
        {
            _x = x;
            _y = y;
        }

        public void Set(Point p)
        {
            _x = p.X;
            _y = p.Y;
        }

        public static FVec operator+ (FVec a, FVec b)
        {
            return new FVec(a._x + b._x, a._y + b._y);
        }
        public static FVec operator- (FVec a, FVec b)
        {
            return new FVec(a._x - b._x, a._y - b._y);
        }
        public static FVec operator* (FVec a, float b)
        {
            return new FVec(a._x * b, a._y * b);
        }
        public static FVec operator* (float a, FVec b)
        {
            return new FVec(b._x * a, b._y * a);
        }
        public static FVec operator/ (FVec a, float b)
        {
            return new FVec(a._x / b, a._y / b);
        }

        public float GetLen()
        {
            return (float)Math.Sqrt(_x * _x + _y * _y);
        }
        public float GetLenSq()
        {
            return _x * _x + _y * _y;
        }
        public float GetDot(FVec v)
        {
            return _x * v._x + _y * v._y;
        }
        public float CalcDist(FVec v)
        {
            FVec sa = new FVec(_x - v._x, _y - v._y);
            return sa.GetLen();
        }
        /// <summary>
        /// Squared distance, e.g. (0,0) to (3,4) gives 25, which can be compared with r*r to test a
        /// radius without Math.Sqrt.
        /// </summary>
        public float CalcDistSq(FVec v)
        {
            FVec sa = new FVec(_x - v._x, _y - v._y);
            return sa.GetLenSq();
        }
    }

    /// <summary>
    /// Integer counterpart of FVec, where division and length truncate toward zero: (7,-7)/2 is
    /// (3,-3), and the length of (1,1) is 1 rather than 1.41.
    /// </summary>
    public struct IVec
    {
        public int _x;
        public int _y;

        public IVec(Point p)
        {
            _x = p.X;
            _y = p.Y;
        }
        public IVec(int x, int y)
        {
            _x = x;
            _y = y;
        }

        public void Set(int x, int y)
        {
            _x = x;
            _y = y;
        }

        public void Set(Point p)
        {
            _x = p.X;
            _y = p.Y;
        }

        public static IVec operator+ (IVec a, IVec b)
        {
            return new IVec(a._x + b._x, a._y + b._y);
        }
        public static IVec operator- (IVec a, IVec b)
        {
            return new IVec(a._x - b._x, a._y - b._y);
        }
        public static IVec operator* (IVec a, int b)
        {
            return new IVec(a._x * b, a._y * b);
        }
        public static IVec operator* (int a, IVec b)
        {
            return new IVec(b._x * a, b._y * a);
        }
        public static IVec operator/ (IVec a, int b)
        {
            return new IVec(a._x / b, a._y / b);
        }

        public int GetLen()
        {
            return (int)Math.Sqrt(_x * _x + _y * _y);
        }
        public int GetLenSq()
        {
            return _x * _x + _y * _y;
        }
        public int GetDot(IVec v)
        {
            return _x * v._x + _y * v._y;
        }
        public int CalcDist(IVec v)
        {
            IVec sa = new IVec(_x - v._x, _y - v._y);
            return sa.GetLen();
        }
        public int CalcDistSq(IVec v)
        {
            IVec sa = new IVec(_x - v._x, _y - v._y);
            return sa.GetLenSq();
        }
    }
    public class Calc
    {
        public static FVec ClosestPtPointSegment(FVec ls, FVec le, FVec p)
        {
            FVec sline = le - ls;
            // t is the projection of p onto the segment as a fraction of its length: with ls
            // (0,0), le (10,0) and p (4,3), t is 40/100 = 0.4, giving (4,0).
            float t = (p - ls).GetDot(sline) / sline.GetDot(sline);

            // Clamping keeps the result on the segment: for p (15,5), t is 1.5, clamped to 1,
            // giving the end point (10,0); any t below 0 gives ls.
            if (t < 0)
            {
                t = 0;
            }
            if (t > 1)
            {
                t = 1;
            }

            return ls + sline * t;
        }
    }
}
