/*
 * Serializes a PageNumberLocation as its four-byte integer value: SizeOf reports the 4 bytes
 * Encode writes, and Decode casts any integer it reads without checking it.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Renderobjects {
	public static class PageNumberLocationMarshaller {

		public static int SizeOf(PageNumberLocation value) {
			return 4;
		}

		public static void Encode(BinaryWriter toSend, PageNumberLocation value, ConnectionHandler ch) {
			toSend.Write((int) value);
		}

		public static PageNumberLocation Decode(BinaryReader data, ConnectionHandler ch) {
			return (PageNumberLocation) data.ReadInt32();
		}

	}

}
