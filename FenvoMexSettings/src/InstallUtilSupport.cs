/*
 * Registers the snap-in with MMC when installed and removes that registration when uninstalled.
 * Install lets the base SnapInInstaller run first. It then creates or reopens the snap-in's key
 * and writes the values MMC reads to load it: type name, install folder, assembly and module
 * names, runtime and framework versions, and display strings. It also creates empty NodeTypes and
 * Standalone subkeys. Uninstall deletes the same GUID-named key tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Microsoft.ManagementConsole;

namespace FenvoMexSettings
{
    [RunInstaller(true)]
    public class InstallUtilSupport : SnapInInstaller
    {
        public InstallUtilSupport() : base() { }

        public override void Install(System.Collections.IDictionary stateSaver)
        {
            base.Install(stateSaver);
            // Writes the MMC snap-in registration under the 32-bit view of the registry by hand,
            // using the same GUID as the SnapInSettings attribute. A 32-bit Windows has no
            // Wow6432Node: its own MMC key is that view.
            Microsoft.Win32.RegistryKey snapIns = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Wow6432Node\\Microsoft\\MMC\\SnapIns", true) ?? Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\MMC\\SnapIns", true);
            Microsoft.Win32.RegistryKey key = snapIns.OpenSubKey("FX:{b8ea823b-345c-4573-bf64-a38620568667}", true);
            // On a first install the key is missing, so it is created and then reopened with write
            // access. On a rerun the existing key is reused and every value below is overwritten.
            if (key == null)
            {
                snapIns.CreateSubKey("FX:{b8ea823b-345c-4573-bf64-a38620568667}");
                key = snapIns.OpenSubKey("FX:{b8ea823b-345c-4573-bf64-a38620568667}", true);
            }
            key.SetValue("UseCustomHelp", 0, Microsoft.Win32.RegistryValueKind.DWord);
            // This is an assembly-qualified type name built from this class and assembly, so it
            // has to change whenever the namespace, class name, assembly name or version changes.
            key.SetValue("Type", "FenvoMexSettings.FenvoMexSettings, FenvoMexSettings, Version=3.0.0.0, Culture=neutral, PublicKeyToken=null", Microsoft.Win32.RegistryValueKind.String);
            // The path comes from where the DLL sits when Install runs, so the registration points
            // at that folder.
            key.SetValue("ApplicationBase", System.IO.Path.GetDirectoryName(typeof(InstallUtilSupport).Assembly.Location), Microsoft.Win32.RegistryValueKind.String);
            key.SetValue("NameString", "LANMERO Service Settings", Microsoft.Win32.RegistryValueKind.String);
            key.SetValue("Description", "LANMERO Service Settings SnapIn", Microsoft.Win32.RegistryValueKind.String);
            key.SetValue("ModuleName", "FenvoMexSettings.dll", Microsoft.Win32.RegistryValueKind.String);
            key.SetValue("AssemblyName", "FenvoMexSettings", Microsoft.Win32.RegistryValueKind.String);
            key.SetValue("RuntimeVersion", "v2.0.50727", Microsoft.Win32.RegistryValueKind.String);
            key.SetValue("FxVersion", "3.0.0.0", Microsoft.Win32.RegistryValueKind.String);
            key.SetValue("About", "{00000000-0000-0000-0000-000000000000}", Microsoft.Win32.RegistryValueKind.String);

            Microsoft.Win32.RegistryKey nodeKey = key.OpenSubKey("NodeTypes", false);
            if (nodeKey == null)
            {
                key.CreateSubKey("NodeTypes");
                nodeKey = key.OpenSubKey("NodeTypes", false);
            }
       
            // Standalone is created under the snap-in key itself, not under NodeTypes. Both
            // subkeys are opened read-only here only so they can be closed.
            Microsoft.Win32.RegistryKey node = key.OpenSubKey("Standalone", false);
            if (node == null)
            {
                key.CreateSubKey("Standalone");
                node = key.OpenSubKey("Standalone", false);
            }
            node.Close();
            nodeKey.Close();
            key.Close();
            snapIns.Close();
        }
        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            base.Uninstall(savedState);
            Microsoft.Win32.RegistryKey snapIns = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Wow6432Node\\Microsoft\\MMC\\SnapIns", true) ?? Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\MMC\\SnapIns", true);
            try
            {
                // Every failure in this step is swallowed, including a missing key or a null
                // SnapIns key, so the uninstall still finishes. The null-conditional Close covers
                // the null case.
                snapIns.DeleteSubKeyTree("FX:{b8ea823b-345c-4573-bf64-a38620568667}");
            }
            catch { };
            snapIns?.Close();
        }
    }
}
