/*
 * Box holds an axis-aligned rectangle as four doubles and compares by value. BoxMarshaller writes
 * and reads those doubles in the fixed order MinX, MinY, MaxX, MaxY. The stream carries no field
 * names, so Decode must keep exactly the order Encode uses.
 */
using System.IO;
using System.Text;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Renderobjects {
	/// <summary>
	///   Represents a box.
	/// </summary>
	public class Box {

		public double MinX {get; set;}

		public double MinY {get; set;}

		public double MaxX {get; set;}

		public double MaxY {get; set;}

		public Box() {

		}

		public Box(Box orig) {
			this.MinX = orig.MinX;
			this.MinY = orig.MinY;
			this.MaxX = orig.MaxX;
			this.MaxY = orig.MaxY;
		}

		/// <summary>
		/// The four hashes are combined with XOR, so a box with MinX=1, MinY=2 hashes the same as
		/// one with MinX=2, MinY=1, but equality still tells them apart.
		/// </summary>
		public override int GetHashCode() {
			int res = 0;
			res ^= this.MinX.GetHashCode();
			res ^= this.MinY.GetHashCode();
			res ^= this.MaxX.GetHashCode();
			res ^= this.MaxY.GetHashCode();
			return res;
		}

		public override bool Equals(object obj) {
			return obj is Box && this == (Box)obj;
		}

		/// <summary>
		/// The reference check covers the case where both are null, and casting to object keeps the
		/// null tests from recursing into this operator.
		/// </summary>
		public static bool operator ==(Box lhs, Box rhs) {
			if (object.ReferenceEquals(lhs, rhs))
				return true;
			if (((object)lhs == null) || ((object)rhs == null))
				return false;
			// Uses double equality, so a NaN coordinate makes two separate boxes unequal even when
			// one was copied from the other.
			return true
				&& lhs.MinX == rhs.MinX
				&& lhs.MinY == rhs.MinY
				&& lhs.MaxX == rhs.MaxX
				&& lhs.MaxY == rhs.MaxY;
		}

		public static bool operator !=(Box lhs, Box rhs) {
			return !(lhs == rhs);
		}

		public override string ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("Box");
			sb.Append("; min_x=");
			sb.Append(this.MinX.ToString());
			sb.Append("; min_y=");
			sb.Append(this.MinY.ToString());
			sb.Append("; max_x=");
			sb.Append(this.MaxX.ToString());
			sb.Append("; max_y=");
			sb.Append(this.MaxY.ToString());
			return sb.ToString();
		}

	}

	public static class BoxMarshaller {

		/// <summary>
		/// Adds the sizes of the four doubles, in the same order Encode writes them.
		/// </summary>
		public static int SizeOf(Box value) {
			return 0
					 + DoubleMarshaller.SizeOf(value.MinX)
					 + DoubleMarshaller.SizeOf(value.MinY)
					 + DoubleMarshaller.SizeOf(value.MaxX)
					 + DoubleMarshaller.SizeOf(value.MaxY);
		}

		public static void Encode(BinaryWriter toSend, Box item, ConnectionHandler ch, IInterfaceBrokers brokers) {
			DoubleMarshaller.Encode(toSend, item.MinX, ch);
			DoubleMarshaller.Encode(toSend, item.MinY, ch);
			DoubleMarshaller.Encode(toSend, item.MaxX, ch);
			DoubleMarshaller.Encode(toSend, item.MaxY, ch);
		}

		public static Box Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers) {
			// Object initializer assignments run in the order written, which keeps the reads
			// aligned with Encode.
			return new Box{
				MinX = DoubleMarshaller.Decode(data, ch),
				MinY = DoubleMarshaller.Decode(data, ch),
				MaxX = DoubleMarshaller.Decode(data, ch),
				MaxY = DoubleMarshaller.Decode(data, ch),
			};
		}

	}

}
