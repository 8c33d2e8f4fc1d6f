/*
 * Matrix type codes packing depth and channel count: the low three bits hold the MatDepth code,
 * and each extra channel adds 8. For example, CV32FC3 = 5 (CV32F) + (3 − 1) × 8 = 21. Aliases such
 * as CV_U8_3C reuse the same numbers. IsCont and IsTemp sit at bits 14 and 15, far above the type
 * bits.
 */
using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [Flags]
    public enum MatFlag
    {
        CV8UC1 = 0,
        CV_U8_1C = CV8UC1,
        CV8UC2 = 8,
        CV8UC3 = 16,
        CV_U8_3C = CV8UC3,
        CV8UC4 = 24,
        CV_U8_4C = CV8UC4,
        CV8SC1 = 1,
        CV8SC2 = 9,
        CV8SC3 = 17,
        CV8SC4 = 25,
        CV16UC1 = 2,
        CV_U16_1C = CV16UC1,
        CV16UC2 = 10,
        CV16UC3 = 18,
        CV16UC4 = 26,
        CV16SC1 = 3,
        CV16SC2 = 11,
        CV16SC3 = 19,
        CV16SC4 = 27,
        CV32SC1 = 4,
        C4 = CV32SC1,
        CV32SC2 = 12,
        CV32SC3 = 20,
        CV32SC4 = 28,
        CV32FC1 = 5,
        CV32FC2 = 13,
        CV32FC3 = 21,
        CV32FC4 = 29,
        CV64FC1 = 6,
        CV64FC2 = 14,
        CV64FC3 = 22,
        CV64FC4 = 30,
        /// <summary>
        /// CV_MAT_CONT_FLAG, bit 14: the data is continuous.
        /// </summary>
        IsCont = 16384,
        /// <summary>
        /// CV_MAT_TEMP_FLAG of OpenCV 2.0, bit 15; OpenCV 4.6 no longer defines it.
        /// </summary>
        IsTemp = 32768
    }
}
