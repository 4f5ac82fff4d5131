using System.IO;
using System.Text;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Renderobjects {
	/// <summary>
	///   Represents parameters used to create a text. If no font is specified
	///   by the caller, the calling environment should use some implementation
	///   defined font. If no font size is specified the calling environment
	///   should use implementation defined values.
	/// </summary>
	public class TextParams {

		/// <summary>
		///   The text string to be rendered.
		/// </summary>
		public string Text {get; set;} = "";

		/// <summary>
		///   The outer bounding box of the text. This box is coded in meters
		///   coordinates, i.e., 2.0 means two meters. The value of the 2D vector
		///   comes from the placement transform given alongside of Text, that is:
		///   (0,0) means the origin (0,0) in the coordinate system of the destination
		///   of the placement transform. (10,3) means the same as: translate to
		///   (0,0) then apply the placement transform. The element MinX and
		///   MinY will most likely be zero since alignment will be less meaningful.
		///   The box must have MaxX &gt; MinX and MaxY &gt; MinY.
		/// </summary>
		public Box TextBox {get; set;} = new Box();

		/// <summary>
		///   The vertical alignment of the text rendered inside the destination
		///   bounds of placement: Top, Middle or Bottom, e.g, if Bottom, the
		///   rendering starts from the bottom, so that there'll be no space between
		///   the bottom of the text and the bottom border of the destination
		///   bounds.
		/// </summary>
		public VerticalAlignment VerticalAlignment {get; set;}

		/// <summary>
		///   The horizontal alignment of the text rendered inside the destination
		///   bounds of placement: Left, Center or Right, e.g, if Right, the
		///   rendering starts from the destination bounds right border and the
		///   text is rendered rightwards.
		/// </summary>
		public HorizontalAlignment HorizontalAlignment {get; set;}

		/// <summary>
		///   The name of the font. If an empty font name is given, the calling
		///   environment should use some implementation defined font.
		/// </summary>
		public string Font {get; set;} = "";

		/// <summary>
		///   The font size, where 0 means automatic selection of the largest size
		///   that fits the given bounds.
		/// </summary>
		public int FontSize {get; set;}

		public TextParams() {

		}

		/// <summary>
		/// Deep-copies TextBox so the copy and the original never share a mutable Box; a null box
		/// stays null.
		/// </summary>
		public TextParams(TextParams orig) {
			this.Text = orig.Text;
			this.TextBox = orig.TextBox == null ? null : new Box(orig.TextBox);
			this.VerticalAlignment = orig.VerticalAlignment;
			this.HorizontalAlignment = orig.HorizontalAlignment;
			this.Font = orig.Font;
			this.FontSize = orig.FontSize;
		}

		public override int GetHashCode() {
			int res = 0;
			res ^= this.Text == null ? 0 : this.Text.GetHashCode();
			// Uses Box.GetHashCode, so boxes with equal coordinates give equal hashes, which
			// matches the == comparison below.
			res ^= this.TextBox == null ? 0 : this.TextBox.GetHashCode();
			res ^= this.VerticalAlignment.GetHashCode();
			res ^= this.HorizontalAlignment.GetHashCode();
			res ^= this.Font == null ? 0 : this.Font.GetHashCode();
			res ^= this.FontSize.GetHashCode();
			return res;
		}

		public override bool Equals(object obj) {
			return obj is TextParams && this == (TextParams)obj;
		}

		public static bool operator ==(TextParams lhs, TextParams rhs) {
			if (object.ReferenceEquals(lhs, rhs))
				return true;
			if (((object)lhs == null) || ((object)rhs == null))
				return false;
			return true
				&& lhs.Text == rhs.Text
				&& lhs.TextBox == rhs.TextBox
				&& lhs.VerticalAlignment == rhs.VerticalAlignment
				&& lhs.HorizontalAlignment == rhs.HorizontalAlignment
				&& lhs.Font == rhs.Font
				&& lhs.FontSize == rhs.FontSize;
		}

		public static bool operator !=(TextParams lhs, TextParams rhs) {
			return !(lhs == rhs);
		}

		public override string ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("TextParams");
			if (this.Text != null) {
				sb.Append("; text=");
				sb.Append(this.Text);
			} else {
				sb.Append("; text='none'");
			}
			if (this.TextBox != null) {
				sb.Append("; text_box=");
				sb.Append(this.TextBox.ToString());
			} else {
				sb.Append("; text_box='none'");
			}
			sb.Append("; vertical_alignment=");
			sb.Append(this.VerticalAlignment.ToString());
			sb.Append("; horizontal_alignment=");
			sb.Append(this.HorizontalAlignment.ToString());
			if (this.Font != null) {
				sb.Append("; font=");
				sb.Append(this.Font);
			} else {
				sb.Append("; font='none'");
			}
			sb.Append("; font_size=");
			sb.Append(this.FontSize.ToString());
			return sb.ToString();
		}

	}

	/// <summary>
	/// TextParams has no optional fields, so every field is always written and the size never
	/// includes a presence byte.
	/// </summary>
	public static class TextParamsMarshaller {

		public static int SizeOf(TextParams value) {
			return 0
					 + StringMarshaller.SizeOf(value.Text)
					 + BoxMarshaller.SizeOf(value.TextBox)
					 + VerticalAlignmentMarshaller.SizeOf(value.VerticalAlignment)
					 + HorizontalAlignmentMarshaller.SizeOf(value.HorizontalAlignment)
					 + StringMarshaller.SizeOf(value.Font)
					 + IntMarshaller.SizeOf(value.FontSize);
		}

		public static void Encode(BinaryWriter toSend, TextParams item, ConnectionHandler ch, IInterfaceBrokers brokers) {
			StringMarshaller.Encode(toSend, item.Text, ch);
			// TextBox is required on the wire, and a null value is reported here before any box
			// bytes are written.
			Dus.Assert(item.TextBox != null, "Marshalling error: Non-optional element 'item.TextBox' in struct 'TextParams' is null!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_Win32\\interfaces\\InterMediates\\renderobjects.ifcodegen\\generated\\cs2\\renderobjects\\csharp2\\src\\TextParamsMarshaller.cs", 38, "Encode");
			BoxMarshaller.Encode(toSend, item.TextBox, ch, brokers);
			VerticalAlignmentMarshaller.Encode(toSend, item.VerticalAlignment, ch);
			HorizontalAlignmentMarshaller.Encode(toSend, item.HorizontalAlignment, ch);
			// Font is sent even when empty; an empty name, not null, is what asks for the default
			// font.
			StringMarshaller.Encode(toSend, item.Font, ch);
			IntMarshaller.Encode(toSend, item.FontSize, ch);
		}

		public static TextParams Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers) {
			// Decode never produces a null TextBox, although a copy constructed from a null box
			// can hold one.
			return new TextParams{
				Text = StringMarshaller.Decode(data, ch),
				TextBox = BoxMarshaller.Decode(data, ch, brokers),
				VerticalAlignment = VerticalAlignmentMarshaller.Decode(data, ch),
				HorizontalAlignment = HorizontalAlignmentMarshaller.Decode(data, ch),
				Font = StringMarshaller.Decode(data, ch),
				FontSize = IntMarshaller.Decode(data, ch),
			};
		}

	}

}
