// Stand-in for UnityEngine.Debug (the Unity engine can't run here): the console is standard output.
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }
}
