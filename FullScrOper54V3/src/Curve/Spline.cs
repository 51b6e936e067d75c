using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace FullScrOper_54_V3.Curve
{
    /// <summary>
    /// A natural cubic spline through ListDataPoint (taken in order of X), sampled every Precision
    /// along X from the first point to the last: SplinePoint.
    /// </summary>
    public class Spline
    {
        public List<Point> ListDataPoint { get; set; } = new List<Point>();
        public double Precision { get; set; } = 1.0;

        public Point[] SplinePoint
        {
            get
            {
                List<Point> points = ListDataPoint.GroupBy(p => p.X).Select(g => g.First()).OrderBy(p => p.X).ToList();
                int n = points.Count;
                if (n < 3)
                    return n == 1 ? new[] { points[0], points[0] } : points.ToArray();
                double[] x = points.Select(p => (double)p.X).ToArray(), y = points.Select(p => (double)p.Y).ToArray();
                double[] m = SecondDerivatives(x, y);
                List<Point> result = new List<Point>();
                int k = 0;
                for (double t = x[0]; t <= x[n - 1]; t += Precision)
                {
                    while (k < n - 2 && t > x[k + 1])
                        k++;
                    double h = x[k + 1] - x[k], a = (x[k + 1] - t) / h, b = (t - x[k]) / h;
                    double v = a * y[k] + b * y[k + 1] + ((a * a * a - a) * m[k] + (b * b * b - b) * m[k + 1]) * h * h / 6;
                    result.Add(new Point((int)Math.Round(t), (int)Math.Round(v)));
                }
                return result.ToArray();
            }
        }

        /// <summary>
        /// The spline's second derivatives at the points (zero at both ends), by the tridiagonal
        /// system of the continuity conditions.
        /// </summary>
        private static double[] SecondDerivatives(double[] x, double[] y)
        {
            int n = x.Length;
            double[] m = new double[n], u = new double[n];
            for (int i = 1; i < n - 1; i++)
            {
                double sig = (x[i] - x[i - 1]) / (x[i + 1] - x[i - 1]), p = sig * m[i - 1] + 2;
                m[i] = (sig - 1) / p;
                u[i] = (y[i + 1] - y[i]) / (x[i + 1] - x[i]) - (y[i] - y[i - 1]) / (x[i] - x[i - 1]);
                u[i] = (6 * u[i] / (x[i + 1] - x[i - 1]) - sig * u[i - 1]) / p;
            }
            for (int i = n - 2; i >= 0; i--)
                m[i] = m[i] * m[i + 1] + u[i];
            return m;
        }
    }
}
