/*
 * Serializes a HorizontalAlignment as its four-byte integer value: SizeOf reports the 4 bytes
 * Encode writes, and Decode casts any integer it reads without checking it.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Renderobjects {
	public static class HorizontalAlignmentMarshaller {

		public static int SizeOf(HorizontalAlignment value) {
			return 4;
		}

		public static void Encode(BinaryWriter toSend, HorizontalAlignment value, ConnectionHandler ch) {
			toSend.Write((int) value);
		}

		public static HorizontalAlignment Decode(BinaryReader data, ConnectionHandler ch) {
			return (HorizontalAlignment) data.ReadInt32();
		}

	}

}
