#pragma warning disable CS1591

using System;

namespace Zennotia.ManagedCv
{
    public static partial class ManagedCvInvoke
    {
         /// <summary>
         /// Casts smoothtype to int and sends size1 with size2, sigma1 and sigma2 all fixed at 0.
         /// The four Smooth overloads each add one trailing argument and keep the rest at 0, so
         /// Smooth(src, dst, t, 5) sends (5, 0, 0, 0) to cvSmooth.
         /// </summary>
         public static unsafe void Smooth(ManagedArr src, ManagedArr dst, SmoothType smoothtype, int size1)
        {
            // value 参数
            var _smoothtype = (int)smoothtype;

            // 调用 Native API
            Native.cvSmooth(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                smoothtype: _smoothtype,
                size1: size1,
                size2: 0,
                sigma1: 0,
                sigma2: 0);
        }

        /// <summary>
        /// Same as the size1-only overload except that size2 is forwarded; both sigmas stay 0, so
        /// Smooth(src, dst, t, 5, 3) sends (5, 3, 0, 0).
        /// </summary>
        public static unsafe void Smooth(ManagedArr src, ManagedArr dst, SmoothType smoothtype, int size1, int size2)
        {
            // value 参数
            var _smoothtype = (int)smoothtype;

            // 调用 Native API
            Native.cvSmooth(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                smoothtype: _smoothtype,
                size1: size1,
                size2: size2,
                sigma1: 0,
                sigma2: 0);
        }

        /// <summary>
        /// Forwards size1, size2 and sigma1 and keeps sigma2 at 0, so Smooth(src, dst, t, 5, 3,
        /// 1.5) sends (5, 3, 1.5, 0).
        /// </summary>
        public static unsafe void Smooth(ManagedArr src, ManagedArr dst, SmoothType smoothtype, int size1, int size2, double sigma1)
        {
            // value 参数
            var _smoothtype = (int)smoothtype;

            // 调用 Native API
            Native.cvSmooth(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                smoothtype: _smoothtype,
                size1: size1,
                size2: size2,
                sigma1: sigma1,
                sigma2: 0);
        }

         /// <summary>
         /// The only Smooth overload that forwards every native parameter from the caller. The
         /// other three don't call it but repeat the cvSmooth call themselves, so a change to the
         /// native signature must be made in all four.
         /// </summary>
         public static unsafe void Smooth(ManagedArr src, ManagedArr dst, SmoothType smoothtype, int size1, int size2, double sigma1, double sigma2)
        {
            // value 参数
            var _smoothtype = (int)smoothtype;

            // 调用 Native API
            Native.cvSmooth(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                smoothtype: _smoothtype,
                size1: size1,
                size2: size2,
                sigma1: sigma1,
                sigma2: sigma2);
        }

        /// <summary>
        /// Only the source, destination and kernel come from the caller; the anchor is always the
        /// (-1, -1) point built below and there is no overload that takes another one.
        /// </summary>
        public static unsafe void Filter2D(ManagedArr src, ManagedArr dst, ManagedMat kernel)
        {
            // The anchor is built through Native.cvPoint and passed by value straight into
            // cvFilter2D.
            var anchor = Native.cvPoint(-1, -1);

            // 调用 Native API
            Native.cvFilter2D(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                kernel: kernel.ToCvMatPointer(),
                anchor: anchor);
        }

        /// <summary>
        /// Only the sum output is taken from the caller; sqsum and tilted_sum are sent as null
        /// CvArr pointers, so the caller needs to allocate just one output array.
        /// </summary>
        public static unsafe void Integral(ManagedArr image, ManagedArr sum)
        {
            // 调用 Native API
            Native.cvIntegral(
                image: image.ToCvArrPointer(),
                sum: sum.ToCvArrPointer(),
                sqsum: (CvArr*)0,
                tilted_sum: (CvArr*)0);
        }

        /// <summary>
        /// Adds the squared-sum output to the sum output; tilted_sum is still sent as a null CvArr
        /// pointer.
        /// </summary>
        public static unsafe void Integral(ManagedArr image, ManagedArr sum, ManagedArr sqsum)
        {
            // 调用 Native API
            Native.cvIntegral(
                image: image.ToCvArrPointer(),
                sum: sum.ToCvArrPointer(),
                sqsum: sqsum.ToCvArrPointer(),
                tilted_sum: (CvArr*)0);
        }

        /// <summary>
        /// Forwards all three outputs, each converted with ToCvArrPointer, so the caller supplies a
        /// wrapper for every one of them.
        /// </summary>
        public static unsafe void Integral(ManagedArr image, ManagedArr sum, ManagedArr sqsum, ManagedArr tilted_sum)
        {
            // 调用 Native API
            Native.cvIntegral(
                image: image.ToCvArrPointer(),
                sum: sum.ToCvArrPointer(),
                sqsum: sqsum.ToCvArrPointer(),
                tilted_sum: tilted_sum.ToCvArrPointer());
        }

        /// <summary>
        /// The filter defaults to FilterType.GAUSSIAN_5x5 and is cast to int in the call, which
        /// makes this the same native call as the overload below with that member passed
        /// explicitly.
        /// </summary>
        public static unsafe void PyrDown(ManagedArr src, ManagedArr dst)
        {
            // value 参数
            var filter = FilterType.GAUSSIAN_5x5;

            // 调用 Native API
            Native.cvPyrDown(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                filter: (int)filter);
        }

        /// <summary>
        /// Forwards the caller's filter cast to int; otherwise identical to the two-argument
        /// PyrDown.
        /// </summary>
        public static unsafe void PyrDown(ManagedArr src, ManagedArr dst, FilterType filter)
        {
            // 调用 Native API
            Native.cvPyrDown(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                filter: (int)filter);
        }

        /// <summary>
        /// Mirrors the two-argument PyrDown, with the same GAUSSIAN_5x5 default, but calls cvPyrUp.
        /// </summary>
        public static unsafe void PyrUp(ManagedArr src, ManagedArr dst)
        {
            // value 参数
            var filter = FilterType.GAUSSIAN_5x5;

            // 调用 Native API
            Native.cvPyrUp(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                filter: (int)filter);
        }

        /// <summary>
        /// Forwards the caller's filter cast to int to cvPyrUp.
        /// </summary>
        public static unsafe void PyrUp(ManagedArr src, ManagedArr dst, FilterType filter)
        {
            // 调用 Native API
            Native.cvPyrUp(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                filter: (int)filter);
        }

        /// <summary>
        /// Builds a pyramid from img with the caller's extra_layers and rate. Threshold and local
        /// bin size are sent as null, flags as 1 and the filter as GAUSSIAN_5x5; none of these can
        /// be changed through this method. extra_layers goes both to the native call and to the
        /// ManagedPyramid constructor, so the wrapper receives the same layer count the native code
        /// was asked for.
        /// </summary>
        public static unsafe ManagedPyramid CreatePyramid(ManagedArr img, int extra_layers, double rate)
        {
            // value 参数
            CvSize* threshold = null;

            // Typed as an untyped void pointer and left null, so no bin-size data reaches the
            // native call.
            void* local_bin_size = null;

            // The literal 1 is passed through unchanged as the native flags argument.
            var flags = 1;

            // Uses the same GAUSSIAN_5x5 default as the short PyrDown and PyrUp overloads.
            var filter = FilterType.GAUSSIAN_5x5;

            // 调用 Native API
            var _return = Native.cvCreatePyramid(
                img: img.ToCvArrPointer(),
                extra_layers: extra_layers,
                rate: rate,
                threshold: threshold,
                local_bin_size: local_bin_size,
                flags: flags,
                filter: (int)filter);

            // 返回值处理
            var ret = new ManagedPyramid(_return, extra_layers, true);

            // The returned wrapper gets the literal true as its third argument, the same value the
            // other factories here pass by name as managedAlloc.
            return ret;
        }

        /// <summary>
        /// Runs the native mean-shift filter with max_level fixed at 1 and termination criteria
        /// built inside the method. The spatial and range radii sp and sr come from the caller
        /// unchanged.
        /// </summary>
        public static unsafe void PyrMeanShiftFiltering(ManagedArr src, ManagedArr dst, double sp, double sr)
        {
            // value 参数
            var max_level = 1;

            // MaxIter and Eps are each cast to int before being OR-ed, so the combined bitmask
            // reaches cvTermCriteria as one int. With max_iter 5 and epsilon 1, both limits are
            // set. The struct is rebuilt on every call.
            var termcrit = Native.cvTermCriteria(
                type: (int)TermCriteriaType.MaxIter |
                       (int)TermCriteriaType.Eps,
                max_iter: 5,
                epsilon: 1d);

            // 调用 Native API
            Native.cvPyrMeanShiftFiltering(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                sp: sp,
                sr: sr,
                max_level: max_level,
                termcrit: termcrit);
        }

        /// <summary>
        /// Same as the four-argument overload but forwards the caller's max_level; the termination
        /// criteria are still the fixed 5 iterations and epsilon 1, repeated here rather than
        /// shared, so a new default must be written in both places.
        /// </summary>
        public static unsafe void PyrMeanShiftFiltering(ManagedArr src, ManagedArr dst, double sp, double sr, int max_level)
        {
            // value 参数
            var termcrit = Native.cvTermCriteria(
                type: (int)TermCriteriaType.MaxIter |
                       (int)TermCriteriaType.Eps,
                max_iter: 5,
                epsilon: 1d);

            // 调用 Native API
            Native.cvPyrMeanShiftFiltering(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                sp: sp,
                sr: sr,
                max_level: max_level,
                termcrit: termcrit);
        }

        /// <summary>
        /// Forwards image and markers as array pointers. The method returns void, so any result of
        /// the native call can reach the caller only through the arrays passed in.
        /// </summary>
        public static unsafe void Watershed(ManagedArr image, ManagedArr markers)
        {
            // 调用 Native API
            Native.cvWatershed(
                image: image.ToCvArrPointer(),
                markers: markers.ToCvArrPointer());
        }

        /// <summary>
        /// The argument order is src, inpaint_mask, dst, not the src, dst order most methods here
        /// use, so the mask must come second. The InpaintType flags are cast to int before the
        /// call.
        /// </summary>
        public static unsafe void Inpaint(ManagedArr src, ManagedArr inpaint_mask, ManagedArr dst, double inpaintRange, InpaintType flags)
        {
            // value 参数
            var _flags = (int)flags;

            // 调用 Native API
            Native.cvInpaint(
                src: src.ToCvArrPointer(),
                inpaint_mask: inpaint_mask.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                inpaintRange: inpaintRange,
                flags: _flags);
        }

        /// <summary>
        /// aperture_size defaults to ApertureSize.CV_AP_3, cast to int; xorder and yorder are
        /// forwarded unchanged.
        /// </summary>
        public static unsafe void Sobel(ManagedArr src, ManagedArr dst, int xorder, int yorder)
        {
            // value 参数
            var aperture_size = (int)ApertureSize.CV_AP_3;

            // 调用 Native API
            Native.cvSobel(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                xorder: xorder,
                yorder: yorder,
                aperture_size: aperture_size);
        }

        /// <summary>
        /// Same call as the four-argument Sobel with the caller's aperture size cast to int.
        /// </summary>
        public static unsafe void Sobel(ManagedArr src, ManagedArr dst, int xorder, int yorder, ApertureSize aperture_size)
        {
            // value 参数
            var _aperture_size = (int)aperture_size;

            // 调用 Native API
            Native.cvSobel(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                xorder: xorder,
                yorder: yorder,
                aperture_size: _aperture_size);
        }

        /// <summary>
        /// Uses the same CV_AP_3 default aperture as the short Sobel overload.
        /// </summary>
        public static unsafe void Laplace(ManagedArr src, ManagedArr dst)
        {
            // value 参数
            var aperture_size = (int)ApertureSize.CV_AP_3;

            // 调用 Native API
            Native.cvLaplace(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                aperture_size: aperture_size);
        }

        /// <summary>
        /// Forwards the caller's aperture size cast to int to cvLaplace.
        /// </summary>
        public static unsafe void Laplace(ManagedArr src, ManagedArr dst, ApertureSize aperture_size)
        {
            // value 参数
            var _aperture_size = (int)aperture_size;

            // 调用 Native API
            Native.cvLaplace(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                aperture_size: _aperture_size);
        }

        /// <summary>
        /// The conversion code comes in as a ColorMapType and is passed as its int value, so
        /// whatever number that member holds is what cvCvtColor receives.
        /// </summary>
        public static unsafe void CvtColor(ManagedArr src, ManagedArr dst, ColorMapType code)
        {
            // value 参数
            var _code = (int)code;

            // 调用 Native API
            Native.cvCvtColor(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                code: _code);
        }

        /// <summary>
        /// interpolation defaults to TransformFlag.LINEAR, cast to int inside the call. The output
        /// size is taken from dst, since no size argument exists.
        /// </summary>
        public static unsafe void Resize(ManagedArr src, ManagedArr dst)
        {
            // value 参数
            var interpolation = TransformFlag.LINEAR;

            // 调用 Native API
            Native.cvResize(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                interpolation: (int)interpolation);
        }

        /// <summary>
        /// Forwards the caller's TransformFlag cast to int.
        /// </summary>
        public static unsafe void Resize(ManagedArr src, ManagedArr dst, TransformFlag interpolation)
        {
            // 调用 Native API
            Native.cvResize(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                interpolation: (int)interpolation);
        }

        /// <summary>
        /// Uses the literal 9 as flags instead of a TransformFlag member and an all-zero fill
        /// scalar. The overload below lets the caller choose flags but keeps the same zero fill.
        /// </summary>
        public static unsafe void WarpAffine(ManagedArr src, ManagedArr dst, ManagedMat map_matrix)
        {
            // value 参数
            var flags = 9;

            // Native.cvScalarAll with val0123 0 gives the fill value. This overload builds it in a
            // local, while the TransformFlag overload builds the same value inline in the call.
            var fillval = Native.cvScalarAll(val0123: 0);

            // 调用 Native API
            Native.cvWarpAffine(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                map_matrix: map_matrix.ToCvMatPointer(),
                flags: flags,
                fillval: fillval);
        }

        /// <summary>
        /// Same call as the three-argument WarpAffine except that flags come from the caller's
        /// TransformFlag cast to int; the fill is again cvScalarAll(0).
        /// </summary>
        public static unsafe void WarpAffine(ManagedArr src, ManagedArr dst, ManagedMat map_matrix, TransformFlag flags)
        {
            // value 参数
            var _flags = (int)flags;

            // 调用 Native API
            Native.cvWarpAffine(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                map_matrix: map_matrix.ToCvMatPointer(),
                flags: _flags,
                fillval: Native.cvScalarAll(val0123: 0));
        }

        /// <summary>
        /// Same defaults as the short WarpAffine: flags literal 9 and an all-zero fill, sent to
        /// cvWarpPerspective.
        /// </summary>
        public static unsafe void WarpPerspective(ManagedArr src, ManagedArr dst, ManagedMat map_matrix)
        {
            // value 参数
            var flags = 9;

            // Builds the same zero fill scalar the other warp and remap defaults use.
            var fillval = Native.cvScalarAll(val0123: 0);

            // 调用 Native API
            Native.cvWarpPerspective(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                map_matrix: map_matrix.ToCvMatPointer(),
                flags: flags,
                fillval: fillval);
        }

        /// <summary>
        /// Forwards the caller's TransformFlag as int, with the zero fill built inline.
        /// </summary>
        public static unsafe void WarpPerspective(ManagedArr src, ManagedArr dst, ManagedMat map_matrix, TransformFlag flags)
        {
            // value 参数
            var _flags = (int)flags;

            // 调用 Native API
            Native.cvWarpPerspective(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                map_matrix: map_matrix.ToCvMatPointer(),
                flags: _flags,
                fillval: Native.cvScalarAll(val0123: 0));
        }

        /// <summary>
        /// Takes mapx and mapy as separate arrays and uses the same defaults as the short warp
        /// overloads: flags literal 9 and an all-zero fill.
        /// </summary>
        public static unsafe void Remap(ManagedArr src, ManagedArr dst, ManagedArr mapx, ManagedArr mapy)
        {
            // value 参数
            var flags = 9;

            // Zero fill scalar built in a local, as in the short warp overloads.
            var fillval = Native.cvScalarAll(val0123: 0);

            // 调用 Native API
            Native.cvRemap(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                mapx: mapx.ToCvArrPointer(),
                mapy: mapy.ToCvArrPointer(),
                flags: flags,
                fillval: fillval);
        }

        /// <summary>
        /// Same as the four-array Remap but with the caller's flags; the fill stays cvScalarAll(0).
        /// </summary>
        public static unsafe void Remap(ManagedArr src, ManagedArr dst, ManagedArr mapx, ManagedArr mapy, TransformFlag flags)
        {
            // value 参数
            var _flags = (int)flags;

            // 调用 Native API
            Native.cvRemap(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                mapx: mapx.ToCvArrPointer(),
                mapy: mapy.ToCvArrPointer(),
                flags: _flags,
                fillval: Native.cvScalarAll(val0123: 0));
        }

        /// <summary>
        /// Forwards all four arrays; with a single overload, the caller supplies a mapalpha wrapper
        /// as well as mapx, mapy and mapxy.
        /// </summary>
        public static unsafe void ConvertMaps(ManagedArr mapx, ManagedArr mapy, ManagedArr mapxy, ManagedArr mapalpha)
        {
            // 调用 Native API
            Native.cvConvertMaps(
                mapx: mapx.ToCvArrPointer(),
                mapy: mapy.ToCvArrPointer(),
                mapxy: mapxy.ToCvArrPointer(),
                mapalpha: mapalpha.ToCvArrPointer());
        }

        /// <summary>
        /// Creates a structuring element from the caller's size, anchor and shape. The values
        /// pointer is always sent as null, so no custom element values can be given through this
        /// method. The native result is wrapped in a ManagedConvKernel with true as its second
        /// argument.
        /// </summary>
        public static unsafe ManagedConvKernel CreateStructuringElementEx(int cols, int rows, int anchor_x, int anchor_y, ShapeType shape)
        {
            // value 参数
            var _shape = (int)shape;

            // 调用 Native API
            var _return = Native.cvCreateStructuringElementEx(
                cols: cols,
                rows: rows,
                anchor_x: anchor_x,
                anchor_y: anchor_y,
                shape: _shape,
                values: (int*)0);

            // 返回值处理
            var ret = new ManagedConvKernel(_return, true);

            // The wrapper returned here is what the element-taking Erode, Dilate and MorphologyEx
            // overloads convert back with ToIplConvKernelPointer.
            return ret;
        }

        /// <summary>
        /// Sends a null IplConvKernel pointer and one iteration, so no ManagedConvKernel is needed
        /// for this overload.
        /// </summary>
        public static unsafe void Erode(ManagedArr src, ManagedArr dst)
        {
            // value 参数
            var iterations = 1;

            // 调用 Native API
            Native.cvErode(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                element: (IplConvKernel*)0,
                iterations: iterations);
        }

        /// <summary>
        /// Uses the caller's element with iterations fixed at 1.
        /// </summary>
        public static unsafe void Erode(ManagedArr src, ManagedArr dst, ManagedConvKernel element)
        {
            // value 参数
            var iterations = 1;

            // 调用 Native API
            Native.cvErode(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                element: element.ToIplConvKernelPointer(),
                iterations: iterations);
        }

        /// <summary>
        /// Forwards both element and iterations; the shorter Erode overloads differ from this one
        /// only in the null element and the count of 1.
        /// </summary>
        public static unsafe void Erode(ManagedArr src, ManagedArr dst, ManagedConvKernel element, int iterations)
        {
            // 调用 Native API
            Native.cvErode(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                element: element.ToIplConvKernelPointer(),
                iterations: iterations);
        }

        /// <summary>
        /// Sends a null element pointer and one iteration, the same defaults as the two-argument
        /// Erode.
        /// </summary>
        public static unsafe void Dilate(ManagedArr src, ManagedArr dst)
        {
            // value 参数
            var iterations = 1;

            // 调用 Native API
            Native.cvDilate(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                element: (IplConvKernel*)0,
                iterations: iterations);
        }

        /// <summary>
        /// Uses the caller's element with iterations fixed at 1.
        /// </summary>
        public static unsafe void Dilate(ManagedArr src, ManagedArr dst, ManagedConvKernel element)
        {
            // value 参数
            var iterations = 1;

            // 调用 Native API
            Native.cvDilate(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                element: element.ToIplConvKernelPointer(),
                iterations: iterations);
        }

        /// <summary>
        /// Forwards element and iterations from the caller to cvDilate.
        /// </summary>
        public static unsafe void Dilate(ManagedArr src, ManagedArr dst, ManagedConvKernel element, int iterations)
        {
            // 调用 Native API
            Native.cvDilate(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                element: element.ToIplConvKernelPointer(),
                iterations: iterations);
        }

        /// <summary>
        /// Needs an element and a temp array from the caller; the operation enum is cast to int and
        /// iterations is fixed at 1.
        /// </summary>
        public static unsafe void MorphologyEx(ManagedArr src, ManagedArr dst, ManagedArr temp, ManagedConvKernel element, MorphologyMethod operation)
        {
            // value 参数
            var _operation = (int)operation;

            // The same default count as the short Erode and Dilate overloads.
            var iterations = 1;

            // 调用 Native API
            Native.cvMorphologyEx(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                temp: temp.ToCvArrPointer(),
                element: element.ToIplConvKernelPointer(),
                operation: _operation,
                iterations: iterations);
        }

        /// <summary>
        /// Same as the five-argument MorphologyEx but forwards the caller's iterations.
        /// </summary>
        public static unsafe void MorphologyEx(ManagedArr src, ManagedArr dst, ManagedArr temp, ManagedConvKernel element, MorphologyMethod operation, int iterations)
        {
            // value 参数
            var _operation = (int)operation;

            // 调用 Native API
            Native.cvMorphologyEx(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                temp: temp.ToCvArrPointer(),
                element: element.ToIplConvKernelPointer(),
                operation: _operation,
                iterations: iterations);
        }

        /// <summary>
        /// Forwards source, destination and map_matrix; the matrix goes through ToCvMatPointer
        /// while the images go through ToCvArrPointer.
        /// </summary>
        public static unsafe void GetQuadrangleSubPix(ManagedArr src, ManagedArr dst, ManagedMat map_matrix)
        {
            // 调用 Native API
            Native.cvGetQuadrangleSubPix(
                src: src.ToCvArrPointer(),
                dst: dst.ToCvArrPointer(),
                map_matrix: map_matrix.ToCvMatPointer());
        }

        /// <summary>
        /// The TemplateMatchMethod is cast to int; result is the only output, passed in by the
        /// caller.
        /// </summary>
        public static unsafe void MatchTemplate(ManagedArr image, ManagedArr templ, ManagedArr result, TemplateMatchMethod method)
        {
            // value 参数
            var _method = (int)method;

            // 调用 Native API
            Native.cvMatchTemplate(
                image: image.ToCvArrPointer(),
                templ: templ.ToCvArrPointer(),
                result: result.ToCvArrPointer(),
                method: _method);
        }

        /// <summary>
        /// Compares two signatures using only the distance_type enum. The custom distance function,
        /// cost matrix, flow, lower bound and user data are all sent as null. The native float
        /// result is returned unchanged.
        /// </summary>
        public static unsafe float CalcEMD2(ManagedArr signature1, ManagedArr signature2, DistanceType distance_type)
        {
            // value 参数
            var _distance_type = (int)distance_type;

            // Typed null pointers (float* and void*) are used so each argument matches its native
            // parameter type.
            var cost_matrix = (float*)0;

            var flow = (float*)0;

            var lower_bound = (float*)0;

            var userdata = (void*)0;

            // 调用 Native API
            var _return = Native.cvCalcEMD2(
                signature1: signature1.ToCvArrPointer(),
                signature2: signature2.ToCvArrPointer(),
                distance_type: _distance_type,
                distance_func: null,
                cost_matrix: cost_matrix,
                flow: flow,
                lower_bound: lower_bound,
                userdata: userdata);

            return _return;
        }

        /// <summary>
        /// Starts a contour scan with list retrieval, simple approximation, a header the size of
        /// CvContour and a zero offset. The scanner is wrapped with managedAlloc true and is the
        /// value FindNextContour takes; the four StartFindContours overloads differ only in how
        /// many of these defaults the caller replaces.
        /// </summary>
        public static unsafe ManagedContourScanner StartFindContours(ManagedArr image, ManagedMemStorage storage)
        {
            // value 参数
            var header_size = sizeof(CvContour);

            // ContourRetrMode.List is the default mode, replaced only by the four- and
            // five-argument overloads.
            var mode = ContourRetrMode.List;

            // ApproxSimple is also the default method in the ApproxChains overloads without a
            // method argument.
            var method = ContourApproxMethod.ApproxSimple;

            // A zero offset is built through Native.cvPoint; no overload takes an offset from the
            // caller.
            var offset = Native.cvPoint(
                x: 0,
                y: 0);

            // 调用 Native API
            var _return = Native.cvStartFindContours(
                image: image.ToCvArrPointer(),
                storage: storage.ToCvMemStoragePointer(),
                header_size: header_size,
                mode: (int)mode,
                method: (int)method,
                offset: offset);

            // 返回值处理
            var ret = new ManagedContourScanner(@struct: _return, managedAlloc: true);

            return ret;
        }

        /// <summary>
        /// Same as the two-argument StartFindContours but with the caller's header_size.
        /// </summary>
        public static unsafe ManagedContourScanner StartFindContours(ManagedArr image, ManagedMemStorage storage, int header_size)
        {
            // value 参数
            var mode = ContourRetrMode.List;

            var method = ContourApproxMethod.ApproxSimple;

            var offset = Native.cvPoint(
                x: 0,
                y: 0);

            // 调用 Native API
            var _return = Native.cvStartFindContours(
                image: image.ToCvArrPointer(),
                storage: storage.ToCvMemStoragePointer(),
                header_size: header_size,
                mode: (int)mode,
                method: (int)method,
                offset: offset);

            // 返回值处理
            var ret = new ManagedContourScanner(@struct: _return, managedAlloc: true);

            return ret;
        }

        /// <summary>
        /// Adds a caller-chosen retrieval mode; the approximation method stays ApproxSimple and the
        /// offset (0, 0).
        /// </summary>
        public static unsafe ManagedContourScanner StartFindContours(ManagedArr image, ManagedMemStorage storage, int header_size, ContourRetrMode mode)
        {
            // value 参数
            var method = ContourApproxMethod.ApproxSimple;

            var offset = Native.cvPoint(
                x: 0,
                y: 0);

            // 调用 Native API
            var _return = Native.cvStartFindContours(
                image: image.ToCvArrPointer(),
                storage: storage.ToCvMemStoragePointer(),
                header_size: header_size,
                mode: (int)mode,
                method: (int)method,
                offset: offset);

            // 返回值处理
            var ret = new ManagedContourScanner(@struct: _return, managedAlloc: true);

            return ret;
        }

        /// <summary>
        /// Takes header_size, mode and method from the caller; only the zero offset is still fixed.
        /// </summary>
        public static unsafe ManagedContourScanner StartFindContours(ManagedArr image, ManagedMemStorage storage, int header_size, ContourRetrMode mode, ContourApproxMethod method)
        {
            // value 参数
            var offset = Native.cvPoint(
                x: 0,
                y: 0);

            // 调用 Native API
            var _return = Native.cvStartFindContours(
                image: image.ToCvArrPointer(),
                storage: storage.ToCvMemStoragePointer(),
                header_size: header_size,
                mode: (int)mode,
                method: (int)method,
                offset: offset);

            // 返回值处理
            var ret = new ManagedContourScanner(@struct: _return, managedAlloc: true);

            return ret;
        }

        /// <summary>
        /// The method holds no state of its own, so scan progress lives in the scanner passed in.
        /// Each call wraps whatever pointer the native call returns in a new ManagedSeq built
        /// without a managedAlloc argument.
        /// </summary>
        public static unsafe ManagedSeq FindNextContour(ManagedContourScanner scanner)
        {
            // 调用 Native API
            var _return = Native.cvFindNextContour(scanner: scanner.ToCvContourScanner());

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// Approximates chains with ApproxSimple, parameter 0, minimal_perimeter 0 and recursive 0.
        /// The five ApproxChains overloads each replace one more of these from the end of the list.
        /// </summary>
        public static unsafe ManagedSeq ApproxChains(ManagedSeq src_seq, ManagedMemStorage storage)
        {
            // value 参数
            var method = ContourApproxMethod.ApproxSimple;

            // The default parameter is a double 0, written 0d to match the native argument type.
            var parameter = 0d;

            var minimal_perimeter = 0;

            var recursive = 0;

            // 调用 Native API
            var _return = Native.cvApproxChains(
                src_seq: src_seq.ToCvSeqPointer(),
                storage: storage.ToCvMemStoragePointer(),
                method: (int)method,
                parameter: parameter,
                minimal_perimeter: minimal_perimeter,
                recursive: recursive);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// Same as the two-argument ApproxChains but with the caller's method; parameter,
        /// minimal_perimeter and recursive stay 0.
        /// </summary>
        public static unsafe ManagedSeq ApproxChains(ManagedSeq src_seq, ManagedMemStorage storage, ContourApproxMethod method)
        {
            // value 参数
            var parameter = 0d;

            var minimal_perimeter = 0;

            var recursive = 0;

            // 调用 Native API
            var _return = Native.cvApproxChains(
                src_seq: src_seq.ToCvSeqPointer(),
                storage: storage.ToCvMemStoragePointer(),
                method: (int)method,
                parameter: parameter,
                minimal_perimeter: minimal_perimeter,
                recursive: recursive);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// Adds the caller's parameter; minimal_perimeter and recursive stay 0.
        /// </summary>
        public static unsafe ManagedSeq ApproxChains(ManagedSeq src_seq, ManagedMemStorage storage, ContourApproxMethod method, double parameter)
        {
            // value 参数
            var minimal_perimeter = 0;

            var recursive = 0;

            // 调用 Native API
            var _return = Native.cvApproxChains(
                src_seq: src_seq.ToCvSeqPointer(),
                storage: storage.ToCvMemStoragePointer(),
                method: (int)method,
                parameter: parameter,
                minimal_perimeter: minimal_perimeter,
                recursive: recursive);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// Adds minimal_perimeter; only recursive is still fixed at 0.
        /// </summary>
        public static unsafe ManagedSeq ApproxChains(ManagedSeq src_seq, ManagedMemStorage storage, ContourApproxMethod method, double parameter, int minimal_perimeter)
        {
            // value 参数
            var recursive = 0;

            // 调用 Native API
            var _return = Native.cvApproxChains(
                src_seq: src_seq.ToCvSeqPointer(),
                storage: storage.ToCvMemStoragePointer(),
                method: (int)method,
                parameter: parameter,
                minimal_perimeter: minimal_perimeter,
                recursive: recursive);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// The bool recursive becomes 1 or 0 because the native call takes an int. For example,
        /// true sends 1 and false sends the same 0 the shorter overloads use.
        /// </summary>
        public static unsafe ManagedSeq ApproxChains(ManagedSeq src_seq, ManagedMemStorage storage, ContourApproxMethod method, double parameter, int minimal_perimeter, bool recursive)
        {
            // value 参数
            var _recursive = recursive ? 1 : 0;

            // 调用 Native API
            var _return = Native.cvApproxChains(
                src_seq: src_seq.ToCvSeqPointer(),
                storage: storage.ToCvMemStoragePointer(),
                method: (int)method,
                parameter: parameter,
                minimal_perimeter: minimal_perimeter,
                recursive: _recursive);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// reader is taken by ref and turned into a pointer with ToChainPtReaderPointer, then
        /// passed with the chain pointer to the native call; the method returns nothing.
        /// </summary>
        public static unsafe void StartReadChainPoints(ManagedChain chain, ref ManagedChainPtReader reader)
        {
            // 调用 Native API
            Native.cvStartReadChainPoints(
                chain: chain.ToCvChainPointer(),
                reader: reader.ToChainPtReaderPointer());
        }

        /// <summary>
        /// full_affine becomes 1 or 0 for the native int argument, and the native int result is
        /// returned as is. M is passed as a matrix pointer.
        /// </summary>
        public static unsafe int EstimateRigidTransform(ManagedArr A, ManagedArr B, ManagedMat M, bool full_affine)
        {
            // value 参数
            var _full_affine = full_affine ? 1 : 0;

            // 调用 Native API
            var _return = Native.cvEstimateRigidTransform(
                A: A.ToCvArrPointer(),
                B: B.ToCvArrPointer(),
                M: M.ToCvMatPointer(),
                full_affine: _full_affine);

            return _return;
        }

        /// <summary>
        /// Forwards the silhouette, history array, timestamp and duration unchanged.
        /// </summary>
        public static unsafe void UpdateMotionHistory(ManagedArr silhouette, ManagedArr mhi, double timestamp, double duration)
        {
            // 调用 Native API
            Native.cvUpdateMotionHistory(
                silhouette: silhouette.ToCvArrPointer(),
                mhi: mhi.ToCvArrPointer(),
                timestamp: timestamp,
                duration: duration);
        }

        /// <summary>
        /// aperture_size defaults to CV_AP_3, the same default Sobel and Laplace use; delta1 and
        /// delta2 are forwarded unchanged.
        /// </summary>
        public static unsafe void CalcMotionGradient(ManagedArr mhi, ManagedArr mask, ManagedArr orientation, double delta1, double delta2)
        {
            // value 参数
            var aperture_size = (int)ApertureSize.CV_AP_3;

            // 调用 Native API
            Native.cvCalcMotionGradient(
                mhi: mhi.ToCvArrPointer(),
                mask: mask.ToCvArrPointer(),
                orientation: orientation.ToCvArrPointer(),
                delta1: delta1,
                delta2: delta2,
                aperture_size: aperture_size);
        }

        /// <summary>
        /// Forwards the caller's aperture size cast to int to cvCalcMotionGradient.
        /// </summary>
        public static unsafe void CalcMotionGradient(ManagedArr mhi, ManagedArr mask, ManagedArr orientation, double delta1, double delta2, ApertureSize aperture_size)
        {
            // value 参数
            var _aperture_size = (int)aperture_size;

            // 调用 Native API
            Native.cvCalcMotionGradient(
                mhi: mhi.ToCvArrPointer(),
                mask: mask.ToCvArrPointer(),
                orientation: orientation.ToCvArrPointer(),
                delta1: delta1,
                delta2: delta2,
                aperture_size: _aperture_size);
        }

        /// <summary>
        /// Note the argument order: orientation, mask, mhi, not the mhi-first order of
        /// CalcMotionGradient. The native double result is returned as is.
        /// </summary>
        public static unsafe double CalcGlobalOrientation(ManagedArr orientation, ManagedArr mask, ManagedArr mhi, double timestamp, double duration)
        {
            // 调用 Native API
            var _return = Native.cvCalcGlobalOrientation(
                orientation: orientation.ToCvArrPointer(),
                mask: mask.ToCvArrPointer(),
                mhi: mhi.ToCvArrPointer(),
                timestamp: timestamp,
                duration: duration);

            return _return;
        }

        /// <summary>
        /// Unlike the sequence-returning methods here, the native result is not wrapped in a
        /// ManagedSeq but converted to an IntPtr, so the caller receives the raw pointer into
        /// storage.
        /// </summary>
        public static unsafe IntPtr SegmentMotion(ManagedArr mhi, ManagedArr seg_mask, ManagedMemStorage storage, double timestamp, double seg_thresh)
        {
            // 调用 Native API
            var _return = Native.cvSegmentMotion(
                mhi: mhi.ToCvArrPointer(),
                seg_mask: seg_mask.ToCvArrPointer(),
                storage: storage.ToCvMemStoragePointer(),
                timestamp: timestamp,
                seg_thresh: seg_thresh);

            // 返回值处理
            var ret = (IntPtr)_return;

            return ret;
        }

        /// <summary>
        /// Sends a null mask pointer; the three-argument overload is the same call with a caller
        /// mask.
        /// </summary>
        public static unsafe void Acc(ManagedArr image, ManagedArr sum)
        {
            // 调用 Native API
            Native.cvAcc(
                image: image.ToCvArrPointer(),
                sum: sum.ToCvArrPointer(),
                mask: (CvArr*)0);
        }

        /// <summary>
        /// Same as the two-argument Acc with the mask converted through ToCvArrPointer.
        /// </summary>
        public static unsafe void Acc(ManagedArr image, ManagedArr sum, ManagedArr mask)
        {
            // 调用 Native API
            Native.cvAcc(
                image: image.ToCvArrPointer(),
                sum: sum.ToCvArrPointer(),
                mask: mask.ToCvArrPointer());
        }

        /// <summary>
        /// Null mask, as in the two-argument Acc, sent to cvSquareAcc.
        /// </summary>
        public static unsafe void SquareAcc(ManagedArr image, ManagedArr sqsum)
        {
            // 调用 Native API
            Native.cvSquareAcc(
                image: image.ToCvArrPointer(),
                sqsum: sqsum.ToCvArrPointer(),
                mask: (CvArr*)0);
        }

        /// <summary>
        /// Forwards the caller's mask to cvSquareAcc.
        /// </summary>
        public static unsafe void SquareAcc(ManagedArr image, ManagedArr sqsum, ManagedArr mask)
        {
            // 调用 Native API
            Native.cvSquareAcc(
                image: image.ToCvArrPointer(),
                sqsum: sqsum.ToCvArrPointer(),
                mask: mask.ToCvArrPointer());
        }

        /// <summary>
        /// Sends a null mask; image1 and image2 are the two inputs and acc the accumulator.
        /// </summary>
        public static unsafe void MultiplyAcc(ManagedArr image1, ManagedArr image2, ManagedArr acc)
        {
            // 调用 Native API
            Native.cvMultiplyAcc(
                image1: image1.ToCvArrPointer(),
                image2: image2.ToCvArrPointer(),
                acc: acc.ToCvArrPointer(),
                mask: (CvArr*)0);
        }

        /// <summary>
        /// Same as the three-array MultiplyAcc but with a caller mask.
        /// </summary>
        public static unsafe void MultiplyAcc(ManagedArr image1, ManagedArr image2, ManagedArr acc, ManagedArr mask)
        {
            // 调用 Native API
            Native.cvMultiplyAcc(
                image1: image1.ToCvArrPointer(),
                image2: image2.ToCvArrPointer(),
                acc: acc.ToCvArrPointer(),
                mask: mask.ToCvArrPointer());
        }

        /// <summary>
        /// alpha is forwarded unchanged and the mask is null.
        /// </summary>
        public static unsafe void RunningAvg(ManagedArr image, ManagedArr acc, double alpha)
        {
            // 调用 Native API
            Native.cvRunningAvg(
                image: image.ToCvArrPointer(),
                acc: acc.ToCvArrPointer(),
                alpha: alpha,
                mask: (CvArr*)0);
        }

        /// <summary>
        /// Forwards alpha and the caller's mask to cvRunningAvg.
        /// </summary>
        public static unsafe void RunningAvg(ManagedArr image, ManagedArr acc, double alpha, ManagedArr mask)
        {
            // 调用 Native API
            Native.cvRunningAvg(
                image: image.ToCvArrPointer(),
                acc: acc.ToCvArrPointer(),
                alpha: alpha,
                mask: mask.ToCvArrPointer());
        }

        /// <summary>
        /// Creates the native filter state from three counts passed straight through and wraps it
        /// with managedAlloc true; ConDensUpdateByTime and ConDensInitSampleSet take this wrapper.
        /// </summary>
        public static unsafe ManagedConDensation CreateConDensation(int dynam_params, int measure_params, int sample_count)
        {
            // 调用 Native API
            var _return = Native.cvCreateConDensation(
                dynam_params: dynam_params,
                measure_params: measure_params,
                sample_count: sample_count);

            // 返回值处理
            var ret = new ManagedConDensation(@struct: _return, managedAlloc: true);

            return ret;
        }

        /// <summary>
        /// Converts the wrapper with ToConDensationPointer and returns nothing.
        /// </summary>
        public static unsafe void ConDensUpdateByTime(ManagedConDensation condens)
        {
            // 调用 Native API
            Native.cvConDensUpdateByTime(condens: condens.ToConDensationPointer());
        }

        /// <summary>
        /// lower_bound and upper_bound are matrices converted with ToCvMatPointer and passed with
        /// the state pointer.
        /// </summary>
        public static unsafe void ConDensInitSampleSet(ManagedConDensation condens, ManagedMat lower_bound, ManagedMat upper_bound)
        {
            // 调用 Native API
            Native.cvConDensInitSampleSet(
                condens: condens.ToConDensationPointer(),
                lower_bound: lower_bound.ToCvMatPointer(),
                upper_bound: upper_bound.ToCvMatPointer());
        }

        /// <summary>
        /// control_params defaults to 0; the result is wrapped with managedAlloc true, like
        /// CreateConDensation.
        /// </summary>
        public static unsafe ManagedKalman CreateKalman(int dynam_params, int measure_params)
        {
            // value 参数
            var control_params = 0;

            // 调用 Native API
            var _return = Native.cvCreateKalman(
                dynam_params: dynam_params,
                measure_params: measure_params,
                control_params: control_params);

            // 返回值处理
            var ret = new ManagedKalman(@struct: _return, managedAlloc: true);

            return ret;
        }

        /// <summary>
        /// Same as the two-argument CreateKalman with the caller's control_params.
        /// </summary>
        public static unsafe ManagedKalman CreateKalman(int dynam_params, int measure_params, int control_params)
        {
            // 调用 Native API
            var _return = Native.cvCreateKalman(
                dynam_params: dynam_params,
                measure_params: measure_params,
                control_params: control_params);

            // 返回值处理
            var ret = new ManagedKalman(@struct: _return, managedAlloc: true);

            return ret;
        }

        /// <summary>
        /// The returned matrix is wrapped with managedAlloc false, unlike the CreateKalman wrapper
        /// which gets true.
        /// </summary>
        public static unsafe ManagedMat KalmanPredict(ManagedKalman kalman)
        {
            // value 参数
            /// 自动推断 control == null
            var control = (CvMat*)0;

            // 调用 Native API
            var _return = Native.cvKalmanPredict(kalman: kalman.ToKalmanPointer(), control: control);

            // 返回值处理
            var ret = new ManagedMat(@struct: _return, managedAlloc: false);

            return ret;
        }

        /// <summary>
        /// Same as the one-argument KalmanPredict but passes the caller's control matrix; the
        /// result is again wrapped with managedAlloc false.
        /// </summary>
        public static unsafe ManagedMat KalmanPredict(ManagedKalman kalman, ManagedMat control)
        {
            // 调用 Native API
            var _return = Native.cvKalmanPredict(kalman: kalman.ToKalmanPointer(), control: control.ToCvMatPointer());

            // 返回值处理
            var ret = new ManagedMat(@struct: _return, managedAlloc: false);

            return ret;
        }

        /// <summary>
        /// The measurement matrix is passed by pointer, and the result is wrapped with managedAlloc
        /// false like the KalmanPredict results.
        /// </summary>
        public static unsafe ManagedMat KalmanCorrect(ManagedKalman kalman, ManagedMat measurement)
        {
            // 调用 Native API
            var _return = Native.cvKalmanCorrect(kalman: kalman.ToKalmanPointer(), measurement: measurement.ToCvMatPointer());

            // 返回值处理
            var ret = new ManagedMat(@struct: _return, managedAlloc: false);

            return ret;
        }

        /// <summary>
        /// All four sizes and the subdivision type are raw ints from the caller, with no enum or
        /// sizeof default. The result is wrapped in a ManagedSubdiv2D built without a managedAlloc
        /// argument.
        /// </summary>
        public static unsafe ManagedSubdiv2D CreateSubdiv2D(int subdiv_type, int header_size, int vtx_size, int quadedge_size, ManagedMemStorage storage)
        {
            // 调用 Native API
            var _return = Native.cvCreateSubdiv2D(
                subdiv_type: subdiv_type,
                header_size: header_size,
                vtx_size: vtx_size,
                quadedge_size: quadedge_size,
                storage: storage.ToCvMemStoragePointer());

            // 返回值处理
            var ret = new ManagedSubdiv2D(@struct: _return);

            return ret;
        }

        /// <summary>
        /// Takes only the subdivision wrapper and returns nothing.
        /// </summary>
        public static unsafe void CalcSubdivVoronoi2D(ManagedSubdiv2D subdiv)
        {
            // 调用 Native API
            Native.cvCalcSubdivVoronoi2D(subdiv: subdiv.ToCvSubdiv2DPointer());
        }

        /// <summary>
        /// Converts the same kind of subdivision pointer CalcSubdivVoronoi2D uses.
        /// </summary>
        public static unsafe void ClearSubdivVoronoi2D(ManagedSubdiv2D subdiv)
        {
            // 调用 Native API
            Native.cvClearSubdivVoronoi2D(subdiv: subdiv.ToCvSubdiv2DPointer());
        }

        /// <summary>
        /// The method enum is cast to int and recursive is fixed at 0; header_size and storage come
        /// from the caller.
        /// </summary>
        public static unsafe ManagedSeq ApproxPoly(ManagedArr src_seq, int header_size, ManagedMemStorage storage, PolyAproxMethod method, double parameter)
        {
            // value 参数
            var _method = (int)method;

            // The default that the six-argument overload replaces with parameter2.
            var recursive = 0;

            // 调用 Native API
            var _return = Native.cvApproxPoly(
                src_seq: src_seq.ToCvArrPointer(),
                header_size: header_size,
                storage: storage.ToCvMemStoragePointer(),
                method: _method,
                parameter: parameter,
                recursive: recursive);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// parameter2 is forwarded as the native recursive argument even though the names differ,
        /// so ApproxPoly(..., 0.5, 0) sends the same call as the five-argument overload with 0.5.
        /// </summary>
        public static unsafe ManagedSeq ApproxPoly(ManagedArr src_seq, int header_size, ManagedMemStorage storage, PolyAproxMethod method, double parameter, int parameter2)
        {
            // value 参数
            var _method = (int)method;

            // 调用 Native API
            var _return = Native.cvApproxPoly(
                src_seq: src_seq.ToCvArrPointer(),
                header_size: header_size,
                storage: storage.ToCvMemStoragePointer(),
                method: _method,
                parameter: parameter,
                recursive: parameter2);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// The FindDominantMethod value is passed as the native method. All four
        /// parameters are zero.
        /// </summary>
        public static unsafe ManagedSeq FindDominantPoints(ManagedSeq contour, ManagedMemStorage storage)
        {
            // value 参数
            var method = FindDominantMethod.IPAN99;

            // The four zero parameters are doubles written 0d so they match the native double
            // arguments.
            var parameter1 = 0d;

            var parameter2 = 0d;

            var parameter3 = 0d;

            var parameter4 = 0d;

            // 调用 Native API
            var _return = Native.cvFindDominantPoints(
                contour: contour.ToCvSeqPointer(),
                storage: storage.ToCvMemStoragePointer(),
                method: (int)method,
                parameter1: parameter1,
                parameter2: parameter2,
                parameter3: parameter3,
                parameter4: parameter4);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// Same as the two-argument FindDominantPoints with the caller's method cast to int through
        /// _method; all four parameters stay 0.
        /// </summary>
        public static unsafe ManagedSeq FindDominantPoints(ManagedSeq contour, ManagedMemStorage storage, FindDominantMethod method)
        {
            // value 参数
            var _method = (int)method;

            var parameter1 = 0d;

            var parameter2 = 0d;

            var parameter3 = 0d;

            var parameter4 = 0d;

            // 调用 Native API
            var _return = Native.cvFindDominantPoints(
                contour: contour.ToCvSeqPointer(),
                storage: storage.ToCvMemStoragePointer(),
                method: _method,
                parameter1: parameter1,
                parameter2: parameter2,
                parameter3: parameter3,
                parameter4: parameter4);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// Forwards parameter1; parameter2 to parameter4 stay 0.
        /// </summary>
        public static unsafe ManagedSeq FindDominantPoints(ManagedSeq contour, ManagedMemStorage storage, FindDominantMethod method, double parameter1)
        {
            // value 参数
            var _method = (int)method;

            var parameter2 = 0d;

            var parameter3 = 0d;

            var parameter4 = 0d;

            // 调用 Native API
            var _return = Native.cvFindDominantPoints(
                contour: contour.ToCvSeqPointer(),
                storage: storage.ToCvMemStoragePointer(),
                method: _method,
                parameter1: parameter1,
                parameter2: parameter2,
                parameter3: parameter3,
                parameter4: parameter4);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// Forwards parameter1 and parameter2; parameter3 and parameter4 stay 0.
        /// </summary>
        public static unsafe ManagedSeq FindDominantPoints(ManagedSeq contour, ManagedMemStorage storage, FindDominantMethod method, double parameter1, double parameter2)
        {
            // value 参数
            var _method = (int)method;

            var parameter3 = 0d;

            var parameter4 = 0d;

            // 调用 Native API
            var _return = Native.cvFindDominantPoints(
                contour: contour.ToCvSeqPointer(),
                storage: storage.ToCvMemStoragePointer(),
                method: _method,
                parameter1: parameter1,
                parameter2: parameter2,
                parameter3: parameter3,
                parameter4: parameter4);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// Only parameter4 is still fixed at 0.
        /// </summary>
        public static unsafe ManagedSeq FindDominantPoints(ManagedSeq contour, ManagedMemStorage storage, FindDominantMethod method, double parameter1, double parameter2, double parameter3)
        {
            // value 参数
            var _method = (int)method;

            var parameter4 = 0d;

            // 调用 Native API
            var _return = Native.cvFindDominantPoints(
                contour: contour.ToCvSeqPointer(),
                storage: storage.ToCvMemStoragePointer(),
                method: _method,
                parameter1: parameter1,
                parameter2: parameter2,
                parameter3: parameter3,
                parameter4: parameter4);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// Forwards all four parameters and the method; the shorter overloads differ from this one
        /// only in which trailing parameters are 0.
        /// </summary>
        public static unsafe ManagedSeq FindDominantPoints(ManagedSeq contour, ManagedMemStorage storage, FindDominantMethod method, double parameter1, double parameter2, double parameter3, double parameter4)
        {
            // value 参数
            var _method = (int)method;

            // 调用 Native API
            var _return = Native.cvFindDominantPoints(
                contour: contour.ToCvSeqPointer(),
                storage: storage.ToCvMemStoragePointer(),
                method: _method,
                parameter1: parameter1,
                parameter2: parameter2,
                parameter3: parameter3,
                parameter4: parameter4);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// Measures the curve over the slice from 0 to 0x3fffffff, the same bounds ContourPerimeter
        /// and ContourArea use. is_closed is -1 here, while ContourPerimeter uses 1, which is the
        /// only difference between the two methods.
        /// </summary>
        public static unsafe double ArcLength(ManagedArr curve)
        {
            // value 参数
            var slice = Native.cvSlice(
                start_index: 0,
                end_index: 0x3fffffff);

        // The literal -1 is passed through unchanged; this method has no overload that takes
        // is_closed.
        var is_closed = -1;

            // 调用 Native API
            var _return = Native.cvArcLength(
                curve: curve.ToCvArrPointer(),
                slice: slice,
                is_closed: is_closed);

            return _return;
        }

        /// <summary>
        /// Calls the same cvArcLength as ArcLength with the same slice, but with is_closed 1.
        /// </summary>
        public static unsafe double ContourPerimeter(ManagedArr curve)
        {
            // value 参数
            var slice = Native.cvSlice(
                start_index: 0,
                end_index: 0x3fffffff);

        // This 1 is the only value that separates the call from ArcLength's -1.
        var is_closed = 1;

            // 调用 Native API
            var _return = Native.cvArcLength(
                curve: curve.ToCvArrPointer(),
                slice: slice,
                is_closed: is_closed);

            return _return;
        }

        /// <summary>
        /// Uses the same slice bounds as ArcLength, named whole_seq here, so the area call gets
        /// exactly the slice those length calls get.
        /// </summary>
        public static unsafe double ContourArea(ManagedArr contour)
        {
            // value 参数
            var whole_seq = Native.cvSlice(
                start_index: 0,
                end_index: 0x3fffffff);

            // 调用 Native API
            var _return = Native.cvContourArea(
                contour: contour.ToCvArrPointer(),
                slice: whole_seq);

            return _return;
        }

        /// <summary>
        /// parameter defaults to a double 0; the method enum is cast to int and the double result
        /// is returned as is.
        /// </summary>
        public static unsafe double MatchShapes(ManagedArr object1, ManagedArr object2, ContourMatchMethod method)
        {
            // value 参数
            var _method = (int)method;

            var parameter = 0d;

            // 调用 Native API
            var _return = Native.cvMatchShapes(
                object1: object1.ToCvArrPointer(),
                object2: object2.ToCvArrPointer(),
                method: _method,
                parameter: parameter);

            return _return;
        }

        /// <summary>
        /// Same as the three-argument MatchShapes but forwards the caller's parameter.
        /// </summary>
        public static unsafe double MatchShapes(ManagedArr object1, ManagedArr object2, ContourMatchMethod method, double parameter)
        {
            // value 参数
            var _method = (int)method;

            // 调用 Native API
            var _return = Native.cvMatchShapes(
                object1: object1.ToCvArrPointer(),
                object2: object2.ToCvArrPointer(),
                method: _method,
                parameter: parameter);

            return _return;
        }

        /// <summary>
        /// threshold is forwarded unchanged and the result is wrapped in a ManagedContourTree
        /// without a managedAlloc argument; MatchContourTrees takes two such wrappers.
        /// </summary>
        public static unsafe ManagedContourTree CreateContourTree(ManagedSeq contour, ManagedMemStorage storage, double threshold)
        {
            // 调用 Native API
            var _return = Native.cvCreateContourTree(
                contour: contour.ToCvSeqPointer(),
                storage: storage.ToCvMemStoragePointer(),
                threshold: threshold);

            // 返回值处理
            var ret = new ManagedContourTree(@struct: _return);

            return ret;
        }

        /// <summary>
        /// Both trees are converted with ToContourTreePointer, the method enum is cast to int and
        /// the double result is returned as is.
        /// </summary>
        public static unsafe double MatchContourTrees(ManagedContourTree tree1, ManagedContourTree tree2, ContourTreeMatchMethod method, double threshold)
        {
            // value 参数
            var _method = (int)method;

            // 调用 Native API
            var _return = Native.cvMatchContourTrees(
                tree1: tree1.ToContourTreePointer(),
                tree2: tree2.ToContourTreePointer(),
                method: _method,
                threshold: threshold);

            return _return;
        }

        /// <summary>
        /// The contour is passed as a sequence pointer and the histogram through
        /// ToCvHistogramPointer; nothing is returned.
        /// </summary>
        public static unsafe void CalcPGH(ManagedSeq contour, ManagedHistogram hist)
        {
            // 调用 Native API
            Native.cvCalcPGH(
                contour: contour.ToCvSeqPointer(),
                hist: hist.ToCvHistogramPointer());
        }

        /// <summary>
        /// Sends a null hull storage, ClockWise orientation and return_points 0. The four
        /// ConvexHull2 overloads each take one more of these from the caller.
        /// </summary>
        public static unsafe ManagedSeq ConvexHull2(ManagedArr input)
        {
            // value 参数
            var orientation = OrientationType.ClockWise;

            // Null void pointer, matching the untyped hull_storage parameter that the other
            // overloads fill through ToNativePointer.
            var hull_storage = (void*)0;

            // 0 here is the same value the bool overload sends for false.
            var return_points = 0;

            // 调用 Native API
            var _return = Native.cvConvexHull2(
                input: input.ToCvArrPointer(),
                hull_storage: hull_storage,
                orientation: (int)orientation,
                return_points: return_points);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// hull_storage is a NativeHandleObject converted with ToNativePointer, so any handle type
        /// with that method can be passed; orientation stays ClockWise and return_points 0.
        /// </summary>
        public static unsafe ManagedSeq ConvexHull2(ManagedArr input, NativeHandleObject hull_storage)
        {
            // value 参数
            var orientation = OrientationType.ClockWise;

            var return_points = 0;

            // 调用 Native API
            var _return = Native.cvConvexHull2(
                input: input.ToCvArrPointer(),
                hull_storage: hull_storage.ToNativePointer(),
                orientation: (int)orientation,
                return_points: return_points);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// Takes the orientation from the caller; return_points stays 0.
        /// </summary>
        public static unsafe ManagedSeq ConvexHull2(ManagedArr input, NativeHandleObject hull_storage, OrientationType orientation)
        {
            // value 参数
            var _orientation = (int)orientation;

            var return_points = 0;

            // 调用 Native API
            var _return = Native.cvConvexHull2(
                input: input.ToCvArrPointer(),
                hull_storage: hull_storage.ToNativePointer(),
                orientation: _orientation,
                return_points: return_points);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// return_points becomes 1 or 0 for the native int argument; true sends 1 and false the 0
        /// the shorter overloads use.
        /// </summary>
        public static unsafe ManagedSeq ConvexHull2(ManagedArr input, NativeHandleObject hull_storage, OrientationType orientation, bool return_points)
        {
            // value 参数
            var _orientation = (int)orientation;

            var _return_points = return_points ? 1 : 0;

            // 调用 Native API
            var _return = Native.cvConvexHull2(
                input: input.ToCvArrPointer(),
                hull_storage: hull_storage.ToNativePointer(),
                orientation: _orientation,
                return_points: _return_points);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// Returns the native int result unchanged.
        /// </summary>
        public static unsafe int CheckContourConvexity(ManagedArr contour)
        {
            // 调用 Native API
            var _return = Native.cvCheckContourConvexity(contour: contour.ToCvArrPointer());

            return _return;
        }

        /// <summary>
        /// Sends a null storage pointer; the three-argument overload is the same call with a caller
        /// storage.
        /// </summary>
        public static unsafe ManagedSeq ConvexityDefects(ManagedArr contour, ManagedArr convexhull)
        {
            // value 参数
            var storage = (CvMemStorage*)0;

            // 调用 Native API
            var _return = Native.cvConvexityDefects(
                contour: contour.ToCvArrPointer(),
                convexhull: convexhull.ToCvArrPointer(),
                storage: storage);

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// Same as the two-argument ConvexityDefects but forwards the caller's storage.
        /// </summary>
        public static unsafe ManagedSeq ConvexityDefects(ManagedArr contour, ManagedArr convexhull, ManagedMemStorage storage)
        {
            // 调用 Native API
            var _return = Native.cvConvexityDefects(
                contour: contour.ToCvArrPointer(),
                convexhull: convexhull.ToCvArrPointer(),
                storage: storage.ToCvMemStoragePointer());

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// The SeqFlag is cast to int, contour_header and block are passed as pointers from
        /// wrappers the caller supplies, and the returned pointer is wrapped in a new ManagedSeq.
        /// </summary>
        public static unsafe ManagedSeq PointSeqFromMat(SeqFlag seq_kind, ManagedArr mat, ManagedContour contour_header, ManagedSeqBlock block)
        {
            // value 参数
            var _seq_kind = (int)seq_kind;

            // 调用 Native API
            var _return = Native.cvPointSeqFromMat(
                seq_kind: _seq_kind,
                mat: mat.ToCvArrPointer(),
                contour_header: contour_header.ToCvContourPointer(),
                block: block.ToCvSeqBlockPointer());

            // 返回值处理
            var ret = new ManagedSeq(@struct: _return);

            return ret;
        }

        /// <summary>
        /// Converts the histogram with ToCvHistogramPointer and returns nothing.
        /// </summary>
        public static unsafe void ClearHist(ManagedHistogram hist)
        {
            // 调用 Native API
            Native.cvClearHist(hist: hist.ToCvHistogramPointer());
        }

        /// <summary>
        /// factor is forwarded unchanged to cvNormalizeHist.
        /// </summary>
        public static unsafe void NormalizeHist(ManagedHistogram hist, double factor)
        {
            // 调用 Native API
            Native.cvNormalizeHist(
                hist: hist.ToCvHistogramPointer(),
                factor: factor);
        }

        /// <summary>
        /// threshold is forwarded unchanged to cvThreshHist.
        /// </summary>
        public static unsafe void ThreshHist(ManagedHistogram hist, double threshold)
        {
            // 调用 Native API
            Native.cvThreshHist(
                hist: hist.ToCvHistogramPointer(),
                threshold: threshold);
        }

        /// <summary>
        /// The CompareHistMethod is cast to int and the native double result is returned as is.
        /// </summary>
        public static unsafe double CompareHist(ManagedHistogram hist1, ManagedHistogram hist2, CompareHistMethod method)
        {
            // value 参数
            var _method = (int)method;

            // 调用 Native API
            var _return = Native.cvCompareHist(
                hist1: hist1.ToCvHistogramPointer(),
                hist2: hist2.ToCvHistogramPointer(),
                method: _method);

            return _return;
        }
    }
}
