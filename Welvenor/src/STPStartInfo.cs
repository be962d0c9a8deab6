/*
 * Holds start settings that extend WorkItemsGroupStartInfo with an idle timeout, minimum and
 * maximum worker thread counts, a thread priority and a performance counter instance name. The
 * default constructor fills in fixed defaults. The copy constructor passes its source to the base
 * constructor and then copies each of these five fields.
 */
#region Using directives

using System.Threading;

#endregion

namespace Welvenor
{
    public class STPStartInfo : WorkItemsGroupStartInfo
    {
        private int _IdleTimeout;
        private int _MaxWorkerThreads;
        private int _MinWorkerThreads;
        private ThreadPriority _ThreadPriority;
        private string _PerformanceCounterInstanceName;

        public STPStartInfo()
        {
            // Defaults are an idle timeout of 60000 (60 * 1000), between 0 and 25 worker threads,
            // and BelowNormal priority.
            _IdleTimeout = 60 * 1000;
            _MinWorkerThreads = 0;
            _MaxWorkerThreads = 25;
            _ThreadPriority = ThreadPriority.BelowNormal;
            // The counter instance name starts from SmartThreadPool's default. A copy keeps whatever name
            // the source had.
            _PerformanceCounterInstanceName = SmartThreadPool.DefaultPerformanceCounterInstanceName;
        }

        /// <summary>
        /// With a null source, reading its fields throws NullReferenceException unless the base
        /// constructor throws first.
        /// </summary>
        public STPStartInfo(STPStartInfo stpStartInfo)
            : base(stpStartInfo)
        {
            _IdleTimeout = stpStartInfo._IdleTimeout;
            _MinWorkerThreads = stpStartInfo._MinWorkerThreads;
            _MaxWorkerThreads = stpStartInfo._MaxWorkerThreads;
            _ThreadPriority = stpStartInfo._ThreadPriority;
            _PerformanceCounterInstanceName = stpStartInfo._PerformanceCounterInstanceName;
        }

        /// <summary>
        /// Each setter stores the value as given, with no range check and no check between
        /// MinWorkerThreads and MaxWorkerThreads.
        /// </summary>
        public int IdleTimeout
        {
            get { return _IdleTimeout; }
            set { _IdleTimeout = value; }
        }

        public int MinWorkerThreads
        {
            get { return _MinWorkerThreads; }
            set { _MinWorkerThreads = value; }
        }

        public int MaxWorkerThreads
        {
            get { return _MaxWorkerThreads; }
            set { _MaxWorkerThreads = value; }
        }

        public ThreadPriority ThreadPriority
        {
            get { return _ThreadPriority; }
            set { _ThreadPriority = value; }
        }

        public string PerformanceCounterInstanceName
        {
            get { return _PerformanceCounterInstanceName; }
            set { _PerformanceCounterInstanceName = value; }
        }
    }
}
