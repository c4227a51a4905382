// Stand-in for the host client's BrariVan.Application.TechnicianClient.AddIn.HelpDesk, written from the add-in's calls.
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>Fills a form's work-order type, sub-type and category combos from the store's work-order types.</summary>
    public class WorkOrderTypeHelperComponent : System.ComponentModel.Component
    {
        public WorkOrderTypeHelperComponent(IContainer container) { if (container != null) container.Add(this); }
        public WorkOrderTypeHelperComponent() { }

        public BrariVanLabeledComboBox CategoryCombo { get; set; }
        public bool IsDoneBinding { get; set; }
        public BrariVanLabeledComboBox SubTypeCombo { get; set; }
        public BrariVanLabeledComboBox TypeCombo { get; set; }

        /// <summary>Puts each distinct task type, sub-task type and category in its combo, as WorkOrderTypeInfos.</summary>
        public void Init()
        {
            Fill(TypeCombo, "TaskType");
            Fill(SubTypeCombo, "SubTaskType");
            Fill(CategoryCombo, "Category");
            IsDoneBinding = true;
        }

        static void Fill(BrariVanLabeledComboBox combo, string column)
        {
            if (combo == null) return;
            combo.Items.Clear();
            var names = new SortedSet<string>();
            foreach (DataRow row in DataStore.Data.Tables["WorkOrderType"].Rows)
                if (row.RowState != DataRowState.Deleted && row[column] is string) names.Add((string)row[column]);
            int id = 0;
            foreach (string name in names) combo.Items.Add(new WorkOrderTypeInfo { Id = ++id, Name = name });
        }
    }
}
