/*
 * Builds a TextParams and a PageNumberSettings and encodes each into its own MemoryStream. It
 * prints the bytes written beside the marshaller's SizeOf, then rewinds, decodes and prints the
 * result with whether == finds it equal to the original.
 */
using System;
using System.IO;
using Ixvera.IFace.Renderobjects;
using Ixvera.Proglibs.Ipc2;

// A caller's part: build render objects, send each as bytes and read it back.
class Program {

	static void Main() {
		var ch = new ConnectionHandler();
		var brokers = new InterfaceBrokers();

		var text = new TextParams {
			Text = "Hello",
			TextBox = new Box { MinX = 0, MinY = 0, MaxX = 0.2, MaxY = 0.05 },
			VerticalAlignment = VerticalAlignment.Middle,
			HorizontalAlignment = HorizontalAlignment.Center,
			Font = "Arial",
			FontSize = 12,
		};
		var stream = new MemoryStream();
		TextParamsMarshaller.Encode(new BinaryWriter(stream), text, ch, brokers);
		Console.WriteLine("TextParams: " + stream.Length + " bytes written, SizeOf " + TextParamsMarshaller.SizeOf(text));
		// Encode leaves the position after the written bytes; without rewinding, Decode would
		// start past them and hit the end of the stream.
		stream.Position = 0;
		var textBack = TextParamsMarshaller.Decode(new BinaryReader(stream), ch, brokers);
		Console.WriteLine(textBack + "; equal: " + (textBack == text));

		var pages = new PageNumberSettings {
			StartingNumber = 1,
			Location = PageNumberLocation.BottomCenter,
			Prefix = "Page ",
			FontSize = 10,
		};
		// A fresh stream keeps the page settings' bytes apart from the text's, so Length counts
		// them alone.
		stream = new MemoryStream();
		PageNumberSettingsMarshaller.Encode(new BinaryWriter(stream), pages, ch, brokers);
		Console.WriteLine("PageNumberSettings: " + stream.Length + " bytes written, SizeOf " + PageNumberSettingsMarshaller.SizeOf(pages));
		stream.Position = 0;
		var pagesBack = PageNumberSettingsMarshaller.Decode(new BinaryReader(stream), ch, brokers);
		Console.WriteLine(pagesBack + "; equal: " + (pagesBack == pages));
	}

}
