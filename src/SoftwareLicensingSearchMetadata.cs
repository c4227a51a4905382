/*
 * Supplies the sets of numeric control ids that configure four search dialogs: installed programs,
 * installed files, software titles and assets. Each set is built by a private factory the first
 * time its property is read, then cached in a static field, so every later read returns the same
 * instance. Some ids recur across sets, such as GridViewComboBoxId 2585 in three sets and
 * SearchInComboBoxId 207 in two.
 */
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
	public static class SoftwareLicensingSearchMetadata
	{
		/// <summary>
		/// Null until the matching property is first read.
		/// </summary>
		static EntitySearchMetadata _installedProgramsSearchMetadataIds;
		static EntitySearchMetadata _installedFilesSearchMetadataIds;
		static EntitySearchMetadata _titlesSearchMetadataIds;
		static EntitySearchMetadata _assetSearchMetadataIds;


		public static EntitySearchMetadata InstalledProgramsSearchMetadataIds
		{
			get
			{
				// The set is created on the first read only, so every search item built from this
				// property shares one object, and a change to it is seen by all of them.
				if (_installedProgramsSearchMetadataIds == null) _installedProgramsSearchMetadataIds = CreateInstalledProgramsSearchMetadataIds();

				return
					_installedProgramsSearchMetadataIds;
			}
		}

		public static EntitySearchMetadata InstalledFilesSearchMetadataIds
		{
			get
			{
				if (_installedFilesSearchMetadataIds == null) _installedFilesSearchMetadataIds = CreateInstalledFilesSearchMetadataIds();

				return
					_installedFilesSearchMetadataIds;
			}
		}

		public static EntitySearchMetadata TitlesSearchMetadataIds
		{
			get
			{
				if (_titlesSearchMetadataIds == null) _titlesSearchMetadataIds = CreateTitlesSearchMetadataIds();

				return
					_titlesSearchMetadataIds;
			}
		}

		public static EntitySearchMetadata AssetSearchMetadataIds
		{
			get
			{
				if (_assetSearchMetadataIds == null) _assetSearchMetadataIds = CreateAssetSearchMetadataIds();

				return
					_assetSearchMetadataIds;
			}
		}


		/// <summary>
		/// The installed programs and installed files sets share CancelButtonId 2588 and
		/// GridViewComboBoxId 2585 but have their own form, label, text box and accept ids.
		/// </summary>
		static EntitySearchMetadata CreateInstalledProgramsSearchMetadataIds()
		{
			EntitySearchMetadata result =
				new EntitySearchMetadata();

			result.FormId =
				2581;

			result.DescriptionLabelId =
				2582;

			result.SearchTextBoxId =
				2583;

			result.SearchButtonId =
				2584;

			result.NewButtinId =
				-1;

			result.GridViewComboBoxId =
				2585;

			result.GridLabelId =
				-1;

			result.HelpButtonId =
				2586;


			result.AcceptButtonIdForEntitySearch =
				2587;

			result.AcceptButtonIdForModuleSearch =
				-1;
			
			result.CancelButtonId =
				2588;

			result.SearchInComboBoxId =
				-1;

			return
				result;
		}

		/// <summary>
		/// Assigns the same properties as the programs set, in a different order and with its own
		/// form, label, search, help and accept ids.
		/// </summary>
		static EntitySearchMetadata CreateInstalledFilesSearchMetadataIds()
		{
			EntitySearchMetadata result =
				new EntitySearchMetadata();

			result.AcceptButtonIdForEntitySearch =
				2595;

			result.AcceptButtonIdForModuleSearch =
				-1;

			result.CancelButtonId =
				2588;

			result.DescriptionLabelId =
				2590;

			result.FormId =
				2589;

			result.GridLabelId =
				-1;

			result.GridViewComboBoxId =
				2585;

			result.HelpButtonId =
				2594;

			result.NewButtinId =
				-1;

			result.SearchButtonId =
				2592;

			result.SearchTextBoxId =
				2591;

			result.SearchInComboBoxId =
				-1;

			return
				result;
		}

		/// <summary>
		/// In the titles set, AcceptButtonIdForEntitySearch and AcceptButtonIdForModuleSearch hold
		/// the same id, 3193. The set also reuses GridViewComboBoxId 2585 and the files set's
		/// HelpButtonId 2594.
		/// </summary>
		static EntitySearchMetadata CreateTitlesSearchMetadataIds()
		{
			EntitySearchMetadata result =
				new EntitySearchMetadata();

			result.AcceptButtonIdForEntitySearch =
				3193;

			result.AcceptButtonIdForModuleSearch =
				3193;

			result.CancelButtonId =
				3194;

			result.DescriptionLabelId =
				3187;

			result.FormId =
				3186;

			result.GridLabelId =
				3191;

			result.GridViewComboBoxId =
				2585;

			result.HelpButtonId =
				2594;

			result.NewButtinId =
				3190;

			result.SearchButtonId =
				3189;

			result.SearchTextBoxId =
				3188;

			result.SearchInComboBoxId =
				207;

			return
				result;
		}

		/// <summary>
		/// The asset set is the only one that never assigns GridViewComboBoxId, so that property
		/// keeps whatever EntitySearchMetadata starts with. Like the titles set, it uses one id,
		/// 3045, for both accept buttons.
		/// </summary>
		static EntitySearchMetadata CreateAssetSearchMetadataIds()
		{
			EntitySearchMetadata result =
				new EntitySearchMetadata();

			result.AcceptButtonIdForEntitySearch =
				3045;

			result.AcceptButtonIdForModuleSearch =
				3045;

			result.DescriptionLabelId =
				3043;

			result.FormId =
				3042;

			result.GridLabelId =
				209;

			result.HelpButtonId =
				3044;

			result.NewButtinId =
				2785;

			result.SearchButtonId =
				208;

			result.SearchTextBoxId =
				206;

			result.SearchInComboBoxId =
				207;

			result.CancelButtonId =
				3046;

			return
				result;
		}
	}
}
