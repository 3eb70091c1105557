// Stand-in for the WinFsp 1.10 setup, a file-system driver that can't be had here:
// it only registers WinFsp, as the real setup does on 64-bit Windows.
using Microsoft.Win32;

class Program
{
    static void Main()
    {
        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Wow6432Node\WinFsp").Close();
    }
}
