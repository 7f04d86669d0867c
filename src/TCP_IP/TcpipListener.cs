/*
 * Runs a TCP server that passes each piece of text a client sends to driveFunctions.controller and
 * sends its reply back. StartServer binds and listens. AcceptCallback then takes each connection,
 * re-arms accepting and starts a receive, and ReceiveCallback answers each message and re-arms
 * itself. All state is static and shared by every connection: one listening socket, the list of
 * accepted sockets and the status flag. Failures other than a reset connection or a busy port are
 * appended to the log at Limits.file_path.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Net;
using System.Net.Sockets;

using System.Windows.Forms;
using _800R_Application._800R;

namespace _800R_Application.TCP_IP
{
    public class TcpipListener
    {
        /// <summary>
        /// Set to true only after bind and listen have both succeeded; nothing here sets it back to
        /// false.
        /// </summary>
        public static bool serverStatus = false;
       
        static List<Socket> _clientSockets = new List<Socket>(); 
        /// <summary>
        /// The one listening socket for the process, created on first use of the class; accepted
        /// sockets are added to the list above and are not removed here.
        /// </summary>
        static Socket serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);        

        /// <summary>
        /// Returns "done" when listening, "Change port number" when the port is taken, or "Error"
        /// after logging any other failure.
        /// </summary>
        public static string StartServer(int port)
        {
            try
            {                                
                serverSocket.Bind(new IPEndPoint(IPAddress.Any, port));
                serverSocket.Listen(10);

                serverStatus = true;

                serverSocket.BeginAccept(AcceptCallback, null);
                return "done";
            }
            catch(Exception err)
            {
                // A busy port is recognised only by the exception message, and both wordings of
                // that message are checked.
                if (err.Message.Contains("Only one usage of each socket address") || err.Message.Contains("Address already in use"))
                {
                    return "Change port number";
                }
                else
                {
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(Limits.file_path, true))
                    {
                        sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + err.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + err.StackTrace.ToString() + "\n______________" );
                        sw.Close();
                    }
                    return "Error";
                }
            }
        }        

        private static void AcceptCallback(IAsyncResult AR)
        {
            Socket socket = serverSocket.EndAccept(AR);
            _clientSockets.Add(socket);
            // Each connection receives into a buffer of its own, so that clients at once don't
            // overwrite each other's text.
            byte[] buffer = new byte[1024];
            
            try
            {
                // The socket travels as the async state and the buffer through the lambda, so
                // ReceiveCallback gets both; re-arming accept here lets the next client connect
                // while this one is served.
                socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, result => ReceiveCallback(result, buffer), socket);
                serverSocket.BeginAccept(AcceptCallback, null);                
            }                        
            catch (Exception err)
            {
                socket.Close();

                // A connection reset by the peer ends a session in the ordinary way and is not
                // logged.
                if (!err.Message.Contains("existing connection was forcibly closed"))
                {
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(Limits.file_path, true))
                    {
                        sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + err.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + err.StackTrace.ToString() + "\n______________" );
                        sw.Close();
                    }
                } 
            }
        }

        private static void ReceiveCallback(IAsyncResult AR, byte[] buffer)
        {
            Socket socket = (Socket)AR.AsyncState;

            try
            {
                int received = socket.EndReceive(AR);
                if (received == 0)
                {
                    // The client has closed its side: another receive would read 0 bytes again at
                    // once. This side closes once the sends before it have gone out.
                    socket.BeginSend(new byte[0], 0, 0, SocketFlags.None, sent => socket.Close(), socket);
                    return;
                }
                // Only the bytes actually received are decoded; for example, 5 bytes in the
                // 1024-byte buffer give a 5-character string.
                byte[] dataBuf = new byte[received];
                Array.Copy(buffer, dataBuf, received);

                string text = Encoding.ASCII.GetString(dataBuf);
                string response = null;

                // The reply is built on this callback's thread, so the next receive for this
                // client starts only after it returns.
                response = driveFunctions.controller(text);

                // Each reply ends with a zero byte: "OK" becomes 3 bytes, and a null response
                // becomes that single byte.
                byte[] data = Encoding.ASCII.GetBytes(response + "\0");
                socket.BeginSend(data, 0, data.Length, SocketFlags.None, SendCallback, socket);
                // The same buffer can be reused because the received bytes were already copied out
                // above.
                socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, result => ReceiveCallback(result, buffer), socket); 
            }            
            catch (Exception err)
            {
                socket.Close();

                if (!err.Message.Contains("existing connection was forcibly closed"))
                {
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(Limits.file_path, true))
                    {
                        sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + err.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + err.StackTrace.ToString() + "\n______________" );
                        sw.Close();
                    }
                }
            }
        }
        
        private static void SendCallback(IAsyncResult AR)
        {
            // The outer catch swallows anything the inner one lets through, including a failure
            // while writing the log, so nothing escapes the callback thread.
            try
            {
                Socket socket = (Socket)AR.AsyncState;

                try
                {

                    socket.EndSend(AR);
                }
                catch (Exception err)
                {
                    socket.Close();

                    if (!err.Message.Contains("existing connection was forcibly closed"))
                    {
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(Limits.file_path, true))
                        {
                            sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + err.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + err.StackTrace.ToString() + "\n______________" );
                            sw.Close();
                        }
                    }
                }                
            }
            catch {} 
        }
    }
}
