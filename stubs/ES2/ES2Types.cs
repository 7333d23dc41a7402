// Stand-in for Easy Save 2's ES2Types namespace: DebugEngine.cs imports it and uses nothing from it, so it only has
// to exist. The built-in ES2Types of this stand-in are in the global namespace (ES2BuiltInTypes.cs).
namespace ES2Types
{
}
