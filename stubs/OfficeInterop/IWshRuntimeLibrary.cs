// Stand-in for Windows Script Host's object model (IWshRuntimeLibrary): WshShell.CreateShortcut
// and the shortcut that it gives. There is no COM here, so Save writes the shortcut's fields
// as a plain text file at the shortcut's path.
using System;
using System.IO;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    public class WshShortcut
    {
        private readonly string _pathLink;

        public WshShortcut(string pathLink)
        {
            _pathLink = pathLink;
        }

        public string TargetPath { get; set; }

        public string Description { get; set; }

        public string WorkingDirectory { get; set; }

        public string IconLocation { get; set; }

        public void Save()
        {
            File.WriteAllText(_pathLink, String.Format("TargetPath={0}\nDescription={1}\nWorkingDirectory={2}\nIconLocation={3}\n", TargetPath, Description, WorkingDirectory, IconLocation));
        }
    }
}
