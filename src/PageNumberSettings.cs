using System.IO;
using System.Text;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Renderobjects {
	/// <summary>
	///   The PageNumberSettings contains information about how to insert page
	///   numbers.
	/// </summary>
	public class PageNumberSettings {

		/// <summary>
		///   The first page number to use.
		/// </summary>
		public int StartingNumber {get; set;}

		/// <summary>
		///   The location of the page number, e.g. at the top, center of the
		///   page.
		/// </summary>
		public PageNumberLocation Location {get; set;}

		/// <summary>
		///   The optional text before the page number.
		/// </summary>
		public string Prefix {get; set;} = "";

		/// <summary>
		///   The optional text after the page number.
		/// </summary>
		public string Suffix {get; set;} = "";

		/// <summary>
		/// True only when Font is non-null; an empty string still counts as present and is sent as
		/// such.
		/// </summary>
		public bool HasFont {
			get { return Font != null; }
		}

		/// <summary>
		///   The name of the font the page number text is rendered with. If not
		///   specified, the calling environment should select an implementation
		///   defined font.
		/// </summary>
		public string Font {get; set;}

		/// <summary>
		/// True only when FontSize holds a value, which is distinct from 0 meaning automatic size.
		/// </summary>
		public bool HasFontSize {
			get { return FontSize != null; }
		}

		/// <summary>
		///   The font size the page number text is rendered with, the value 0 implying
		///   automatic calculation of the font size.
		/// </summary>
		public int? FontSize {get; set;}

		public PageNumberSettings() {

		}

		/// <summary>
		/// Shallow copy; every field is a value type, a string or a nullable, so no nested object
		/// is shared.
		/// </summary>
		public PageNumberSettings(PageNumberSettings orig) {
			this.StartingNumber = orig.StartingNumber;
			this.Location = orig.Location;
			this.Prefix = orig.Prefix;
			this.Suffix = orig.Suffix;
			this.Font = orig.Font;
			this.FontSize = orig.FontSize;
		}

		/// <summary>
		/// XOR of field hashes, so settings whose field hashes cancel may collide; equal objects
		/// still hash alike.
		/// </summary>
		public override int GetHashCode() {
			int res = 0;
			res ^= this.StartingNumber.GetHashCode();
			res ^= this.Location.GetHashCode();
			res ^= this.Prefix == null ? 0 : this.Prefix.GetHashCode();
			res ^= this.Suffix == null ? 0 : this.Suffix.GetHashCode();
			res ^= this.Font == null ? 0 : this.Font.GetHashCode();
			res ^= this.FontSize == null ? 0 : this.FontSize.GetHashCode();
			return res;
		}

		public override bool Equals(object obj) {
			// Delegates to the == operator so Equals and == cannot disagree.
			return obj is PageNumberSettings && this == (PageNumberSettings)obj;
		}

		public static bool operator ==(PageNumberSettings lhs, PageNumberSettings rhs) {
			// Covers two nulls and the same instance before any member is read.
			if (object.ReferenceEquals(lhs, rhs))
				return true;
			if (((object)lhs == null) || ((object)rhs == null))
				return false;
			// Compares strings by value and FontSize by value, with two nulls counting as equal.
			return true
				&& lhs.StartingNumber == rhs.StartingNumber
				&& lhs.Location == rhs.Location
				&& lhs.Prefix == rhs.Prefix
				&& lhs.Suffix == rhs.Suffix
				&& lhs.Font == rhs.Font
				&& lhs.FontSize == rhs.FontSize;
		}

		public static bool operator !=(PageNumberSettings lhs, PageNumberSettings rhs) {
			return !(lhs == rhs);
		}

		public override string ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("PageNumberSettings");
			sb.Append("; starting_number=");
			sb.Append(this.StartingNumber.ToString());
			sb.Append("; location=");
			sb.Append(this.Location.ToString());
			// Prefix and Suffix default to "" but may be set to null; the text form then shows
			// 'none'.
			if (this.Prefix != null) {
				sb.Append("; prefix=");
				sb.Append(this.Prefix);
			} else {
				sb.Append("; prefix='none'");
			}
			if (this.Suffix != null) {
				sb.Append("; suffix=");
				sb.Append(this.Suffix);
			} else {
				sb.Append("; suffix='none'");
			}
			if (this.Font != null) {
				sb.Append("; font=");
				sb.Append(this.Font);
			} else {
				sb.Append("; font='none'");
			}
			if (this.FontSize != null) {
				sb.Append("; font_size=");
				sb.Append(this.FontSize.ToString());
			} else {
				sb.Append("; font_size='none'");
			}
			return sb.ToString();
		}

	}

	/// <summary>
	/// Field order in SizeOf, Encode and Decode must match exactly, because the stream carries no
	/// field tags.
	/// </summary>
	public static class PageNumberSettingsMarshaller {

		public static int SizeOf(PageNumberSettings value) {
			return 0
				+ IntMarshaller.SizeOf(value.StartingNumber)
				+ PageNumberLocationMarshaller.SizeOf(value.Location)
				+ StringMarshaller.SizeOf(value.Prefix)
				+ StringMarshaller.SizeOf(value.Suffix)
				+ (1 + ((value.Font == null) ? 0 : StringMarshaller.SizeOf(value.Font)))
				+ (1 + ((value.FontSize == null) ? 0 : IntMarshaller.SizeOf(value.FontSize.Value)))
				;
		}

		public static void Encode(BinaryWriter toSend, PageNumberSettings item, ConnectionHandler ch, IInterfaceBrokers brokers) {
			IntMarshaller.Encode(toSend, item.StartingNumber, ch);
			PageNumberLocationMarshaller.Encode(toSend, item.Location, ch);
			// Prefix and Suffix have no presence flag, so a null here goes straight to
			// StringMarshaller.
			StringMarshaller.Encode(toSend, item.Prefix, ch);
			StringMarshaller.Encode(toSend, item.Suffix, ch);
			// Presence flag written as a one-byte bool before the optional value; Decode reads it
			// back with ReadBoolean.
			toSend.Write(item.Font != null);
			if (item.Font != null) {
				StringMarshaller.Encode(toSend, item.Font, ch);
			}
			toSend.Write(item.FontSize != null);
			if (item.FontSize != null) {
				IntMarshaller.Encode(toSend, item.FontSize.Value, ch);
			}
		}

		public static PageNumberSettings Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers) {
			PageNumberSettings item = new PageNumberSettings();
			item.StartingNumber = IntMarshaller.Decode(data, ch);
			item.Location = PageNumberLocationMarshaller.Decode(data, ch);
			item.Prefix = StringMarshaller.Decode(data, ch);
			item.Suffix = StringMarshaller.Decode(data, ch);
			// When a flag is false the property keeps its default, null, so HasFont and
			// HasFontSize round-trip.
			if (data.ReadBoolean()) {
				item.Font = StringMarshaller.Decode(data, ch);
			}
			if (data.ReadBoolean()) {
				item.FontSize = IntMarshaller.Decode(data, ch);
			}
			return item;
		}

	}

}
