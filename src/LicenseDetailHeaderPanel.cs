/*
 * Shows and edits the header fields of a software license: description, serial number, activation
 * key, licenses owned, expiration date and a read-only status. Designer bindings tie each control
 * to a license property through bindingSource, and BindPanelToData replaces that source's type
 * placeholder with the parent form's editable license. PostBindPanelToData must run after that
 * step, because it registers a validator on the owned-count box that reads the bound license. A
 * Format handler shows the status as a localized label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Application.Framework.WinForms.ModelBehavior;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
	public class LicenseDetailHeaderPanel : BrariVanPanel
	{
		#region private members

		private const int OwnedLicenseCountLessMetadataId = 4824;
		private const int OwnedLicenseCountLesstotalMetadataId = 4825;

		private const int ActiveStatusId = 1;
		private const int RetiredStatusId = 2;
		private const int ExpiredStatusId = 3;

		private const string ActiveStatusSystemResourceKey    = "TechConsole.DefaultValues.SL_License_Status.StatusId.1.StatusDescription.Label";
		private const string RetiredStatusSystemResourceKey   = "TechConsole.DefaultValues.SL_License_Status.StatusId.2.StatusDescription.Label";
		private const string ExpiredStatusSystemResourceKey   = "TechConsole.DefaultValues.SL_License_Status.StatusId.3.StatusDescription.Label";

		SoftwareLicense _license;
		SoftwareTitle _title;
		
		/// <summary>
		/// Maps status ids 1 to 3 to localized labels; it is built only when TDE.IsRunning, as is
		/// the Format hook that reads it.
		/// </summary>
		private Dictionary<int, string> _statusDisplayValues;
		
		/// <summary>
		/// Holds the license count as it was when the panel was bound.
		/// </summary>
		private int selectedLicenceCount = 0;
		
		#endregion

		public LicenseDetailHeaderPanel() : base()
		{
			InitializeComponent();
			
			if (TDE.IsRunning)
			{
				//setup status mapping dictionary
				_statusDisplayValues = new Dictionary<int, string>();
				_statusDisplayValues.Add(ActiveStatusId,  SoftwareLicensingAddIn.Instance.Localizer[ActiveStatusSystemResourceKey]);
				_statusDisplayValues.Add(RetiredStatusId, SoftwareLicensingAddIn.Instance.Localizer[RetiredStatusSystemResourceKey]);
				_statusDisplayValues.Add(ExpiredStatusId, SoftwareLicensingAddIn.Instance.Localizer[ExpiredStatusSystemResourceKey]);
				
				this.statusTextBox.DataBindings["Text"].Format += new ConvertEventHandler(statusTextBox_Format);
			}
		}

		/// <summary>
		/// Reads _license, so it relies on BindPanelToData having run. Ids outside 1 to 3 keep the
		/// bound Status.Description text.
		/// </summary>
		internal void statusTextBox_Format(object sender, ConvertEventArgs e)
		{
			//map domain value to display value
			int status = _license.Status.Id;
			if (status >= ActiveStatusId && status <= ExpiredStatusId)
			{
				e.Value = _statusDisplayValues[status];
			}
		}
		
		protected override void BindPanelToData()
		{
			base.BindPanelToData();

			// Any editable object that is not a SoftwareLicense gives null here, and the next line
			// then throws.
			_license = this.ParentBrariVanForm.EditableObject as SoftwareLicense;

			this.selectedLicenceCount = _license.LicenseCount;

			this.bindingSource.DataSource = _license;

			// In a LicenseDetailWindow the title comes from the window; otherwise it is taken from
			// the license itself.
			LicenseDetailWindow window = this.ParentBrariVanForm as LicenseDetailWindow;
			if (window != null)
			{
				_title = window.ParentSoftwareTitle;
			}
			else
			{
				_title = _license.Title;
			}
		}

		protected override void PostBindPanelToData()
		{
			base.PostBindPanelToData();

			ValidatorManager.RegisterCustomValidator(this.ParentBrariVanForm,
				this.licensesOwnedTextBox,
				-1,
				new CustomValidator.ValidatingEventHandler(this.licensesOwnedValidator_Validating));
		}

		/// <summary>
		/// Text that does not parse, or a negative number, is not flagged here. For example, 3
		/// associated assets and an entry of 2 set an error whose message is formatted with 2 and
		/// 3.
		/// </summary>
		private void licensesOwnedValidator_Validating(object sender, ValidatingCancelEventArgs e)
		{
			int value;

			if (int.TryParse(this.licensesOwnedTextBox.Text, out value) && value >= 0)
			{
				int allocatedLicenses = ((SoftwareLicense)this.bindingSource.DataSource).AssociatedAssetsCount;
				if (allocatedLicenses > value)
				{
					CustomValidator customValidator = ((CustomValidator)sender);
					
					customValidator.ErrorMessage = string.Format(this.ParentBrariVanForm.Localizer.GetLabelLocalized(OwnedLicenseCountLessMetadataId),
						value, allocatedLicenses);
					
					// Setting Error marks the control as invalid, and the message set above is
					// shown.
					e.ValidationStatus = ControlValidationStatus.Error;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer-generated code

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
            this.licenseDescriptionTextBox1 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.serialNumberTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.licensesOwnedTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.statusTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.activationKeyTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.expirationDateTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // licenseDescriptionTextBox1
            // 
            this.licenseDescriptionTextBox1.Caption = "License Description:";
            this.tableLayoutPanel1.SetColumnSpan(this.licenseDescriptionTextBox1, 4);
            this.licenseDescriptionTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Description", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.licenseDescriptionTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licenseDescriptionTextBox1.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.licenseDescriptionTextBox1.FormKey = null;
            this.licenseDescriptionTextBox1.HasPaddingForErrorIcon = true;
            this.licenseDescriptionTextBox1.Location = new System.Drawing.Point(0, 0);
            this.licenseDescriptionTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.licenseDescriptionTextBox1.Name = "licenseDescriptionTextBox1";
            this.licenseDescriptionTextBox1.Size = new System.Drawing.Size(590, 35);
            this.licenseDescriptionTextBox1.TabIndex = 0;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BrariVan.Core.BOM.SoftwareLicensing.SoftwareLicense);
            // 
            // serialNumberTextBox
            // 
            this.serialNumberTextBox.Caption = "Serial Number:";
            this.tableLayoutPanel1.SetColumnSpan(this.serialNumberTextBox, 2);
            this.serialNumberTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "SerialNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.serialNumberTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serialNumberTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.serialNumberTextBox.FormKey = null;
            this.serialNumberTextBox.HasPaddingForErrorIcon = true;
            this.serialNumberTextBox.Location = new System.Drawing.Point(0, 45);
            this.serialNumberTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 2, 0);
            this.serialNumberTextBox.Name = "serialNumberTextBox";
            this.serialNumberTextBox.Size = new System.Drawing.Size(292, 35);
            this.serialNumberTextBox.TabIndex = 1;
            // 
            // licensesOwnedTextBox
            // 
            this.licensesOwnedTextBox.Caption = "Licenses Owned:";
            this.licensesOwnedTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "LicenseCount", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.licensesOwnedTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licensesOwnedTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.licensesOwnedTextBox.FormKey = null;
            this.licensesOwnedTextBox.HasPaddingForErrorIcon = true;
            this.licensesOwnedTextBox.Location = new System.Drawing.Point(0, 90);
            this.licensesOwnedTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 2, 0);
            this.licensesOwnedTextBox.Name = "licensesOwnedTextBox";
            this.licensesOwnedTextBox.Size = new System.Drawing.Size(192, 35);
            this.licensesOwnedTextBox.TabIndex = 3;
            // 
            // statusTextBox
            // 
            this.statusTextBox.Caption = "Status:";
            this.statusTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Status.Description", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.statusTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.statusTextBox.FormKey = null;
            this.statusTextBox.HasPaddingForErrorIcon = true;
            this.statusTextBox.Location = new System.Drawing.Point(402, 90);
            this.statusTextBox.Margin = new System.Windows.Forms.Padding(8, 10, 0, 0);
            this.statusTextBox.Name = "statusTextBox";
            this.statusTextBox.ReadOnly = true;
            this.statusTextBox.Size = new System.Drawing.Size(188, 35);
            this.statusTextBox.TabIndex = 5;
            // 
            // activationKeyTextBox
            // 
            this.activationKeyTextBox.Caption = "Activation Key:";
            this.tableLayoutPanel1.SetColumnSpan(this.activationKeyTextBox, 2);
            this.activationKeyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ActivationKey", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.activationKeyTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activationKeyTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.activationKeyTextBox.FormKey = null;
            this.activationKeyTextBox.HasPaddingForErrorIcon = true;
            this.activationKeyTextBox.Location = new System.Drawing.Point(302, 45);
            this.activationKeyTextBox.Margin = new System.Windows.Forms.Padding(8, 10, 0, 0);
            this.activationKeyTextBox.Name = "activationKeyTextBox";
            this.activationKeyTextBox.Size = new System.Drawing.Size(288, 35);
            this.activationKeyTextBox.TabIndex = 2;
            // 
            // expirationDateTimePicker
            // 
            this.expirationDateTimePicker.Caption = "Expiration Date:";
            this.tableLayoutPanel1.SetColumnSpan(this.expirationDateTimePicker, 2);
            this.expirationDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "ExpirationDate", true));
            this.expirationDateTimePicker.DateTime = new System.DateTime(((long)(0)));
            this.expirationDateTimePicker.DisplayFormatString = "d";
            this.expirationDateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expirationDateTimePicker.EditFormatString = "d";
            this.expirationDateTimePicker.EditMask = "d";
            this.expirationDateTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.expirationDateTimePicker.FormKey = null;
            this.expirationDateTimePicker.HasPaddingForErrorIcon = true;
            this.expirationDateTimePicker.Location = new System.Drawing.Point(202, 90);
            this.expirationDateTimePicker.Margin = new System.Windows.Forms.Padding(8, 10, 2, 0);
            this.expirationDateTimePicker.Name = "expirationDateTimePicker";
            this.expirationDateTimePicker.Size = new System.Drawing.Size(190, 35);
            this.expirationDateTimePicker.TabIndex = 4;
            this.expirationDateTimePicker.Text = "1/1/0001";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.Controls.Add(this.licenseDescriptionTextBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.serialNumberTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.licensesOwnedTextBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.statusTextBox, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.activationKeyTextBox, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.expirationDateTimePicker, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(590, 125);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // LicenseDetailHeaderPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            metadataLeaf1.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf1.Id = 2341;
            metadataLeaf1.ThisComponent = this.licenseDescriptionTextBox1;
            metadataLeaf2.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf2.Id = 2342;
            metadataLeaf2.ThisComponent = this.serialNumberTextBox;
            metadataLeaf3.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf3.Id = 2344;
            metadataLeaf3.ThisComponent = this.licensesOwnedTextBox;
            metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf4.Id = 2346;
            metadataLeaf4.ThisComponent = this.statusTextBox;
            metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf5.Id = 2343;
            metadataLeaf5.ThisComponent = this.activationKeyTextBox;
            metadataLeaf6.ComponentName = "BrariVanLabeledDateTimePicker";
            metadataLeaf6.Id = 2345;
            metadataLeaf6.ThisComponent = this.expirationDateTimePicker;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.Name = "LicenseDetailHeaderPanel";
            this.Size = new System.Drawing.Size(590, 125);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox licenseDescriptionTextBox1;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox serialNumberTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox licensesOwnedTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox statusTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox activationKeyTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker expirationDateTimePicker;
		/// <summary>
		/// Starts with the SoftwareLicense type as its DataSource, so the designer can build
		/// bindings before an instance is assigned.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSource;

		#endregion
	}
}
