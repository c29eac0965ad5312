/*
 * Reading is a mutable three-axis value of doubles, used for sensor samples and offsets.
 * MotionAccumulator reuses the inherited X, Y and Z as calibration offsets, and hides X and Y with
 * a running flag and a sample count. Call Start, then Accumulate any number of times, then Stop,
 * to turn the collected samples into offsets equal to minus their mean.
 */
using Android.Hardware;


namespace App.Helpers
{
    class Reading
    {
        double x, y, z;

        internal Reading()
        {

        }

        internal Reading(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        internal double X
        {
            get { return x; }
            set { x = value; }
        }

        internal double Y
        {
            get { return y; }
            set { y = value; }
        }

        internal double Z
        {
            get { return z; }
            set { z = value; }
        }


        /// <summary>
        /// Flips the sign of all three axes in place.
        /// </summary>
        internal void Negate()
        {
            X = -X;
            Y = -Y;
            Z = -Z;
        }
    }

    class MotionAccumulator : Reading
    {
        double sumA, sumB, sumC;
        bool isCalibrating;
        int cnt;
        /// <summary>
        /// Hides the inherited X and reports whether calibration is running, while base.X keeps the
        /// offset.
        /// </summary>
        internal new bool X
        {
            get { return isCalibrating; }
            private set { isCalibrating = value; }
        }

        /// <summary>
        /// Hides the inherited Y and reports the number of samples counted since Start.
        /// </summary>
        internal new int Y
        {
            get { return cnt; }
            private set { cnt = value; }
        }

        /// <summary>
        /// Resets sums and starts collecting calibration data
        /// </summary>
        internal void Start()
        {
            base.X = 0;
            base.Y = 0;
            this.Z = 0;

            sumA = 0;
            sumB = 0;
            sumC = 0;

            cnt = 0;
            X = true;
        }

        /// <summary>
        /// Stops collecting calibration data and updates offsets to make future readings zero.
        /// </summary>
        internal void Stop()
        {
            X = false;

            lock (sumLocker)
            {
                // With no samples, the offsets keep the zero set by Start, instead of becoming NaN
                // from dividing by zero.
                if (cnt > 0)
                {
                    base.X = -sumA / cnt;
                    base.Y = -sumB / cnt;
                    this.Z = -sumC / cnt;
                }
            }
        }

        /// <summary>
        /// Used to collect calibration data.
        /// </summary>
        /// <param name="data"></param>
        internal void Accumulate(Reading data)
        {
            // Samples are ignored unless they arrive between Start and Stop.
            if (X)
            {
                lock (sumLocker)
                {
                    sumA += data.X;
                    sumB += data.Y;
                    sumC += data.Z;

                    cnt++;
                }
            }
        }

        object sumLocker = new object();
    }
}
