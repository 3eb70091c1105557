/*
 * Runs with the base Install and then may launch the WinFsp setup executable from the install
 * target folder, waiting for it to exit. The setup runs only when the IS_INSTALL_WINFSP parameter
 * is non-blank and neither registry location checked by IsWinFSPInstalled exists.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;

namespace ClassLibrary1
{
    [RunInstaller(true)]
    public class Installer1 : Installer
    {
        private IContainer components;

        public Installer1()
        {
            InitializeComponent();
        }

        public bool IsWinFSPInstalled()
        {
            // The native key is tried first, then the 32-bit Wow6432Node view; only whether a key
            // exists matters, and none of its values are read.
            var regWinFspKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\WinFsp") ?? Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\WinFsp");
            if (regWinFspKey == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            string IS_INSTALL_WINFSP = Context.Parameters["IS_INSTALL_WINFSP"];
            // The file name is appended with no separator added, so targetpath is expected to end
            // with one.
            string winfsp_installer_path = Context.Parameters["targetpath"] + "winfsp-1.10.22006.exe";
            // Any non-blank value turns this on, including text such as "0" or "false".
            if (!String.IsNullOrWhiteSpace(IS_INSTALL_WINFSP) && !IsWinFSPInstalled())
            {
                Process process = new Process();
                process.StartInfo.FileName = winfsp_installer_path;
                process.Start();
                // Blocks Install until the setup process exits.
                process.WaitForExit();
            }
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，则为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
