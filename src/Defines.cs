using Ixvera.Proglibs.Ipc2;
using Ixvera.IFace.Renderobjects;

/// <summary>
/// Declared outside the namespace, so it is referenced by its plain name.
/// </summary>
struct Defines {

	public const string ModuleName = "RENDEROBJECTS";

}
