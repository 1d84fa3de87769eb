using System;
using System.IO;

namespace fenvavik.utils.Diagnostic
{
	/// <summary>
	/// Write-only stream that appends to a file. When a write would take the file past maxsize,
	/// the file becomes the first backup (name.1, older ones shift to name.2 ...) and a new file
	/// is started; at most maxfiles files, the current one included, are kept.
	/// </summary>
	public class FileStreamWithBackup : Stream
	{
		string path;
		int maxsize;
		int maxfiles;
		FileMode mode;
		FileShare share;
		FileStream stream;

		public FileStreamWithBackup(string path, int maxsize, int maxfiles, FileMode mode, FileShare share)
		{
			this.path = path;
			this.maxsize = maxsize;
			this.maxfiles = maxfiles;
			this.mode = mode;
			this.share = share;
			Open();
		}

		void Open()
		{
			stream = new FileStream(path, mode, FileAccess.Write, share);
			stream.Seek(0, SeekOrigin.End);
		}

		void Backup()
		{
			stream.Close();
			if (maxfiles > 1)
			{
				if (File.Exists(path + "." + (maxfiles - 1)))
					File.Delete(path + "." + (maxfiles - 1));
				for (int i = maxfiles - 2; i >= 1; i--)
				{
					if (File.Exists(path + "." + i))
						File.Move(path + "." + i, path + "." + (i + 1));
				}
				File.Move(path, path + ".1");
			}
			else
				File.Delete(path);
			Open();
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (stream.Length > 0 && stream.Length + count > maxsize)
				Backup();
			stream.Write(buffer, offset, count);
		}

		public override void Flush()
		{
			stream.Flush();
		}

		public override void Close()
		{
			stream.Close();
			base.Close();
		}

		public override bool CanRead { get { return false; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return stream.CanWrite; } }
		public override long Length { get { return stream.Length; } }
		public override long Position
		{
			get { return stream.Position; }
			set { throw new NotSupportedException(); }
		}
		public override int Read(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}
		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}
		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}
	}
}
