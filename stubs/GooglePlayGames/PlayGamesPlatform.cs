// A plain stand-in for the Google Play Games plugin (sign-in and cloud save), written for ColorBox; not Google's code.
// Signing in succeeds with a local player once the platform is activated; the cloud save keeps bytes under a name
// in a folder apart from the local save ("cloud" under Application.persistentDataPath).
using System.IO;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static bool DebugLogEnabled;
        public static bool Activated;

        public static void Activate()
        {
            Activated = true;
        }
    }

    public static class CloudSave
    {
        static string Folder
        {
            get { return Path.Combine(UnityEngine.Application.persistentDataPath, "cloud"); }
        }

        public static void Write(string name, byte[] data)
        {
            if (!UnityEngine.Social.localUser.authenticated)
                return;
            Directory.CreateDirectory(Folder);
            File.WriteAllBytes(Path.Combine(Folder, name), data);
            System.Console.WriteLine("[google play] cloud save: " + name + " (" + data.Length + " bytes)");
        }

        public static byte[] Read(string name)
        {
            string file = Path.Combine(Folder, name);
            if (!UnityEngine.Social.localUser.authenticated || !File.Exists(file))
                return null;
            return File.ReadAllBytes(file);
        }
    }
}
