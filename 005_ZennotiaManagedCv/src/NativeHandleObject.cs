using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Root of every wrapper: holds one native pointer and whether this wrapper allocated it. Only
    /// an owning wrapper releases the pointer, on Dispose or in the finalizer.
    /// </summary>
    public abstract unsafe class NativeHandleObject : IDisposable
    {
        /// <summary>
        /// The native pointer; IntPtr.Zero once released. Code that releases the object itself
        /// clears it, so the wrapper does not release it a second time.
        /// </summary>
        internal IntPtr m_pHandle;

        private bool m_bManagedAlloc;

        protected NativeHandleObject(void* @struct, bool managedAlloc)
        {
            m_pHandle = new IntPtr(@struct);
            m_bManagedAlloc = managedAlloc;
        }

        ~NativeHandleObject()
        {
            Release();
        }

        public void Dispose()
        {
            Release();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Frees the native object with the call that matches how it was allocated. Called at most
        /// once, and only when this wrapper owns a non-null pointer.
        /// </summary>
        protected virtual void ReleaseNative()
        {
        }

        private void Release()
        {
            if (m_bManagedAlloc && m_pHandle != IntPtr.Zero)
            {
                ReleaseNative();
                m_pHandle = IntPtr.Zero;
            }
        }

        public void* ToNativePointer()
        {
            return m_pHandle.ToPointer();
        }
    }
}
