// Stand-in for Tenor.Mobile's Process and Window: the running applications, read from this machine's processes.
using System;
using System.Collections.Generic;
using System.IO;

namespace Tenor.Mobile.Diagnostics
{
    /// <summary>A running process</summary>
    public sealed class Process
    {
        /// <summary>Gets the path of the executable</summary>
        public String FileName { get; internal set; }
    }

    /// <summary>The window of a running application</summary>
    public sealed class Window
    {
        /// <summary>Gets the title of the window</summary>
        public String Text { get; private set; }

        /// <summary>Gets the process that owns the window</summary>
        public Process Process { get; private set; }

        /// <summary>Gets the windows of the running applications</summary>
        public static Window[] GetWindows()
        {
            List<Window> windows = new List<Window>();
            foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcesses())
            {
                try
                {
                    String fileName = process.MainModule.FileName;
                    if (Path.IsPathRooted(fileName) && File.Exists(fileName))
                    {
                        windows.Add(new Window { Text = process.ProcessName, Process = new Process { FileName = fileName } });
                    }
                }
                catch (Exception)
                {
                    // the process has ended or can't be read
                }
            }

            return windows.ToArray();
        }
    }
}
