/*
 * Defines the MMC snap-in with a single root scope node. The constructor builds that node and
 * registers one form view on it, pairing the LANMEROFormView class with the LANMEROControl user
 * control that draws its content.
 */
using System.ComponentModel;

using Microsoft.ManagementConsole;
using System.Windows.Forms;



namespace FenvoMexSettings
{
    [SnapInSettings("{b8ea823b-345c-4573-bf64-a38620568667}",
        DisplayName = "LANMERO Service Settings",
        Description = "LANMERO Service Settings SnapIn")]
    public class FenvoMexSettings : SnapIn
    {
        public FenvoMexSettings()
        {
            // The ScopeNode represents the root and the only node in this
            // snap-in.
            RootNode = new ScopeNode();
            RootNode.DisplayName = "LANMERO Service Settings";

            // Create and register the custom view.
            FormViewDescription formViewDescription = new FormViewDescription();
            formViewDescription.DisplayName = "LANMERO Service Settings (FormView)";
            formViewDescription.ViewType = typeof(LANMEROFormView);
            formViewDescription.ControlType = typeof(LANMEROControl);

            RootNode.ViewDescriptions.Add(formViewDescription);
            // Index 0 is the only view added above, so selecting the node opens this form
            // directly.
            RootNode.ViewDescriptions.DefaultIndex = 0;
        }
    }
}
