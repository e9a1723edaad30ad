// Stand-in for MMC 3.0's Microsoft.ManagementConsole, which comes with Windows' MMC and can't run
// here: the types and members the settings snap-in (FenvoMexSettings) uses, and what the host
// example (MmcHost, MMC's part) needs to open its form view.
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("MmcHost")]

namespace Microsoft.ManagementConsole
{
    /// <summary>Names the snap-in; its installer registers it under the same GUID.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SnapInSettingsAttribute : Attribute
    {
        public SnapInSettingsAttribute(string guid) { Guid = new Guid(guid); }

        public Guid Guid { get; private set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
    }

    /// <summary>A snap-in: MMC creates it and shows its root node.</summary>
    public class SnapIn
    {
        public ScopeNode RootNode { get; set; }
    }

    public class ScopeNode
    {
        public ScopeNode() { ViewDescriptions = new ViewDescriptionCollection(); }

        public string DisplayName { get; set; }
        public ViewDescriptionCollection ViewDescriptions { get; private set; }
    }

    /// <summary>The views of a node; MMC opens the one at DefaultIndex.</summary>
    public class ViewDescriptionCollection : List<FormViewDescription>
    {
        public int DefaultIndex { get; set; }
    }

    /// <summary>A view that shows a WinForms control: its FormView type and its control type.</summary>
    public class FormViewDescription
    {
        public string DisplayName { get; set; }
        public Type ViewType { get; set; }
        public Type ControlType { get; set; }
    }

    public class AsyncStatus
    {
    }

    /// <summary>Marks a control that a FormView shows.</summary>
    public interface IFormViewControl
    {
    }

    public class FormView
    {
        public Control Control { get; private set; }

        protected virtual void OnInitialize(AsyncStatus status)
        {
        }

        /// <summary>MMC's part: hands the view its control, then lets the view initialize.</summary>
        internal void Initialize(Control control)
        {
            Control = control;
            OnInitialize(new AsyncStatus());
        }
    }

    /// <summary>The installer base of a snap-in's registration.</summary>
    public class SnapInInstaller : Installer
    {
    }
}
