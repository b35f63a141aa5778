// Stand-in for Unity's application, screen, time and input services, driven by the console player.
namespace UnityEngine
{
    public enum RuntimePlatform { OSXWebPlayer, WindowsWebPlayer, LinuxPlayer }

    public static class Application
    {
        /// <summary>The console player is a desktop player.</summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

        /// <summary>Loads the scene at the end of the frame; an unknown name is reported and loads nothing.</summary>
        public static void LoadLevel(string name) => Player.LoadLevel(name);

        public static void Quit() => Player.quit = true;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 768;
        public static bool fullScreen { get; private set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    /// <summary>Game time: each frame of the player advances it by a fixed step.</summary>
    public static class Time
    {
        public static float time => (float)Player.time;
        public static float timeSinceLevelLoad => (float)(Player.time - Player.levelStart);
    }

    public static class Input
    {
        /// <summary>In pixels, origin bottom left.</summary>
        public static Vector3 mousePosition { get; internal set; }
    }

    public class Event
    {
        public static Event current { get; } = new Event();

        /// <summary>In GUI pixels, origin top left.</summary>
        public Vector2 mousePosition => new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
    }

    public static class Debug
    {
        /// <summary>The player keeps no log.</summary>
        public static void Log(object message) { }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
