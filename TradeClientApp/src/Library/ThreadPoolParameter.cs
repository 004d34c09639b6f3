/*
 * Holds an auto-reset event together with an arbitrary object.
 */
using System.Threading;

namespace TradeClientApp.Library
{
    class ThreadPoolParameter
    {
        public AutoResetEvent Semaphores = null;
        public object obj = null;
    }
}
