/*
 * Exposes native image-processing routines as static C# methods of the partial CvInvoke class:
 * stereo geometry, texture co-occurrence matrices, face and 3D tracking, Voronoi diagrams,
 * scanline morphing, background models, and highgui windows, image files, codecs and capture. Most
 * methods hold no state. They turn each IntPtr into a typed native pointer with ToPointer, cast
 * enum arguments to int, call the native function and hand back its result, wrapping returned
 * pointers in new IntPtr values. Shorter overloads fill the missing trailing arguments with fixed
 * values. The caller owns every native object: one that a Create or Load call returns is later
 * passed to its matching Release call by the address of the variable holding it.
 */
using System;

namespace Zennotia.ManagedCv
{
    public static partial class CvInvoke
    {

        /// <summary>
        /// The three overloads differ only in how many of the five trailing doubles the caller
        /// supplies; any of param4 and param5 not given is sent as 12345. The mode enum is cast to
        /// int, so its underlying values must match what the native side expects. No pointer is
        /// checked, and IntPtr.Zero reaches native code as a null pointer.
        /// </summary>
        public unsafe static void FindStereoCorrespondence(IntPtr leftImage, IntPtr rightImage, CorrespondenceRetrievalMode mode, IntPtr dispImage, int maxDisparity, double param1, double param2, double param3)
        {
            cvFindStereoCorrespondence(leftImage.ToPointer(), rightImage.ToPointer(), (int)mode, dispImage.ToPointer(), maxDisparity, param1, param2, param3, 12345, 12345);
        }
        public unsafe static void FindStereoCorrespondence(IntPtr leftImage, IntPtr rightImage, CorrespondenceRetrievalMode mode, IntPtr dispImage, int maxDisparity, double param1, double param2, double param3, double param4)
        {
            cvFindStereoCorrespondence(leftImage.ToPointer(), rightImage.ToPointer(), (int)mode, dispImage.ToPointer(), maxDisparity, param1, param2, param3, param4, 12345);
        }
        public unsafe static void FindStereoCorrespondence(IntPtr leftImage, IntPtr rightImage, CorrespondenceRetrievalMode mode, IntPtr dispImage, int maxDisparity, double param1, double param2, double param3, double param4, double param5)
        {
            cvFindStereoCorrespondence(leftImage.ToPointer(), rightImage.ToPointer(), (int)mode, dispImage.ToPointer(), maxDisparity, param1, param2, param3, param4, param5);
        }

        /// <summary>
        /// coeffs is already a raw double pointer, so callers need an unsafe context and must keep
        /// that buffer fixed in memory for the whole call. Both point IntPtrs are reinterpreted as
        /// CvPoint2D32f pointers, and the native int result is returned unchanged.
        /// </summary>
        public unsafe static int ConvertWarpCoordinates(double* coeffs, IntPtr cameraPoint, IntPtr warpPoint, ConvertWarpDirection direction)
        {
            int tmp = icvConvertWarpCoordinates(coeffs, (CvPoint2D32f*)cameraPoint.ToPointer(), (CvPoint2D32f*)warpPoint.ToPointer(), (int)direction);
            return tmp;
        }
        /// <summary>
        /// coeffs and point are reinterpreted as CvStereoLineCoeff and CvPoint3D64f pointers with
        /// no size or null check, and the native status is returned unchanged.
        /// </summary>
        public unsafe static int Compute3DPoint(double alpha, double betta, IntPtr coeffs, IntPtr point)
        {
            int tmp = icvCompute3DPoint(alpha, betta, (CvStereoLineCoeff*)coeffs.ToPointer(), (CvPoint3D64f*)point.ToPointer());
            return tmp;
        }
        /// <summary>
        /// Each of the six IntPtrs is reinterpreted as a bare double pointer, so the native side
        /// relies on the caller to supply buffers of the right length; nothing here checks them.
        /// </summary>
        public unsafe static int CreateConvertMatrVect(IntPtr rotMatr1, IntPtr transVect1, IntPtr rotMatr2, IntPtr transVect2, IntPtr convRotMatr, IntPtr convTransVect)
        {
            int tmp = icvCreateConvertMatrVect((double*)rotMatr1.ToPointer(), (double*)transVect1.ToPointer(), (double*)rotMatr2.ToPointer(), (double*)transVect2.ToPointer(), (double*)convRotMatr.ToPointer(), (double*)convTransVect.ToPointer());
            return tmp;
        }

        /// <summary>
        /// This method and ComputeRestStereoParams both read their IntPtr as a CvStereoCamera
        /// pointer, so the same native structure can be handed to either.
        /// </summary>
        public unsafe static int ComputeCoeffForStereo(IntPtr stereoCamera)
        {
            int tmp = icvComputeCoeffForStereo((CvStereoCamera*)stereoCamera.ToPointer());
            return tmp;
        }
        public unsafe static int ComputeRestStereoParams(IntPtr stereoparams)
        {
            int tmp = icvComputeRestStereoParams((CvStereoCamera*)stereoparams.ToPointer());
            return tmp;
        }
        /// <summary>
        /// Only coeffs is typed; rectMapX and rectMapY go through as untyped pointers, so their
        /// element layout is left to the native function.
        /// </summary>
        public unsafe static void ComputePerspectiveMap(double* coeffs, IntPtr rectMapX, IntPtr rectMapY)
        {
            cvComputePerspectiveMap(coeffs, rectMapX.ToPointer(), rectMapY.ToPointer());
        }

        /// <summary>
        /// The four arguments are reinterpreted as two double arrays, a CvPoint2D64f pointer and an
        /// int pointer; the method returns nothing itself.
        /// </summary>
        public unsafe static void GetCrossDirectDirect(IntPtr direct1, IntPtr direct2, IntPtr cross, IntPtr result)
        {
            icvGetCrossDirectDirect((double*)direct1.ToPointer(), (double*)direct2.ToPointer(), (CvPoint2D64f*)cross.ToPointer(), (int*)result.ToPointer());
        }
        /// <summary>
        /// Takes the same CvStereoCamera pointer as the other stereo helpers in this file.
        /// </summary>
        public unsafe static void GetQuadsTransformStruct(IntPtr stereoCamera)
        {
            icvGetQuadsTransformStruct((CvStereoCamera*)stereoCamera.ToPointer());
        }
        public unsafe static void ComputeStereoParamsForCameras(IntPtr stereoCamera)
        {
            icvComputeStereoParamsForCameras((CvStereoCamera*)stereoCamera.ToPointer());
        }

        /// <summary>
        /// The result is wrapped with new IntPtr, so a null native return comes back as
        /// IntPtr.Zero. desired_depth is passed as the integer value of the PixelDepth enum.
        /// </summary>
        public unsafe static IntPtr CreateIsometricImage(IntPtr src, IntPtr dst, PixelDepth desired_depth, int desired_num_channels)
        {
            IntPtr tmp = new IntPtr(icvCreateIsometricImage((_IplImage*)src.ToPointer(), (_IplImage*)dst.ToPointer(), (int)desired_depth, desired_num_channels));
            return tmp;
        }
        /// <summary>
        /// All three images are passed as untyped pointers.
        /// </summary>
        public unsafe static void DeInterlace(IntPtr frame, IntPtr fieldEven, IntPtr fieldOdd)
        {
            cvDeInterlace(frame.ToPointer(), fieldEven.ToPointer(), fieldOdd.ToPointer());
        }
 
        public static IntPtr CalcContoursCorrespondence(IntPtr contour1, IntPtr contour2, IntPtr storage)
        {
            throw new NotSupportedException();
        }
        public static IntPtr MorphContours(IntPtr contour1, IntPtr contour2, IntPtr corr, double alpha, IntPtr storage)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Every CreateGLCM overload funnels into cvCreateGLCM. Each added parameter replaces one
        /// fixed value: null directions, a count of 0, and -2 for the optimization value. Passing
        /// IntPtr.Zero for stepDirections in a longer overload gives the same null pointer as this
        /// one.
        /// </summary>
        public unsafe static IntPtr CreateGLCM(IntPtr srcImage, int stepMagnitude)
        {
            IntPtr tmp = new IntPtr(cvCreateGLCM((_IplImage*)srcImage.ToPointer(), stepMagnitude, null, 0, -2));
            return tmp;
        }
        public unsafe static IntPtr CreateGLCM(IntPtr srcImage, int stepMagnitude, IntPtr stepDirections)
        {
            IntPtr tmp = new IntPtr(cvCreateGLCM((_IplImage*)srcImage.ToPointer(), stepMagnitude, (int*)stepDirections.ToPointer(), 0, -2));
            return tmp;
        }
        public unsafe static IntPtr CreateGLCM(IntPtr srcImage, int stepMagnitude, IntPtr stepDirections, int numStepDirections)
        {
            IntPtr tmp = new IntPtr(cvCreateGLCM((_IplImage*)srcImage.ToPointer(), stepMagnitude, (int*)stepDirections.ToPointer(), numStepDirections, -2));
            return tmp;
        }
        public unsafe static IntPtr CreateGLCM(IntPtr srcImage, int stepMagnitude, IntPtr stepDirections, int numStepDirections, GLCMOptimizationType optimizationType)
        {
            IntPtr tmp = new IntPtr(cvCreateGLCM((_IplImage*)srcImage.ToPointer(), stepMagnitude, (int*)stepDirections.ToPointer(), numStepDirections, (int)optimizationType));
            return tmp;
        }
        /// <summary>
        /// The IntPtr is cast to CvGLCM**, so it must be the address of a variable holding the
        /// matrix pointer and not the handle returned by CreateGLCM itself. This overload sends 0
        /// as the flag.
        /// </summary>
        public unsafe static void ReleaseGLCM(IntPtr GLCM)
        {
            cvReleaseGLCM((CvGLCM**)GLCM.ToPointer(), 0);
        }
        public unsafe static void ReleaseGLCM(IntPtr GLCM, GLCMReleaseFlag flag)
        {
            cvReleaseGLCM((CvGLCM**)GLCM.ToPointer(), (int)flag);
        }
        /// <summary>
        /// Sends 10 as the descriptor optimization value when none is given.
        /// </summary>
        public unsafe static void CreateGLCMDescriptors(IntPtr destGLCM)
        {
            cvCreateGLCMDescriptors((CvGLCM*)destGLCM.ToPointer(), (int)10);
        }
        public unsafe static void CreateGLCMDescriptors(IntPtr destGLCM, GLCMDescOptimizationType descriptorOptimizationType)
        {
            cvCreateGLCMDescriptors((CvGLCM*)destGLCM.ToPointer(), (int)descriptorOptimizationType);
        }
        /// <summary>
        /// The native double comes back as is, with no IntPtr wrapping.
        /// </summary>
        public unsafe static double GetGLCMDescriptor(IntPtr GLCM, int step, GLCMDescType descriptor)
        {
            return cvGetGLCMDescriptor((CvGLCM*)GLCM.ToPointer(), step, (int)descriptor);
        }
        /// <summary>
        /// average and standardDeviation are reinterpreted as double pointers, so each must address
        /// storage for a double that stays valid during the call.
        /// </summary>
        public unsafe static void GetGLCMDescriptorStatistics(IntPtr GLCM, GLCMDescType descriptor, IntPtr average, IntPtr standardDeviation)
        {
            cvGetGLCMDescriptorStatistics((CvGLCM*)GLCM.ToPointer(), (int)descriptor, (double*)average.ToPointer(), (double*)standardDeviation.ToPointer());
        }
        /// <summary>
        /// Wraps the returned native image pointer, giving IntPtr.Zero for a null return.
        /// </summary>
        public unsafe static IntPtr CreateGLCMImage(IntPtr GLCM, int step)
        {
            IntPtr tmp = new IntPtr(cvCreateGLCMImage((CvGLCM*)GLCM.ToPointer(), step));
            return tmp;
        }
        /// <summary>
        /// nRects goes through beside pRects as a plain count; nothing checks it against the
        /// rectangles actually present at that address.
        /// </summary>
        public unsafe static IntPtr InitFaceTracker(IntPtr pFaceTracking, IntPtr imgGray, IntPtr pRects, int nRects)
        {
            IntPtr tmp = new IntPtr(cvInitFaceTracker((CvFaceTracker*)pFaceTracking.ToPointer(), (_IplImage*)imgGray.ToPointer(), (CvRect*)pRects.ToPointer(), nRects));
            return tmp;
        }
        /// <summary>
        /// ptRotate and dbAngleRotate are reinterpreted as a CvPoint and a double pointer, and the
        /// native int result is returned unchanged.
        /// </summary>
        public unsafe static int TrackFace(IntPtr pFaceTracker, IntPtr imgGray, IntPtr pRects, int nRects, IntPtr ptRotate, IntPtr dbAngleRotate)
        {
            int tmp = cvTrackFace((CvFaceTracker*)pFaceTracker.ToPointer(), (_IplImage*)imgGray.ToPointer(), (CvRect*)pRects.ToPointer(), nRects, (CvPoint*)ptRotate.ToPointer(), (double*)dbAngleRotate.ToPointer());
            return tmp;
        }
        /// <summary>
        /// Takes the address of the variable holding the tracker, because the native call receives
        /// a CvFaceTracker** and not the tracker pointer.
        /// </summary>
        public unsafe static void ReleaseFaceTracker(IntPtr ppFaceTracker)
        {
            cvReleaseFaceTracker((CvFaceTracker**)ppFaceTracker.ToPointer());
        }
 
        public static IntPtr FindFace(IntPtr Image, IntPtr storage)
        {
            throw new NotSupportedException();
        }
        public static IntPtr PostBoostingFindFace(IntPtr Image, IntPtr storage)
        {
            throw new NotSupportedException();
        }





		/// <summary>
		/// The two counts are forwarded next to the three array pointers without being compared to
		/// the arrays' real lengths.
		/// </summary>
		public unsafe static int TrackerLocateObjects_3D(int num_cameras, int num_objects, IntPtr camera_info, IntPtr tracking_info, IntPtr tracked_objects)
        {
            int tmp = cv3dTrackerLocateObjects(num_cameras, num_objects, (Cv3dTrackerCameraInfo*)camera_info.ToPointer(), (Cv3dTracker2dTrackedObject*)tracking_info.ToPointer(), (Cv3dTrackerTrackedObject*)tracked_objects.ToPointer());
            return tmp;
        }
        /// <summary>
        /// VoronoiDiagram is reinterpreted as CvVoronoiDiagram2D**, so the caller passes the
        /// address of a diagram pointer variable. Overloads omitting trailing arguments send
        /// (CvLeeParameters)0, -1 for the orientation and 10 for the attempt number.
        /// </summary>
        public unsafe static int VoronoiDiagramFromContour(IntPtr ContourSeq, IntPtr VoronoiDiagram, IntPtr VoronoiStorage)
        {
            int tmp = cvVoronoiDiagramFromContour((CvSeq*)ContourSeq.ToPointer(), (CvVoronoiDiagram2D**)VoronoiDiagram.ToPointer(), (CvMemStorage*)VoronoiStorage.ToPointer(), (CvLeeParameters)0, -1, 10);
            return tmp;
        }
        public unsafe static int VoronoiDiagramFromContour(IntPtr ContourSeq, IntPtr VoronoiDiagram, IntPtr VoronoiStorage, LeeParameters contour_type)
        {
            int tmp = cvVoronoiDiagramFromContour((CvSeq*)ContourSeq.ToPointer(), (CvVoronoiDiagram2D**)VoronoiDiagram.ToPointer(), (CvMemStorage*)VoronoiStorage.ToPointer(), (CvLeeParameters)contour_type, -1, 10);
            return tmp;
        }
        public unsafe static int VoronoiDiagramFromContour(IntPtr ContourSeq, IntPtr VoronoiDiagram, IntPtr VoronoiStorage, LeeParameters contour_type, int contour_orientation)
        {
            int tmp = cvVoronoiDiagramFromContour((CvSeq*)ContourSeq.ToPointer(), (CvVoronoiDiagram2D**)VoronoiDiagram.ToPointer(), (CvMemStorage*)VoronoiStorage.ToPointer(), (CvLeeParameters)contour_type, contour_orientation, 10);
            return tmp;
        }
        public unsafe static int VoronoiDiagramFromContour(IntPtr ContourSeq, IntPtr VoronoiDiagram, IntPtr VoronoiStorage, LeeParameters contour_type, int contour_orientation, int attempt_number)
        {
            int tmp = cvVoronoiDiagramFromContour((CvSeq*)ContourSeq.ToPointer(), (CvVoronoiDiagram2D**)VoronoiDiagram.ToPointer(), (CvMemStorage*)VoronoiStorage.ToPointer(), (CvLeeParameters)contour_type, contour_orientation, attempt_number);
            return tmp;
        }
        /// <summary>
        /// ContourSeq and VoronoiDiagram are both passed as pointer-to-pointer slots. Shorter
        /// overloads send (CvLeeParameters)2 and -1; because the last native parameter takes the
        /// float approx_precision, that -1 is converted to -1.0f.
        /// </summary>
        public unsafe static int VoronoiDiagramFromImage(IntPtr pImage, IntPtr ContourSeq, IntPtr VoronoiDiagram, IntPtr VoronoiStorage)
        {
            int tmp = cvVoronoiDiagramFromImage((_IplImage*)pImage.ToPointer(), (CvSeq**)ContourSeq.ToPointer(), (CvVoronoiDiagram2D**)VoronoiDiagram.ToPointer(), (CvMemStorage*)VoronoiStorage.ToPointer(), (CvLeeParameters)2, -1);
            return tmp;
        }
        public unsafe static int VoronoiDiagramFromImage(IntPtr pImage, IntPtr ContourSeq, IntPtr VoronoiDiagram, IntPtr VoronoiStorage, LeeParameters regularization_method)
        {
            int tmp = cvVoronoiDiagramFromImage((_IplImage*)pImage.ToPointer(), (CvSeq**)ContourSeq.ToPointer(), (CvVoronoiDiagram2D**)VoronoiDiagram.ToPointer(), (CvMemStorage*)VoronoiStorage.ToPointer(), (CvLeeParameters)regularization_method, -1);
            return tmp;
        }
        public unsafe static int VoronoiDiagramFromImage(IntPtr pImage, IntPtr ContourSeq, IntPtr VoronoiDiagram, IntPtr VoronoiStorage, LeeParameters regularization_method, float approx_precision)
        {
            int tmp = cvVoronoiDiagramFromImage((_IplImage*)pImage.ToPointer(), (CvSeq**)ContourSeq.ToPointer(), (CvVoronoiDiagram2D**)VoronoiDiagram.ToPointer(), (CvMemStorage*)VoronoiStorage.ToPointer(), (CvLeeParameters)regularization_method, approx_precision);
            return tmp;
        }
        /// <summary>
        /// The diagram goes through as a plain pointer while the storage goes through as the
        /// address of its pointer variable, so the two handles are passed in different forms.
        /// </summary>
        public unsafe static void ReleaseVoronoiStorage(IntPtr VoronoiDiagram, IntPtr pVoronoiStorage)
        {
            cvReleaseVoronoiStorage((CvVoronoiDiagram2D*)VoronoiDiagram.ToPointer(), (CvMemStorage**)pVoronoiStorage.ToPointer());
        }
        /// <summary>
        /// maxWidth is forwarded as a float, and the returned native pointer is wrapped, giving
        /// IntPtr.Zero for null.
        /// </summary>
        public unsafe static IntPtr LinearContorModelFromVoronoiDiagram(IntPtr VoronoiDiagram, float maxWidth)
        {
            IntPtr tmp = new IntPtr(cvLinearContorModelFromVoronoiDiagram((CvVoronoiDiagram2D*)VoronoiDiagram.ToPointer(), maxWidth));
            return tmp;
        }
        /// <summary>
        /// Like the other Release methods, this takes the address of the variable holding the graph
        /// pointer.
        /// </summary>
        public unsafe static int ReleaseLinearContorModelStorage(IntPtr Graph)
        {
            int tmp = cvReleaseLinearContorModelStorage((CvGraph**)Graph.ToPointer());
            return tmp;
        }
        /// <summary>
        /// The image is read through an _IplImage pointer; dst is a byte buffer and dst_nums and
        /// scanlines are int arrays. Their sizes follow line_count, and nothing here checks them.
        /// </summary>
        public unsafe static void PreWarpImage(int line_count, IntPtr img, IntPtr dst, IntPtr dst_nums, IntPtr scanlines)
        {
            cvPreWarpImage(line_count, (_IplImage*)img.ToPointer(), (byte*)dst.ToPointer(), (int*)dst_nums.ToPointer(), (int*)scanlines.ToPointer());
        }
        /// <summary>
        /// The two prewarp byte buffers and the two int length arrays have the same pointer types
        /// as the dst and dst_nums buffers of PreWarpImage. Runs and run counts are reinterpreted
        /// as int arrays.
        /// </summary>
        public unsafe static void FindRuns(int line_count, IntPtr prewarp1, IntPtr prewarp2, IntPtr line_lengths1, IntPtr line_lengths2, IntPtr runs1, IntPtr runs2, IntPtr num_runs1, IntPtr num_runs2)
        {
            cvFindRuns(line_count, (byte*)prewarp1.ToPointer(), (byte*)prewarp2.ToPointer(), (int*)line_lengths1.ToPointer(), (int*)line_lengths2.ToPointer(), (int*)runs1.ToPointer(), (int*)runs2.ToPointer(), (int*)num_runs1.ToPointer(), (int*)num_runs2.ToPointer());
        }
        /// <summary>
        /// Every array argument is reinterpreted as an int pointer; line_count is the only size
        /// passed.
        /// </summary>
        public unsafe static void DynamicCorrespondMulti(int line_count, IntPtr first, IntPtr first_runs, IntPtr second, IntPtr second_runs, IntPtr first_corr, IntPtr second_corr)
        {
            cvDynamicCorrespondMulti(line_count, (int*)first.ToPointer(), (int*)first_runs.ToPointer(), (int*)second.ToPointer(), (int*)second_runs.ToPointer(), (int*)first_corr.ToPointer(), (int*)second_corr.ToPointer());
        }
        /// <summary>
        /// Three scanline arrays and a length array go through as int pointers, with alpha as a
        /// float and line_count between them.
        /// </summary>
        public unsafe static void MakeAlphaScanlines(IntPtr scanlines1, IntPtr scanlines2, IntPtr scanlinesA, IntPtr lengths, int line_count, float alpha)
        {
            cvMakeAlphaScanlines((int*)scanlines1.ToPointer(), (int*)scanlines2.ToPointer(), (int*)scanlinesA.ToPointer(), (int*)lengths.ToPointer(), line_count, alpha);
        }
        /// <summary>
        /// The last six arguments have the same names and int pointer types as those of
        /// DynamicCorrespondMulti. The first six are byte pixel buffers paired with int count
        /// arrays.
        /// </summary>
        public unsafe static void MorphEpilinesMulti(int line_count, IntPtr first_pix, IntPtr first_num, IntPtr second_pix, IntPtr second_num, IntPtr dst_pix, IntPtr dst_num, float alpha, IntPtr first, IntPtr first_runs, IntPtr second, IntPtr second_runs, IntPtr first_corr, IntPtr second_corr)
        {
            cvMorphEpilinesMulti(line_count, (byte*)first_pix.ToPointer(), (int*)first_num.ToPointer(), (byte*)second_pix.ToPointer(), (int*)second_num.ToPointer(), (byte*)dst_pix.ToPointer(), (int*)dst_num.ToPointer(), alpha, (int*)first.ToPointer(), (int*)first_runs.ToPointer(), (int*)second.ToPointer(), (int*)second_runs.ToPointer(), (int*)first_corr.ToPointer(), (int*)second_corr.ToPointer());
        }
        /// <summary>
        /// Reverses the roles seen in PreWarpImage: a byte buffer and its count array come first,
        /// and the _IplImage pointer follows them.
        /// </summary>
        public unsafe static void PostWarpImage(int line_count, IntPtr src, IntPtr src_nums, IntPtr img, IntPtr scanlines)
        {
            cvPostWarpImage(line_count, (byte*)src.ToPointer(), (int*)src_nums.ToPointer(), (_IplImage*)img.ToPointer(), (int*)scanlines.ToPointer());
        }
        public unsafe static void DeleteMoire(IntPtr img)
        {
            cvDeleteMoire((_IplImage*)img.ToPointer());
        }
        /// <summary>
        /// Takes a CvSeq of segments and a CvBGStatModel pointer, the same model type used by
        /// UpdateBGStatModel and ReleaseBGStatModel.
        /// </summary>
        public unsafe static void RefineForegroundMaskBySegm(IntPtr segments, IntPtr bg_model)
        {
            cvRefineForegroundMaskBySegm((CvSeq*)segments.ToPointer(), (CvBGStatModel*)bg_model.ToPointer());
        }
        /// <summary>
        /// All three arguments are _IplImage pointers, and the native int result is returned
        /// unchanged.
        /// </summary>
        public unsafe static int ChangeDetection(IntPtr prev_frame, IntPtr curr_frame, IntPtr change_mask)
        {
            int tmp = cvChangeDetection((_IplImage*)prev_frame.ToPointer(), (_IplImage*)curr_frame.ToPointer(), (_IplImage*)change_mask.ToPointer());
            return tmp;
        }
        /// <summary>
        /// This overload sends a null parameter pointer, which differs from passing IntPtr.Zero
        /// only in how it is written, since both reach native code as null.
        /// </summary>
        public unsafe static IntPtr CreateFGDStatModel(IntPtr first_frame)
        {
            IntPtr tmp = new IntPtr(cvCreateFGDStatModel((_IplImage*)first_frame.ToPointer(), null));
            return tmp;
        }
        public unsafe static IntPtr CreateFGDStatModel(IntPtr first_frame, IntPtr parameters)
        {
            IntPtr tmp = new IntPtr(cvCreateFGDStatModel((_IplImage*)first_frame.ToPointer(), (CvFGDStatModelParams*)parameters.ToPointer()));
            return tmp;
        }
        /// <summary>
        /// Mirrors CreateFGDStatModel: a null parameter pointer unless the overload below supplies
        /// one. The result is released with ReleaseBGStatModel.
        /// </summary>
        public unsafe static IntPtr CreateGaussianBGModel(IntPtr first_frame)
        {
            IntPtr tmp = new IntPtr(cvCreateGaussianBGModel((_IplImage*)first_frame.ToPointer(), null));
            return tmp;
        }
        public unsafe static IntPtr CreateGaussianBGModel(IntPtr first_frame, IntPtr parameters)
        {
            IntPtr tmp = new IntPtr(cvCreateGaussianBGModel((_IplImage*)first_frame.ToPointer(), (CvGaussBGStatModelParams*)parameters.ToPointer()));
            return tmp;
        }
        /// <summary>
        /// Takes no arguments; the model it returns is released by ReleaseBGCodeBookModel, which
        /// needs the address of the variable holding it.
        /// </summary>
        public unsafe static IntPtr CreateBGCodeBookModel()
        {
            IntPtr tmp = new IntPtr(cvCreateBGCodeBookModel());
            return tmp;
        }
        public unsafe static void ReleaseBGCodeBookModel(IntPtr model)
        {
            cvReleaseBGCodeBookModel((CvBGCodeBookModel**)model.ToPointer());
        }
        public unsafe static void BGCodeBookUpdate(IntPtr model, IntPtr image)
        {
            // Sends a rectangle with every field zero and a null final pointer on each call, so
            // callers cannot pass a region or mask through this wrapper.
            CvRect roi = cvRect(0, 0, 0, 0);
            cvBGCodeBookUpdate((CvBGCodeBookModel*)model.ToPointer(), image.ToPointer(), roi, null);
        }
        public unsafe static int BGCodeBookDiff(IntPtr model, IntPtr image, IntPtr fgmask)
        {
            // Uses the same all-zero rectangle as BGCodeBookUpdate; fgmask goes through as an
            // untyped pointer, and the native int is returned.
            CvRect roi = cvRect(0, 0, 0, 0);
            int tmp = cvBGCodeBookDiff((CvBGCodeBookModel*)model.ToPointer(), image.ToPointer(), fgmask.ToPointer(), roi);
            return tmp;
        }
        public unsafe static void BGCodeBookClearStale(IntPtr model, int staleThresh)
        {
            // staleThresh is forwarded unchanged, along with the same all-zero rectangle and a
            // null final pointer.
            CvRect roi = cvRect(0, 0, 0, 0);
            cvBGCodeBookClearStale((CvBGCodeBookModel*)model.ToPointer(), staleThresh, roi, null);
        }
        public unsafe static IntPtr SegmentFGMask(IntPtr fgmask)
        {
            // Each SegmentFGMask overload builds a zero CvPoint. Missing arguments are filled with
            // 1 for poly1Hull0, 4 for perimScale (converted to float) and a null storage pointer.
            CvPoint cParam = cvPoint(0, 0);
            IntPtr tmp = new IntPtr(cvSegmentFGMask(fgmask.ToPointer(), 1, 4, (CvMemStorage*)null, cParam));
            return tmp;
        }
        public unsafe static IntPtr SegmentFGMask(IntPtr fgmask, int poly1Hull0)
        {
            CvPoint cParam = cvPoint(0, 0);
            IntPtr tmp = new IntPtr(cvSegmentFGMask(fgmask.ToPointer(), poly1Hull0, 4, (CvMemStorage*)null, cParam));
            return tmp;
        }
        public unsafe static IntPtr SegmentFGMask(IntPtr fgmask, int poly1Hull0, float perimScale)
        {
            CvPoint cParam = cvPoint(0, 0);
            IntPtr tmp = new IntPtr(cvSegmentFGMask(fgmask.ToPointer(), poly1Hull0, perimScale, (CvMemStorage*)null, cParam));
            return tmp;

        }
        /// <summary>
        /// Only this overload lets the caller choose the storage; IntPtr.Zero here behaves like the
        /// shorter overloads' null.
        /// </summary>
        public unsafe static IntPtr SegmentFGMask(IntPtr fgmask, int poly1Hull0, float perimScale, IntPtr storage)
        {
            CvPoint cParam = cvPoint(0, 0);
            IntPtr tmp = new IntPtr(cvSegmentFGMask(fgmask.ToPointer(), poly1Hull0, perimScale, (CvMemStorage*)storage.ToPointer(), cParam));
            return tmp;
        }
        /// <summary>
        /// Takes the address of the model variable, cast to CvBGStatModel**, and not the model
        /// pointer itself.
        /// </summary>
        public unsafe static void ReleaseBGStatModel(IntPtr bg_model)
        {
            cvReleaseBGStatModel((CvBGStatModel**)bg_model.ToPointer());
        }
        /// <summary>
        /// The frame comes first and the model second, the reverse of the create-then-update order
        /// the call sequence might suggest, so the two arguments must not be swapped.
        /// </summary>
        public unsafe static int UpdateBGStatModel(IntPtr current_frame, IntPtr bg_model)
        {
            int tmp = cvUpdateBGStatModel((_IplImage*)current_frame.ToPointer(), (CvBGStatModel*)bg_model.ToPointer());
            return tmp;
        }

        //------------------------------------------------------------------highgui----------------------------------------------------    
        public static CaptureDeviceFlag MAKE_DEVICE_INDEX(CaptureDeviceFlag type, int index)
        {
            // Adds index to the enum's underlying integer, so index 0 returns type itself and
            // index 2 returns type's value plus 2. The sum may match no named member, and no range
            // check is done.
            CaptureDeviceFlag tmp = (CaptureDeviceFlag)((int)type + index);
            return tmp;
        }


        public static int FOURCC(int c1, int c2, int c3, int c4)
        {
            // Keeps the low 8 bits of each code and places c1 to c4 from the lowest byte to the
            // highest. For example, 1,2,3,4 gives 1 + 512 + 196608 + 67108864 = 67305985, and 257
            // for c1 counts as 1. A c4 of 128 or more sets the sign bit, so the result is
            // negative.
            int tmp = (((c1) & 255) + (((c2) & 255) << 8) + (((c3) & 255) << 16) + (((c4) & 255) << 24));
            return tmp;
        }
        public unsafe static int InitSystem(int argc, IntPtr argv)
        {
            // argv is reinterpreted as sbyte**, an array of pointers to native 8-bit strings, with
            // argc as its length.
            int tmp = cvInitSystem(argc, (sbyte**)argv.ToPointer());
            return tmp;
        }
        public static int StartWindowThread()
        {
            int tmp = cvStartWindowThread();
            return tmp;
        }
        public unsafe static int NamedWindow(IntPtr name)
        {
            // The window name is a pointer to a native 8-bit string, not a managed string. This
            // overload sends 1 as the flags value.
            int tmp = cvNamedWindow((sbyte*)name.ToPointer(), 1);
            return tmp;
        }
        public unsafe static int NamedWindow(IntPtr name, WindowMode flags)
        {
            int tmp = cvNamedWindow((sbyte*)name.ToPointer(), (int)flags);
            return tmp;
        }
        public unsafe static void ShowImage(IntPtr name, IntPtr image)
        {
            // The image goes through as an untyped pointer, so any image or matrix pointer the
            // native side accepts can be passed.
            cvShowImage((sbyte*)name.ToPointer(), image.ToPointer());
        }
        public unsafe static void ResizeWindow(IntPtr name, int width, int height)
        {
            cvResizeWindow((sbyte*)name.ToPointer(), width, height);
        }
        public unsafe static void MoveWindow(IntPtr name, int x, int y)
        {
            cvMoveWindow((sbyte*)name.ToPointer(), x, y);
        }
        public unsafe static void DestroyWindow(IntPtr name)
        {
            cvDestroyWindow((sbyte*)name.ToPointer());
        }
        public static void DestroyAllWindows()
        {
            cvDestroyAllWindows();
        }
        public unsafe static IntPtr GetWindowHandle(IntPtr name)
        {
            // The native handle is wrapped, giving IntPtr.Zero when the native call returns null.
            IntPtr tmp = new IntPtr(cvGetWindowHandle((sbyte*)name.ToPointer()));
            return tmp;
        }
        public unsafe static IntPtr GetWindowName(IntPtr window_handle)
        {
            // Returns a pointer to a native string owned by the native side, wrapped as IntPtr.
            IntPtr tmp = new IntPtr(cvGetWindowName(window_handle.ToPointer()));
            return tmp;
        }
        public unsafe static int GetTrackbarPos(IntPtr trackbar_name, IntPtr window_name)
        {
            // Both names are native 8-bit string pointers, and the trackbar name comes first.
            int tmp = cvGetTrackbarPos((sbyte*)trackbar_name.ToPointer(), (sbyte*)window_name.ToPointer());
            return tmp;
        }
        public unsafe static void SetTrackbarPos(IntPtr trackbar_name, IntPtr window_name, int pos)
        {
            cvSetTrackbarPos((sbyte*)trackbar_name.ToPointer(), (sbyte*)window_name.ToPointer(), pos);
        }
        public unsafe static IntPtr LoadImageW(IntPtr filename)
        {
            // Sends 1 as iscolor when no flag is given; LoadImageM below uses the same default. A
            // failed load that returns null comes back as IntPtr.Zero.
            IntPtr tmp = new IntPtr(cvLoadImage((sbyte*)filename.ToPointer(), 1));
            return tmp;
        }
        public unsafe static IntPtr LoadImageW(IntPtr filename, LoadImageFlag iscolor)
        {
            IntPtr tmp = new IntPtr(cvLoadImage((sbyte*)filename.ToPointer(), (int)iscolor));
            return tmp;
        }
        public unsafe static IntPtr LoadImageM(IntPtr filename)
        {
            IntPtr tmp = new IntPtr(cvLoadImageM((sbyte*)filename.ToPointer(), 1));
            return tmp;
        }
        public unsafe static IntPtr LoadImageM(IntPtr filename, LoadImageFlag iscolor)
        {
            IntPtr tmp = new IntPtr(cvLoadImageM((sbyte*)filename.ToPointer(), (int)iscolor));
            return tmp;
        }
        public unsafe static int SaveImage(IntPtr filename, IntPtr image)
        {
            // The two-argument overload sends null for the parameter array, the same as passing
            // IntPtr.Zero to the overload below.
            int tmp = cvSaveImage((sbyte*)filename.ToPointer(), image.ToPointer(), null);
            return tmp;
        }
        public unsafe static int SaveImage(IntPtr filename, IntPtr image, IntPtr @params)
        {
            int tmp = cvSaveImage((sbyte*)filename.ToPointer(), image.ToPointer(), (int*)@params.ToPointer());
            return tmp;
        }
        public unsafe static IntPtr DecodeImage(IntPtr buf)
        {
            // buf is reinterpreted as a CvMat pointer; the default iscolor is 1, as for
            // LoadImageW.
            IntPtr tmp = new IntPtr(cvDecodeImage((CvMat*)buf.ToPointer(), 1));
            return tmp;
        }
        public unsafe static IntPtr DecodeImage(IntPtr buf, LoadImageFlag iscolor)
        {
            IntPtr tmp = new IntPtr(cvDecodeImage((CvMat*)buf.ToPointer(), (int)iscolor));
            return tmp;
        }
        public unsafe static IntPtr DecodeImageM(IntPtr buf)
        {
            IntPtr tmp = new IntPtr(cvDecodeImageM((CvMat*)buf.ToPointer(), 1));
            return tmp;
        }
        public unsafe static IntPtr DecodeImageM(IntPtr buf, LoadImageFlag iscolor)
        {
            IntPtr tmp = new IntPtr(cvDecodeImageM((CvMat*)buf.ToPointer(), (int)iscolor));
            return tmp;
        }
        public unsafe static IntPtr EncodeImage(IntPtr ext, IntPtr image)
        {
            // ext is a native 8-bit string pointer, and the parameter array is null unless the
            // next overload supplies one.
            IntPtr tmp = new IntPtr(cvEncodeImage((sbyte*)ext.ToPointer(), image.ToPointer(), null));
            return tmp;
        }
        public unsafe static IntPtr EncodeImage(IntPtr ext, IntPtr image, IntPtr @params)
        {
            IntPtr tmp = new IntPtr(cvEncodeImage((sbyte*)ext.ToPointer(), image.ToPointer(), (int*)@params.ToPointer()));
            return tmp;
        }
        public unsafe static void ConvertImage(IntPtr src, IntPtr dst)
        {
            // Sends 0 as the flags value when none is given.
            cvConvertImage(src.ToPointer(), dst.ToPointer(), 0);
        }
        public unsafe static void ConvertImage(IntPtr src, IntPtr dst, ConvertImageFlag flags)
        {
            cvConvertImage(src.ToPointer(), dst.ToPointer(), (int)flags);
        }
        public static int WaitKey()
        {
            // Passes 0 as the delay.
            int tmp = cvWaitKey(0);
            return tmp;
        }
        public static int WaitKey(int delay)
        {
            int tmp = cvWaitKey(delay);
            return tmp;
        }
        public unsafe static IntPtr CreateFileCapture(IntPtr filename)
        {
            IntPtr tmp = new IntPtr(cvCreateFileCapture((sbyte*)filename.ToPointer()));
            return tmp;
        }
        public unsafe static IntPtr CreateCameraCapture(CaptureDeviceFlag index)
        {
            // The index is a CaptureDeviceFlag, so a value built by MAKE_DEVICE_INDEX can be
            // passed straight in and is cast to int here.
            IntPtr tmp = new IntPtr(cvCreateCameraCapture((int)index));
            return tmp;
        }
        public unsafe static int GrabFrame(IntPtr capture)
        {
            // Works on the CvCapture pointer returned by CreateFileCapture or CreateCameraCapture,
            // and returns the native int unchanged.
            int tmp = cvGrabFrame((CvCapture*)capture.ToPointer());
            return tmp;
        }
        public unsafe static IntPtr RetrieveFrame(IntPtr capture)
        {
            // Sends stream index 0. The overload below takes the index as a CaptureDeviceFlag and
            // casts it to int.
            IntPtr tmp = new IntPtr(cvRetrieveFrame((CvCapture*)capture.ToPointer(), 0));
            return tmp;
        }
        public unsafe static IntPtr RetrieveFrame(IntPtr capture, CaptureDeviceFlag streamIdx)
        {
            IntPtr tmp = new IntPtr(cvRetrieveFrame((CvCapture*)capture.ToPointer(), (int)streamIdx));
            return tmp;
        }
        public unsafe static IntPtr QueryFrame(IntPtr capture)
        {
            // The frame pointer is wrapped, so a null return comes back as IntPtr.Zero.
            IntPtr tmp = new IntPtr(cvQueryFrame((CvCapture*)capture.ToPointer()));
            return tmp;
        }
        public unsafe static void ReleaseCapture(IntPtr capture)
        {
            // Takes the address of the variable holding the capture, cast to CvCapture**, and not
            // the capture handle itself.
            cvReleaseCapture((CvCapture**)capture.ToPointer());
        }
    }
}
