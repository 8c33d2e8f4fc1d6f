/*
 * Sequential native layout of a Kalman filter: three int sizes followed by pointer fields, one for
 * each native matrix or buffer. Fields are copied by position, so inserting, removing or
 * reordering one shifts every later pointer.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Kalman {
        /// <summary>
        /// The three Int32 fields take 12 bytes, so 64-bit builds insert 4 padding bytes before
        /// PosterState.
        /// </summary>
        public Int32 MP;
        public Int32 DP;
        public Int32 CP;
        public IntPtr PosterState;
        public IntPtr PriorState;
        public IntPtr DynamMatr;
        public IntPtr MeasurementMatr;
        public IntPtr MNCovariance;
        public IntPtr PNCovariance;
        public IntPtr KalmGainMatr;
        public IntPtr PriorErrorCovariance;
        public IntPtr PosterErrorCovariance;
        public IntPtr Temp1;
        public IntPtr Temp2;
        public IntPtr state_pre;
        public IntPtr state_post;
        public IntPtr transition_matrix;
        public IntPtr control_matrix;
        public IntPtr measurement_matrix;
        public IntPtr process_noise_cov;
        public IntPtr measurement_noise_cov;
        public IntPtr error_cov_pre;
        public IntPtr gain;
        public IntPtr error_cov_post;
        public IntPtr temp1;
        public IntPtr temp2;
        public IntPtr temp3;
        public IntPtr temp4;
        public IntPtr temp5;
    }
}
