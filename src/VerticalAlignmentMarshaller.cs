/*
 * Serializes a VerticalAlignment as its four-byte integer value: SizeOf reports the 4 bytes Encode
 * writes, and Decode casts any integer it reads without checking it.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Renderobjects {
	public static class VerticalAlignmentMarshaller {

		public static int SizeOf(VerticalAlignment value) {
			return 4;
		}

		public static void Encode(BinaryWriter toSend, VerticalAlignment value, ConnectionHandler ch) {
			toSend.Write((int) value);
		}

		public static VerticalAlignment Decode(BinaryReader data, ConnectionHandler ch) {
			return (VerticalAlignment) data.ReadInt32();
		}

	}

}
