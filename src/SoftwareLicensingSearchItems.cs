/*
 * Builds the search item descriptions for the software licensing dialogs: installed programs and
 * installed files for a title, software titles, master items and assets. Each public Create method
 * takes a module and a visibility flag, passes cached metadata from
 * SoftwareLicensingSearchMetadata to a private builder (or to InventorySearchItems for master
 * items), sets Module, and stores the item in a static field that the matching property returns.
 * Until its Create method has run, a property returns null. Each call builds a new item and
 * replaces the stored one. The assets item is built only while Integration.InventoryModule is set,
 * so its Create method can return null.
 */
using Drawing = System.Drawing;
using Collections = System.Collections;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;
using BrariVan.Business.Inventory;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.Security;
using static BrariVan.Application.Framework.AOM.TDE;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
	public static class SoftwareLicensingSearchItems
	{
		/// <summary>
		/// Grid table, grid view key and metadata key for the installed programs item; the
		/// installed files item has a matching set below.
		/// </summary>
		const string InstalledProgramsForTitleSearchItemTableName = "vIN_InstalledProgram";
		const string InstalledProgramsForTitleSearchItemGridViewKey = "InstalledProgramsSearchView";
		const string InstalledProgramsForTitleSearchItemMetadataKey = "IN_InstalledProgram";

		const string InstalledFilesForTitleSearchItemTableName = "vSOFTWARE";
		const string InstalledFilesForTitleSearchItemGridViewKey = "InstalledFilesSearchView";
		const string InstalledFilesForTitleSearchItemMetadataKey = "SOFTWARE";

		/// <summary>
		/// The titles item sets a grid table and a grid view key but no metadata key.
		/// </summary>
		const string TitlesSearchItemTableName = "vSL_SoftwareTitle$All";
		const string TitlesSearchItemGridViewKey = "SoftwareTitlesSearchView";
		/// <summary>
		/// The two default system view names hold the same string, and each is picked as the
		/// starting entry of the view drop-down in its own dialog.
		/// </summary>
		const string TitleInstalledFilesDefaultSystemViewName = "SystemApproved - Supported";
		const string TitleInstalledProgramsDefaultSystemViewName = "SystemApproved - Supported";
		/// <summary>
		/// Label id that is passed to the software licensing localizer to give the titles item its
		/// display name.
		/// </summary>
		const int TitleMetadataId = 2702;
		/// <summary>
		/// Columns removed from the titles grid; they are appended to the item's HiddenFields when
		/// the item is built.
		/// </summary>
		static readonly string[] TitleSearchHiddenFieldNames = { "IsTracked", "PublisherId", "CreateDate", "COMPFLAG", "SessionId", "WOforOverUsage", "WOforCriticalPercentage", "LastUserName", "Comments", "PermitDelete", "SoftwareTitleStatusId" };

		const string IsTrackedColumnFieldName = "IsTracked";
		const string PublisherIdColumnFieldName = "PublisherId";
		const string CreateDateColumnFieldName = "CreateDate";
		const string CompFlagColumnFieldName = "COMPFLAG";
		const string SessionIdColumnFieldName = "SessionId";
		const string OverUsageColumnFieldName = "WOforOverUsage"; 
		const string CriticalPercentageColumnFieldName = "WOforCriticalPercentage";
		const string LastUserColumnFieldName = "LastUserName";
		const string CommentsColumnFieldName = "Comments";
		const string PermitDeleteColumnFieldName = "PermitDelete";
		const string SoftwareTitleStatusIdColumnFieldName = "SoftwareTitleStatusId"; 

		/// <summary>
		/// Each field holds the item last built by its public Create method and stays null until
		/// that method runs.
		/// </summary>
		static EntitySearchItem _installedProgramsForTitleSearchItem;
		static EntitySearchItem _installedFilesForTitleSearchItem;
		static EntitySearchItem _titlesSearchItem;
		static EntitySearchItem _masterItemsSearchItem;
		static EntitySearchItem _assetsForLicenseSearchItem;

		#region [ Properties...]

		public static EntitySearchItem InstalledProgramsForTitleSearchItem
		{
			get
			{
				return
					_installedProgramsForTitleSearchItem;
			}
		}

		public static EntitySearchItem InstalledFilesForTitleSearchItem
		{
			get
			{
				return
					_installedFilesForTitleSearchItem;
			}
		}

		public static EntitySearchItem TitlesSearchItem
		{
			get
			{
				return
					_titlesSearchItem;
			}
		}

		public static EntitySearchItem MasterItemsSearchItem
		{
			get
			{
				return
					_masterItemsSearchItem;
			}
		}

		public static EntitySearchItem AssetsForLicenseSearchItem
		{
			get
			{
				return
					_assetsForLicenseSearchItem;
			}
		}

		#endregion


		/// <summary>
		/// Builds through the private overload, then attaches the module and keeps the item for
		/// InstalledProgramsForTitleSearchItem. The metadata comes from a cached property, so every
		/// item built here shares one metadata instance.
		/// </summary>
		public static EntitySearchItem CreateInstalledProgramsForTitleSearchItem(
			ApplicationModule module,
			bool isVisible
			)
		{
			EntitySearchItem result =
				CreateInstalledProgramsForTitleSearchItem(
					SoftwareLicensingSearchMetadata.InstalledProgramsSearchMetadataIds,
					isVisible
					);

			result.Module =
				module;

			_installedProgramsForTitleSearchItem =
				result;


			return
				result;
		}

		/// <summary>
		/// Same steps as the installed programs method, using the installed files metadata and
		/// builder.
		/// </summary>
		public static EntitySearchItem CreateInstalledFilesForTitleSearchItem(
			ApplicationModule module,
			bool isVisible
			)
		{
			EntitySearchItem result =
				CreateInstalledFilesForTitleSearchItem(
					SoftwareLicensingSearchMetadata.InstalledFilesSearchMetadataIds,
					isVisible
					);

			result.Module =
				module;

			_installedFilesForTitleSearchItem =
				result;


			return
				result;
		}

		/// <summary>
		/// Same steps as the other Create methods, except that Module and the stored field are only
		/// set when the builder returns an item.
		/// </summary>
		public static EntitySearchItem CreateAssetsForLicenseSearchItem(
			ApplicationModule module,
			bool isVisible
			)
		{
			EntitySearchItem result =
				CreateAssetsForLicenseSearchItem(
					SoftwareLicensingSearchMetadata.AssetSearchMetadataIds,
					isVisible
					);

			// The builder returns null when no inventory module is present; the field then keeps
			// its earlier value, and the caller gets null.
			if (result != null)
			{
				result.Module =
					module;

				_assetsForLicenseSearchItem =
					result;
			}

			return
				result;
		}

		/// <summary>
		/// Same steps as the installed programs method, using the titles metadata and builder.
		/// </summary>
		public static EntitySearchItem CreateTitlesSearchItem(
			ApplicationModule module,
			bool isVisible
			)
		{
			EntitySearchItem result =
				CreateTitlesSearchItem(
					SoftwareLicensingSearchMetadata.TitlesSearchMetadataIds,
					isVisible
					);

			result.Module =
				module;

			_titlesSearchItem =
				result;


			return
				result;
		}

		/// <summary>
		/// Reuses the inventory module's master items builder, then overrides two of its settings
		/// for this add-in.
		/// </summary>
		public static EntitySearchItem CreateMasterItemsSearchItem(
			ApplicationModule module,
			bool isVisible
			)
		{
			EntitySearchItem result =
				InventorySearchItems.CreateMasterItemsSearchItem(
					InventorySearchMetadata.MasterItemsSearchMetadataIds,
					isVisible
					);

			result.Module =
				module;

			// These assignments come after the inventory builder has run, so they replace whatever
			// multi-select setting and search command it chose.
			result.MultiSelectOnEntitySearchDialog =
				true;

			result.SearchCommandName =
				"SearchMasterItems";


			_masterItemsSearchItem =
				result;


			return
				result;
		}

		
		/// <summary>
		/// Builds a read-only picker: it has no display name, no create or edit command, no New
		/// button and no preview. It allows multi-select, offers the system view drop-down and
		/// lists all rows on open.
		/// </summary>
		static EntitySearchItem CreateInstalledProgramsForTitleSearchItem(
			EntitySearchMetadata metadata,
			bool isVisible
			)
		{
			EntitySearchItem result =
				new EntitySearchItem();

			// The item is keyed by the full name of the entity type it lists.
			result.Key =
				typeof(InstalledSoftware).FullName;

			result.IsVisible =
				isVisible;

			result.DisplayName =
				null;

			result.CreateCommandName =
				null;

			// Commands are named by string, so these names must match commands registered
			// elsewhere under the same text.
			result.DataRowConversionCommandName =
				"GetProgramIdsFromDataRows";

			result.EditCommandName =
				null;

			result.SearchCommandName =
				"SearchInstalledPrograms";

			result.EntitySearchMetadata =
				metadata;

			result.GridTableName =
				InstalledProgramsForTitleSearchItemTableName;

			result.MetaDataKey =
				InstalledProgramsForTitleSearchItemMetadataKey;

			result.GridViewKey =
				InstalledProgramsForTitleSearchItemGridViewKey;

			result.AllowPreviewing =
				false;

			result.ShowItemPreviewCommandName =
				null;

			result.AddOnTheFlySecurableOperation =
				null;

			result.MultiSelectOnEntitySearchDialog =
				true;

			result.ShowNewButtonOnEntitySearchDialog =
				false;

			result.ShowSystemViewDropDownOnEntitySearchDialog =
				true;

			result.DefaultViewNameForSystemViewDropDownOnEntitySearchDialog =
				TitleInstalledProgramsDefaultSystemViewName;

			result.ShowAllResultsOnStartupOnEntitySearchDialog =
				true;


			return
				result;
		}

		/// <summary>
		/// Mirrors the installed programs builder, but uses the inventory File type as its key, the
		/// vSOFTWARE grid and the file-id conversion command.
		/// </summary>
		static EntitySearchItem CreateInstalledFilesForTitleSearchItem(
			EntitySearchMetadata metadata,
			bool isVisible
			)
		{
			EntitySearchItem result =
				new EntitySearchItem();

			// The type is written with its namespace path, Core.BOM.Inventory.File.
			result.Key =
				typeof(Core.BOM.Inventory.File).FullName;

			result.IsVisible =
				isVisible;

			result.DisplayName =
				null;

			result.CreateCommandName =
				null;

			result.DataRowConversionCommandName =
				"GetFileIdsFromDataRows";

			result.EditCommandName =
				null;

			result.SearchCommandName =
				"SearchInstalledFiles";

			result.EntitySearchMetadata =
				metadata;

			result.GridTableName =
				InstalledFilesForTitleSearchItemTableName;

			result.MetaDataKey =
				InstalledFilesForTitleSearchItemMetadataKey;

			result.GridViewKey =
				InstalledFilesForTitleSearchItemGridViewKey;

			result.AllowPreviewing =
				false;

			result.ShowItemPreviewCommandName =
				null;

			result.AddOnTheFlySecurableOperation =
				null;

			result.MultiSelectOnEntitySearchDialog =
				true;

			result.ShowNewButtonOnEntitySearchDialog =
				false;

			result.ShowSystemViewDropDownOnEntitySearchDialog =
				true;

			result.DefaultViewNameForSystemViewDropDownOnEntitySearchDialog =
				TitleInstalledFilesDefaultSystemViewName;

			result.ShowAllResultsOnStartupOnEntitySearchDialog =
				true;


			return
				result;
		}

		/// <summary>
		/// Returns null unless Integration.InventoryModule is set. Otherwise it builds an asset
		/// picker that uses inventory resources: label 717 from the inventory localizer, the shared
		/// inventory column widths and the ViewAsset securable operation.
		/// </summary>
		static EntitySearchItem CreateAssetsForLicenseSearchItem(
			EntitySearchMetadata metadata,
			bool isVisible
			)
		{
			EntitySearchItem result = null;
			if (Integration.InventoryModule != null)
			{
				result =
					new EntitySearchItem();

				result.Key =
					typeof(AssetInfo).FullName;

				// The display name comes from the inventory add-in's localizer, not from the
				// software licensing one.
				result.DisplayName =
					InventoryAddIn.Instance.Localizer.GetLabelLocalized(717);

				result.IsVisible =
					isVisible;

				result.DataRowConversionCommandName =
					"GetAssetIdsFromDataRows";

				result.EditCommandName =
					"OpenAsset";

				result.SearchCommandName =
					"SearchAssets";

				result.EntitySearchMetadata =
					metadata;

				result.GridTableName =
					"vWorkstatWithUser";

				result.GridViewKey =
					"InventorySearchView";

				// This is the only builder here that enables previewing, and it names
				// ShowAssetPreview as the preview command.
				result.AllowPreviewing = 
					true;

				result.ShowItemPreviewCommandName =
					"ShowAssetPreview";

				result.ColumnWidths =
					InventorySearchItems.SearchDialogColumnsWidths;

				// Adds to the HiddenFields collection that already exists on the new item.
				result.HiddenFields.Add(
					"WS_NUM"
					);

				result.ViewSecurableOperation =
					InventorySecurableOperations.ViewAsset;

				result.ShowAllResultsOnStartupOnEntitySearchDialog =
					true;

				result.ShowNewButtonOnEntitySearchDialog =
					false;

				result.MultiSelectOnEntitySearchDialog =
					true;
			}

			return
				result;
		}

		/// <summary>
		/// Builds the titles item. It is the only builder here that sets a create command
		/// (NewTitle), shows the New button, sets AddTitle as its add-on-the-fly securable
		/// operation, sets a help context and sets an image.
		/// </summary>
		static EntitySearchItem CreateTitlesSearchItem(
			EntitySearchMetadata metadata,
			bool isVisible
			)
		{
			EntitySearchItem result =
				new EntitySearchItem();

			result.Key =
				typeof(SoftwareTitle).FullName;

			result.IsVisible =
				isVisible;

			result.DisplayName =
				SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(
					TitleMetadataId
					);

			result.CreateCommandName =
				"NewTitle";

			result.DataRowConversionCommandName =
				"GetTitleIdsFromDataRows";

			result.EditCommandName =
				"OpenTitle";

			result.SearchCommandName =
				"SearchTitles";

			result.EntitySearchMetadata =
				metadata;

			result.GridTableName =
				TitlesSearchItemTableName;

			result.GridViewKey =
				TitlesSearchItemGridViewKey;

			result.AllowPreviewing =
				false;

			result.ShowItemPreviewCommandName =
				null;

			result.AddOnTheFlySecurableOperation =
				SoftwareLicensingSecurableOperations.AddTitle;

			result.MultiSelectOnEntitySearchDialog =
				true;

			result.ShowNewButtonOnEntitySearchDialog =
				true;

			result.ShowAllResultsOnStartupOnEntitySearchDialog =
				true;

			// HelpContextId is an enum, and its SearchTitles member is cast to int for the item.
			result.HelpContextId =
				(int)HelpContextId.SearchTitles;

			// The icon resource is loaded at 16 by 16 and turned into a bitmap for the dialog
			// image; the icon itself is released once the bitmap is made.
			using (Drawing.Icon icon =
				new Drawing.Icon(
					Properties.Resources.SoftwareTitleWindowIcon, 
					16, 
					16
					))
			{
				result.Image =
					icon.ToBitmap();
			}

			// Adds every name in TitleSearchHiddenFieldNames to the item's existing hidden field
			// list.
			result.HiddenFields.AddRange(
				TitleSearchHiddenFieldNames
				);

			return
				result;
		}
	}
}
