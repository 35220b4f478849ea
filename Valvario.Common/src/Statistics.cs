namespace Valvario.Common
{
    public static class Statistics
    {

        static Statistics() {

            // Runs once, on first use of Statistics, starting the background server.
            ApaecServer.Startup();

        }

        /// <summary>
        /// Least-squares slope a of y on x and the correlation coefficient R (NaN when either
        /// series is constant).
        /// </summary>
        public static void GetCorrelation(double[] x, double[] y, ref double a, ref double R)
        {
            double mx = 0, my = 0, sxy = 0, sxx = 0, syy = 0;
            for (int i = 0; i < x.Length; i++) { mx += x[i] / x.Length; my += y[i] / x.Length; }
            for (int i = 0; i < x.Length; i++)
            {
                sxy += (x[i] - mx) * (y[i] - my);
                sxx += (x[i] - mx) * (x[i] - mx);
                syy += (y[i] - my) * (y[i] - my);
            }
            a = sxy / sxx;
            R = sxy / System.Math.Sqrt(sxx * syy);
        }

    }
}
