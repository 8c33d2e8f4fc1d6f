/*
 * Thin unsafe wrappers over native OpenCV-style C calls for contour finding and analysis, motion
 * history, image accumulation, Kalman and ConDensation tracking, planar subdivision, histograms,
 * distance transforms and thresholding. Each method takes its handles as IntPtr, casts them to the
 * native pointer types and forwards them, filling any omitted arguments with fixed defaults in the
 * shorter overloads. No method checks, owns or frees anything: memory storages, images,
 * histograms, filters and scanners stay under the caller's control, and the Release methods are
 * the only way to free what the Create methods return. Several groups need a call order, such as
 * starting, stepping and ending a contour scan, predicting before correcting a Kalman filter, or
 * updating motion history before taking its gradient.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
	
	public static partial class CvInvoke
	{
        /// <summary>
        /// Defaults to list retrieval, simple chain approximation and a zero offset, so contour
        /// points keep the image's own coordinates. first_contour is the address of a CvSeq*
        /// variable that the native call fills with the first found contour, and the returned Int32
        /// is the native result, the number of contours found. The native call also writes into
        /// image, so pass a copy if the pixels are needed afterwards.
        /// </summary>
        public static unsafe Int32 FindContours(IntPtr image, IntPtr storage, IntPtr first_contour, Int32 header_size)
        {
            Int32 returnValue;
            // A zero offset is built on every call because the native signature takes the offset
            // by value and these overloads don't expose it.
            CvPoint offset = NativeMethods.cvPoint(0, 0);
            returnValue = NativeMethods.cvFindContours(image.ToPointer(), (CvMemStorage*)(storage.ToPointer()), (CvSeq**)(first_contour.ToPointer()), header_size, (Int32)ContourRetrMode.List, (Int32)ContourApproxMethod.ApproxSimple, offset);
            return returnValue;
        }

        /// <summary>
        /// Same as the shortest overload except that the caller chooses how contours are retrieved
        /// and linked. Approximation stays ApproxSimple.
        /// </summary>
        public static unsafe Int32 FindContours(IntPtr image, IntPtr storage, IntPtr first_contour, Int32 header_size, ContourRetrMode mode)
        {
            Int32 returnValue;
            CvPoint offset = NativeMethods.cvPoint(0, 0);
            returnValue = NativeMethods.cvFindContours(image.ToPointer(), (CvMemStorage*)(storage.ToPointer()), (CvSeq**)(first_contour.ToPointer()), header_size, (Int32)mode, (Int32)ContourApproxMethod.ApproxSimple, offset);
            return returnValue;
        }

        /// <summary>
        /// The fullest FindContours form here. The offset is still fixed at (0, 0), and header_size
        /// must be at least the size of the native contour header the storage will receive.
        /// </summary>
        public static unsafe Int32 FindContours(IntPtr image, IntPtr storage, IntPtr first_contour, Int32 header_size, ContourRetrMode mode, ContourApproxMethod method)
        {
            Int32 returnValue;
            CvPoint offset = NativeMethods.cvPoint(0, 0);
            returnValue = NativeMethods.cvFindContours(image.ToPointer(), (CvMemStorage*)(storage.ToPointer()), (CvSeq**)(first_contour.ToPointer()), header_size, (Int32)mode, (Int32)method, offset);
            return returnValue;
        }

        /// <summary>
        /// The header size is fixed at sizeof(CvContour) here, while the other overloads take it from the
        /// caller. A caller that needs a larger contour header must use an overload that accepts
        /// header_size. The returned handle is a _CvContourScanner* that FindNextContour,
        /// SubstituteContour and EndFindContours expect.
        /// </summary>
        public static unsafe IntPtr StartFindContours(IntPtr image, IntPtr storage)
        {
            IntPtr returnValue;
            _CvContourScanner* result;
            CvPoint offset = NativeMethods.cvPoint(0, 0);
            result = NativeMethods.cvStartFindContours(image.ToPointer(), (CvMemStorage*)(storage.ToPointer()), sizeof(CvContour), (Int32)ContourRetrMode.List, (Int32)ContourApproxMethod.ApproxSimple, offset);
            returnValue = (IntPtr)((void*)result);
            return returnValue;
        }

        /// <summary>
        /// Begins a step-by-step scan. Call FindNextContour on the returned scanner until it
        /// returns IntPtr.Zero, optionally call SubstituteContour on the most recent result, and
        /// finish with EndFindContours.
        /// </summary>
        public static unsafe IntPtr StartFindContours(IntPtr image, IntPtr storage, Int32 header_size)
        {
            IntPtr returnValue;
            _CvContourScanner* result;
            CvPoint offset = NativeMethods.cvPoint(0, 0);
            result = NativeMethods.cvStartFindContours(image.ToPointer(), (CvMemStorage*)(storage.ToPointer()), header_size, (Int32)ContourRetrMode.List, (Int32)ContourApproxMethod.ApproxSimple, offset);
            returnValue = (IntPtr)((void*)result);
            return returnValue;
        }

        /// <summary>
        /// As the header_size overload, but retrieval mode is chosen by the caller and
        /// approximation stays ApproxSimple.
        /// </summary>
        public static unsafe IntPtr StartFindContours(IntPtr image, IntPtr storage, Int32 header_size, ContourRetrMode mode)
        {
            IntPtr returnValue;
            _CvContourScanner* result;
            CvPoint offset = NativeMethods.cvPoint(0, 0);
            result = NativeMethods.cvStartFindContours(image.ToPointer(), (CvMemStorage*)(storage.ToPointer()), header_size, (Int32)mode, (Int32)ContourApproxMethod.ApproxSimple, offset);
            returnValue = (IntPtr)((void*)result);
            return returnValue;
        }

        /// <summary>
        /// Each argument reaches cvStartFindContours unchanged except the zero offset. Mode and
        /// method are cast from their enums, so any value outside the native set passes through
        /// unchecked.
        /// </summary>
        public static unsafe IntPtr StartFindContours(IntPtr image, IntPtr storage, Int32 header_size, ContourRetrMode mode, ContourApproxMethod method)
        {
            IntPtr returnValue;
            _CvContourScanner* result;
            CvPoint offset = NativeMethods.cvPoint(0, 0);
            result = NativeMethods.cvStartFindContours(image.ToPointer(), (CvMemStorage*)(storage.ToPointer()), header_size, (Int32)mode, (Int32)method, offset);
            returnValue = (IntPtr)((void*)result);
            return returnValue;
        }

        /// <summary>
        /// Hands back the next contour found by the scanner from StartFindContours, or IntPtr.Zero
        /// once the image is exhausted. Each result is allocated in the storage given to
        /// StartFindContours.
        /// </summary>
        public static unsafe IntPtr FindNextContour(IntPtr scanner)
        {
            return (IntPtr)((void*)NativeMethods.cvFindNextContour((_CvContourScanner*)(scanner.ToPointer())));
        }

        /// <summary>
        /// Replaces the contour most recently returned by FindNextContour with new_contour. It must
        /// therefore come after a FindNextContour call and before the next one or EndFindContours.
        /// </summary>
        public static unsafe void SubstituteContour(IntPtr scanner, IntPtr new_contour)
        {
            NativeMethods.cvSubstituteContour((_CvContourScanner*)(scanner.ToPointer()), (CvSeq*)(new_contour.ToPointer()));
        }

        /// <summary>
        /// Unlike FindNextContour and SubstituteContour, this expects the address of the variable
        /// that holds the scanner, since the native call takes _CvContourScanner**. The returned
        /// pointer is the first contour of the scan, which stays in the caller's storage.
        /// </summary>
        public static unsafe IntPtr EndFindContours(IntPtr scanner)
        {
            return (IntPtr)((void*)NativeMethods.cvEndFindContours((_CvContourScanner**)(scanner.ToPointer())));
        }

        /// <summary>
        /// Converts a Freeman chain code sequence to polylines using ApproxSimple. parameter,
        /// minimal_perimeter and recursive are all zero, so only src_seq itself is approximated and
        /// none of the sequences linked after it.
        /// </summary>
        public static unsafe IntPtr ApproxChains(IntPtr src_seq, IntPtr storage)
        {
            return (IntPtr)((void*)NativeMethods.cvApproxChains((CvSeq*)(src_seq.ToPointer()), (CvMemStorage*)(storage.ToPointer()), (Int32)ContourApproxMethod.ApproxSimple, 0.00000, 0, 0));
        }

        public static unsafe IntPtr ApproxChains(IntPtr src_seq, IntPtr storage, ContourApproxMethod method)
        {
            return (IntPtr)((void*)NativeMethods.cvApproxChains((CvSeq*)(src_seq.ToPointer()), (CvMemStorage*)(storage.ToPointer()), (Int32)method, 0.00000, 0, 0));
        }

        public static unsafe IntPtr ApproxChains(IntPtr src_seq, IntPtr storage, ContourApproxMethod method, Double parameter)
        {
            return (IntPtr)((void*)NativeMethods.cvApproxChains((CvSeq*)(src_seq.ToPointer()), (CvMemStorage*)(storage.ToPointer()), (Int32)method, parameter, 0, 0));
        }

        /// <summary>
        /// minimal_perimeter sets the smallest perimeter a chain must have to be kept. With 0, as
        /// in the shorter overloads, none is dropped for being small.
        /// </summary>
        public static unsafe IntPtr ApproxChains(IntPtr src_seq, IntPtr storage, ContourApproxMethod method, Double parameter, Int32 minimal_perimeter)
        {
            return (IntPtr)((void*)NativeMethods.cvApproxChains((CvSeq*)(src_seq.ToPointer()), (CvMemStorage*)(storage.ToPointer()), (Int32)method, parameter, minimal_perimeter, 0));
        }

        /// <summary>
        /// recursive is turned into 1 or 0 for the native int argument. With 1 the native call also
        /// approximates the sequences reachable from src_seq, not only src_seq itself.
        /// </summary>
        public static unsafe IntPtr ApproxChains(IntPtr src_seq, IntPtr storage, ContourApproxMethod method, Double parameter, Int32 minimal_perimeter, [MarshalAs(UnmanagedType.U1)] Boolean recursive)
        {
            return (IntPtr)((void*)NativeMethods.cvApproxChains((CvSeq*)(src_seq.ToPointer()), (CvMemStorage*)(storage.ToPointer()), (Int32)method, parameter, minimal_perimeter, recursive ? 1 : 0));
        }

        /// <summary>
        /// Sets up reader, a caller-allocated CvChainPtReader, to walk the points of chain. The
        /// reader keeps pointing into the chain, so the chain must outlive it.
        /// </summary>
        public static unsafe void StartReadChainPoints(IntPtr chain, IntPtr reader)
        {
            NativeMethods.cvStartReadChainPoints((CvChain*)(chain.ToPointer()), (CvChainPtReader*)(reader.ToPointer()));
        }

        /// <summary>
        /// Fits a 2x3 transform that maps the points or image A onto B and writes it into the
        /// caller's matrix M. With full_affine false the fit is limited to rotation, uniform scale
        /// and translation, while true allows a general affine map. The Int32 result is the native
        /// success flag.
        /// </summary>
        public static unsafe Int32 EstimateRigidTransform(IntPtr A, IntPtr B, IntPtr M, [MarshalAs(UnmanagedType.U1)] Boolean full_affine)
        {
            return NativeMethods.cvEstimateRigidTransform(A.ToPointer(), B.ToPointer(), (CvMat*)(M.ToPointer()), full_affine ? 1 : 0);
        }

        /// <summary>
        /// Writes timestamp into mhi wherever silhouette is set and clears pixels whose stored time
        /// is older than timestamp - duration. For example, with timestamp 10.0 and duration 1.0, a
        /// pixel last set at 8.5 becomes zero. Call it once per frame before CalcMotionGradient,
        /// CalcGlobalOrientation or SegmentMotion.
        /// </summary>
        public static unsafe void UpdateMotionHistory(IntPtr silhouette, IntPtr mhi, Double timestamp, Double duration)
        {
            NativeMethods.cvUpdateMotionHistory(silhouette.ToPointer(), mhi.ToPointer(), timestamp, duration);
        }

        /// <summary>
        /// Uses a 3x3 aperture. delta1 and delta2 bound the accepted difference between the
        /// smallest and largest mhi values in a neighbourhood. Pixels outside that range are zeroed
        /// in mask, and orientation receives the gradient direction of the rest.
        /// </summary>
        public static unsafe void CalcMotionGradient(IntPtr mhi, IntPtr mask, IntPtr orientation, Double delta1, Double delta2)
        {
            NativeMethods.cvCalcMotionGradient(mhi.ToPointer(), mask.ToPointer(), orientation.ToPointer(), delta1, delta2, (Int32)ApertureSize.Size3x3);
        }

        public static unsafe void CalcMotionGradient(IntPtr mhi, IntPtr mask, IntPtr orientation, Double delta1, Double delta2, ApertureSize aperture_size)
        {
            NativeMethods.cvCalcMotionGradient(mhi.ToPointer(), mask.ToPointer(), orientation.ToPointer(), delta1, delta2, (Int32)aperture_size);
        }

        /// <summary>
        /// Needs the orientation and mask produced by CalcMotionGradient from the same mhi.
        /// timestamp and duration should match those used in UpdateMotionHistory so that the same
        /// recent-motion window is weighted. The result is the dominant motion direction.
        /// </summary>
        public static unsafe Double CalcGlobalOrientation(IntPtr orientation, IntPtr mask, IntPtr mhi, Double timestamp, Double duration)
        {
            return NativeMethods.cvCalcGlobalOrientation(orientation.ToPointer(), mask.ToPointer(), mhi.ToPointer(), timestamp, duration);
        }

        /// <summary>
        /// Splits the motion history into separate moving regions, writing region labels into
        /// seg_mask. The components it returns are allocated in storage. seg_thresh is the time gap
        /// that separates regions, and timestamp should be the latest value given to
        /// UpdateMotionHistory.
        /// </summary>
        public static unsafe IntPtr SegmentMotion(IntPtr mhi, IntPtr seg_mask, IntPtr storage, Double timestamp, Double seg_thresh)
        {
            return (IntPtr)((void*)NativeMethods.cvSegmentMotion(mhi.ToPointer(), seg_mask.ToPointer(), (CvMemStorage*)(storage.ToPointer()), timestamp, seg_thresh));
        }

        /// <summary>
        /// Adds image into sum element by element. A null mask makes the native call cover every
        /// pixel, so sum needs an element type wide enough to collect many frames without
        /// saturating.
        /// </summary>
        public static unsafe void Acc(IntPtr image, IntPtr sum)
        {
            NativeMethods.cvAcc(image.ToPointer(), sum.ToPointer(), null);
        }

        public static unsafe void Acc(IntPtr image, IntPtr sum, IntPtr mask)
        {
            NativeMethods.cvAcc(image.ToPointer(), sum.ToPointer(), mask.ToPointer());
        }

        /// <summary>
        /// Adds the square of each image element into sqsum. Together with Acc over the same
        /// frames, this gives the mean and variance per pixel.
        /// </summary>
        public static unsafe void SquareAcc(IntPtr image, IntPtr sqsum)
        {
            NativeMethods.cvSquareAcc(image.ToPointer(), sqsum.ToPointer(), null);
        }

        public static unsafe void SquareAcc(IntPtr image, IntPtr sqsum, IntPtr mask)
        {
            NativeMethods.cvSquareAcc(image.ToPointer(), sqsum.ToPointer(), mask.ToPointer());
        }

        /// <summary>
        /// Adds the product of image1 and image2 into acc element by element. The same null-mask
        /// rule applies as in Acc.
        /// </summary>
        public static unsafe void MultiplyAcc(IntPtr image1, IntPtr image2, IntPtr acc)
        {
            NativeMethods.cvMultiplyAcc(image1.ToPointer(), image2.ToPointer(), acc.ToPointer(), null);
        }

        public static unsafe void MultiplyAcc(IntPtr image1, IntPtr image2, IntPtr acc, IntPtr mask)
        {
            NativeMethods.cvMultiplyAcc(image1.ToPointer(), image2.ToPointer(), acc.ToPointer(), mask.ToPointer());
        }

        /// <summary>
        /// Updates acc as (1 - alpha) * acc + alpha * image. For example, with alpha 0.1, acc 100
        /// and image 200 the new acc is 0.9*100 + 0.1*200 = 110. Larger alpha makes acc follow new
        /// frames faster.
        /// </summary>
        public static unsafe void RunningAvg(IntPtr image, IntPtr acc, Double alpha)
        {
            NativeMethods.cvRunningAvg(image.ToPointer(), acc.ToPointer(), alpha, null);
        }

        public static unsafe void RunningAvg(IntPtr image, IntPtr acc, Double alpha, IntPtr mask)
        {
            NativeMethods.cvRunningAvg(image.ToPointer(), acc.ToPointer(), alpha, mask.ToPointer());
        }

        /// <summary>
        /// Allocates a particle filter with sample_count samples, each of dynam_params dimensions,
        /// and measurement vectors of measure_params dimensions. Before the first
        /// ConDensUpdateByTime, call ConDensInitSampleSet, and free the filter with
        /// ReleaseConDensation.
        /// </summary>
        public static unsafe IntPtr CreateConDensation(Int32 dynam_params, Int32 measure_params, Int32 sample_count)
        {
            return (IntPtr)((void*)NativeMethods.cvCreateConDensation(dynam_params, measure_params, sample_count));
        }

        /// <summary>
        /// condens must be the address of the variable that holds the filter, because the native
        /// call takes CvConDensation**.
        /// </summary>
        public static unsafe void ReleaseConDensation(IntPtr condens)
        {
            NativeMethods.cvReleaseConDensation((CvConDensation**)(condens.ToPointer()));
        }

        public static unsafe void ConDensUpdateByTime(IntPtr condens)
        {
            NativeMethods.cvConDensUpdateByTime((CvConDensation*)(condens.ToPointer()));
        }

        /// <summary>
        /// lower_bound and upper_bound are matrices that give, for each dynamic parameter, the
        /// range in which the initial samples are spread.
        /// </summary>
        public static unsafe void ConDensInitSampleSet(IntPtr condens, IntPtr lower_bound, IntPtr upper_bound)
        {
            NativeMethods.cvConDensInitSampleSet((CvConDensation*)(condens.ToPointer()), (CvMat*)(lower_bound.ToPointer()), (CvMat*)(upper_bound.ToPointer()));
        }

        /// <summary>
        /// Passes 0 control parameters, so the filter has no control matrix. Use the KalmanPredict
        /// overload without control with a filter made this way.
        /// </summary>
        public static unsafe IntPtr CreateKalman(Int32 dynam_params, Int32 measure_params)
        {
            return (IntPtr)((void*)NativeMethods.cvCreateKalman(dynam_params, measure_params, 0));
        }

        public static unsafe IntPtr CreateKalman(Int32 dynam_params, Int32 measure_params, Int32 control_params)
        {
            return (IntPtr)((void*)NativeMethods.cvCreateKalman(dynam_params, measure_params, control_params));
        }

        /// <summary>
        /// Like the other Release calls here, this takes the address of the variable that holds the
        /// filter (CvKalman**), not the filter pointer itself.
        /// </summary>
        public static unsafe void ReleaseKalman(IntPtr kalman)
        {
            NativeMethods.cvReleaseKalman((CvKalman**)(kalman.ToPointer()));
        }

        /// <summary>
        /// Advances the state estimate one step without a control vector. The returned pointer
        /// refers to the filter's own predicted state matrix, not a new allocation, and the usual
        /// order per time step is KalmanPredict and then KalmanCorrect.
        /// </summary>
        public static unsafe IntPtr KalmanPredict(IntPtr kalman)
        {
            return (IntPtr)((void*)NativeMethods.cvKalmanPredict((CvKalman*)(kalman.ToPointer()), null));
        }

        public static unsafe IntPtr KalmanPredict(IntPtr kalman, IntPtr control)
        {
            return (IntPtr)((void*)NativeMethods.cvKalmanPredict((CvKalman*)(kalman.ToPointer()), (CvMat*)(control.ToPointer())));
        }

        /// <summary>
        /// Folds a measurement of measure_params rows into the estimate made by the last
        /// KalmanPredict. It returns the filter's own corrected state matrix.
        /// </summary>
        public static unsafe IntPtr KalmanCorrect(IntPtr kalman, IntPtr measurement)
        {
            return (IntPtr)((void*)NativeMethods.cvKalmanCorrect((CvKalman*)(kalman.ToPointer()), (CvMat*)(measurement.ToPointer())));
        }

        /// <summary>
        /// Creates an empty subdivision inside storage. header_size, vtx_size and quadedge_size
        /// must be at least the native struct sizes for the subdivision, vertex and quad-edge
        /// records that will be stored.
        /// </summary>
        public static unsafe IntPtr CreateSubdiv2D(Int32 subdiv_type, Int32 header_size, Int32 vtx_size, Int32 quadedge_size, IntPtr storage)
        {
            return (IntPtr)((void*)NativeMethods.cvCreateSubdiv2D(subdiv_type, header_size, vtx_size, quadedge_size, (CvMemStorage*)(storage.ToPointer())));
        }

        /// <summary>
        /// Computes Voronoi cells for the points already inserted into subdiv. ClearSubdivVoronoi2D
        /// drops these cells again, so they must be recomputed after the point set changes.
        /// </summary>
        public static unsafe void CalcSubdivVoronoi2D(IntPtr subdiv)
        {
            NativeMethods.cvCalcSubdivVoronoi2D((CvSubdiv2D*)(subdiv.ToPointer()));
        }

        public static unsafe void ClearSubdivVoronoi2D(IntPtr subdiv)
        {
            NativeMethods.cvClearSubdivVoronoi2D((CvSubdiv2D*)(subdiv.ToPointer()));
        }

        /// <summary>
        /// parameter2 is passed as 0. parameter is the approximation accuracy for the chosen
        /// method, and the resulting polygon is allocated in storage with the given header_size.
        /// </summary>
        public static unsafe IntPtr ApproxPoly(IntPtr src_seq, Int32 header_size, IntPtr storage, PolyAproxMethod method, Double parameter)
        {
            return (IntPtr)((void*)NativeMethods.cvApproxPoly(src_seq.ToPointer(), header_size, (CvMemStorage*)(storage.ToPointer()), (Int32)method, parameter, 0));
        }

        public static unsafe IntPtr ApproxPoly(IntPtr src_seq, Int32 header_size, IntPtr storage, PolyAproxMethod method, Double parameter, Int32 parameter2)
        {
            return (IntPtr)((void*)NativeMethods.cvApproxPoly(src_seq.ToPointer(), header_size, (CvMemStorage*)(storage.ToPointer()), (Int32)method, parameter, parameter2));
        }

        /// <summary>
        /// Defaults to the IPAN method with all four numeric parameters set to zero. The longer
        /// overloads replace the zeros one at a time, from parameter1 to parameter4.
        /// </summary>
        public static unsafe IntPtr FindDominantPoints(IntPtr contour, IntPtr storage)
        {
            return (IntPtr)((void*)NativeMethods.cvFindDominantPoints((CvSeq*)(contour.ToPointer()), (CvMemStorage*)(storage.ToPointer()), (Int32)FindDominantMethod.IPAN, 0.00000, 0.00000, 0.00000, 0.00000));
        }

        public static unsafe IntPtr FindDominantPoints(IntPtr contour, IntPtr storage, FindDominantMethod method)
        {
            return (IntPtr)((void*)NativeMethods.cvFindDominantPoints((CvSeq*)(contour.ToPointer()), (CvMemStorage*)(storage.ToPointer()), (Int32)method, 0.00000, 0.00000, 0.00000, 0.00000));
        }

        public static unsafe IntPtr FindDominantPoints(IntPtr contour, IntPtr storage, FindDominantMethod method, Double parameter1)
        {
            return (IntPtr)((void*)NativeMethods.cvFindDominantPoints((CvSeq*)(contour.ToPointer()), (CvMemStorage*)(storage.ToPointer()), (Int32)method, parameter1, 0.00000, 0.00000, 0.00000));
        }

        public static unsafe IntPtr FindDominantPoints(IntPtr contour, IntPtr storage, FindDominantMethod method, Double parameter1, Double parameter2)
        {
            return (IntPtr)((void*)NativeMethods.cvFindDominantPoints((CvSeq*)(contour.ToPointer()), (CvMemStorage*)(storage.ToPointer()), (Int32)method, parameter1, parameter2, 0.00000, 0.00000));
        }

        public static unsafe IntPtr FindDominantPoints(IntPtr contour, IntPtr storage, FindDominantMethod method, Double parameter1, Double parameter2, Double parameter3)
        {
            return (IntPtr)((void*)NativeMethods.cvFindDominantPoints((CvSeq*)(contour.ToPointer()), (CvMemStorage*)(storage.ToPointer()), (Int32)method, parameter1, parameter2, parameter3, 0.00000));
        }

        public static unsafe IntPtr FindDominantPoints(IntPtr contour, IntPtr storage, FindDominantMethod method, Double parameter1, Double parameter2, Double parameter3, Double parameter4)
        {
            return (IntPtr)((void*)NativeMethods.cvFindDominantPoints((CvSeq*)(contour.ToPointer()), (CvMemStorage*)(storage.ToPointer()), (Int32)method, parameter1, parameter2, parameter3, parameter4));
        }

        /// <summary>
        /// The slice runs from 0 to 1073741823, so every point of any curve shorter than that is
        /// measured. -1 leaves it to the native call to tell from the sequence whether the curve is
        /// closed.
        /// </summary>
        public static unsafe Double ArcLength(IntPtr curve)
        {
            Double returnValue;
            CvSlice slice = NativeMethods.cvSlice(0, 1073741823);
            returnValue = NativeMethods.cvArcLength(curve.ToPointer(), slice, -1);
            return returnValue;
        }

        /// <summary>
        /// Same slice as ArcLength, but 1 forces the curve to be treated as closed, so the segment
        /// from the last point back to the first is included. A square with side 10 given as an
        /// open four-point path gives 30 from ArcLength if read as open, but always 40 here.
        /// </summary>
        public static unsafe Double ContourPerimeter(IntPtr curve)
        {
            Double returnValue;
            CvSlice slice = NativeMethods.cvSlice(0, 1073741823);
            returnValue = NativeMethods.cvArcLength(curve.ToPointer(), slice, 1);
            return returnValue;
        }

        /// <summary>
        /// Measures area over the same whole-sequence slice as ArcLength. The native result can be
        /// negative, depending on the direction in which the contour's points run.
        /// </summary>
        public static unsafe Double ContourArea(IntPtr contour)
        {
            Double returnValue;
            CvSlice slice = NativeMethods.cvSlice(0, 1073741823);
            returnValue = NativeMethods.cvContourArea(contour.ToPointer(), slice);
            return returnValue;
        }

        /// <summary>
        /// Writes the circle's centre and radius through the caller's center (CvPoint2D32f) and
        /// radius (float) pointers, so both must point at writable memory. The Int32 result is the
        /// native status.
        /// </summary>
        public static unsafe Int32 MinEnclosingCircle(IntPtr points, IntPtr center, IntPtr radius)
        {
            return NativeMethods.cvMinEnclosingCircle(points.ToPointer(), (CvPoint2D32f*)(center.ToPointer()), (Single*)(radius.ToPointer()));
        }

        /// <summary>
        /// Compares two contours or images by their moments using the chosen method. The unused
        /// parameter argument is passed as zero, and smaller results mean more similar shapes.
        /// </summary>
        public static unsafe Double MatchShapes(IntPtr object1, IntPtr object2, ContourMatchMethod method)
        {
            return NativeMethods.cvMatchShapes(object1.ToPointer(), object2.ToPointer(), (Int32)method, 0.00000);
        }

        public static unsafe Double MatchShapes(IntPtr object1, IntPtr object2, ContourMatchMethod method, Double parameter)
        {
            return NativeMethods.cvMatchShapes(object1.ToPointer(), object2.ToPointer(), (Int32)method, parameter);
        }

        /// <summary>
        /// Builds a hierarchical tree for one contour inside storage. threshold controls how far
        /// the tree is built. MatchContourTrees compares two trees made this way.
        /// </summary>
        public static unsafe IntPtr CreateContourTree(IntPtr contour, IntPtr storage, Double threshold)
        {
            return (IntPtr)((void*)NativeMethods.cvCreateContourTree((CvSeq*)(contour.ToPointer()), (CvMemStorage*)(storage.ToPointer()), threshold));
        }

        public static unsafe Double MatchContourTrees(IntPtr tree1, IntPtr tree2, ContourTreeMatchMethod method, Double threshold)
        {
            return NativeMethods.cvMatchContourTrees((CvContourTree*)(tree1.ToPointer()), (CvContourTree*)(tree2.ToPointer()), (Int32)method, threshold);
        }

        public static unsafe void CalcPGH(IntPtr contour, IntPtr hist)
        {
            NativeMethods.cvCalcPGH((CvSeq*)(contour.ToPointer()), (CvHistogram*)(hist.ToPointer()));
        }

        /// <summary>
        /// Passes no hull storage, clockwise orientation and return_points 0, so the hull comes
        /// back as references into input rather than copied points. With no storage, input must be
        /// something the native call can hold the result in, such as a sequence.
        /// </summary>
        public static unsafe IntPtr ConvexHull2(IntPtr input)
        {
            return (IntPtr)((void*)NativeMethods.cvConvexHull2(input.ToPointer(), null, (Int32)OrientationType.Clockwise, 0));
        }

        public static unsafe IntPtr ConvexHull2(IntPtr input, IntPtr hull_storage)
        {
            return (IntPtr)((void*)NativeMethods.cvConvexHull2(input.ToPointer(), hull_storage.ToPointer(), (Int32)OrientationType.Clockwise, 0));
        }

        public static unsafe IntPtr ConvexHull2(IntPtr input, IntPtr hull_storage, OrientationType orientation)
        {
            return (IntPtr)((void*)NativeMethods.cvConvexHull2(input.ToPointer(), hull_storage.ToPointer(), (Int32)orientation, 0));
        }

        /// <summary>
        /// return_points true asks for the hull as copied points instead of references into input.
        /// </summary>
        public static unsafe IntPtr ConvexHull2(IntPtr input, IntPtr hull_storage, OrientationType orientation, [MarshalAs(UnmanagedType.U1)] Boolean return_points)
        {
            return (IntPtr)((void*)NativeMethods.cvConvexHull2(input.ToPointer(), hull_storage.ToPointer(), (Int32)orientation, return_points ? 1 : 0));
        }

        /// <summary>
        /// The Int32 result is the native flag, nonzero when the contour is convex.
        /// </summary>
        public static unsafe Int32 CheckContourConvexity(IntPtr contour)
        {
            return NativeMethods.cvCheckContourConvexity(contour.ToPointer());
        }

        /// <summary>
        /// convexhull must be a hull of the same contour taken as references (return_points false
        /// in ConvexHull2), because defects are found from the contour points between hull entries.
        /// With a null storage the native call chooses where to place the result.
        /// </summary>
        public static unsafe IntPtr ConvexityDefects(IntPtr contour, IntPtr convexhull)
        {
            return (IntPtr)((void*)NativeMethods.cvConvexityDefects(contour.ToPointer(), convexhull.ToPointer(), null));
        }

        public static unsafe IntPtr ConvexityDefects(IntPtr contour, IntPtr convexhull, IntPtr storage)
        {
            return (IntPtr)((void*)NativeMethods.cvConvexityDefects(contour.ToPointer(), convexhull.ToPointer(), (CvMemStorage*)(storage.ToPointer())));
        }

        /// <summary>
        /// Wraps the point data in mat as a sequence, using the caller's contour_header and block
        /// as storage. No points are copied, so mat, contour_header and block must all outlive the
        /// returned sequence.
        /// </summary>
        public static unsafe IntPtr PointSeqFromMat(SeqFlag seq_kind, IntPtr mat, IntPtr contour_header, IntPtr block)
        {
            return (IntPtr)((void*)NativeMethods.cvPointSeqFromMat((Int32)seq_kind, mat.ToPointer(), (CvContour*)(contour_header.ToPointer()), (CvSeqBlock*)(block.ToPointer())));
        }

        /// <summary>
        /// sizes points to dims integers giving the bin count per dimension. No ranges are given,
        /// so SetHistBinRanges must supply them before the histogram is filled from images.
        /// </summary>
        public static unsafe IntPtr CreateHist(Int32 dims, IntPtr sizes, HistType type)
        {
            return (IntPtr)((void*)NativeMethods.cvCreateHist(dims, (Int32*)(sizes.ToPointer()), (Int32)type, null, 1));
        }

        public static unsafe IntPtr CreateHist(Int32 dims, IntPtr sizes, HistType type, IntPtr ranges)
        {
            return (IntPtr)((void*)NativeMethods.cvCreateHist(dims, (Int32*)(sizes.ToPointer()), (Int32)type, (Single**)(ranges.ToPointer()), 1));
        }

        /// <summary>
        /// With uniform true, ranges holds one pair of bounds per dimension, split evenly into
        /// bins. With false, each dimension lists every bin edge, one more than its bin count.
        /// </summary>
        public static unsafe IntPtr CreateHist(Int32 dims, IntPtr sizes, HistType type, IntPtr ranges, [MarshalAs(UnmanagedType.U1)] Boolean uniform)
        {
            return (IntPtr)((void*)NativeMethods.cvCreateHist(dims, (Int32*)(sizes.ToPointer()), (Int32)type, (Single**)(ranges.ToPointer()), uniform ? 1 : 0));
        }

        public static unsafe void SetHistBinRanges(IntPtr hist, IntPtr ranges)
        {
            NativeMethods.cvSetHistBinRanges((CvHistogram*)(hist.ToPointer()), (Single**)(ranges.ToPointer()), 1);
        }

        public static unsafe void SetHistBinRanges(IntPtr hist, IntPtr ranges, [MarshalAs(UnmanagedType.U1)] Boolean uniform)
        {
            NativeMethods.cvSetHistBinRanges((CvHistogram*)(hist.ToPointer()), (Single**)(ranges.ToPointer()), uniform ? 1 : 0);
        }

        /// <summary>
        /// Builds a histogram header in the caller's hist that uses data as its bin array, so data
        /// must hold the product of all sizes floats and outlive the header. With null ranges, as
        /// here, bin ranges must be set later if images are to be binned.
        /// </summary>
        public static unsafe IntPtr MakeHistHeaderForArray(Int32 dims, IntPtr sizes, IntPtr hist, IntPtr data)
        {
            return (IntPtr)((void*)NativeMethods.cvMakeHistHeaderForArray(dims, (Int32*)(sizes.ToPointer()), (CvHistogram*)(hist.ToPointer()), (Single*)(data.ToPointer()), null, 1));
        }

        public static unsafe IntPtr MakeHistHeaderForArray(Int32 dims, IntPtr sizes, IntPtr hist, IntPtr data, IntPtr ranges)
        {
            return (IntPtr)((void*)NativeMethods.cvMakeHistHeaderForArray(dims, (Int32*)(sizes.ToPointer()), (CvHistogram*)(hist.ToPointer()), (Single*)(data.ToPointer()), (Single**)(ranges.ToPointer()), 1));
        }

        public static unsafe IntPtr MakeHistHeaderForArray(Int32 dims, IntPtr sizes, IntPtr hist, IntPtr data, IntPtr ranges, [MarshalAs(UnmanagedType.U1)] Boolean uniform)
        {
            return (IntPtr)((void*)NativeMethods.cvMakeHistHeaderForArray(dims, (Int32*)(sizes.ToPointer()), (CvHistogram*)(hist.ToPointer()), (Single*)(data.ToPointer()), (Single**)(ranges.ToPointer()), uniform ? 1 : 0));
        }

        /// <summary>
        /// hist is the address of the variable holding the histogram (CvHistogram**), as the native
        /// release function expects.
        /// </summary>
        public static unsafe void ReleaseHist(IntPtr hist)
        {
            NativeMethods.cvReleaseHist((CvHistogram**)(hist.ToPointer()));
        }

        public static unsafe void ClearHist(IntPtr hist)
        {
            NativeMethods.cvClearHist((CvHistogram*)(hist.ToPointer()));
        }

        /// <summary>
        /// Writes the smallest and largest bin values through min_value and max_value. The idx
        /// pointers are null, so no bin positions are reported.
        /// </summary>
        public static unsafe void GetMinMaxHistValue(IntPtr hist, IntPtr min_value, IntPtr max_value)
        {
            NativeMethods.cvGetMinMaxHistValue((CvHistogram*)(hist.ToPointer()), (Single*)(min_value.ToPointer()), (Single*)(max_value.ToPointer()), null, null);
        }

        public static unsafe void GetMinMaxHistValue(IntPtr hist, IntPtr min_value, IntPtr max_value, IntPtr min_idx)
        {
            NativeMethods.cvGetMinMaxHistValue((CvHistogram*)(hist.ToPointer()), (Single*)(min_value.ToPointer()), (Single*)(max_value.ToPointer()), (Int32*)(min_idx.ToPointer()), null);
        }

        /// <summary>
        /// min_idx and max_idx, when not null, must each have room for one Int32 per histogram
        /// dimension.
        /// </summary>
        public static unsafe void GetMinMaxHistValue(IntPtr hist, IntPtr min_value, IntPtr max_value, IntPtr min_idx, IntPtr max_idx)
        {
            NativeMethods.cvGetMinMaxHistValue((CvHistogram*)(hist.ToPointer()), (Single*)(min_value.ToPointer()), (Single*)(max_value.ToPointer()), (Int32*)(min_idx.ToPointer()), (Int32*)(max_idx.ToPointer()));
        }

        /// <summary>
        /// Scales the bins so that their sum equals factor. For example, bins 2, 3 and 5 with
        /// factor 1.0 become 0.2, 0.3 and 0.5.
        /// </summary>
        public static unsafe void NormalizeHist(IntPtr hist, Double factor)
        {
            NativeMethods.cvNormalizeHist((CvHistogram*)(hist.ToPointer()), factor);
        }

        /// <summary>
        /// Sets to zero every bin whose value is at or below threshold.
        /// </summary>
        public static unsafe void ThreshHist(IntPtr hist, Double threshold)
        {
            NativeMethods.cvThreshHist((CvHistogram*)(hist.ToPointer()), threshold);
        }

        /// <summary>
        /// How the result reads depends on the method: for some methods a higher value means more
        /// alike, for others a lower one.
        /// </summary>
        public static unsafe Double CompareHist(IntPtr hist1, IntPtr hist2, CompareHistMethod method)
        {
            return NativeMethods.cvCompareHist((CvHistogram*)(hist1.ToPointer()), (CvHistogram*)(hist2.ToPointer()), (Int32)method);
        }

        /// <summary>
        /// dst is CvHistogram**. If the variable it points at holds a histogram, that one is
        /// filled; otherwise the native call can create a new histogram and store it there.
        /// </summary>
        public static unsafe void CopyHist(IntPtr src, IntPtr dst)
        {
            NativeMethods.cvCopyHist((CvHistogram*)(src.ToPointer()), (CvHistogram**)(dst.ToPointer()));
        }

        /// <summary>
        /// src and dst each point to an array of number histogram pointers. Each output bin is the
        /// share of its source histogram in the total of all sources at that bin.
        /// </summary>
        public static unsafe void CalcBayesianProb(IntPtr src, Int32 number, IntPtr dst)
        {
            NativeMethods.cvCalcBayesianProb((CvHistogram**)(src.ToPointer()), number, (CvHistogram**)(dst.ToPointer()));
        }

        /// <summary>
        /// arr points to an array of image pointers, one per histogram dimension. accumulate is 0,
        /// so the histogram is cleared before counting, and there is no mask, so every pixel is
        /// counted.
        /// </summary>
        public static unsafe void CalcArrHist(IntPtr arr, IntPtr hist)
        {
            NativeMethods.cvCalcArrHist((void**)(arr.ToPointer()), (CvHistogram*)(hist.ToPointer()), 0, null);
        }

        /// <summary>
        /// With accumulate true the existing bins are kept and new counts are added, which builds
        /// one histogram over several frames.
        /// </summary>
        public static unsafe void CalcArrHist(IntPtr arr, IntPtr hist, [MarshalAs(UnmanagedType.U1)] Boolean accumulate)
        {
            NativeMethods.cvCalcArrHist((void**)(arr.ToPointer()), (CvHistogram*)(hist.ToPointer()), accumulate ? 1 : 0, null);
        }

        public static unsafe void CalcArrHist(IntPtr arr, IntPtr hist, [MarshalAs(UnmanagedType.U1)] Boolean accumulate, IntPtr mask)
        {
            NativeMethods.cvCalcArrHist((void**)(arr.ToPointer()), (CvHistogram*)(hist.ToPointer()), accumulate ? 1 : 0, mask.ToPointer());
        }

        /// <summary>
        /// Writes into dst, for each pixel, the value of the hist bin that the pixel's values in
        /// the image planes fall into. image is an array of plane pointers, as in CalcArrHist.
        /// </summary>
        public static unsafe void CalcArrBackProject(IntPtr image, IntPtr dst, IntPtr hist)
        {
            NativeMethods.cvCalcArrBackProject((void**)(image.ToPointer()), dst.ToPointer(), (CvHistogram*)(hist.ToPointer()));
        }

        /// <summary>
        /// Makes the same native call as CalcArrBackProject with the same arguments.
        /// </summary>
        public static unsafe void CalcBackProject(IntPtr image, IntPtr dst, IntPtr hist)
        {
            NativeMethods.cvCalcArrBackProject((void**)(image.ToPointer()), dst.ToPointer(), (CvHistogram*)(hist.ToPointer()));
        }

        /// <summary>
        /// Uses a scale of 255. Each output bin is derived from the ratio of the hist2 bin to the
        /// hist1 bin, multiplied by the scale.
        /// </summary>
        public static unsafe void CalcProbDensity(IntPtr hist1, IntPtr hist2, IntPtr dst_hist)
        {
            NativeMethods.cvCalcProbDensity((CvHistogram*)(hist1.ToPointer()), (CvHistogram*)(hist2.ToPointer()), (CvHistogram*)(dst_hist.ToPointer()), 255.00000);
        }

        public static unsafe void CalcProbDensity(IntPtr hist1, IntPtr hist2, IntPtr dst_hist, Double scale)
        {
            NativeMethods.cvCalcProbDensity((CvHistogram*)(hist1.ToPointer()), (CvHistogram*)(hist2.ToPointer()), (CvHistogram*)(dst_hist.ToPointer()), scale);
        }

        /// <summary>
        /// Spreads the grey levels of src by its cumulative histogram and writes the result to dst.
        /// </summary>
        public static unsafe void EqualizeHist(IntPtr src, IntPtr dst)
        {
            NativeMethods.cvEqualizeHist(src.ToPointer(), dst.ToPointer());
        }

        /// <summary>
        /// line, center, intrinsic and homography are raw native float and point arrays. homography
        /// must have room for the native 3x3 result.
        /// </summary>
        public static unsafe void CalcImageHomography(IntPtr line, IntPtr center, IntPtr intrinsic, IntPtr homography)
        {
            NativeMethods.cvCalcImageHomography((Single*)(line.ToPointer()), (CvPoint3D32f*)(center.ToPointer()), (Single*)(intrinsic.ToPointer()), (Single*)(homography.ToPointer()));
        }

        /// <summary>
        /// Defaults to Euclidean (L2) distance with a 3x3 mask. No custom weights or label image
        /// are passed, so the native call uses its built-in weights for that mask.
        /// </summary>
        public static unsafe void DistTransform(IntPtr src, IntPtr dst)
        {
            NativeMethods.cvDistTransform(src.ToPointer(), dst.ToPointer(), (Int32)DistanceType.L2, (Int32)DistanceTransformMask.Mask3x3, null, null);
        }

        public static unsafe void DistTransform(IntPtr src, IntPtr dst, DistanceType distance_type)
        {
            NativeMethods.cvDistTransform(src.ToPointer(), dst.ToPointer(), (Int32)distance_type, (Int32)DistanceTransformMask.Mask3x3, null, null);
        }

        public static unsafe void DistTransform(IntPtr src, IntPtr dst, DistanceType distance_type, DistanceTransformMask mask_size)
        {
            NativeMethods.cvDistTransform(src.ToPointer(), dst.ToPointer(), (Int32)distance_type, (Int32)mask_size, null, null);
        }

        /// <summary>
        /// mask here is a float array of custom distance weights for the chosen mask size, not a
        /// pixel mask.
        /// </summary>
        public static unsafe void DistTransform(IntPtr src, IntPtr dst, DistanceType distance_type, DistanceTransformMask mask_size, IntPtr mask)
        {
            NativeMethods.cvDistTransform(src.ToPointer(), dst.ToPointer(), (Int32)distance_type, (Int32)mask_size, (Single*)(mask.ToPointer()), null);
        }

        /// <summary>
        /// labels, when given, receives for each pixel the nearest zero-valued component.
        /// </summary>
        public static unsafe void DistTransform(IntPtr src, IntPtr dst, DistanceType distance_type, DistanceTransformMask mask_size, IntPtr mask, IntPtr labels)
        {
            NativeMethods.cvDistTransform(src.ToPointer(), dst.ToPointer(), (Int32)distance_type, (Int32)mask_size, (Single*)(mask.ToPointer()), labels.ToPointer());
        }

        /// <summary>
        /// The Double returned is the threshold value the native call actually applied, which can
        /// differ from threshold for threshold types that compute it.
        /// </summary>
        public static unsafe Double Threshold(IntPtr src, IntPtr dst, Double threshold, Double max_value, ThreshTypeFlag threshold_type)
        {
            return NativeMethods.cvThreshold(src.ToPointer(), dst.ToPointer(), threshold, max_value, (Int32)threshold_type);
        }

        public static unsafe void AdaptiveThreshold(IntPtr src, IntPtr dst, Double max_value)
        {
            // Fixed choices: mean of a 3x3 neighbourhood, binary output and a constant of 5
            // subtracted from that mean. For example, a neighbourhood mean of 100 gives a local
            // threshold of 95, so a pixel of 96 becomes max_value and one of 95 becomes zero.
            NativeMethods.cvAdaptiveThreshold(src.ToPointer(), dst.ToPointer(), max_value, (Int32)AdaptiveThresholdMethod.Mean, (Int32)ThreshTypeFlag.Binary, 3, 5.00000);
        }
    }
}
