/// <summary>
/// Holds ModuleName, a constant string naming this module.
/// </summary>
struct Defines {

	public const string ModuleName = "RENDEROBJECTS";

}
