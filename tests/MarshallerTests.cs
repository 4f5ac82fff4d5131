/*
 * Checks the render-object marshallers and value semantics with xUnit. Three facts pass a value
 * through RoundTrip, which requires SizeOf to match the bytes written and Decode to use them all,
 * then compare the decoded copy. The other facts check a refused null TextBox and the enum wire
 * size. One shared handler and broker set goes to every call.
 */
using System;
using System.IO;
using Ixvera.IFace.Renderobjects;
using Ixvera.Proglibs.Ipc2;
using Xunit;

public class MarshallerTests {

	static readonly ConnectionHandler ch = new ConnectionHandler();
	static readonly InterfaceBrokers brokers = new InterfaceBrokers();

	// Encodes value, checks that SizeOf equals the bytes written, and decodes them again.
	static T RoundTrip<T>(T value, Func<T, int> sizeOf, Action<BinaryWriter, T, ConnectionHandler, IInterfaceBrokers> encode, Func<BinaryReader, ConnectionHandler, IInterfaceBrokers, T> decode) {
		var stream = new MemoryStream();
		encode(new BinaryWriter(stream), value, ch, brokers);
		// SizeOf must give exactly the byte count Encode wrote.
		Assert.Equal(stream.Length, sizeOf(value));
		stream.Position = 0;
		T back = decode(new BinaryReader(stream), ch, brokers);
		// Ending at Length shows Decode read every written byte and no more, so the fields read
		// match the fields written.
		Assert.Equal(stream.Length, stream.Position);
		return back;
	}

	static Box NewBox() {
		return new Box { MinX = 1, MinY = 2, MaxX = 3, MaxY = 4 };
	}

	[Fact]
	public void BoxRoundTripsInFieldOrderAndEqualBoxesHashAlike() {
		var box = NewBox();
		var back = RoundTrip(box, BoxMarshaller.SizeOf, BoxMarshaller.Encode, BoxMarshaller.Decode);
		Assert.True(back == box);
		Assert.Equal(box.GetHashCode(), back.GetHashCode());

		var stream = new MemoryStream();
		BoxMarshaller.Encode(new BinaryWriter(stream), box, ch, brokers);
		stream.Position = 0;
		var reader = new BinaryReader(stream);
		// Box goes out as four 8-byte doubles in field order MinX, MinY, MaxX, MaxY. NewBox's
		// distinct values 1 to 4 make any reordering visible.
		Assert.Equal(new[] { 1.0, 2.0, 3.0, 4.0 }, new[] { reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble() });

		var copy = new Box(box) { MaxY = 5 };
		Assert.True(copy != box);
		Assert.False(box.Equals(copy));
	}

	[Fact]
	public void TextParamsRoundTripsAndCopiesItsBox() {
		var text = new TextParams { Text = "Hi", TextBox = NewBox(), VerticalAlignment = VerticalAlignment.Bottom, HorizontalAlignment = HorizontalAlignment.Right, Font = "Serif", FontSize = 9 };
		var back = RoundTrip(text, TextParamsMarshaller.SizeOf, TextParamsMarshaller.Encode, TextParamsMarshaller.Decode);
		Assert.Equal(text, back);
		Assert.Equal(text.GetHashCode(), back.GetHashCode());

		var copy = new TextParams(text);
		// The copy constructor must give the copy its own TextBox: setting the copy's MaxX to 10
		// leaves the original's at 3, and the two then differ.
		Assert.NotSame(text.TextBox, copy.TextBox);
		copy.TextBox.MaxX = 10;
		Assert.Equal(3, text.TextBox.MaxX);
		Assert.NotEqual(text, copy);
	}

	[Fact]
	public void TextParamsWithNullBoxIsRefusedBeforeBoxBytes() {
		var text = new TextParams { Text = "Hi", TextBox = null };
		var stream = new MemoryStream();
		var error = Assert.ThrowsAny<Exception>(() => TextParamsMarshaller.Encode(new BinaryWriter(stream), text, ch, brokers));
		Assert.Contains("'item.TextBox'", error.Message);
		// Text goes first, as 4 count bytes plus 2 for "Hi". The null TextBox fails before any box
		// double is written, so only those 6 bytes remain.
		Assert.Equal(StringMarshaller.SizeOf("Hi"), stream.Length);
	}

	[Fact]
	public void PageNumberSettingsSendsFontAndFontSizeBehindPresenceFlags() {
		// An empty Font and a zero FontSize still count as present after decoding, while a null
		// Suffix comes back null.
		var full = new PageNumberSettings { StartingNumber = 3, Location = PageNumberLocation.TopRight, Prefix = "p.", Suffix = null, Font = "", FontSize = 0 };
		var back = RoundTrip(full, PageNumberSettingsMarshaller.SizeOf, PageNumberSettingsMarshaller.Encode, PageNumberSettingsMarshaller.Decode);
		Assert.Equal(full, back);
		Assert.True(back.HasFont && back.HasFontSize);
		Assert.Null(back.Suffix);

		// Leaving Font and FontSize unset clears both flags. ToString shows the missing values as
		// 'none', and the settings are no longer equal to the full ones.
		var bare = new PageNumberSettings { StartingNumber = 3, Location = PageNumberLocation.TopRight };
		back = RoundTrip(bare, PageNumberSettingsMarshaller.SizeOf, PageNumberSettingsMarshaller.Encode, PageNumberSettingsMarshaller.Decode);
		Assert.Equal(bare, back);
		Assert.False(back.HasFont || back.HasFontSize);
		Assert.NotEqual(full, bare);
		Assert.Contains("font='none'", back.ToString());
		Assert.Contains("font_size='none'", back.ToString());
	}

	[Fact]
	public void EnumIsSentAsFourBytesAndAnyIntDecodes() {
		var stream = new MemoryStream();
		// An int cast to the enum goes out as 4 bytes, and 42 decodes back as 42.
		BitmapColorTypeMarshaller.Encode(new BinaryWriter(stream), (BitmapColorType) 42, ch);
		Assert.Equal(4, stream.Length);
		Assert.Equal(4, BitmapColorTypeMarshaller.SizeOf(BitmapColorType.Cmyk));
		stream.Position = 0;
		Assert.Equal((BitmapColorType) 42, BitmapColorTypeMarshaller.Decode(new BinaryReader(stream), ch));
	}

}
