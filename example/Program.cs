/*
 * Passes key=value command-line arguments to Installer1 as context parameters, runs Install, then
 * prints IsWinFSPInstalled.
 */
using ClassLibrary1;
using System;
using System.Collections;
using System.Configuration.Install;

class Program
{
    static void Main(string[] args)
    {
        var installer = new Installer1 { Context = new InstallContext() };
        foreach (var arg in args)
        {
            // Limit 2 keeps any later '=' in the value; a bare key gets an empty string.
            var pair = arg.Split(new[] { '=' }, 2);
            installer.Context.Parameters[pair[0]] = pair.Length > 1 ? pair[1] : "";
        }
        installer.Install(new Hashtable());
        Console.WriteLine(installer.IsWinFSPInstalled());
    }
}
