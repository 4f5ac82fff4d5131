// Stand-in for the outside IPC library Ixvera.Proglibs.Ipc2, which no registry serves: only the
// members that this library calls. Wire form: int as 4 bytes, double as 8 bytes, a string as a
// 4-byte count of its UTF-8 bytes followed by those bytes, with null sent as count -1.
using System.IO;
using System.Text;

namespace Ixvera.Proglibs.Ipc2 {
	/// <summary>
	/// The connection that every Encode and Decode is handed; the render objects call no member on it.
	/// </summary>
	public class ConnectionHandler {
	}

	public static class IntMarshaller {

		public static int SizeOf(int value) {
			return 4;
		}

		public static void Encode(BinaryWriter toSend, int value, ConnectionHandler ch) {
			toSend.Write(value);
		}

		public static int Decode(BinaryReader data, ConnectionHandler ch) {
			return data.ReadInt32();
		}

	}

	public static class DoubleMarshaller {

		public static int SizeOf(double value) {
			return 8;
		}

		public static void Encode(BinaryWriter toSend, double value, ConnectionHandler ch) {
			toSend.Write(value);
		}

		public static double Decode(BinaryReader data, ConnectionHandler ch) {
			return data.ReadDouble();
		}

	}

	public static class StringMarshaller {

		public static int SizeOf(string value) {
			return 4 + (value == null ? 0 : Encoding.UTF8.GetByteCount(value));
		}

		public static void Encode(BinaryWriter toSend, string value, ConnectionHandler ch) {
			if (value == null) {
				toSend.Write(-1);
				return;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(value);
			toSend.Write(bytes.Length);
			toSend.Write(bytes);
		}

		public static string Decode(BinaryReader data, ConnectionHandler ch) {
			int count = data.ReadInt32();
			return count < 0 ? null : Encoding.UTF8.GetString(data.ReadBytes(count));
		}

	}

}
