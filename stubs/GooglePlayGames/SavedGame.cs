// Stand-in for the Google Play Games plugin's saved-games API: the client, the save's metadata, the
// metadata update and the status values. Saves are kept in memory (PlayGamesPlatform.StandInSaves).
using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi.SavedGame
{
	public enum SavedGameRequestStatus
	{
		Success,
		InternalError,
		AuthenticationError,
		BadInputError
	}

	public enum SelectUIStatus
	{
		SavedGameSelected,
		UserClosedUI,
		AuthenticationError
	}

	public enum ConflictResolutionStrategy
	{
		UseLongestPlaytime
	}

	public interface ISavedGameMetadata
	{
		/// <summary>Only an opened save can be read or committed, once.</summary>
		bool IsOpen { get; }
		string Filename { get; }
		string Description { get; }
	}

	public struct SavedGameMetadataUpdate
	{
		public bool IsDescriptionUpdated { get; private set; }
		public string UpdatedDescription { get; private set; }

		public class Builder
		{
			string description;

			public Builder WithUpdatedDescription(string description)
			{
				this.description = description;
				return this;
			}

			public SavedGameMetadataUpdate Build()
			{
				return new SavedGameMetadataUpdate { IsDescriptionUpdated = description != null, UpdatedDescription = description };
			}
		}
	}

	public interface ISavedGameClient
	{
		/// <summary>
		/// Only four of the plugin's client calls are declared here; the real interface also lists
		/// and deletes saves and opens them with manual conflict resolution.
		/// </summary>
		void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
		void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
		void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
		void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback);
	}

	class SavedGameMetadata : ISavedGameMetadata
	{
		public bool IsOpen { get; set; }
		public string Filename { get; set; }
		public string Description { get; set; }
	}

	class SavedGameClient : ISavedGameClient
	{
		readonly PlayGamesPlatform platform;

		public SavedGameClient(PlayGamesPlatform platform)
		{
			this.platform = platform;
		}

		/// <summary>Opens the save of that name, or a new empty one that exists once committed.</summary>
		public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			if (!platform.localUser.authenticated)
			{
				callback(SavedGameRequestStatus.AuthenticationError, null);
			}
			else if (!platform.configuration.EnableSavedGames)
			{
				callback(SavedGameRequestStatus.InternalError, null);
			}
			else
			{
				// The data source and conflict strategy are ignored and no conflict ever arises
				// here, whereas the plugin fetches the save from the chosen source and resolves
				// conflicts by the strategy given.
				callback(SavedGameRequestStatus.Success, Metadata(filename, true));
			}
		}

		public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
		{
			byte[] data;
			if (!platform.localUser.authenticated)
			{
				completedCallback(SavedGameRequestStatus.AuthenticationError, null);
			}
			else if (metadata == null || !metadata.IsOpen)
			{
				completedCallback(SavedGameRequestStatus.BadInputError, null);
			}
			else
			{
				PlayGamesPlatform.StandInSaves.TryGetValue(metadata.Filename, out data);
				completedCallback(SavedGameRequestStatus.Success, data == null ? new byte[0] : (byte[])data.Clone());
			}
		}

		/// <summary>Stores the data and closes the save; the answer is the save's new, closed metadata.</summary>
		public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			if (!platform.localUser.authenticated)
			{
				callback(SavedGameRequestStatus.AuthenticationError, null);
			}
			else if (metadata == null || !metadata.IsOpen || updatedBinaryData == null)
			{
				callback(SavedGameRequestStatus.BadInputError, null);
			}
			else
			{
				((SavedGameMetadata)metadata).IsOpen = false;
				PlayGamesPlatform.StandInSaves[metadata.Filename] = (byte[])updatedBinaryData.Clone();
				if (updateForMetadata.IsDescriptionUpdated)
				{
					PlayGamesPlatform.descriptions[metadata.Filename] = updateForMetadata.UpdatedDescription;
				}
				callback(SavedGameRequestStatus.Success, Metadata(metadata.Filename, false));
			}
		}

		/// <summary>The player picks the first save listed; with none, the player closes the UI.</summary>
		public void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback)
		{
			if (!platform.localUser.authenticated)
			{
				callback(SelectUIStatus.AuthenticationError, null);
			}
			else if (PlayGamesPlatform.StandInSaves.Count > 0)
			{
				// No UI appears, and the title, display limit and create and delete options are
				// all ignored.
				callback(SelectUIStatus.SavedGameSelected, Metadata(System.Linq.Enumerable.First(PlayGamesPlatform.StandInSaves.Keys), false));
			}
			else
			{
				callback(SelectUIStatus.UserClosedUI, null);
			}
		}

		static SavedGameMetadata Metadata(string filename, bool open)
		{
			string description;
			PlayGamesPlatform.descriptions.TryGetValue(filename, out description);
			return new SavedGameMetadata { Filename = filename, Description = description ?? "", IsOpen = open };
		}
	}
}
