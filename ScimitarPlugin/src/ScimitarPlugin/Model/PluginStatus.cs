/*
 * Decides from the viewer's command line whether the plugin runs interactively or as a server-side
 * export. The process that owns the viewer window is found by its handle. Its command line is read
 * through WMI, split into arguments and scanned for option flags, and the result is packed into
 * PluginStatus. Any failure falls back to interactive plugin mode with no zip and empty paths.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Management;
using Microsoft.Win32;

namespace ScimitarPlugin.Model {
    public class PluginStatus {
        public bool bPlugin = false;
        public bool bZip = false;
        public string sOutPath = "";

        public string sConfigPath = "";

        public PluginStatus(bool bPlugin, bool bZip, string sOutPath, string sConfigPath) {
            this.bPlugin = bPlugin;
            this.bZip = bZip;
            this.sOutPath = sOutPath;
            this.sConfigPath = sConfigPath;

        }

    }

    public static class ProcessInfoHelper {

        [DllImport("user32.dll", SetLastError = true)]
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);


        /// <summary>
        /// Returns the command line of the window's owning process, or an empty string when no
        /// single process matches or the lookup fails.
        /// </summary>
        public static string GetParams(IntPtr hwnd)
        {
            try
            {
                // Get matching process by the process that owns the window
                uint processId;
                GetWindowThreadProcessId(hwnd, out processId);
                var proc = Process.GetProcesses().Single(p => p.Id != 0 && p.Id == processId);
                return proc.GetCommandLine();
            }
            catch (Exception)
            {

            }
            return "";
        }
        public static PluginStatus IsPluginMode(IntPtr hwnd, bool bIsOnlineLic) {

            try {
                bool bIsZip = false;
                bool bIsPlugin = true;
                string sOutPath = "";
                string sConfigPath = "";

                uint processId;
                GetWindowThreadProcessId(hwnd, out processId);

                var currentProcess = Process.GetProcesses().First(p => p.Id == processId);
                {
                    var cmdArgs = SplitArguments(currentProcess.GetCommandLine());
                    // Server-side mode needs both -server_side on the command line and
                    // bIsOnlineLic; otherwise -zip, -out and -config are ignored.
                    if (cmdArgs.Contains("-server_side") && bIsOnlineLic) {
                        bIsPlugin = false;

                        if (cmdArgs.Contains("-zip")) {
                            bIsZip = true;
                        }

                        int index = Array.IndexOf(cmdArgs, "-out");
                        // The check index > 0 skips position 0, the executable; a flag given last
                        // has no value, so index + 1 throws and the catch returns the default
                        // status.
                        if (index > 0) {
                            sOutPath = cmdArgs[index + 1];

                        }

                        index = Array.IndexOf(cmdArgs, "-config");
                        if (index > 0) {
                            sConfigPath = cmdArgs[index + 1];

                        }
                    }

                    return new PluginStatus(bIsPlugin, bIsZip, sOutPath, sConfigPath);

                }


            }
            catch (Exception) {
            }
            // Also reached when the command line is null, since SplitArguments then throws.
            return new PluginStatus(true, false, "", "");

        }


        private static string GetCommandLine(this Process process) {
            string cmdLine = null;
            // Process ids are unique, so the WMI query yields at most one row, and its CommandLine
            // value may be null.
            using (var searcher = new ManagementObjectSearcher("SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + process.Id)) {
                // By definition, the query returns at most 1 match, because the process 
                // is looked up by ID (which is unique by definition).
                using (var matches = searcher.Get())
                using (var matchEnum = matches.GetEnumerator()) {
                    if (matchEnum.MoveNext()) {// Move to the 1st item.
                        cmdLine = matchEnum.Current["CommandLine"]?.ToString();
                    }
                }
            }
            if (cmdLine == null) {
                var mainModule = process.MainModule;
            }

            return cmdLine;

        }


        /// <summary>
        /// Quotes toggle quoting and are turned into separators; spaces outside quotes also become
        /// separators, and empty pieces are dropped. Example: tool -out "my dir" -zip gives tool,
        /// -out, my dir, -zip.
        /// </summary>
        public static string[] SplitArguments(string commandLine) {
            var charArray = commandLine.ToCharArray();
            bool bInQuote = false;
            bool bInDoubleQuote = false;
            for (int i = 0; i < charArray.Length; i++) {
                if (charArray[i] == '"' && !bInQuote) {
                    bInDoubleQuote = !bInDoubleQuote;
                    charArray[i] = '\n';
                }
                // A single quote inside double quotes, or a double quote inside single quotes,
                // stays as a literal character.
                if (charArray[i] == '\'' && !bInDoubleQuote) {
                    bInQuote = !bInQuote;
                    charArray[i] = '\n';
                }
                if (!bInQuote && !bInDoubleQuote && charArray[i] == ' ') {
                    charArray[i] = '\n';
                }
            }
            return (new string(charArray)).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
