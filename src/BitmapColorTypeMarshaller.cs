/*
 * Serializes a BitmapColorType as its four-byte integer value, so SizeOf reports the 4 bytes
 * Encode writes.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Renderobjects {
	public static class BitmapColorTypeMarshaller {

		public static int SizeOf(BitmapColorType value) {
			return 4;
		}

		public static void Encode(BinaryWriter toSend, BitmapColorType value, ConnectionHandler ch) {
			toSend.Write((int) value);
		}

		public static BitmapColorType Decode(BinaryReader data, ConnectionHandler ch) {
			// Any integer read is cast as it is, even one that matches none of the enum's members.
			return (BitmapColorType) data.ReadInt32();
		}

	}

}
