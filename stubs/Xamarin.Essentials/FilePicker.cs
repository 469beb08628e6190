// Replacement for Xamarin.Essentials' file picker, whose netstandard build throws (there is no
// platform here): the host queues the files the user picks, and an empty queue is a cancelled pick.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public sealed class DevicePlatform
    {
        readonly string nome;

        DevicePlatform(string nome)
        {
            this.nome = nome;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");
        public static DevicePlatform UWP { get; } = new DevicePlatform("UWP");
        public static DevicePlatform macOS { get; } = new DevicePlatform("macOS");

        public override string ToString() => nome;
    }

    public class FilePickerFileType
    {
        public FilePickerFileType(IDictionary<DevicePlatform, IEnumerable<string>> fileTypes)
        {
            Value = fileTypes;
        }

        public IDictionary<DevicePlatform, IEnumerable<string>> Value { get; }
    }

    public class PickOptions
    {
        public string PickerTitle { get; set; }

        public FilePickerFileType FileTypes { get; set; }
    }

    public class FileResult
    {
        public FileResult(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; }

        public string FileName => Path.GetFileName(FullPath);

        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
    }

    public static class FilePicker
    {
        /// <summary>The files the user will pick, in order; the host fills it.</summary>
        public static ConcurrentQueue<string> Escolhas { get; } = new ConcurrentQueue<string>();

        public static Task<FileResult> PickAsync(PickOptions options = null) =>
            Task.FromResult(Escolhas.TryDequeue(out var caminho) ? new FileResult(caminho) : null);
    }
}
