// Stand-in for the handheld's binary file library: raw bytes on a stream.
using System.IO;

namespace BinaryFile
{
	public class BinaryFile
	{
		readonly Stream stream;

		public BinaryFile(Stream stream, bool unused)
		{
			this.stream = stream;
		}

		/// <summary>Reads up to count bytes; 0 at the end of the stream.</summary>
		public int ReadBytes(byte[] buffer, int count)
		{
			return stream.Read(buffer, 0, count);
		}

		public void WriteBytes(byte[] buffer, int index, int count)
		{
			stream.Write(buffer, index, count);
		}
	}
}
