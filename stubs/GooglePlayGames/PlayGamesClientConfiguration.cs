// Stand-in for the Google Play Games plugin's client configuration and its builder.
namespace GooglePlayGames.BasicApi
{
	public struct PlayGamesClientConfiguration
	{
		public bool EnableSavedGames { get; private set; }

		public class Builder
		{
			bool savedGames;

			public Builder EnableSavedGames()
			{
				savedGames = true;
				return this;
			}

			public PlayGamesClientConfiguration Build()
			{
				return new PlayGamesClientConfiguration { EnableSavedGames = savedGames };
			}
		}
	}

	public enum DataSource
	{
		ReadCacheOrNetwork
	}
}
