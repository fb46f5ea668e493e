// Stand-in for UnityEngine.Resources (the Unity engine can't run here): an asset of that name
// when the Resources folder beside the program has a file of that name.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new() =>
            File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path)) ? new T { name = path } : null;
    }
}
