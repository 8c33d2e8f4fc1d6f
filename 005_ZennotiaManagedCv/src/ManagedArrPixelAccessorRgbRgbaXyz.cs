/*
 * Wraps the raw pixel buffer of a ManagedMat or ManagedImage in typed row/column indexers, with
 * one pair of classes for each pixel struct and element type. Each abstract base reads two values
 * from the native header, once, in its constructor: the buffer address and the row step in bytes.
 * It keeps them in two private fields. Its indexer turns a (row, col) pair into the byte offset
 * row * step + col * sizeof(pixel) and reads or writes one whole pixel struct there. Each concrete
 * class only forwards its two constructors to its base. No pixels are copied into managed memory,
 * so the native buffer must stay alive and in place while an accessor is used.
 */
namespace Zennotia.ManagedCv
{
    /// <summary>
    /// ManagedMat 的 任意 Bgra<double> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseBgra64F : IManagedArrPixelAccessor<Bgra<double>>
    {
        /// <summary>
        /// Reads the CvMat header through the pointer that ToCvMatPointer returns. The accessor
        /// keeps only the address and the step, not a reference to mat, so nothing here keeps mat
        /// or its data alive. If the data is later moved or released, the accessor still uses the
        /// old address.
        /// </summary>
        public unsafe ArrPixelAccessorBaseBgra64F(ManagedMat mat)
        {
            // The header's data pointer is taken as the address of the
            // first byte of row 0. Every later read and write is an offset from this address.
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            // The header's step field is taken as the row step in bytes. It can
            // exceed width times pixel size when rows are padded, so rows must be stepped by this
            // value rather than by a computed width.
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        /// <summary>
        /// Fills the same two fields as the ManagedMat constructor, taken from an IplImage header
        /// instead. After construction the indexer behaves the same whichever source was used.
        /// </summary>
        public unsafe ArrPixelAccessorBaseBgra64F(ManagedImage image)
        {
            // The image header's imageData is taken as the address of the first
            // pixel byte.
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            // The image header's widthStep is taken as the row step in bytes,
            // including any row padding.
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        /// <summary>
        /// Row and col are zero-based and unchecked: any pair becomes an address. The caller must
        /// keep 0 &lt;= row &lt; height and 0 &lt;= col &lt; width, or the access lands outside the
        /// pixel data. The property is virtual, so a subclass could replace the addressing; the
        /// concrete subclasses in this namespace do not.
        /// </summary>
        public unsafe virtual Bgra<double> this[int row, int col] 
        {
            get
            {
                // m_pScan0 is an sbyte pointer, so each addition moves by single bytes, and the
                // byte step and col * sizeof(Bgra<double>) can be added directly. For example,
                // with a 32-byte pixel and a step of 2048, pixel (3, 10) lies at 3 * 2048 + 10 *
                // 32 = 6464 bytes from the start. The dereference copies the whole struct out.
                return *(Bgra<double>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgra<double>));
            }
            // Writes the whole struct at the address the getter reads, replacing every channel of
            // that pixel in the native buffer. A value written at (row, col) is the value read
            // back there.
            set 
            {
                *(Bgra<double>*)(m_pScan0 + row * m_nStride + col * sizeof(Bgra<double>)) = value;
            }
        }

        /// <summary>
        /// Address of row 0 as read from the native header. It is typed as sbyte* so that offset
        /// arithmetic counts bytes. It is set only in the constructors.
        /// </summary>
        unsafe private sbyte* m_pScan0;
        /// <summary>
        /// Row step in bytes. row * m_nStride is computed in int, so the byte offset of the last
        /// row must fit in an int.
        /// </summary>
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Bgra<double> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorBgra64F : ArrPixelAccessorBaseBgra64F
    {
        /// <summary>
        /// Passes mat unchanged to the base, which captures the address and the step. The class
        /// adds no state of its own. Its DefaultMember attribute names the inherited Item indexer
        /// as the default member for callers that look members up through reflection.
        /// </summary>
        public ManagedArrPixelAccessorBgra64F(ManagedMat mat)
            : base(mat)
        { }
        /// <summary>
        /// Forwards the image to the base in the same way.
        /// </summary>
        public ManagedArrPixelAccessorBgra64F(ManagedImage image)
            : base(image)
        { }
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgb<byte> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseRgb8U : IManagedArrPixelAccessor<Rgb<byte>>
    {
        /// <summary>
        /// Builds an Rgb&lt;byte&gt; view from the same two captured values. Nothing compares the
        /// chosen pixel type with the matrix's element type, so sizeof(Rgb&lt;byte&gt;) must equal
        /// the matrix's pixel size for the columns to line up.
        /// </summary>
        public unsafe ArrPixelAccessorBaseRgb8U(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        /// <summary>
        /// Only the source of the address and step differs from the mat path. widthStep already
        /// includes the IplImage's row padding.
        /// </summary>
        public unsafe ArrPixelAccessorBaseRgb8U(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Rgb<byte> this[int row, int col] 
        {
            get
            {
                // Worked example: if Rgb<byte> is 3 bytes and a 637-pixel row is padded to a step
                // of 1920, pixel (2, 5) is read from byte 2 * 1920 + 5 * 3 = 3855. Using 637 * 3 =
                // 1911 as the row size would land 18 bytes early on row 2.
                return *(Rgb<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgb<byte>));
            }
            // The getter returns a copy of the pixel struct. To change one channel, a caller must
            // read the pixel, change the copy, and assign it back through this setter.
            set 
            {
                *(Rgb<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgb<byte>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        /// <summary>
        /// Distance between the first bytes of consecutive rows, which may be larger than the width
        /// times the pixel size.
        /// </summary>
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgb<byte> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorRgb8U : ArrPixelAccessorBaseRgb8U
    {
        /// <summary>
        /// Forwards to the Rgb&lt;byte&gt; base. The abstract base cannot be constructed, so this
        /// class is the type callers create.
        /// </summary>
        public ManagedArrPixelAccessorRgb8U(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorRgb8U(ManagedImage image)
            : base(image)
        { }
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgb<sbyte> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseRgb8S : IManagedArrPixelAccessor<Rgb<sbyte>>
    {
        /// <summary>
        /// Captures the same values as the Rgb&lt;byte&gt; base. An Rgb&lt;byte&gt; accessor and
        /// this one can wrap the same buffer, and they then see the same bytes with different
        /// signedness.
        /// </summary>
        public unsafe ArrPixelAccessorBaseRgb8S(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseRgb8S(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Rgb<sbyte> this[int row, int col] 
        {
            get
            {
                // No conversion happens: the bits are read unchanged, so a stored byte of 200
                // comes back as the sbyte -56.
                return *(Rgb<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgb<sbyte>));
            }
            set 
            {
                *(Rgb<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgb<sbyte>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgb<sbyte> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorRgb8S : ArrPixelAccessorBaseRgb8S
    {
        /// <summary>
        /// Forwards mat to the Rgb&lt;sbyte&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorRgb8S(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorRgb8S(ManagedImage image)
            : base(image)
        { }
    };
    /// <summary>
    /// ManagedMat 的 任意 Rgb<ushort> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseRgb16U : IManagedArrPixelAccessor<Rgb<ushort>>
    {
        /// <summary>
        /// The step taken here is counted in bytes, not in ushort elements. That is why it is added
        /// to a byte pointer and not to a ushort pointer.
        /// </summary>
        public unsafe ArrPixelAccessorBaseRgb16U(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseRgb16U(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Rgb<ushort> this[int row, int col] 
        {
            get
            {
                // Example: if Rgb<ushort> is 6 bytes and the step is 4000, pixel (1, 4) starts at
                // 4000 + 4 * 6 = 4024 bytes from the start of row 0.
                return *(Rgb<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgb<ushort>));
            }
            set 
            {
                *(Rgb<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgb<ushort>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgb<ushort> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorRgb16U : ArrPixelAccessorBaseRgb16U
    {
        /// <summary>
        /// Forwards mat to the Rgb&lt;ushort&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorRgb16U(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorRgb16U(ManagedImage image)
            : base(image)
        { }
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgb<short> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseRgb16S : IManagedArrPixelAccessor<Rgb<short>>
    {
        /// <summary>
        /// Same layout as the Rgb&lt;ushort&gt; base but with signed channels. The all-ones 16-bit
        /// pattern reads as 65535 through that accessor and as -1 through this one.
        /// </summary>
        public unsafe ArrPixelAccessorBaseRgb16S(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseRgb16S(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Rgb<short> this[int row, int col] 
        {
            get
            {
                // Reads the six or more bytes of one pixel at its byte offset as a single
                // Rgb<short>.
                return *(Rgb<short>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgb<short>));
            }
            set 
            {
                *(Rgb<short>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgb<short>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgb<short> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorRgb16S : ArrPixelAccessorBaseRgb16S
    {
        /// <summary>
        /// Forwards mat to the Rgb&lt;short&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorRgb16S(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorRgb16S(ManagedImage image)
            : base(image)
        { }
    };
    /// <summary>
    /// ManagedMat 的 任意 Rgb<int> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseRgb32S : IManagedArrPixelAccessor<Rgb<int>>
    {
        /// <summary>
        /// Captures the address and step for Rgb&lt;int&gt; pixels. Every later access depends on
        /// the header values as they were at this moment.
        /// </summary>
        public unsafe ArrPixelAccessorBaseRgb32S(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseRgb32S(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Rgb<int> this[int row, int col] 
        {
            get
            {
                // Example: with a 12-byte pixel and a step of 1200, pixel (10, 99) lies at 10 *
                // 1200 + 99 * 12 = 13188. That pixel ends at byte 13200 = 11 * 1200, the start of
                // row 11, so a 100-pixel row of this size has no padding.
                return *(Rgb<int>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgb<int>));
            }
            set 
            {
                *(Rgb<int>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgb<int>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgb<int> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorRgb32S : ArrPixelAccessorBaseRgb32S
    {
        /// <summary>
        /// Forwards mat to the Rgb&lt;int&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorRgb32S(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorRgb32S(ManagedImage image)
            : base(image)
        { }
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgb<float> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseRgb32F : IManagedArrPixelAccessor<Rgb<float>>
    {
        /// <summary>
        /// Float channels are read as raw four-byte patterns. Using this accessor on integer pixel
        /// data returns those bits reinterpreted as floats, not converted values.
        /// </summary>
        public unsafe ArrPixelAccessorBaseRgb32F(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseRgb32F(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Rgb<float> this[int row, int col] 
        {
            get
            {
                // Computes the same offset formula as the other accessors, using
                // sizeof(Rgb<float>) as the column stride.
                return *(Rgb<float>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgb<float>));
            }
            set 
            {
                *(Rgb<float>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgb<float>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgb<float> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorRgb32F : ArrPixelAccessorBaseRgb32F
    {
        /// <summary>
        /// Forwards mat to the Rgb&lt;float&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorRgb32F(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorRgb32F(ManagedImage image)
            : base(image)
        { }

    };

    /// <summary>
    /// ManagedMat 的 任意 Rgb<double> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseRgb64F : IManagedArrPixelAccessor<Rgb<double>>
    {
        public unsafe ArrPixelAccessorBaseRgb64F(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseRgb64F(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        /// <summary>
        /// The row offset is computed in int arithmetic. With 24-byte pixels and 100000 columns the
        /// step is 2,400,000. Row 900 would then need an offset of 2,160,000,000, which is above
        /// the int maximum of 2,147,483,647, so that product does not fit in an int.
        /// </summary>
        public unsafe virtual Rgb<double> this[int row, int col] 
        {
            get
            {
                // Reads one Rgb<double> at the computed byte address.
                return *(Rgb<double>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgb<double>));
            }
            set 
            {
                *(Rgb<double>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgb<double>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgb<double> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorRgb64F : ArrPixelAccessorBaseRgb64F
    {
        /// <summary>
        /// Forwards mat to the Rgb&lt;double&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorRgb64F(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorRgb64F(ManagedImage image)
            : base(image)
        { }
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgba<byte> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseRgba8U : IManagedArrPixelAccessor<Rgba<byte>>
    {
        /// <summary>
        /// Captures the address and step for four-channel byte pixels.
        /// </summary>
        public unsafe ArrPixelAccessorBaseRgba8U(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseRgba8U(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Rgba<byte> this[int row, int col] 
        {
            get
            {
                // Example: if Rgba<byte> is 4 bytes, column c starts 4 * c bytes into its row, so
                // pixel (0, 250) is at byte 1000. Using an Rgb<byte> accessor on this data instead
                // would put column 250 at byte 750, in the middle of another pixel.
                return *(Rgba<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgba<byte>));
            }
            set 
            {
                *(Rgba<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgba<byte>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgba<byte> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorRgba8U : ArrPixelAccessorBaseRgba8U
    {
        /// <summary>
        /// Forwards mat to the Rgba&lt;byte&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorRgba8U(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorRgba8U(ManagedImage image)
            : base(image)
        { }
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgba<sbyte> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseRgba8S : IManagedArrPixelAccessor<Rgba<sbyte>>
    {
        /// <summary>
        /// Captures the address and step for signed four-channel byte pixels. The bytes are the
        /// same ones an Rgba&lt;byte&gt; accessor on the buffer would see.
        /// </summary>
        public unsafe ArrPixelAccessorBaseRgba8S(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseRgba8S(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Rgba<sbyte> this[int row, int col] 
        {
            get
            {
                // Reads the pixel's bits as signed channels without any change.
                return *(Rgba<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgba<sbyte>));
            }
            set 
            {
                *(Rgba<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgba<sbyte>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgba<sbyte> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorRgba8S : ArrPixelAccessorBaseRgba8S
    {
        /// <summary>
        /// Forwards mat to the Rgba&lt;sbyte&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorRgba8S(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorRgba8S(ManagedImage image)
            : base(image)
        { }
    };
    /// <summary>
    /// ManagedMat 的 任意 Rgba<ushort> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseRgba16U : IManagedArrPixelAccessor<Rgba<ushort>>
    {
        /// <summary>
        /// Captures the address and step for four 16-bit unsigned channels.
        /// </summary>
        public unsafe ArrPixelAccessorBaseRgba16U(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseRgba16U(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Rgba<ushort> this[int row, int col] 
        {
            get
            {
                // Example: if Rgba<ushort> is 8 bytes and the step is 8000, pixel (5, 999) starts
                // at 40000 + 7992 = 47992. It ends exactly at 48000, the start of row 6.
                return *(Rgba<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgba<ushort>));
            }
            set 
            {
                *(Rgba<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgba<ushort>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgba<ushort> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorRgba16U : ArrPixelAccessorBaseRgba16U
    {
        /// <summary>
        /// Forwards mat to the Rgba&lt;ushort&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorRgba16U(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorRgba16U(ManagedImage image)
            : base(image)
        { }
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgba<short> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseRgba16S : IManagedArrPixelAccessor<Rgba<short>>
    {
        /// <summary>
        /// Captures the address and step for four 16-bit signed channels.
        /// </summary>
        public unsafe ArrPixelAccessorBaseRgba16S(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseRgba16S(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Rgba<short> this[int row, int col] 
        {
            get
            {
                // Uses sizeof(Rgba<short>) as the column stride, so this accessor and an
                // Rgba<ushort> accessor address the same bytes for a given (row, col).
                return *(Rgba<short>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgba<short>));
            }
            set 
            {
                *(Rgba<short>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgba<short>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgba<short> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorRgba16S : ArrPixelAccessorBaseRgba16S
    {
        /// <summary>
        /// Forwards mat to the Rgba&lt;short&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorRgba16S(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorRgba16S(ManagedImage image)
            : base(image)
        { }
    };
    /// <summary>
    /// ManagedMat 的 任意 Rgba<int> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseRgba32S : IManagedArrPixelAccessor<Rgba<int>>
    {
        /// <summary>
        /// Captures the address and step for four 32-bit signed channels.
        /// </summary>
        public unsafe ArrPixelAccessorBaseRgba32S(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseRgba32S(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Rgba<int> this[int row, int col] 
        {
            get
            {
                // Example: with a 16-byte pixel and a step of 1024, pixel (2, 63) is at 2048 +
                // 1008 = 3056, and that pixel's last byte is 3071. Column 64 would start at 3072,
                // the first byte of row 3, because the indexer does not check col against the
                // width.
                return *(Rgba<int>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgba<int>));
            }
            set 
            {
                *(Rgba<int>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgba<int>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgba<int> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorRgba32S : ArrPixelAccessorBaseRgba32S
    {
        /// <summary>
        /// Forwards mat to the Rgba&lt;int&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorRgba32S(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorRgba32S(ManagedImage image)
            : base(image)
        { }
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgba<float> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseRgba32F : IManagedArrPixelAccessor<Rgba<float>>
    {
        /// <summary>
        /// Captures the address and step for four float channels.
        /// </summary>
        public unsafe ArrPixelAccessorBaseRgba32F(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseRgba32F(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Rgba<float> this[int row, int col] 
        {
            get
            {
                // The cast reads the whole 16 or more bytes as one Rgba<float> copy. Changing that
                // copy does not touch the buffer until it is assigned back.
                return *(Rgba<float>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgba<float>));
            }
            set 
            {
                *(Rgba<float>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgba<float>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgba<float> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorRgba32F : ArrPixelAccessorBaseRgba32F
    {
        /// <summary>
        /// Forwards mat to the Rgba&lt;float&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorRgba32F(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorRgba32F(ManagedImage image)
            : base(image)
        { }
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgba<double> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseRgba64F : IManagedArrPixelAccessor<Rgba<double>>
    {
        /// <summary>
        /// Captures the address and step for four double channels.
        /// </summary>
        public unsafe ArrPixelAccessorBaseRgba64F(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseRgba64F(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Rgba<double> this[int row, int col] 
        {
            get
            {
                // Example: if Rgba<double> is 32 bytes and the step is 3200, pixel (4, 10) is at
                // 12800 + 320 = 13120.
                return *(Rgba<double>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgba<double>));
            }
            set 
            {
                *(Rgba<double>*)(m_pScan0 + row * m_nStride + col * sizeof(Rgba<double>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Rgba<double> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorRgba64F : ArrPixelAccessorBaseRgba64F
    {
        /// <summary>
        /// Forwards mat to the Rgba&lt;double&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorRgba64F(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorRgba64F(ManagedImage image)
            : base(image)
        { }
        
    };

    /// <summary>
    /// ManagedMat 的 任意 Xyz<byte> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseXyz8U : IManagedArrPixelAccessor<Xyz<byte>>
    {
        /// <summary>
        /// Captures the address and step for Xyz&lt;byte&gt; pixels. The channel meaning is not
        /// checked against the data, only the struct size matters to the addressing.
        /// </summary>
        public unsafe ArrPixelAccessorBaseXyz8U(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseXyz8U(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Xyz<byte> this[int row, int col] 
        {
            get
            {
                // Example: with a 3-byte pixel and a step of 12, a 4-pixel row fills the step
                // exactly. Pixel (1, 3) is then at 12 + 9 = 21.
                return *(Xyz<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(Xyz<byte>));
            }
            set 
            {
                *(Xyz<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(Xyz<byte>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Xyz<byte> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorXyz8U : ArrPixelAccessorBaseXyz8U
    {
        /// <summary>
        /// Forwards mat to the Xyz&lt;byte&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorXyz8U(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorXyz8U(ManagedImage image)
            : base(image)
        { }
    };

    /// <summary>
    /// ManagedMat 的 任意 Xyz<sbyte> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseXyz8S : IManagedArrPixelAccessor<Xyz<sbyte>>
    {
        /// <summary>
        /// Captures the address and step for Xyz&lt;sbyte&gt; pixels.
        /// </summary>
        public unsafe ArrPixelAccessorBaseXyz8S(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseXyz8S(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Xyz<sbyte> this[int row, int col] 
        {
            get
            {
                // A stored byte of 255 reads back as -1 here, because the bits are reinterpreted,
                // not converted.
                return *(Xyz<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(Xyz<sbyte>));
            }
            set 
            {
                *(Xyz<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(Xyz<sbyte>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Xyz<sbyte> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorXyz8S : ArrPixelAccessorBaseXyz8S
    {
        /// <summary>
        /// Forwards mat to the Xyz&lt;sbyte&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorXyz8S(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorXyz8S(ManagedImage image)
            : base(image)
        { }
    };
    /// <summary>
    /// ManagedMat 的 任意 Xyz<ushort> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseXyz16U : IManagedArrPixelAccessor<Xyz<ushort>>
    {
        /// <summary>
        /// Captures the address and step for Xyz&lt;ushort&gt; pixels, with the step still counted
        /// in bytes.
        /// </summary>
        public unsafe ArrPixelAccessorBaseXyz16U(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseXyz16U(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Xyz<ushort> this[int row, int col] 
        {
            get
            {
                // Example: with a 6-byte pixel and a step of 64 (ten pixels plus 4 bytes of
                // padding), pixel (1, 0) is at byte 64, not at byte 60.
                return *(Xyz<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(Xyz<ushort>));
            }
            set 
            {
                *(Xyz<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(Xyz<ushort>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Xyz<ushort> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorXyz16U : ArrPixelAccessorBaseXyz16U
    {
        /// <summary>
        /// Forwards mat to the Xyz&lt;ushort&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorXyz16U(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorXyz16U(ManagedImage image)
            : base(image)
        { }
    };

    /// <summary>
    /// ManagedMat 的 任意 Xyz<short> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseXyz16S : IManagedArrPixelAccessor<Xyz<short>>
    {
        /// <summary>
        /// Captures the address and step for Xyz&lt;short&gt; pixels.
        /// </summary>
        public unsafe ArrPixelAccessorBaseXyz16S(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseXyz16S(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Xyz<short> this[int row, int col] 
        {
            get
            {
                // Computes the same byte offset as the Xyz<ushort> getter. Only the signedness of
                // the three channels differs.
                return *(Xyz<short>*)(m_pScan0 + row * m_nStride + col * sizeof(Xyz<short>));
            }
            set 
            {
                *(Xyz<short>*)(m_pScan0 + row * m_nStride + col * sizeof(Xyz<short>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Xyz<short> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorXyz16S : ArrPixelAccessorBaseXyz16S
    {
        /// <summary>
        /// Forwards mat to the Xyz&lt;short&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorXyz16S(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorXyz16S(ManagedImage image)
            : base(image)
        { }
    };
    /// <summary>
    /// ManagedMat 的 任意 Xyz<int> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseXyz32S : IManagedArrPixelAccessor<Xyz<int>>
    {
        /// <summary>
        /// Captures the address and step for Xyz&lt;int&gt; pixels.
        /// </summary>
        public unsafe ArrPixelAccessorBaseXyz32S(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseXyz32S(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Xyz<int> this[int row, int col] 
        {
            get
            {
                // Example: with a 12-byte pixel, row 0 and column 7 is at 84 bytes. The row term
                // is zero for row 0, so the first row never depends on the step.
                return *(Xyz<int>*)(m_pScan0 + row * m_nStride + col * sizeof(Xyz<int>));
            }
            set 
            {
                *(Xyz<int>*)(m_pScan0 + row * m_nStride + col * sizeof(Xyz<int>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Xyz<int> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorXyz32S : ArrPixelAccessorBaseXyz32S
    {
        /// <summary>
        /// Forwards mat to the Xyz&lt;int&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorXyz32S(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorXyz32S(ManagedImage image)
            : base(image)
        { }
    };

    /// <summary>
    /// ManagedMat 的 任意 Xyz<float> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseXyz32F : IManagedArrPixelAccessor<Xyz<float>>
    {
        /// <summary>
        /// Captures the address and step for Xyz&lt;float&gt; pixels.
        /// </summary>
        public unsafe ArrPixelAccessorBaseXyz32F(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseXyz32F(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Xyz<float> this[int row, int col] 
        {
            get
            {
                // Reads the three float channels exactly as stored, including NaN or infinity bit
                // patterns.
                return *(Xyz<float>*)(m_pScan0 + row * m_nStride + col * sizeof(Xyz<float>));
            }
            set 
            {
                *(Xyz<float>*)(m_pScan0 + row * m_nStride + col * sizeof(Xyz<float>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Xyz<float> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorXyz32F : ArrPixelAccessorBaseXyz32F
    {
        /// <summary>
        /// Forwards mat to the Xyz&lt;float&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorXyz32F(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorXyz32F(ManagedImage image)
            : base(image)
        { }
    };

    /// <summary>
    /// ManagedMat 的 任意 Xyz<double> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseXyz64F : IManagedArrPixelAccessor<Xyz<double>>
    {
        /// <summary>
        /// Captures the address and step for Xyz&lt;double&gt; pixels.
        /// </summary>
        public unsafe ArrPixelAccessorBaseXyz64F(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseXyz64F(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual Xyz<double> this[int row, int col] 
        {
            get
            {
                // Example: if Xyz<double> is 24 bytes and the step is 4800, pixel (2, 199) is at
                // 9600 + 4776 = 14376. Its last byte is 14399, just before row 3 at 14400.
                return *(Xyz<double>*)(m_pScan0 + row * m_nStride + col * sizeof(Xyz<double>));
            }
            set 
            {
                *(Xyz<double>*)(m_pScan0 + row * m_nStride + col * sizeof(Xyz<double>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 Xyz<double> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorXyz64F : ArrPixelAccessorBaseXyz64F
    {
        /// <summary>
        /// Forwards mat to the Xyz&lt;double&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorXyz64F(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorXyz64F(ManagedImage image)
            : base(image)
        { }
    };

    /// <summary>
    /// ManagedMat 的 任意 YCrCb<byte> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseYCrCb8U : IManagedArrPixelAccessor<YCrCb<byte>>
    {
        /// <summary>
        /// Captures the address and step for YCrCb&lt;byte&gt; pixels. Only the struct size takes
        /// part in the addressing, so the order of channels inside the struct is what callers see.
        /// </summary>
        public unsafe ArrPixelAccessorBaseYCrCb8U(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseYCrCb8U(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;
        }
        public unsafe virtual YCrCb<byte> this[int row, int col] 
        {
            get
            {
                // Reads one YCrCb<byte> at the computed offset.
                return *(YCrCb<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(YCrCb<byte>));
            }
            set 
            {
                *(YCrCb<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(YCrCb<byte>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 YCrCb<byte> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorYCrCb8U : ArrPixelAccessorBaseYCrCb8U
    {
        /// <summary>
        /// Forwards mat to the YCrCb&lt;byte&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorYCrCb8U(ManagedMat mat)
            : base(mat)
        { }
        public ManagedArrPixelAccessorYCrCb8U(ManagedImage image)
            : base(image)
        { }
    };

    /// <summary>
    /// ManagedMat 的 任意 YCrCb<sbyte> 数组 像素 访问器
    /// </summary>
    public abstract class ArrPixelAccessorBaseYCrCb8S : IManagedArrPixelAccessor<YCrCb<sbyte>>
    {
        /// <summary>
        /// Captures the address and step for YCrCb&lt;sbyte&gt; pixels. The bytes are the same as
        /// an unsigned accessor on the buffer would read.
        /// </summary>
        public unsafe ArrPixelAccessorBaseYCrCb8S(ManagedMat mat)
        {
            m_pScan0 = ((CvMat*)mat.ToCvMatPointer())->data_ptr;
            m_nStride = ((CvMat*)mat.ToCvMatPointer())->step;
        }
        public unsafe ArrPixelAccessorBaseYCrCb8S(ManagedImage image)
        {
            m_pScan0 = ((IplImage*)image.ToIplImagePointer())->imageData;
            m_nStride = ((IplImage*)image.ToIplImagePointer())->widthStep;

        }
        public unsafe virtual YCrCb<sbyte> this[int row, int col] 
        {
            get
            {
                // A byte of 128 comes back as -128 here, because the same bits are reinterpreted
                // as signed.
                return *(YCrCb<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(YCrCb<sbyte>));
            }
            set 
            {
                *(YCrCb<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(YCrCb<sbyte>)) = value;
            }
        }

        unsafe private sbyte* m_pScan0;
        private int m_nStride;
    };

    /// <summary>
    /// ManagedMat 的 任意 YCrCb<sbyte> 数组 像素 访问器
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ManagedArrPixelAccessorYCrCb8S : ArrPixelAccessorBaseYCrCb8S
    {
        /// <summary>
        /// Forwards mat to the YCrCb&lt;sbyte&gt; base.
        /// </summary>
        public ManagedArrPixelAccessorYCrCb8S(ManagedMat mat)
            : base(mat)
        { }
        /// <summary>
        /// Forwards the image to the YCrCb&lt;sbyte&gt; base, which reads imageData and widthStep
        /// from the image header.
        /// </summary>
        public ManagedArrPixelAccessorYCrCb8S(ManagedImage image)
            : base(image)
        { }
    };

}
