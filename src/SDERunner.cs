using System;
using Microsoft.Win32;
using System.Diagnostics;

namespace SDERunner
{
	public class SDERunner
	{
		[STAThread]
		static void Main()
		{
			RegistryKey root = Registry.LocalMachine;
			// Looks under the Wow6432Node key first, where 64-bit Windows keeps 32-bit installs,
			// then falls back to the plain path.
			RegistryKey SDEsubKey = root.OpenSubKey("SOFTWARE\\Wow6432Node\\Microsoft\\VisualStudio\\11.0");

			if (SDEsubKey == null)
			{
				SDEsubKey = root.OpenSubKey("SOFTWARE\\Microsoft\\VisualStudio\\11.0");
			}
			if (SDEsubKey == null)
			{
				Console.Error.WriteLine("Visual Studio 11.0 is not installed.");
				Environment.Exit(1);
			}

			String SDEentryValue = (String)SDEsubKey.GetValue("InstallDir");

            String subpath = "devenv.exe";
            String plugInName = "StartVisualParadigm";

            // InstallDir is joined with no separator, so it must end with a backslash; a missing
            // value leaves just "devenv.exe".
            String path = SDEentryValue + subpath;
            // Runs the Tools command named after the plug-in as soon as devenv starts.
            Process.Start(path, "/command Tools." + plugInName);
		}
	}
}
