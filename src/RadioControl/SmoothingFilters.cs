using System;
using System.Linq;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Smooths a data stream by mixing each new value with the previous one, weighted by the smoothing window
    /// </summary>
    internal class ExponentialSmoother
    {
        /// <summary>
        /// The previous data array - used for calculations
        /// </summary>
        private double[] ADCPreviousValue;
        /// <summary>
        /// The most recent value factor
        /// </summary>
        private float ADCCurrentValueFactor = 1f;
        /// <summary>
        /// The previous value factor
        /// </summary>
        private float ADCPreviousValueFactor;
        /// <summary>
        /// The size of the smoothing window
        /// </summary>
        private int _averagesize = 1;
        public ExponentialSmoother()
        {

        }
        /// <summary>
        /// The smoothing window size, at least 1.
        /// </summary>
        public int SmoothingWindow
        {
            // Window 1 gives factors 0 and 1, so the output equals the input until a larger window
            // is set.
            get => _averagesize;
            set
            {
                _averagesize = Math.Max(value, 1);
                // Example: window 4 gives 0.75 for the previous value and 0.25 for the new one;
                // the two factors always sum to 1.
                ADCPreviousValueFactor = (_averagesize - 1f) / _averagesize;
                ADCCurrentValueFactor = 1f / _averagesize;
            }
        }
        /// <summary>
        /// Smooths the stream in place against the previous stream
        /// </summary>
        /// <param name="StreamData">the data to be smoothed</param>
        /// <param name="UpdatePreviousValue">If true, takes the new values as the previous values before smoothing</param>
        /// <returns>the smoothed data</returns>
        public double[] Smooth(double[] StreamData, bool UpdatePreviousValue)
        {

            // A negative first sample passes the whole array through untouched and leaves the
            // previous values as they were; an empty array throws here, outside the try.
            if (StreamData[0] < 0)
                return StreamData;
            try
            {
                // On the first call the previous array is null, so the caller must pass true or
                // the loop throws and the data comes back unsmoothed.
                if (UpdatePreviousValue)
                {
                    //ok, update the previous value
                    ADCPreviousValue = StreamData.ToArray();
                }

                for (int i = 0; i < StreamData.Length; i++)
                {
                    // Writes over the caller's array, so the input and the returned array are the
                    // same object.
                    StreamData[i] = ADCPreviousValueFactor * ADCPreviousValue[i] + ADCCurrentValueFactor * StreamData[i];
                }

                // Keeps a copy, not the caller's array, so later changes by the caller do not
                // alter the smoothing history.
                ADCPreviousValue = StreamData.ToArray();

                return StreamData;
            }
            catch (Exception)
            {
                // Covers a null history or a longer stream than the history; the data is returned
                // as far as it was smoothed.
                return StreamData;
            }
        }
    }

    /// <summary>
    /// Smoothing filters
    /// </summary>
    internal class SmoothingFilters
    {
        /// <summary>
        /// Smooths the data with a weighted moving window
        /// </summary>
        /// <param name="x">the data to smooth</param>
        /// <param name="w">the window size</param>
        /// <returns>the smoothed data</returns>
        public static double[] SavitzkyGolaySmooth(double[] x, int w)
        {
            // The first and last w/2 entries are never computed and stay 0 in the result.
            int halfWindow = w / 2;
            double[] smoothed = new double[x.Length];
            for (int n = halfWindow; n < x.Length - halfWindow; n++)
            {
                double z = 0.0;
                double c = 0.0;
                for (int m = -halfWindow; m <= halfWindow; m++)
                {
                    double coef = SavitzkyGolayWeight(m, w);
                    z += x[n + m] * coef;
                    c += coef;
                }
                // Dividing by the coefficient sum normalises the weights, so their overall scale
                // does not matter.
                smoothed[n] = z / c;
            }
            return smoothed;
        }

        private static double SavitzkyGolayWeight(int i, int w)
        {
            // Example: w=5 gives 17, 12 and -3 at offsets 0, ±1 and ±2 before scaling.
            int m = w / 2;
            double result = (3 * m * m + 3 * m - 1) - 5 * i * i;
            // For w=1 the divisor is -1 and the single weight is 1.
            result /= (4.0 * m * m - 1) * (2 * m + 3) / 3.0;
            return result;
        }

    }
}
