/*
 * xUnit tests that first put the WinFsp registry keys under HKLM into a known state, then run
 * Installer1.Install with given IS_INSTALL_WINFSP and targetpath parameters and check
 * IsWinFSPInstalled.
 */
using ClassLibrary1;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Configuration.Install;
using Xunit;

public class Installer1Tests
{
    static Installer1 Install(string isInstallWinFsp, string targetPath)
    {
        var installer = new Installer1 { Context = new InstallContext() };
        installer.Context.Parameters["IS_INSTALL_WINFSP"] = isInstallWinFsp;
        installer.Context.Parameters["targetpath"] = targetPath;
        installer.Install(new Hashtable());
        return installer;
    }

    [Fact]
    public void InstallRunsTheWinFspSetupOnlyWhenAsked()
    {
        // Both the native and Wow6432Node keys are removed so neither counts as installed; false
        // tolerates keys already absent.
        Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\WinFsp", false);
        Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Wow6432Node\WinFsp", false);
        var targetPath = AppDomain.CurrentDomain.BaseDirectory + "/";
        Assert.False(Install(" ", targetPath).IsWinFSPInstalled());
        Assert.True(Install("1", targetPath).IsWinFSPInstalled());
    }

    [Fact]
    public void InstallStartsNothingWhenWinFspIsInstalled()
    {
        Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Wow6432Node\WinFsp", false);
        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\WinFsp").Close();
        // Only the native key exists and the target path holds no setup, so the assertion expects
        // that key alone to count as installed.
        Assert.True(Install("1", "no-setup-here/").IsWinFSPInstalled());
    }
}
