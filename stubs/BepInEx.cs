// Stand-in for the BepInEx loader.
namespace BepInEx
{
    public class BepInPlugin : System.Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
        }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected ManualLogSource Logger = new();
    }

    // The loader's log goes to the console.
    public class ManualLogSource
    {
        public void LogInfo(object data) => System.Console.WriteLine(data);
    }
}
