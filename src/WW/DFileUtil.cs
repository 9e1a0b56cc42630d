// Stand-in for the project's missing DFileUtil: small text-file helpers for the local settings files (null when a file is missing).
using System.IO;
using System.Text;

namespace WW
{
    public static class DFileUtil
    {
        // Whole file as text, or null if it does not exist.
        public static string ReadFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            return File.ReadAllText(path, Encoding.UTF8);
        }

        // All lines, or null if the file does not exist or is empty.
        public static string[] ReadFileLine(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            return lines.Length == 0 ? null : lines;
        }

        // Appends text as a new line at the end of the file.
        public static void WriteFileLineFromEnd(string path, string text)
        {
            makeFolder(path);
            File.AppendAllText(path, text + "\n", Encoding.UTF8);
        }

        // Replaces the whole file with text (no line end).
        public static void WriteFileFromEndFuGai(string path, string text)
        {
            makeFolder(path);
            File.WriteAllText(path, text ?? "", Encoding.UTF8);
        }

        // Replaces the whole file with text as one line.
        public static void WriteFileLineFromEndFuGai(string path, string text)
        {
            makeFolder(path);
            File.WriteAllText(path, (text ?? "") + "\n", Encoding.UTF8);
        }

        static void makeFolder(string path)
        {
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
        }
    }
}
