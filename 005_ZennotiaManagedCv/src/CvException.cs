using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// An OpenCV error raised as a .NET exception: status code, function, message, source file
    /// and line as OpenCV reports them.
    /// </summary>
    public class CvException : Exception
    {
        /// <summary>
        /// Installed by TurnRaiseException(true). Held here for the life of the process, so native
        /// code never calls a collected delegate.
        /// </summary>
        private static readonly CvErrorCallback s_raiseCallback = RaiseException;

        private readonly ErrorCode m_status;
        private readonly string m_functionName;
        private readonly string m_errorMessage;
        private readonly string m_fileName;
        private readonly int m_line;

        public CvException(ErrorCode status, string functionName, string errorMessage, string fileName, int line)
            : base(string.Format("{0} ({1}) in {2}, {3}:{4}", errorMessage, (int)status, functionName, fileName, line))
        {
            m_status = status;
            m_functionName = functionName;
            m_errorMessage = errorMessage;
            m_fileName = fileName;
            m_line = line;
        }

        public ErrorCode Status
        {
            get { return m_status; }
        }

        public string FunctionName
        {
            get { return m_functionName; }
        }

        public string ErrorMessage
        {
            get { return m_errorMessage; }
        }

        public string FileName
        {
            get { return m_fileName; }
        }

        public int Line
        {
            get { return m_line; }
        }

        /// <summary>
        /// true: every OpenCV error throws a CvException out of the failing call. false: OpenCV's
        /// default error handling is restored.
        /// </summary>
        public static unsafe void TurnRaiseException(bool raise)
        {
            cvRedirectError(raise ? s_raiseCallback : null, null, null);
        }

        /// <summary>
        /// OpenCV calls this before it would throw its own C++ exception; throwing here unwinds
        /// straight to the managed caller, so the C++ exception is never thrown. The status is
        /// recorded first, for GetErrStatus.
        /// </summary>
        private static int RaiseException(int status, IntPtr func_name, IntPtr err_msg, IntPtr file_name, int line, IntPtr userdata)
        {
            cvSetErrStatus(status);
            throw new CvException(
                (ErrorCode)status,
                Marshal.PtrToStringAnsi(func_name),
                Marshal.PtrToStringAnsi(err_msg),
                Marshal.PtrToStringAnsi(file_name),
                line);
        }
    }

    /// <summary>
    /// OpenCV's CvErrorCallback; Cdecl.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int CvErrorCallback(int status, IntPtr func_name, IntPtr err_msg, IntPtr file_name, int line, IntPtr userdata);
}
