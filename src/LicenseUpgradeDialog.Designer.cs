namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
   partial class LicenseUpgradeDialog
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
         this.upgradeHeaderLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
         this.upgradeDescription = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
         this.upgradeCountUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
         this.upgradeText = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
         this.cancelButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
         this.okButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
         this.helpButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
         this.selectAssetsButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
         this.countTotal = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
         this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
         this.tableLayoutPanel1.SuspendLayout();
         this.flowLayoutPanel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // upgradeHeaderLabel
         // 
         this.upgradeHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.upgradeHeaderLabel.AutoSize = true;
         this.tableLayoutPanel1.SetColumnSpan(this.upgradeHeaderLabel, 2);
         this.upgradeHeaderLabel.Location = new System.Drawing.Point(0, 0);
         this.upgradeHeaderLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
         this.upgradeHeaderLabel.Name = "upgradeHeaderLabel";
         this.upgradeHeaderLabel.Size = new System.Drawing.Size(497, 13);
         this.upgradeHeaderLabel.TabIndex = 0;
         this.upgradeHeaderLabel.Text = "Enter a new license description for the portion of the license that you want to " +
             "upgrade*";
         // 
         // upgradeDescription
         // 
         this.upgradeDescription.AutoSize = true;
         this.upgradeDescription.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.upgradeDescription.Caption = "NewLicenseDescription*";
         this.tableLayoutPanel1.SetColumnSpan(this.upgradeDescription, 2);
         this.upgradeDescription.Dock = System.Windows.Forms.DockStyle.Fill;
         this.upgradeDescription.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
         this.upgradeDescription.FormKey = null;
         this.upgradeDescription.HasPaddingForErrorIcon = true;
         this.upgradeDescription.Location = new System.Drawing.Point(0, 23);
         this.upgradeDescription.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
         this.upgradeDescription.Name = "upgradeDescription";
         this.upgradeDescription.Size = new System.Drawing.Size(502, 35);
         this.upgradeDescription.TabIndex = 1;
         // 
         // upgradeCountUpDown
         // 
         this.upgradeCountUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.upgradeCountUpDown.AutoSize = true;
         this.upgradeCountUpDown.Caption = "UpgradeCount*";
         this.upgradeCountUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
         this.upgradeCountUpDown.FormKey = null;
         this.upgradeCountUpDown.HasPaddingForErrorIcon = true;
         this.upgradeCountUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.upgradeCountUpDown.Location = new System.Drawing.Point(0, 68);
         this.upgradeCountUpDown.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
         this.upgradeCountUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
         this.upgradeCountUpDown.MaximumSize = new System.Drawing.Size(200, 35);
         this.upgradeCountUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
         this.upgradeCountUpDown.MinimumSize = new System.Drawing.Size(75, 35);
         this.upgradeCountUpDown.Name = "upgradeCountUpDown";
         this.upgradeCountUpDown.Size = new System.Drawing.Size(82, 35);
         this.upgradeCountUpDown.TabIndex = 2;
         this.upgradeCountUpDown.Text = "0";
         this.upgradeCountUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
         // 
         // upgradeText
         // 
         this.upgradeText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.upgradeText.AutoSize = true;
         this.tableLayoutPanel1.SetColumnSpan(this.upgradeText, 2);
         this.upgradeText.Location = new System.Drawing.Point(0, 113);
         this.upgradeText.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
         this.upgradeText.Name = "upgradeText";
         this.upgradeText.Size = new System.Drawing.Size(497, 13);
         this.upgradeText.TabIndex = 3;
         this.upgradeText.Text = "Upgrade 2 of the 10000 currently licensed assets.*";
         // 
         // cancelButton
         // 
         this.cancelButton.AutoSize = true;
         this.cancelButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.cancelButton.Location = new System.Drawing.Point(85, 0);
         this.cancelButton.Margin = new System.Windows.Forms.Padding(0);
         this.cancelButton.MaximumSize = new System.Drawing.Size(200, 23);
         this.cancelButton.MinimumSize = new System.Drawing.Size(75, 23);
         this.cancelButton.Name = "cancelButton";
         this.cancelButton.Size = new System.Drawing.Size(75, 23);
         this.cancelButton.TabIndex = 0;
         this.cancelButton.Text = "&Cancel*";
         this.cancelButton.UseVisualStyleBackColor = true;
         this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
         // 
         // okButton
         // 
         this.okButton.AutoSize = true;
         this.okButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.okButton.Location = new System.Drawing.Point(0, 0);
         this.okButton.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
         this.okButton.MaximumSize = new System.Drawing.Size(200, 23);
         this.okButton.MinimumSize = new System.Drawing.Size(75, 23);
         this.okButton.Name = "okButton";
         this.okButton.Size = new System.Drawing.Size(75, 23);
         this.okButton.TabIndex = 1;
         this.okButton.Text = "&OK*";
         this.okButton.UseVisualStyleBackColor = true;
         this.okButton.Click += new System.EventHandler(this.okButton_Click);
         // 
         // helpButton
         // 
         this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.helpButton.AutoSize = true;
         this.helpButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.helpButton.Location = new System.Drawing.Point(0, 197);
         this.helpButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
         this.helpButton.MaximumSize = new System.Drawing.Size(200, 23);
         this.helpButton.MinimumSize = new System.Drawing.Size(84, 23);
         this.helpButton.Name = "helpButton";
         this.helpButton.Size = new System.Drawing.Size(84, 23);
         this.helpButton.TabIndex = 5;
         this.helpButton.Text = "&Help*";
         this.helpButton.UseVisualStyleBackColor = true;
         this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
         // 
         // selectAssetsButton
         // 
         this.selectAssetsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.selectAssetsButton.AutoSize = true;
         this.selectAssetsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.selectAssetsButton.Location = new System.Drawing.Point(0, 128);
         this.selectAssetsButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
         this.selectAssetsButton.MaximumSize = new System.Drawing.Size(200, 23);
         this.selectAssetsButton.MinimumSize = new System.Drawing.Size(84, 23);
         this.selectAssetsButton.Name = "selectAssetsButton";
         this.selectAssetsButton.Size = new System.Drawing.Size(84, 23);
         this.selectAssetsButton.TabIndex = 4;
         this.selectAssetsButton.Text = "SelectAssets*";
         this.selectAssetsButton.UseVisualStyleBackColor = true;
         this.selectAssetsButton.Click += new System.EventHandler(this.selectAssetsButton_Click);
         // 
         // countTotal
         // 
         this.countTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.countTotal.AutoSize = true;
         this.countTotal.Location = new System.Drawing.Point(104, 90);
         this.countTotal.Name = "countTotal";
         this.countTotal.Size = new System.Drawing.Size(53, 13);
         this.countTotal.TabIndex = 7;
         this.countTotal.Text = "of 20000*";
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.ColumnCount = 2;
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.19231F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 79.80769F));
         this.tableLayoutPanel1.Controls.Add(this.upgradeHeaderLabel, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.upgradeDescription, 0, 1);
         this.tableLayoutPanel1.Controls.Add(this.upgradeCountUpDown, 0, 2);
         this.tableLayoutPanel1.Controls.Add(this.upgradeText, 0, 3);
         this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 5);
         this.tableLayoutPanel1.Controls.Add(this.helpButton, 0, 5);
         this.tableLayoutPanel1.Controls.Add(this.selectAssetsButton, 0, 4);
         this.tableLayoutPanel1.Controls.Add(this.countTotal, 1, 2);
         this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
         this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.RowCount = 6;
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.Size = new System.Drawing.Size(502, 220);
         this.tableLayoutPanel1.TabIndex = 0;
         // 
         // flowLayoutPanel1
         // 
         this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.flowLayoutPanel1.AutoSize = true;
         this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.flowLayoutPanel1.Controls.Add(this.cancelButton);
         this.flowLayoutPanel1.Controls.Add(this.okButton);
         this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
         this.flowLayoutPanel1.Location = new System.Drawing.Point(342, 197);
         this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(15, 10, 0, 0);
         this.flowLayoutPanel1.Name = "flowLayoutPanel1";
         this.flowLayoutPanel1.Size = new System.Drawing.Size(160, 23);
         this.flowLayoutPanel1.TabIndex = 6;
         // 
         // LicenseUpgradeDialog
         // 
         this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
         this.AcceptButton = this.okButton;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoSize = true;
         this.CancelButton = this.cancelButton;
         this.ClientSize = new System.Drawing.Size(522, 240);
         this.Controls.Add(this.tableLayoutPanel1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.FormMetadataId = 2562;
         this.HelpContextId = 6003;
         metadataLeaf1.ComponentName = "upgradeHeaderLabel";
         metadataLeaf1.Id = 2563;
         metadataLeaf1.ThisComponent = this.upgradeHeaderLabel;
         metadataLeaf2.ComponentName = "BrariVanLabeledTextBox";
         metadataLeaf2.Id = 2768;
         metadataLeaf2.ThisComponent = this.upgradeDescription;
         metadataLeaf3.ComponentName = "BrariVanLabeledNumericUpDown";
         metadataLeaf3.Id = 2769;
         metadataLeaf3.ThisComponent = this.upgradeCountUpDown;
         metadataLeaf4.ComponentName = "upgradeText";
         metadataLeaf4.Id = -1;
         metadataLeaf4.ThisComponent = this.upgradeText;
         metadataLeaf5.ComponentName = "cancelButton";
         metadataLeaf5.Id = 2775;
         metadataLeaf5.ThisComponent = this.cancelButton;
         metadataLeaf6.ComponentName = "okButton";
         metadataLeaf6.Id = 2774;
         metadataLeaf6.ThisComponent = this.okButton;
         metadataLeaf7.ComponentName = "helpButton";
         metadataLeaf7.Id = 2773;
         metadataLeaf7.ThisComponent = this.helpButton;
         metadataLeaf8.ComponentName = "selectAssetsButton";
         metadataLeaf8.Id = 2772;
         metadataLeaf8.ThisComponent = this.selectAssetsButton;
         metadataLeaf9.ComponentName = "countTotal";
         metadataLeaf9.Id = -1;
         metadataLeaf9.ThisComponent = this.countTotal;
         this.MetadataIds.Add(metadataLeaf1);
         this.MetadataIds.Add(metadataLeaf2);
         this.MetadataIds.Add(metadataLeaf3);
         this.MetadataIds.Add(metadataLeaf4);
         this.MetadataIds.Add(metadataLeaf5);
         this.MetadataIds.Add(metadataLeaf6);
         this.MetadataIds.Add(metadataLeaf7);
         this.MetadataIds.Add(metadataLeaf8);
         this.MetadataIds.Add(metadataLeaf9);
         this.Name = "LicenseUpgradeDialog";
         this.Padding = new System.Windows.Forms.Padding(10);
         this.Text = "LicenseUpgradeDialog*";
         this.Load += new System.EventHandler(this.LicenseUpgradeDialog_Load);
         this.tableLayoutPanel1.ResumeLayout(false);
         this.tableLayoutPanel1.PerformLayout();
         this.flowLayoutPanel1.ResumeLayout(false);
         this.flowLayoutPanel1.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
      private BrariVan.Application.Framework.WinForms.BrariVanLabel upgradeHeaderLabel;
      private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox upgradeDescription;
      private BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown upgradeCountUpDown;
      private BrariVan.Application.Framework.WinForms.BrariVanLabel upgradeText;
      private BrariVan.Application.Framework.WinForms.BrariVanButton cancelButton;
      private BrariVan.Application.Framework.WinForms.BrariVanButton okButton;
      private BrariVan.Application.Framework.WinForms.BrariVanButton helpButton;
      private BrariVan.Application.Framework.WinForms.BrariVanButton selectAssetsButton;
      private BrariVan.Application.Framework.WinForms.BrariVanLabel countTotal;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
   }
}
