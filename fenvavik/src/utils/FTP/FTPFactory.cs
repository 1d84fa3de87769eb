using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace fenvavik.utils.FTP
{
	/// <summary>
	/// FTP client (RFC 959) over one control connection: binary type, passive data connections,
	/// uploads that can resume a partial remote file, and progress reported in bytes.
	/// login connects and returns to the remote folder of the last setRemotePath or chdir, so a
	/// connection closed between two files goes on in the same folder; a chdir to the folder it
	/// is already in does nothing. A command the server refuses throws an IOException with the
	/// server's reply.
	/// </summary>
	public class FTPFactory
	{
		public delegate void OnUploadProgress(int bytes, string file);
		/// <summary>
		/// Raised after each block of an upload with the bytes of that block
		/// </summary>
		public event OnUploadProgress OnUploadFile;

		private string remoteHost = "localhost";
		private string remotePath = ".";
		private string remoteUser = "anonymous";
		private string remotePass = "";
		private int remotePort = 21;
		private int timeout = 0;
		private bool logined = false;
		private TcpClient client;
		private StreamReader reader;
		private int retValue;
		private string reply;

		public FTPFactory()
		{
		}

		public void setRemoteHost(string host) { remoteHost = host; }
		public string getRemoteHost() { return remoteHost; }
		public void setRemotePort(int port) { remotePort = port; }
		public int getRemotePort() { return remotePort; }
		public void setRemoteUser(string user) { remoteUser = user; }
		public string getRemoteUser() { return remoteUser; }
		public void setRemotePass(string pass) { remotePass = pass; }
		public string getRemotePass() { return remotePass; }
		public void setRemotePath(string path) { remotePath = path; }

		/// <summary>
		/// Send and receive time-out of the sockets in ms (0: none)
		/// </summary>
		public void setSocketTimeOut(int ms)
		{
			timeout = ms;
			if (client != null)
			{
				client.SendTimeout = ms;
				client.ReceiveTimeout = ms;
			}
		}

		public void login()
		{
			close();
			client = new TcpClient(remoteHost, remotePort);
			setSocketTimeOut(timeout);
			reader = new StreamReader(client.GetStream(), Encoding.UTF8);
			readReply();
			if (retValue != 220)
				fail();
			sendCommand("USER " + remoteUser);
			if (retValue == 331)
				sendCommand("PASS " + remotePass);
			if (retValue != 230)
				fail();
			sendCommand("TYPE I");
			if (retValue != 200)
				fail();
			logined = true;
			if (remotePath != ".")
			{
				sendCommand("CWD " + remotePath);
				if (retValue != 250)
					fail();
			}
		}

		public void chdir(string dirName)
		{
			if (dirName == "." || (logined && dirName == remotePath))
				return;
			if (!logined)
				login();
			sendCommand("CWD " + dirName);
			if (retValue != 250)
				fail();
			remotePath = dirName;
		}

		/// <summary>
		/// Creates a remote folder; throws when it exists already
		/// </summary>
		public void mkdir(string dirName)
		{
			command("MKD " + dirName, 257);
		}

		public void rmdir(string dirName)
		{
			command("RMD " + dirName, 250);
		}

		public void deleteRemoteFile(string fileName)
		{
			command("DELE " + fileName, 250);
		}

		/// <summary>
		/// Uploads a file into the current remote folder under its own name. With resume, a
		/// shorter remote file of that name is completed from its size on; otherwise the remote
		/// file is replaced.
		/// </summary>
		public void upload(string fileName, bool resume)
		{
			if (!logined)
				login();
			string name = Path.GetFileName(fileName);
			FileStream input = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			try
			{
				long offset = 0;
				if (resume)
				{
					sendCommand("SIZE " + name);
					if (retValue == 213)
						offset = long.Parse(reply.Substring(4).Trim());
					if (offset > input.Length)
						offset = 0;
				}
				TcpClient data = openDataConnection();
				try
				{
					if (offset > 0)
					{
						sendCommand("REST " + offset);
						if (retValue != 350)
							offset = 0;
					}
					input.Seek(offset, SeekOrigin.Begin);
					sendCommand("STOR " + name);
					if (retValue != 125 && retValue != 150)
						fail();
					NetworkStream output = data.GetStream();
					byte[] buffer = new byte[8192];
					int bytes;
					while ((bytes = input.Read(buffer, 0, buffer.Length)) > 0)
					{
						output.Write(buffer, 0, bytes);
						if (OnUploadFile != null)
							OnUploadFile(bytes, fileName);
					}
				}
				finally
				{
					data.Close();
				}
				readReply();
				if (retValue != 226 && retValue != 250)
					fail();
			}
			finally
			{
				input.Close();
			}
		}

		/// <summary>
		/// Says goodbye and closes the connection; does nothing when there is none
		/// </summary>
		public void close()
		{
			if (client == null)
				return;
			try
			{
				if (logined)
					sendCommand("QUIT");
			}
			catch (Exception)
			{
			}
			finally
			{
				client.Close();
				client = null;
				logined = false;
			}
		}

		private void command(string cmd, int expected)
		{
			if (!logined)
				login();
			sendCommand(cmd);
			if (retValue != expected)
				fail();
		}

		/// <summary>
		/// PASV: the server names the address (h1,h2,h3,h4,p1,p2) to connect the data socket to
		/// </summary>
		private TcpClient openDataConnection()
		{
			sendCommand("PASV");
			if (retValue != 227)
				fail();
			string[] parts = reply.Substring(reply.IndexOf('(') + 1).Split(')')[0].Split(',');
			string host = parts[0] + "." + parts[1] + "." + parts[2] + "." + parts[3];
			int port = int.Parse(parts[4]) * 256 + int.Parse(parts[5]);
			TcpClient data = new TcpClient(host, port);
			data.SendTimeout = timeout;
			data.ReceiveTimeout = timeout;
			return data;
		}

		private void sendCommand(string cmd)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(cmd + "\r\n");
			client.GetStream().Write(bytes, 0, bytes.Length);
			readReply();
		}

		/// <summary>
		/// Reads one reply, skipping the lines of a multi-line one ("xyz-" ... "xyz ")
		/// </summary>
		private void readReply()
		{
			string line = readLine();
			if (line.Length > 3 && line[3] == '-')
			{
				string end = line.Substring(0, 3) + " ";
				while (!line.StartsWith(end))
					line = readLine();
			}
			reply = line;
			retValue = int.Parse(line.Substring(0, 3));
		}

		private string readLine()
		{
			string line = reader.ReadLine();
			if (line == null)
				throw new IOException("FTP connection closed by " + remoteHost);
			return line;
		}

		private void fail()
		{
			throw new IOException(reply);
		}
	}
}
