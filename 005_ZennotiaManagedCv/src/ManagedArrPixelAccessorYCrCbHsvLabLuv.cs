/*
 * Lets callers read and write single pixels of a ManagedMat or ManagedImage as YCrCb, Hsv, Lab or
 * Luv structs over several channel element types, working straight on the native pixel buffer.
 * Each abstract base class reads the native header once in its constructor and keeps two values:
 * the address of row 0 and the row stride in bytes. Its indexer turns (row, col) into an address
 * as scan0 + row*stride + col*sizeof(pixel struct), then dereferences it. The concrete classes
 * only forward their constructors and carry a DefaultMember attribute, so all behaviour sits in
 * the bases. Nothing is shared between instances, and each accessor stays tied to the buffer
 * address it captured.
 */
using System.Reflection;

namespace Zennotia.ManagedCv
{
	#region ManagedArrPixelAccessorYCrCb16U

	/// <summary>
	/// Lays a YCrCb&lt;ushort&gt; struct over each pixel's bytes. The struct size must match the
	/// source's channel count and depth, because nothing here compares it with the type stored in
	/// the header. The class is abstract though it declares no abstract members.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseYCrCb16U : IManagedArrPixelAccessor<YCrCb<ushort>>
	{
		/// <summary>
		/// First byte of row 0, captured once at construction. It is typed sbyte* so that the
		/// pointer arithmetic in the indexer moves in single bytes, which is what the stride is
		/// measured in.
		/// </summary>
		private sbyte* m_pScan0;

		/// <summary>
		/// Bytes from the start of one row to the start of the next. This can exceed width times
		/// pixel size when rows are padded, which is why the row term uses it instead of the column
		/// count.
		/// </summary>
		private int m_nStride;

		/// <summary>
		/// Reads the CvMat header behind the mat. The mat must already own its data, since a later
		/// change to its data pointer is not seen by this accessor.
		/// </summary>
		public unsafe PixelAccessorBaseYCrCb16U(ManagedMat mat)
		{
			// Casts to CvMat* so that data_ptr and step can be read straight from the native
			// header without marshalling.
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		/// <summary>
		/// Same setup from an IplImage header. Here imageData and widthStep play the roles that
		/// data_ptr and step play for a matrix, so the indexer behaves the same whichever
		/// constructor ran.
		/// </summary>
		public unsafe PixelAccessorBaseYCrCb16U(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		/// <summary>
		/// Virtual, but no derived accessor in this file overrides it. There is no bounds check:
		/// row must lie in [0, rows) and col in [0, cols), or the address falls outside the buffer.
		/// </summary>
		public virtual unsafe YCrCb<ushort> this[int row, int col]
		{
			get
			{
				// If the stride is 64 and sizeof(YCrCb<ushort>) is 6, [2, 5] reads 6 bytes
				// starting 2*64 + 5*6 = 158 bytes past scan0. The dereference returns a copy, so
				// changing its fields does not change the image.
				return *((YCrCb<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(YCrCb<ushort>)));
			}
			// Writes the whole struct at the same address the getter reads. To change one channel,
			// read the pixel, edit the field, then assign the struct back.
			set {
				*((YCrCb<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(YCrCb<ushort>))) = value;
			}
		}

	}

	/// <summary>
	/// Names Item, the indexer's metadata name, as this type's default member, which
	/// reflection-based and late-bound callers read.
	/// </summary>
	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorYCrCb16U : PixelAccessorBaseYCrCb16U
	{
		/// <summary>
		/// Both constructors only forward to the base, and the class adds no state of its own.
		/// </summary>
		public ManagedArrPixelAccessorYCrCb16U(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorYCrCb16U(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorYCrCb16S

	/// <summary>
	/// Same address scheme as the unsigned 16-bit accessor, but the bytes are read as
	/// YCrCb&lt;short&gt;, so the high bit of each channel counts as a sign.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseYCrCb16S : IManagedArrPixelAccessor<YCrCb<short>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		/// <summary>
		/// Captures the header values once; reusing this accessor after the mat gets a new buffer
		/// still targets the old address.
		/// </summary>
		public unsafe PixelAccessorBaseYCrCb16S(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseYCrCb16S(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe YCrCb<short> this[int row, int col]
		{
			get
			{
				// With a stride of 120 and a 6-byte pixel, [0, 19] covers bytes 114 to 119, the
				// last pixel of a 20-column row, and [1, 0] begins at byte 120.
				return *((YCrCb<short>*)(m_pScan0 + row * m_nStride + col * sizeof(YCrCb<short>)));
			}
			set {
				*((YCrCb<short>*)(m_pScan0 + row * m_nStride + col * sizeof(YCrCb<short>))) = value;
			}
		}

	}

	/// <summary>
	/// The concrete type to construct, since its base cannot be instantiated.
	/// </summary>
	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorYCrCb16S : PixelAccessorBaseYCrCb16S
	{
		public ManagedArrPixelAccessorYCrCb16S(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorYCrCb16S(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorYCrCb32S

	/// <summary>
	/// Reads each pixel as YCrCb&lt;int&gt;. The column step is sizeof(YCrCb&lt;int&gt;), so the
	/// same col maps further into the row than in the 16-bit accessors whenever this struct is
	/// larger.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseYCrCb32S : IManagedArrPixelAccessor<YCrCb<int>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		/// <summary>
		/// The header is read only here, so the accessor keeps no reference to the mat beyond the
		/// two copied values.
		/// </summary>
		public unsafe PixelAccessorBaseYCrCb32S(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseYCrCb32S(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe YCrCb<int> this[int row, int col]
		{
			get
			{
				// row*m_nStride is computed in int before it is added to the pointer. With a
				// stride of 48000 bytes, row 44739 gives 2,147,472,000, but row 44740 passes
				// int.MaxValue.
				return *((YCrCb<int>*)(m_pScan0 + row * m_nStride + col * sizeof(YCrCb<int>)));
			}
			set {
				*((YCrCb<int>*)(m_pScan0 + row * m_nStride + col * sizeof(YCrCb<int>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorYCrCb32S : PixelAccessorBaseYCrCb32S
	{
		public ManagedArrPixelAccessorYCrCb32S(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorYCrCb32S(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorYCrCb32F

	/// <summary>
	/// Float channels are copied bit for bit; no scaling or conversion happens between the stored
	/// bytes and the struct.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseYCrCb32F : IManagedArrPixelAccessor<YCrCb<float>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseYCrCb32F(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		/// <summary>
		/// For images, widthStep already includes any padding at the end of a row, so [r, 0] is the
		/// first pixel of row r whatever the row alignment.
		/// </summary>
		public unsafe PixelAccessorBaseYCrCb32F(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe YCrCb<float> this[int row, int col]
		{
			get
			{
				// The pointer is advanced in bytes first and cast only afterwards, so a stride
				// that is not a multiple of the pixel size still lands on the correct row start.
				return *((YCrCb<float>*)(m_pScan0 + row * m_nStride + col * sizeof(YCrCb<float>)));
			}
			set {
				*((YCrCb<float>*)(m_pScan0 + row * m_nStride + col * sizeof(YCrCb<float>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorYCrCb32F : PixelAccessorBaseYCrCb32F
	{
		public ManagedArrPixelAccessorYCrCb32F(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorYCrCb32F(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorYCrCb64F

	/// <summary>
	/// Same layout rules with double channels; here the pixel size decides how far apart
	/// neighbouring columns lie.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseYCrCb64F : IManagedArrPixelAccessor<YCrCb<double>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseYCrCb64F(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseYCrCb64F(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe YCrCb<double> this[int row, int col]
		{
			get
			{
				// If sizeof(YCrCb<double>) is 24 and the stride is 240, [3, 4] reads 24 bytes
				// starting at 3*240 + 4*24 = 816.
				return *((YCrCb<double>*)(m_pScan0 + row * m_nStride + col * sizeof(YCrCb<double>)));
			}
			set {
				*((YCrCb<double>*)(m_pScan0 + row * m_nStride + col * sizeof(YCrCb<double>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorYCrCb64F : PixelAccessorBaseYCrCb64F
	{
		public ManagedArrPixelAccessorYCrCb64F(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorYCrCb64F(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorHsv8U

	/// <summary>
	/// Hsv&lt;byte&gt; view of the buffer. Channel values are whatever bytes are stored there,
	/// because nothing clamps or checks ranges on read or write.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseHsv8U : IManagedArrPixelAccessor<Hsv<byte>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		/// <summary>
		/// Takes the matrix header's data pointer and step exactly as the YCrCb accessors do; only
		/// the struct used in the indexer differs.
		/// </summary>
		public unsafe PixelAccessorBaseHsv8U(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseHsv8U(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Hsv<byte> this[int row, int col]
		{
			get
			{
				// If sizeof(Hsv<byte>) is 3 and the stride is 32, a 10-column row fills 30 bytes
				// and [1, 9] starts at 32 + 27 = 59, leaving 2 padding bytes unread.
				return *((Hsv<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(Hsv<byte>)));
			}
			set {
				*((Hsv<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(Hsv<byte>))) = value;
			}
		}

	}

	/// <summary>
	/// Adds only forwarding constructors, so an instance behaves exactly like its base.
	/// </summary>
	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorHsv8U : PixelAccessorBaseHsv8U
	{
		public ManagedArrPixelAccessorHsv8U(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorHsv8U(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorHsv8S

	/// <summary>
	/// Reads the same bytes as the 8-bit unsigned Hsv accessor would, but as sbyte, so stored
	/// values of 128 and up come back negative.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseHsv8S : IManagedArrPixelAccessor<Hsv<sbyte>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseHsv8S(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseHsv8S(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Hsv<sbyte> this[int row, int col]
		{
			get
			{
				// Unlike an array indexer, a negative col here simply moves backwards into the
				// previous row's bytes instead of throwing.
				return *((Hsv<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(Hsv<sbyte>)));
			}
			set {
				*((Hsv<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(Hsv<sbyte>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorHsv8S : PixelAccessorBaseHsv8S
	{
		public ManagedArrPixelAccessorHsv8S(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorHsv8S(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorHsv16U

	/// <summary>
	/// Hsv&lt;ushort&gt; view; element size and stride decide every address, as in the other
	/// accessors.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseHsv16U : IManagedArrPixelAccessor<Hsv<ushort>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseHsv16U(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseHsv16U(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Hsv<ushort> this[int row, int col]
		{
			get
			{
				// The getter and setter share the same formula, so a value written at [r, c] is
				// read back unchanged from [r, c].
				return *((Hsv<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(Hsv<ushort>)));
			}
			set {
				*((Hsv<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(Hsv<ushort>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorHsv16U : PixelAccessorBaseHsv16U
	{
		public ManagedArrPixelAccessorHsv16U(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorHsv16U(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorHsv16S

	/// <summary>
	/// Signed 16-bit Hsv view over the same pointer and stride scheme.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseHsv16S : IManagedArrPixelAccessor<Hsv<short>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseHsv16S(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseHsv16S(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Hsv<short> this[int row, int col]
		{
			get
			{
				// Returns a copy; two reads of the same pixel with a write between them through
				// the mat or another accessor see different values, because nothing is cached.
				return *((Hsv<short>*)(m_pScan0 + row * m_nStride + col * sizeof(Hsv<short>)));
			}
			set {
				*((Hsv<short>*)(m_pScan0 + row * m_nStride + col * sizeof(Hsv<short>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorHsv16S : PixelAccessorBaseHsv16S
	{
		public ManagedArrPixelAccessorHsv16S(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorHsv16S(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorHsv32S

	/// <summary>
	/// Hsv&lt;int&gt; view. Any accessor type could be pointed at the same mat, so choosing the
	/// class that matches the stored depth is up to the caller.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseHsv32S : IManagedArrPixelAccessor<Hsv<int>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseHsv32S(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseHsv32S(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Hsv<int> this[int row, int col]
		{
			get
			{
				// With a stride of 1200 and a 12-byte pixel, [10, 50] is at 12000 + 600 = 12600
				// bytes past scan0.
				return *((Hsv<int>*)(m_pScan0 + row * m_nStride + col * sizeof(Hsv<int>)));
			}
			set {
				*((Hsv<int>*)(m_pScan0 + row * m_nStride + col * sizeof(Hsv<int>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorHsv32S : PixelAccessorBaseHsv32S
	{
		public ManagedArrPixelAccessorHsv32S(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorHsv32S(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorHsv32F

	/// <summary>
	/// Hsv&lt;float&gt; view; floats are reinterpreted in place, without scaling to any range.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseHsv32F : IManagedArrPixelAccessor<Hsv<float>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseHsv32F(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseHsv32F(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Hsv<float> this[int row, int col]
		{
			get
			{
				// An image whose widthStep equals width*pixelSize has no padding, and then [r, c]
				// equals linear pixel index r*width + c times the pixel size.
				return *((Hsv<float>*)(m_pScan0 + row * m_nStride + col * sizeof(Hsv<float>)));
			}
			set {
				*((Hsv<float>*)(m_pScan0 + row * m_nStride + col * sizeof(Hsv<float>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorHsv32F : PixelAccessorBaseHsv32F
	{
		public ManagedArrPixelAccessorHsv32F(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorHsv32F(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorHsv64F

	/// <summary>
	/// Hsv&lt;double&gt; view using the same captured pointer and stride pair.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseHsv64F : IManagedArrPixelAccessor<Hsv<double>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseHsv64F(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseHsv64F(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Hsv<double> this[int row, int col]
		{
			get
			{
				// col*sizeof(Hsv<double>) is also int arithmetic, so very wide rows share the same
				// limit as the row term.
				return *((Hsv<double>*)(m_pScan0 + row * m_nStride + col * sizeof(Hsv<double>)));
			}
			set {
				*((Hsv<double>*)(m_pScan0 + row * m_nStride + col * sizeof(Hsv<double>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorHsv64F : PixelAccessorBaseHsv64F
	{
		public ManagedArrPixelAccessorHsv64F(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorHsv64F(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorLab8U

	/// <summary>
	/// Lab&lt;byte&gt; view of the buffer; field order inside the struct decides which stored byte
	/// maps to which channel.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseLab8U : IManagedArrPixelAccessor<Lab<byte>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseLab8U(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseLab8U(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Lab<byte> this[int row, int col]
		{
			get
			{
				// If sizeof(Lab<byte>) is 3 and the stride is 12, [2, 3] starts at 24 + 9 = 33.
				return *((Lab<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(Lab<byte>)));
			}
			set {
				*((Lab<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(Lab<byte>))) = value;
			}
		}

	}

	/// <summary>
	/// Forwarding wrapper; all indexing logic stays in its base.
	/// </summary>
	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorLab8U : PixelAccessorBaseLab8U
	{
		public ManagedArrPixelAccessorLab8U(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorLab8U(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorLab8S

	/// <summary>
	/// Signed 8-bit Lab view; the same bytes read through the unsigned accessor give different
	/// numbers at or above 128.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseLab8S : IManagedArrPixelAccessor<Lab<sbyte>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseLab8S(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseLab8S(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Lab<sbyte> this[int row, int col]
		{
			get
			{
				// No check ties row to the height captured at construction, because none is
				// captured: only the pointer and stride are stored.
				return *((Lab<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(Lab<sbyte>)));
			}
			set {
				*((Lab<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(Lab<sbyte>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorLab8S : PixelAccessorBaseLab8S
	{
		public ManagedArrPixelAccessorLab8S(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorLab8S(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorLab16U

	/// <summary>
	/// Lab&lt;ushort&gt; view over the matrix or image data.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseLab16U : IManagedArrPixelAccessor<Lab<ushort>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseLab16U(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseLab16U(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Lab<ushort> this[int row, int col]
		{
			get
			{
				// If the stride is 96 and the pixel is 6 bytes, [1, 15] ends exactly at byte 96 +
				// 96 = 192, the end of row 1 when there is no padding.
				return *((Lab<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(Lab<ushort>)));
			}
			set {
				*((Lab<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(Lab<ushort>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorLab16U : PixelAccessorBaseLab16U
	{
		public ManagedArrPixelAccessorLab16U(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorLab16U(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorLab16S

	/// <summary>
	/// Signed 16-bit Lab view following the same rules.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseLab16S : IManagedArrPixelAccessor<Lab<short>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseLab16S(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseLab16S(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Lab<short> this[int row, int col]
		{
			get
			{
				// Setting through this indexer affects every other accessor built on the same
				// buffer, since all of them address the same native memory.
				return *((Lab<short>*)(m_pScan0 + row * m_nStride + col * sizeof(Lab<short>)));
			}
			set {
				*((Lab<short>*)(m_pScan0 + row * m_nStride + col * sizeof(Lab<short>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorLab16S : PixelAccessorBaseLab16S
	{
		public ManagedArrPixelAccessorLab16S(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorLab16S(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorLab32S

	/// <summary>
	/// Lab&lt;int&gt; view; accessor and buffer must agree on element size or columns drift.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseLab32S : IManagedArrPixelAccessor<Lab<int>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseLab32S(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseLab32S(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Lab<int> this[int row, int col]
		{
			get
			{
				// If the mat stores 8-byte pixels but sizeof(Lab<int>) is 12, [0, 2] reads from
				// byte 24 instead of 16 and straddles two stored pixels.
				return *((Lab<int>*)(m_pScan0 + row * m_nStride + col * sizeof(Lab<int>)));
			}
			set {
				*((Lab<int>*)(m_pScan0 + row * m_nStride + col * sizeof(Lab<int>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorLab32S : PixelAccessorBaseLab32S
	{
		public ManagedArrPixelAccessorLab32S(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorLab32S(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorLab32F

	/// <summary>
	/// Lab&lt;float&gt; view with bit-for-bit copies of each float.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseLab32F : IManagedArrPixelAccessor<Lab<float>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseLab32F(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseLab32F(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Lab<float> this[int row, int col]
		{
			get
			{
				// The cast happens after the byte offset is added, so alignment of the result
				// depends on the stride and the pixel size.
				return *((Lab<float>*)(m_pScan0 + row * m_nStride + col * sizeof(Lab<float>)));
			}
			set {
				*((Lab<float>*)(m_pScan0 + row * m_nStride + col * sizeof(Lab<float>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorLab32F : PixelAccessorBaseLab32F
	{
		public ManagedArrPixelAccessorLab32F(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorLab32F(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorLab64F

	/// <summary>
	/// Lab&lt;double&gt; view using the stored pointer and stride.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseLab64F : IManagedArrPixelAccessor<Lab<double>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseLab64F(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseLab64F(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Lab<double> this[int row, int col]
		{
			get
			{
				// If the stride is 480 and sizeof(Lab<double>) is 24, [0, 19] reads bytes 456 to
				// 479 and [1, 0] starts at 480.
				return *((Lab<double>*)(m_pScan0 + row * m_nStride + col * sizeof(Lab<double>)));
			}
			set {
				*((Lab<double>*)(m_pScan0 + row * m_nStride + col * sizeof(Lab<double>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorLab64F : PixelAccessorBaseLab64F
	{
		public ManagedArrPixelAccessorLab64F(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorLab64F(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorLuv8U

	/// <summary>
	/// Luv&lt;byte&gt; view; values are raw bytes, with no clamping.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseLuv8U : IManagedArrPixelAccessor<Luv<byte>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseLuv8U(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseLuv8U(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Luv<byte> this[int row, int col]
		{
			get
			{
				// A 1-row, 1-column image gives a valid address only for [0, 0], which is scan0
				// itself.
				return *((Luv<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(Luv<byte>)));
			}
			set {
				*((Luv<byte>*)(m_pScan0 + row * m_nStride + col * sizeof(Luv<byte>))) = value;
			}
		}

	}

	/// <summary>
	/// Names Item as the default member, as for the other concrete accessors.
	/// </summary>
	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorLuv8U : PixelAccessorBaseLuv8U
	{
		public ManagedArrPixelAccessorLuv8U(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorLuv8U(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorLuv8S

	/// <summary>
	/// Signed 8-bit Luv view over the same buffer scheme.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseLuv8S : IManagedArrPixelAccessor<Luv<sbyte>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseLuv8S(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseLuv8S(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Luv<sbyte> this[int row, int col]
		{
			get
			{
				// Reading never changes the buffer, so it can be repeated freely while the buffer
				// stays at the captured address.
				return *((Luv<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(Luv<sbyte>)));
			}
			set {
				*((Luv<sbyte>*)(m_pScan0 + row * m_nStride + col * sizeof(Luv<sbyte>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorLuv8S : PixelAccessorBaseLuv8S
	{
		public ManagedArrPixelAccessorLuv8S(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorLuv8S(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorLuv16U

	/// <summary>
	/// Luv&lt;ushort&gt; view of matrix or image pixels.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseLuv16U : IManagedArrPixelAccessor<Luv<ushort>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseLuv16U(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseLuv16U(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Luv<ushort> this[int row, int col]
		{
			get
			{
				// If the stride is 36 and the pixel is 6 bytes, [4, 5] reads at 144 + 30 = 174.
				return *((Luv<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(Luv<ushort>)));
			}
			set {
				*((Luv<ushort>*)(m_pScan0 + row * m_nStride + col * sizeof(Luv<ushort>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorLuv16U : PixelAccessorBaseLuv16U
	{
		public ManagedArrPixelAccessorLuv16U(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorLuv16U(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorLuv16S

	/// <summary>
	/// Signed 16-bit Luv view with the same addressing.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseLuv16S : IManagedArrPixelAccessor<Luv<short>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseLuv16S(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseLuv16S(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Luv<short> this[int row, int col]
		{
			get
			{
				// Only the struct type changes between accessors; the pointer and stride formula
				// is identical to every other base here.
				return *((Luv<short>*)(m_pScan0 + row * m_nStride + col * sizeof(Luv<short>)));
			}
			set {
				*((Luv<short>*)(m_pScan0 + row * m_nStride + col * sizeof(Luv<short>))) = value;
			}
		}

	}

	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorLuv16S : PixelAccessorBaseLuv16S
	{
		public ManagedArrPixelAccessorLuv16S(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorLuv16S(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

	#region ManagedArrPixelAccessorLuv32S

	/// <summary>
	/// Luv&lt;int&gt; view reading the buffer through the pointer and stride taken from the header.
	/// </summary>
	public abstract unsafe class PixelAccessorBaseLuv32S : IManagedArrPixelAccessor<Luv<int>>
	{
		private sbyte* m_pScan0;

		private int m_nStride;

		public unsafe PixelAccessorBaseLuv32S(ManagedMat mat)
		{
			CvMat* mat2 = (CvMat*)mat.ToCvMatPointer();

			this.m_pScan0 = mat2->data_ptr;
			this.m_nStride = mat2->step;
		}

		public unsafe PixelAccessorBaseLuv32S(ManagedImage image)
		{
			IplImage* image2 = (IplImage*)image.ToIplImagePointer();

			this.m_pScan0 = image2->imageData;
			this.m_nStride = image2->widthStep;
		}

		public virtual unsafe Luv<int> this[int row, int col]
		{
			get
			{
				// If the stride is 1200 and sizeof(Luv<int>) is 12, [2, 99] reads at 2400 + 1188 =
				// 3588, the last pixel of row 2 when there is no padding.
				return *((Luv<int>*)(m_pScan0 + row * m_nStride + col * sizeof(Luv<int>)));
			}
			set {
				*((Luv<int>*)(m_pScan0 + row * m_nStride + col * sizeof(Luv<int>))) = value;
			}
		}

	}

	/// <summary>
	/// Concrete Luv&lt;int&gt; accessor; it only forwards to the base constructors.
	/// </summary>
	[DefaultMember("Item")]
	public unsafe class ManagedArrPixelAccessorLuv32S : PixelAccessorBaseLuv32S
	{
		public ManagedArrPixelAccessorLuv32S(ManagedMat mat)
			: base(mat)
		{
		}

		public ManagedArrPixelAccessorLuv32S(ManagedImage image)
			: base(image)
		{
		}
	}

	#endregion

}
