using System;
using System.IO;
using System.Xml.Serialization;
using fenvavik.utils.Crypto;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Stores objects as XML files and reads them back. Load throws when the file is missing,
	/// is not XML or holds an object of another type (another root element).
	/// </summary>
	public class ConfigManager
	{
		private ConfigManager()
		{
		}

		public static object Load(string path, Type type)
		{
			StreamReader reader = new StreamReader(path);
			try
			{
				return new XmlSerializer(type).Deserialize(reader);
			}
			finally
			{
				reader.Close();
			}
		}

		/// <summary>
		/// Reads a file written encrypted with the crypt word (see CryptManager).
		/// </summary>
		public static object Load(string path, string cryptWord, Type type)
		{
			byte[] data = CryptManager.Decrypt(File.ReadAllBytes(path), cryptWord);
			return new XmlSerializer(type).Deserialize(new MemoryStream(data));
		}

		public static void Save(string path, object obj)
		{
			StreamWriter writer = new StreamWriter(path);
			try
			{
				new XmlSerializer(obj.GetType()).Serialize(writer, obj);
			}
			finally
			{
				writer.Close();
			}
		}
	}
}
