/*
 * Wraps one TCP connection for sending and receiving ASCII text. The constructor connects at once
 * and opens a stream only on success, so write and read do nothing, or return null, while
 * IsConnected is false.
 */
using System;
using System.Text;
using System.Net.Sockets;

namespace TcpConnect
{
	public class TcpComms
	{
		TcpClient tcpSocket;
		NetworkStream stream;

		/// <summary>
		/// A null host or a socket error is caught here, so callers must check IsConnected
		/// afterwards.
		/// </summary>
		public TcpComms (string Hostname, int Port)
		{
			try{
				tcpSocket = new TcpClient (Hostname, Port);
			}catch(ArgumentNullException ex){ 
			}
			catch(SocketException ex){ 
			}

			if (tcpSocket != null) {
				if (tcpSocket.Connected) {
					stream = tcpSocket.GetStream ();
				}
			}
		}

		~TcpComms ()
		{
		}


		public Boolean IsConnected{
			get{ 
				if (tcpSocket == null)
					return false;
				else
					return tcpSocket.Connected;
			}
		}

		public void closeconnection(){
			if (stream != null)
				stream.Close();
			if (tcpSocket != null)
				tcpSocket.Close ();
		}
			

		public void write(string cmd)
		{
			Byte[] send_data = Encoding.ASCII.GetBytes (cmd);
			if (IsConnected) {
				try{
					stream.Write (send_data, 0, send_data.Length);	
				}
				catch (Exception e){
					// A failed send closes both the stream and the socket, so later calls see
					// IsConnected as false.
					this.closeconnection ();
				}
			}
		}
		public string read()
		{
			if (!IsConnected)
				return null;
			string response = null;
			if (stream.CanRead) {
				StringBuilder myCompleteMessage = new StringBuilder ();
				Byte[] recv_data = new Byte[1024];
				Int32 count = 0;
				try{
					// The loop drains only bytes that have already arrived, so a message still in
					// transit may be split across calls. If nothing is waiting, the result is an
					// empty string.
					while (stream.DataAvailable) {
						count = stream.Read (recv_data, 0, recv_data.Length);	
						myCompleteMessage.AppendFormat ("{0}", Encoding.ASCII.GetString (recv_data, 0, count));
					}	
				}
				catch(Exception e){
				}
				response = myCompleteMessage.ToString ();
			}
			return response;
		}
	}
}
