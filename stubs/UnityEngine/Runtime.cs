// Stand-in for the Unity engine's runtime services, which can't be had here: screen, input, GUI
// buttons, settings, files, the web and the app's life, with only the members that the scripts and the
// example host call. Not Unity's code.
using System.IO.Compression;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Text;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier =>
            File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;

        public static string deviceModel => RuntimeInformation.OSArchitecture + " " + Environment.MachineName;

        public static string operatingSystem => RuntimeInformation.OSDescription;
    }

    // True in the frame in which the host presses or releases the key.
    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => PlayerLoop.keyDown == key;

        public static bool GetKeyUp(KeyCode key) => PlayerLoop.keyUp == key;
    }

    public enum EventType { MouseDown, MouseUp, KeyDown, KeyUp, Repaint, Layout }

    // The GUI event that OnGUI is called for; OnGUI runs once for each event of a frame.
    public class Event
    {
        public EventType type;

        public static Event current { get; internal set; }
    }

    public static class GUI
    {
        public static Color backgroundColor { get; set; } = new Color(1, 1, 1, 1);

        // Drawn in the Repaint event; true in the MouseUp event of a tap inside it; as in Unity, one
        // button takes the tap.
        public static bool Button(Rect position, Texture2D image)
        {
            if (Event.current.type == EventType.Repaint)
                PlayerLoop.buttonsDrawn.Add(image);
            if (Event.current.type != EventType.MouseUp || PlayerLoop.tap is not var (x, y) || !position.Contains(x, y))
                return false;
            PlayerLoop.tap = null;
            return true;
        }
    }

    // Kept in a file under persistentDataPath, so that a value lasts from one run to the next.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static string loadedFrom;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, int> Values()
        {
            if (values == null || loadedFrom != FilePath)
            {
                loadedFrom = FilePath;
                values = File.Exists(FilePath)
                    ? File.ReadAllLines(FilePath).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                    : new Dictionary<string, int>();
            }
            return values;
        }

        public static int GetInt(string key) => Values().GetValueOrDefault(key);

        public static void SetInt(string key, int value)
        {
            if (Values().TryGetValue(key, out var old) && old == value)
                return;
            values[key] = value;
            File.WriteAllLines(FilePath, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Application
    {
        static string dataPath;

        // A folder that is there; the host may set another.
        public static string persistentDataPath
        {
            get => dataPath ??= Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-player")).FullName;
            set => dataPath = Directory.CreateDirectory(value).FullName;
        }

        // Raised by Quit: the host ends the run.
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();

        internal static void ClearQuitting() => quitting = null;

        // The stand-in draws nothing, so the capture is a blank PNG of the screen's size, written at
        // the end of the frame.
        public static void CaptureScreenshot(string filename) =>
            PlayerLoop.screenshots.Add(Path.Combine(persistentDataPath, filename));

        internal static void WriteBlankPng(string path)
        {
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new byte[13];
            WriteBigEndian(header, 0, (uint)Screen.width);
            WriteBigEndian(header, 4, (uint)Screen.height);
            header[8] = 8; // bits per sample
            header[9] = 2; // RGB
            Chunk(png, "IHDR", header);
            var pixels = new MemoryStream();
            var blankRow = new byte[1 + Screen.width * 3]; // filter byte, then black pixels
            using (var z = new ZLibStream(pixels, CompressionLevel.Optimal, true))
                for (int row = 0; row < Screen.height; row++)
                    z.Write(blankRow);
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", Array.Empty<byte>());
            File.WriteAllBytes(path, png.ToArray());
        }

        static void Chunk(Stream png, string type, byte[] data)
        {
            var field = new byte[4];
            WriteBigEndian(field, 0, (uint)data.Length);
            png.Write(field);
            var typed = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            png.Write(typed);
            uint crc = 0xFFFFFFFF;
            foreach (var b in typed)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            WriteBigEndian(field, 0, ~crc);
            png.Write(field);
        }

        static void WriteBigEndian(byte[] to, int at, uint value) =>
            System.Buffers.Binary.BinaryPrimitives.WriteUInt32BigEndian(to.AsSpan(at), value);
    }

    // A file:// URL is read from disk; any other is fetched, or posted with a form, over HTTP.
    public class WWW
    {
        static readonly HttpClient http = new HttpClient();
        readonly Task<(byte[] bytes, string error)> request;

        public WWW(string url)
        {
            request = url.StartsWith("file://")
                ? Task.Run(() => ReadFile(url.Substring("file://".Length)))
                : Send(new HttpRequestMessage(HttpMethod.Get, url));
        }

        public WWW(string url, WWWForm form)
        {
            request = Send(new HttpRequestMessage(HttpMethod.Post, url) { Content = form.content });
        }

        public bool isDone => request.IsCompleted;
        public string error => request.Result.error;
        public byte[] bytes => request.Result.bytes;
        public string text => Encoding.UTF8.GetString(bytes);

        static (byte[], string) ReadFile(string path)
        {
            try
            {
                return (File.ReadAllBytes(path), null);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return (Array.Empty<byte>(), e.Message);
            }
        }

        static async Task<(byte[], string)> Send(HttpRequestMessage message)
        {
            try
            {
                using var response = await http.SendAsync(message);
                var body = await response.Content.ReadAsByteArrayAsync();
                return (body, response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase);
            }
            catch (HttpRequestException e)
            {
                return (Array.Empty<byte>(), e.Message);
            }
        }
    }

    public class WWWForm
    {
        internal readonly MultipartFormDataContent content = new MultipartFormDataContent();

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            var part = new ByteArrayContent(contents);
            part.Headers.ContentType = new MediaTypeHeaderValue(mimeType);
            content.Add(part, fieldName, fileName);
        }
    }
}
