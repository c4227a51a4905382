namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    using System.Windows.Forms;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;

    partial class SoftwareLicenseTypeDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ComponentDesigner generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButtonMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf licenseTypeNameMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf descriptionLabelMetadataLeaf = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer dialogButtonBarContainer = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.licenseTypeNameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.softwareLicenseTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.softwareLicenseTypeBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // licenseTypeNameTextBox
            // 
            this.licenseTypeNameTextBox.Caption = "License Type:";
            this.licenseTypeNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.softwareLicenseTypeBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.licenseTypeNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licenseTypeNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.licenseTypeNameTextBox.FormKey = null;
            this.licenseTypeNameTextBox.HasPaddingForErrorIcon = true;
            this.licenseTypeNameTextBox.Location = new System.Drawing.Point(0, 55);
            this.licenseTypeNameTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.licenseTypeNameTextBox.Name = "licenseTypeNameTextBox";
            this.licenseTypeNameTextBox.Size = new System.Drawing.Size(327, 35);
            this.licenseTypeNameTextBox.TabIndex = 1;
            // 
            // softwareLicenseTypeBindingSource
            // 
            this.softwareLicenseTypeBindingSource.DataSource = typeof(BrariVan.Core.BOM.SoftwareLicensing.SoftwareLicenseType);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(322, 13);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Description goes here";
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 100);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            helpButtonMetadataLeaf.ComponentName = "helpButton";
            helpButtonMetadataLeaf.Id = 2818;
            cancelButtonMetadataLeaf.ComponentName = "cancelButton";
            cancelButtonMetadataLeaf.Id = 2820;
            acceptButtonMetadataLeaf.ComponentName = "acceptButton";
            acceptButtonMetadataLeaf.Id = 2819;
            this.dialogButtonBar.MetadataIds.Add(helpButtonMetadataLeaf);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadataLeaf);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadataLeaf);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(327, 43);
            this.dialogButtonBar.TabIndex = 3;
            // 
            // dialogButtonBar.CancelButtonClick invoke event to declared method
            // 
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);

            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.licenseTypeNameTextBox);
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(327, 90);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // SoftwareLicenseTypeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 153);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FormMetadataId = 977;
            this.HelpContextId = 1085;
            licenseTypeNameMetadataLeaf.ComponentName = "BrariVanLabeledTextBox";
            licenseTypeNameMetadataLeaf.Id = 978;
            licenseTypeNameMetadataLeaf.ThisComponent = this.licenseTypeNameTextBox;

            descriptionLabelMetadataLeaf.ComponentName = "descriptionLabel";
            descriptionLabelMetadataLeaf.Id = 3253;
            descriptionLabelMetadataLeaf.ThisComponent = this.descriptionLabel;

            dialogButtonBarContainer.ComponentName = "DialogButtonBar";
            dialogButtonBarContainer.MetadataIds.Add(helpButtonMetadataLeaf);
            dialogButtonBarContainer.MetadataIds.Add(cancelButtonMetadataLeaf);
            dialogButtonBarContainer.MetadataIds.Add(acceptButtonMetadataLeaf);
            dialogButtonBarContainer.ThisComponent = this.dialogButtonBar;

            this.MetadataIds.Add(licenseTypeNameMetadataLeaf);
            this.MetadataIds.Add(descriptionLabelMetadataLeaf);
            this.MetadataIds.Add(dialogButtonBarContainer);
            this.Name = "SoftwareLicenseTypeDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "LicenseTypeDialog";
            ((System.ComponentModel.ISupportInitialize)(this.softwareLicenseTypeBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabel descriptionLabel;
        private BrariVanLabeledTextBox licenseTypeNameTextBox;
        private DialogButtonBar dialogButtonBar;
        private BindingSource softwareLicenseTypeBindingSource;

    }
}
