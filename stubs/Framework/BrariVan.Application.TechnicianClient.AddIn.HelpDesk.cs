// Stand-in for the host client's BrariVan.Application.TechnicianClient.AddIn.HelpDesk, written from the add-in's calls.
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    public class WorkOrderTypeHelperComponent : System.ComponentModel.Component
    {
        public WorkOrderTypeHelperComponent(IContainer components) { }
        public void Init() { throw new NotImplementedException(); }
        public BrariVanLabeledComboBox CategoryCombo { get; set; }
        public bool IsDoneBinding { get; set; }
        public BrariVanLabeledComboBox SubTypeCombo { get; set; }
        public BrariVanLabeledComboBox TypeCombo { get; set; }
        public WorkOrderTypeHelperComponent() { }
    }

}
