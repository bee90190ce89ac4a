// Stand-in for the Unity engine, which no registry serves: the library only names its namespace.
namespace UnityEngine
{
    internal static class Stub
    {
    }
}
