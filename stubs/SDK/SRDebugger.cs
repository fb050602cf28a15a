// Stand-in for the SRDebugger plugin: the scripts only have `using SRDebugger;` (PayScripts), and a
// namespace exists only while it holds a type, so it holds this empty one.
namespace SRDebugger
{
	public static class SRDebuggerStandIn
	{
	}
}
