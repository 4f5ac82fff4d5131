namespace Ixvera.IFace.Renderobjects {
	/// <summary>
	/// The brokers that every Encode and Decode hands on to nested marshallers; the render objects
	/// call no member on it.
	/// </summary>
	public interface IInterfaceBrokers {
	}

}
