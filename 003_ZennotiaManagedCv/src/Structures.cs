/*
 * Defines value types that mirror native vision-library structures, and a static table of default
 * constants and type-name strings. Most of the types are plain holders whose private fields are
 * set by a constructor and read or changed through properties, with no checks on the values. Mat,
 * MatData and DTreeNode work on raw memory through pointers, so they need unsafe code. EMParams
 * and SVMParams bundle training settings, and some of their fields are IntPtr handles passed along
 * without being read here.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv;

/// <summary>
/// Holds COI plus a rectangle given as offsets and size; all five values are stored exactly as
/// passed, with no sign or bounds check.
/// </summary>
public struct ImageROI
{
    private int coi;
    private int xOffset;
    private int yOffset;
    private int width;
    private int height;

    public int COI { get => this.coi; set => this.coi = value; }
    public int XOffset { get => this.xOffset; set => this.xOffset = value; }
    public int YOffset { get => this.yOffset; set => this.yOffset = value; }
    public int Width { get => this.width; set => this.width = value; }
    public int Height { get => this.height; set => this.height = value; }

    public ImageROI(int coi, int xOffset, int yOffset, int width, int height)
    {
        this.coi = coi;
        this.xOffset = xOffset;
        this.yOffset = yOffset;
        this.width = width;
        this.height = height;
    }
}

/// <summary>
/// Field order and sizes form the layout handed to native routines (CvMat), so fields must not be
/// reordered, added or resized.
/// </summary>
public unsafe struct Mat
{
    public int type;
    public int step;
    /// <summary>
    /// IntPtr is pointer-sized, so the offset of every later field and the total size of Mat differ
    /// between 32-bit and 64-bit processes.
    /// </summary>
    public IntPtr refcount;
    public int hdr_refcount;
    public MatData data;
    public int rows, cols;
    /// <summary>
    /// Reads the shared address in MatData and casts it to signed bytes, so it points at the same
    /// memory as data.i or data.db.
    /// </summary>
    public sbyte* data_ptr => (sbyte*)this.data.ptr;
    /// <summary>
    /// Alias for rows: setting height writes rows, so the two can never differ.
    /// </summary>
    public int height
    {
        get => this.rows;
        set => this.rows = value;
    }

    /// <summary>
    /// Alias for cols, in the same way that height is an alias for rows.
    /// </summary>
    public int width
    {
        get => this.cols;
        set => this.cols = value;
    }
}

/// <summary>
/// The data pointer of a matrix header, read as the element type needs it.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct MatData
{
    /// <summary>
    /// All five pointers sit at offset 0, so writing any one sets the address seen by all of them;
    /// element n is 2n bytes in through s, 4n through i or fl, and 8n through db.
    /// </summary>
    [FieldOffset(0)] public byte* ptr;
    [FieldOffset(0)] public short* s;
    [FieldOffset(0)] public int* i;
    [FieldOffset(0)] public float* fl;
    [FieldOffset(0)] public double* db;
}

/// <summary>
/// Stores position and size as given; a negative Width or Height is kept as is.
/// </summary>
public struct Rect
{
    private int x;
    private int y;
    private int width;
    private int height;

    public int X { get => this.x; set => this.x = value; }
    public int Y { get => this.y; set => this.y = value; }
    public int Width { get => this.width; set => this.width = value; }
    public int Height { get => this.height; set => this.height = value; }

    public Rect(int x, int y, int width, int height)
    {
        this.x = x; this.y = y; this.width = width; this.height = height;
    }
}

/// <summary>
/// Read-only once constructed; the default value has Type set to the enum's zero value, MaxIter 0
/// and Epsilon 0.
/// </summary>
public struct TermCriteria
{
    private TermCriteriaType type;
    private int maxIter;
    private double epsilon;

    public TermCriteriaType Type => this.type;
    public int MaxIter => this.maxIter;
    public double Epsilon => this.epsilon;

    public TermCriteria(TermCriteriaType type, int max_iter, double epsilon)
    {
        this.type = type;
        this.maxIter = max_iter;
        this.epsilon = epsilon;
    }
}

/// <summary>
/// Integer point; the 32f and 64f structs below have the same shape with float or double
/// coordinates, and the 3D forms add Z.
/// </summary>
public struct Point2D32s
{
    private int x;
    private int y;

    public int X { get => this.x; set => this.x = value; }
    public int Y { get => this.y; set => this.y = value; }

    public Point2D32s(int x, int y)
    {
        this.x = x;
        this.y = y;
    }
}

public struct Point2D32f
{
    private float x;
    private float y;

    public float X { get => this.x; set => this.x = value; }
    public float Y { get => this.y; set => this.y = value; }

    public Point2D32f(float x, float y)
    {
        this.x = x;
        this.y = y;
    }
}

public struct Point3D32f
{
    private float x;
    private float y;
    private float z;

    public float X { get => this.x; set => this.x = value; }
    public float Y { get => this.y; set => this.y = value; }
    public float Z { get => this.z; set => this.z = value; }

    public Point3D32f(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }
}

public struct Point2D64f
{
    private double x;
    private double y;

    public double X { get => this.x; set => this.x = value; }
    public double Y { get => this.y; set => this.y = value; }

    public Point2D64f(double x, double y)
    {
        this.x = x;
        this.y = y;
    }
}

public struct Point3D64f
{
    private double x;
    private double y;
    private double z;

    public double X { get => this.x; set => this.x = value; }
    public double Y { get => this.y; set => this.y = value; }
    public double Z { get => this.z; set => this.z = value; }

    public Point3D64f(double x, double y, double z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }
}

public struct Size2D32s
{
    private int width;
    private int height;

    public int Width { get => this.width; set => this.width = value; }
    public int Height { get => this.height; set => this.height = value; }

    public Size2D32s(int width, int height)
    {
        this.width = width;
        this.height = height;
    }

    /// <summary>
    /// Builds a new value on each read, equal to default(Size2D32s).
    /// </summary>
    public static Size2D32s Empty => new Size2D32s(0, 0);
}

public struct Size2D32f
{
    private float width;
    private float height;

    public float Width { get => this.width; set => this.width = value; }
    public float Height { get => this.height; set => this.height = value; }

    public Size2D32f(float width, float height)
    {
        this.width = width;
        this.height = height;
    }
}

/// <summary>
/// Center and Size are structs, so the box holds copies; changing the Point2D32f or Size2D32f
/// passed in afterwards leaves the box unchanged.
/// </summary>
public struct Box2D
{
    private Point2D32f center;
    private Size2D32f size;
    private float angle;

    public Point2D32f Center { get => this.center; set => this.center = value; }
    public Size2D32f Size { get => this.size; set => this.size = value; }
    public float Angle { get => this.angle; set => this.angle = value; }

    public Box2D(Point2D32f center, Size2D32f size, float angle)
    {
        this.center = center;
        this.size = size;
        this.angle = angle;
    }
}

/// <summary>
/// Start and end are stored as given; nothing requires StartIndex to be less than or equal to
/// EndIndex.
/// </summary>
public struct Slice
{
    private int start_index;
    private int end_index;

    public int StartIndex { get => this.start_index; set => this.start_index = value; }
    public int EndIndex { get => this.end_index; set => this.end_index = value; }

    public Slice(int start_index, int end_index)
    {
        this.start_index = start_index;
        this.end_index = end_index;
    }
}

/// <summary>
/// The fields are public static and not readonly or const, so any code can reassign them, and every
/// later reader in the process sees the new value.
/// </summary>
public static class CvConsts
{
    public static double PI = 3.1415926535897932384626433832795;
    public static double LOG2 = 0.69314718055994530941723212145818;
    /// <summary>
    /// 0x7fffffff is int.MaxValue, 2147483647.
    /// </summary>
    public static int AUTO_STEP = 0x7fffffff;
    public static double UNDEF_SC_PARAM = 12345;

    public static double IDP_BIRCHFIELD_PARAM1 = 25;
    public static double IDP_BIRCHFIELD_PARAM2 = 5;
    public static double IDP_BIRCHFIELD_PARAM3 = 0.25;
    public static double IDP_BIRCHFIELD_PARAM4 = 160.0;
    public static double IDP_BIRCHFIELD_PARAM5 = 0.002;

    public static int BGFG_FGD_LC = 128;
    public static int BGFG_FGD_N1C = 15;
    public static int BGFG_FGD_N2C = 25;
    public static int BGFG_FGD_LCC = 64;
    public static int BGFG_FGD_N1CC = 25;
    public static int BGFG_FGD_N2CC = 40;

    public static float BGFG_FGD_ALPHA_1 = 0.1f;
    public static float BGFG_FGD_ALPHA_2 = 0.005f;
    public static float BGFG_FGD_ALPHA_3 = 0.1f;

    public static float BGFG_FGD_DELTA = 2;
    public static float BGFG_FGD_T = 0.9f;
    public static float BGFG_FGD_MINAREA = 5.0f;

    public static float BGFG_FGD_BG_UPDATE_TRESH = 0.5f;

    //
    // Default Mixture Of Gaussian parameters
    //
    public static double BGFG_MOG_BACKGROUND_THRESHOLD = 0.7; // threshold sum of weights for background test
    public static double BGFG_MOG_STD_THRESHOLD = 2.5; // lambda=2.5 is 99%
    /// <summary>
    /// With a window of 200, the learning rate alpha from the comment is 1/200 = 0.005.
    /// </summary>
    public static double BGFG_MOG_WINDOW_SIZE = 200; // Learning rate; alpha = 1/windowSize, backgroundRatio = 0.7, noiseSigma = 30
    /// <summary>
    /// The count is held as a double, so callers that need an integer must convert it, for example
    /// (int)5.0 gives 5.
    /// </summary>
    public static double BGFG_MOG_NGAUSSIANS = 5;// = K = number of Gaussians in mixture
    public static double BGFG_MOG_WEIGHT_INIT = 0.05;
    public static double BGFG_MOG_SIGMA_INIT = 30;
    /// <summary>
    /// The float literal 15.0f widens to exactly 15.0 as a double.
    /// </summary>
    public static double BGFG_MOG_MINAREA = 15.0f;

    public static double LOG2PI = 1.8378770664093454835606594728112;

    /// <summary>
    /// Each initializer allocates a null-terminated ANSI copy on the unmanaged heap. Field
    /// initializers run during type initialization, so all nine buffers exist before the first read
    /// of any static field of CvConsts, and each pointer keeps one address for the life of the
    /// process.
    /// </summary>
    public static IntPtr TYPE_NAME_ML_SVM = Marshal.StringToHGlobalAnsi("opencv-ml-svm");
    public static IntPtr TYPE_NAME_ML_KNN = Marshal.StringToHGlobalAnsi("opencv-ml-knn");
    public static IntPtr TYPE_NAME_ML_NBAYES = Marshal.StringToHGlobalAnsi("opencv-ml-bayesian");
    public static IntPtr TYPE_NAME_ML_EM = Marshal.StringToHGlobalAnsi("opencv-ml-em");
    public static IntPtr TYPE_NAME_ML_BOOSTING = Marshal.StringToHGlobalAnsi("opencv-ml-boost-tree");
    public static IntPtr TYPE_NAME_ML_TREE = Marshal.StringToHGlobalAnsi("opencv-ml-tree");
    public static IntPtr TYPE_NAME_ML_ANN_MLP = Marshal.StringToHGlobalAnsi("opencv-ml-ann-mlp");
    public static IntPtr TYPE_NAME_ML_CNN = Marshal.StringToHGlobalAnsi("opencv-ml-cnn");
    public static IntPtr TYPE_NAME_ML_RTREES = Marshal.StringToHGlobalAnsi("opencv-ml-random-trees");

    // Indicates the complete array
    public static Slice WHOLE_ARR => new Slice(0, 1073741823);

    // Indicates the complete sequence
    public static Slice WHOLE_SEQ => new Slice(0, 1073741823);
}

/// <summary>
/// The third constructor argument, log_step, is stored in step.
/// </summary>
public struct ParamGrid
{
    public double min_val;
    public double max_val;
    public double step;

    public ParamGrid(double _min_val, double _max_val, double log_step)
    {
        min_val = _min_val;
        max_val = _max_val;
        step = log_step;
    }
}

public struct SVMParams
{
    public SVMType svm_type;
    public SVMKernelType kernel_type;
    public double degree; // for poly
    public double gamma;  // for poly/rbf/sigmoid
    public double coef0;  // for poly/sigmoid

    public double C;  // for CV_SVM_C_SVC, CV_SVM_EPS_SVR and CV_SVM_NU_SVR
    public double nu; // for CV_SVM_NU_SVC, CV_SVM_ONE_CLASS, and CV_SVM_NU_SVR
    public double p; // for CV_SVM_EPS_SVR
    /// <summary>
    /// Only the pointer value is held, so copies of SVMParams share the same target memory.
    /// </summary>
    public IntPtr class_weights; // for CV_SVM_C_SVC
    public TermCriteria term_crit; // termination criteria

    public SVMParams(SVMType _svm_type, SVMKernelType _kernel_type,
        double _degree, double _gamma, double _coef0,
        double _C, double _nu, double _p,
        IntPtr _class_weights, TermCriteria _term_crit)
    {
        this.svm_type = _svm_type;
        this.kernel_type = _kernel_type;
        this.degree = _degree;
        this.gamma = _gamma;
        this.coef0 = _coef0;
        this.C = _C;
        this.nu = _nu;
        this.p = _p;
        this.class_weights = _class_weights;
        this.term_crit = _term_crit;
    }

    /// <summary>
    /// new SVMParams() zeroes every field: both enums take their zero value, all doubles are 0,
    /// class_weights is IntPtr.Zero and term_crit is the zero TermCriteria.
    /// </summary>
    public static SVMParams Default => new SVMParams();
}

/// <summary>
/// Each constructor sets a prefix of the settings in the order nclusters, cov_mat_type, start_step,
/// term_crit, probs, weights, means, covs, and leaves the rest at zero or IntPtr.Zero.
/// </summary>
public struct EMParams
{
    public int nclusters;
    public EMCovMatType cov_mat_type;
    public EMInitialStep start_step;

    public IntPtr  probs; // training labels
    public IntPtr weights;
    public IntPtr means;
    public IntPtr covs;

    public TermCriteria term_crit;

    /// <summary>
    /// Chaining to this() zeroes every field first, so a struct constructor that sets only some
    /// fields still leaves the struct fully assigned.
    /// </summary>
    public EMParams(int _nclusters) : this()
    {
        this.nclusters = _nclusters;
    }

    public EMParams(int _nclusters, EMCovMatType _cov_mat_type) : this()
    {
        this.nclusters = _nclusters;
        this.cov_mat_type = _cov_mat_type;
    }

    public EMParams(int _nclusters, EMCovMatType _cov_mat_type, EMInitialStep _start_step) : this()
    {
        this.nclusters = _nclusters;
        this.cov_mat_type = _cov_mat_type;
        this.start_step = _start_step;
    }

    /// <summary>
    /// term_crit is set here but is the last assignment in the longer overloads; it is stored the
    /// same way in each, whatever the order.
    /// </summary>
    public EMParams(int _nclusters, EMCovMatType _cov_mat_type, EMInitialStep _start_step, TermCriteria _term_crit) : this()
    {
        this.nclusters = _nclusters;
        this.cov_mat_type = _cov_mat_type;
        this.start_step = _start_step;
        this.term_crit = _term_crit;
    }

    public EMParams(int _nclusters, EMCovMatType _cov_mat_type, EMInitialStep _start_step, TermCriteria _term_crit, IntPtr _probs) : this()
    {
        this.nclusters = _nclusters;
        this.cov_mat_type = _cov_mat_type;
        this.start_step = _start_step;
        this.probs = _probs;
        this.term_crit = _term_crit;
    }

    public EMParams(int _nclusters, EMCovMatType _cov_mat_type, EMInitialStep _start_step, TermCriteria _term_crit, IntPtr _probs, IntPtr _weights) : this()
    {
        this.nclusters = _nclusters;
        this.cov_mat_type = _cov_mat_type;
        this.start_step = _start_step;
        this.probs = _probs;
        this.weights = _weights;
        this.term_crit = _term_crit;
    }

    public EMParams(int _nclusters, EMCovMatType _cov_mat_type, EMInitialStep _start_step, TermCriteria _term_crit, IntPtr _probs, IntPtr _weights, IntPtr _means) : this()
    {
        this.nclusters = _nclusters;
        this.cov_mat_type = _cov_mat_type;
        this.start_step = _start_step;
        this.probs = _probs;
        this.weights = _weights;
        this.means = _means;
        this.term_crit = _term_crit;
    }

    /// <summary>
    /// This overload does not chain to this() because it assigns all eight fields itself.
    /// </summary>
    public EMParams(int _nclusters, EMCovMatType _cov_mat_type, EMInitialStep _start_step, TermCriteria _term_crit, IntPtr _probs, IntPtr _weights, IntPtr _means, IntPtr _covs)
    {
        this.nclusters = _nclusters;
        this.cov_mat_type = _cov_mat_type;
        this.start_step = _start_step;
        this.probs = _probs;
        this.weights = _weights;
        this.means = _means;
        this.covs = _covs;
        this.term_crit = _term_crit;
    }
}

/// <summary>
/// Links to the parent, children, split and cross-validation arrays are raw addresses, so copying a
/// node copies the addresses and both copies refer to the same memory.
/// </summary>
public struct DTreeNode
{
    public int class_idx;
    public int Tn;
    public double value;

    public IntPtr parent;
    public IntPtr left;
    public IntPtr right;
    public IntPtr split;

    public int sample_count;

    public int depth;
    public IntPtr num_valid;
    public int offset;
    public int buf_idx;
    public double maxlr;

    // global pruning data
    public int complexity;
    public double alpha;
    public double node_risk;
    public double tree_risk;
    public double tree_error;

    // cross-validation pruning data
    public IntPtr cv_Tn;
    public IntPtr cv_node_risk;
    public IntPtr cv_node_error;

    /// <summary>
    /// When num_valid is IntPtr.Zero, every vi returns sample_count. Otherwise it reads the int at
    /// index vi with no bounds check; for example, vi = 3 reads the four bytes starting 12 bytes
    /// past num_valid, so callers must keep vi inside the array.
    /// </summary>
    public unsafe int get_num_valid(int vi)
    {
        return this.num_valid != IntPtr.Zero ? *((int*)this.num_valid.ToPointer() + vi) : this.sample_count;
    }

    /// <summary>
    /// Does nothing when num_valid is IntPtr.Zero, so a later get_num_valid returns sample_count,
    /// not n.
    /// </summary>
    public unsafe void set_num_valid(int vi, int n)
    {
        if (this.num_valid != IntPtr.Zero)
            *((int*)this.num_valid.ToPointer() + vi) = n;
    }
}

/// <summary>
/// The constructor takes max_depth first and max_categories fifth, unlike the field order, so
/// callers must follow the parameter list and not the field list.
/// </summary>
public struct DTreeParams
{
    public int max_categories;
    public int max_depth;
    public int min_sample_count;
    public int cv_folds;
    public bool use_surrogates;
    public bool use_1se_rule;
    public bool truncate_pruned_tree;
    public float regression_accuracy;
    /// <summary>
    /// Holds only an address, which the constructor copies from _priors.
    /// </summary>
    public IntPtr priors;

    public DTreeParams(int _max_depth, int _min_sample_count,
        float _regression_accuracy, [MarshalAs(UnmanagedType.U1)] bool _use_surrogates,
        int _max_categories, int _cv_folds,
        [MarshalAs(UnmanagedType.U1)] bool _use_1se_rule,
        [MarshalAs(UnmanagedType.U1)] bool _truncate_pruned_tree, IntPtr _priors)
    {
        max_categories = _max_categories;
        max_depth = _max_depth;
        min_sample_count = _min_sample_count;
        cv_folds = _cv_folds;
        use_surrogates = _use_surrogates;
        use_1se_rule = _use_1se_rule;
        truncate_pruned_tree = _truncate_pruned_tree;
        regression_accuracy = _regression_accuracy;
        priors = _priors;
    }
}
