// Stand-in for EasyStorage, the XNA save-device library (not on NuGet). It keeps each container as
// a folder of files under the user's data folder; there is no device to choose, so it is always ready.
using System;
using System.IO;

namespace EasyStorage
{
    /// <summary>
    /// Reads or writes one file of a container.
    /// </summary>
    public delegate void FileAction(Stream stream);

    public interface IAsyncSaveDevice
    {
        bool IsReady { get; }
        bool FileExists(string containerName, string fileName);
        void Load(string containerName, string fileName, FileAction loadAction);
        void SaveAsync(string containerName, string fileName, FileAction saveAction);
        event EventHandler<EventArgs> SaveDeviceChanged;
    }

    public class SaveDevice : IAsyncSaveDevice
    {
        /// <summary>
        /// The folder that holds one folder per container.
        /// </summary>
        public string RootPath { get; private set; }

        public SaveDevice()
            : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "ValtaRa"))
        {
        }

        public SaveDevice(string rootPath)
        {
            RootPath = rootPath;
        }

        public bool IsReady { get { return true; } }

        public event EventHandler<EventArgs> SaveDeviceChanged;

        string FilePath(string containerName, string fileName)
        {
            return Path.Combine(RootPath, containerName, fileName);
        }

        public bool FileExists(string containerName, string fileName)
        {
            return File.Exists(FilePath(containerName, fileName));
        }

        public void Load(string containerName, string fileName, FileAction loadAction)
        {
            using (FileStream stream = File.OpenRead(FilePath(containerName, fileName)))
                loadAction(stream);
        }

        /// <summary>
        /// Writes the file through a temporary one, so a failed save leaves the old file whole. The
        /// write finishes before this returns.
        /// </summary>
        public void SaveAsync(string containerName, string fileName, FileAction saveAction)
        {
            string path = FilePath(containerName, fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream stream = File.Create(path + ".tmp"))
                saveAction(stream);
            File.Move(path + ".tmp", path, true);
        }

        /// <summary>
        /// Tells the listeners that this device is the one to use.
        /// </summary>
        public void OnSaveDeviceChanged()
        {
            if (SaveDeviceChanged != null)
                SaveDeviceChanged(this, EventArgs.Empty);
        }
    }
}
