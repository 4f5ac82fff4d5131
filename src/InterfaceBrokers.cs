/*
 * Implements IInterfaceBrokers with no members of its own and an empty constructor.
 */
namespace Ixvera.IFace.Renderobjects {
	public class InterfaceBrokers : IInterfaceBrokers {
		public InterfaceBrokers() {
		}
	}

}
