/// <summary>
/// Builds FBShareStoryRequestVO share requests for creature unlock or evolution, episode start or
/// finish, beating or passing a friend on a level, and level completion with a score.
/// </summary>
public interface IOpenGraphStoryFactory
{
	FBShareStoryRequestVO CreateUnlockCreatureStory(string creatureName);
	FBShareStoryRequestVO CreateEvolveCreatureStory(string creatureName, int level);
	FBShareStoryRequestVO CreateEpisodeStartEpisodeStory(int episode);
	FBShareStoryRequestVO CreateEpisodeFinishEpisodeStory(int episode);
	FBShareStoryRequestVO CreateBeatAFriendStory (string friendFacebookId, int levelOrdinal);
	FBShareStoryRequestVO CreatePassAFriendStory(string friendFacebookId, int levelOrdinal); 
	FBShareStoryRequestVO CreateCompleteLevelStory(int levelOrdinal, int score);
}
