/*
 * Checks whether a TCP connection to a host and port succeeds within about 300 ms. IsConnection
 * resolves the host and starts a connect thread and a timer thread. It waits until the timer
 * thread ends and aborts the connect thread if that thread is still running. The result is true
 * only if the connect thread set connected before then.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PreventAttack
{
    /// <summary>
    /// Socket连线
    /// </summary>
    public class TestLine
    {
        private Socket socket;

        private IPEndPoint hostEP;

        private Thread timer;

        private Thread thread;

        /// <summary>
        /// Wait time in milliseconds for the timer thread.
        /// </summary>
        private int timeOut = 300;

        /// <summary>
        /// Set once the socket connected, so a refused connection counts as failed.
        /// </summary>
        private bool connected;

        /// <summary>
        /// 取得連線是否成功
        /// </summary>
        public bool IsConnection(int port, string ip)
        {
            bool bConnect = true;

            //Dns.Resolve 有時會誤判
            IPAddress[] serverAddr = Dns.GetHostAddresses(ip);
            IPAddress hostIP       = serverAddr[0];

            hostEP = new IPEndPoint(hostIP, port);
            socket = new Socket( hostEP.AddressFamily, SocketType.Stream, ProtocolType.Tcp );

            try
            {
                bConnect = true;
                connected = false;
                timer  = new Thread(TimerOut);
                thread = new Thread(TextConnServer);

                thread.Start();
                timer.Start();

                // Spins until the timer thread has finished, so every call waits about timeOut ms
                // even when the connect finishes earlier.
                do 
                { } while (timer.ThreadState != ThreadState.Stopped);

                if (thread.ThreadState != ThreadState.Stopped)
                {
                    thread.Abort();
                    bConnect = false;
                }
            }
            catch (Exception)
            {
                bConnect = false;
            }

            // Both flags are needed. bConnect is false after a timeout or an exception, and
            // connected stays false when Connect threw, for example because the connection was
            // refused.
            return bConnect && connected;

        }

        /// <summary>
        /// 建立连线
        /// </summary>
        private void TextConnServer()
        {
            try
            {
                socket.Connect(hostEP);
                connected = true;
                // Closed right after connecting, since only reachability is tested.
                socket.Close();
            }
            catch (Exception)
            {
             
            }
        }

        /// <summary>
        /// Socket逾时检查
        /// </summary>
        private void TimerOut()
        {
            Thread.Sleep(timeOut);
        }
    }
}
