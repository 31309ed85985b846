/*
 * Holds a monitor lock on a given object for a using block, waiting up to
 * PublicConst.DefaultMutexTimeout, and releases it in Dispose only if it was taken.
 */
using System;
using System.Threading;

namespace RenroVex.Lib
{
    /// <summary>
    /// 在using块内持有所给对象的锁, Dispose时释放
    /// </summary>
    class MyLock : IDisposable
    {
        private object m_lockObject;

        private bool m_isLocked;

        public MyLock(object lockObject)
        {
            m_lockObject = lockObject;
            m_isLocked = Monitor.TryEnter(m_lockObject, PublicConst.DefaultMutexTimeout);
        }

        public void Dispose()
        {
            // Clearing the flag makes repeated Dispose calls exit only once.
            if (m_isLocked)
            {
                Monitor.Exit(m_lockObject);
                m_isLocked = false;
            }
        }
    }
}
