/// <summary>
/// Holds string constants that identify two leaderboards (survival top and story) and seven
/// achievements (levels reached, ball collecting and survival milestones), so each identifier
/// string is written in one place.
/// </summary>
public static class GPGSIds
{
    public const string leaderboard_survival_top = "LEADERBOARD_SURVIVAL_TOP_ID";
    public const string achievement_level_10_reached = "ACHIEVEMENT_LEVEL_10_REACHED_ID";
    public const string achievement_level_108_reached = "ACHIEVEMENT_LEVEL_108_REACHED_ID";
    public const string achievement_collector_balls = "ACHIEVEMENT_COLLECTOR_BALLS_ID";
    public const string achievement_level_40_reached = "ACHIEVEMENT_LEVEL_40_REACHED_ID";
    public const string achievement_survival_ultimate = "ACHIEVEMENT_SURVIVAL_ULTIMATE_ID";
    public const string achievement_survival_begins = "ACHIEVEMENT_SURVIVAL_BEGINS_ID";
    public const string leaderboard_story_brick_breaker = "LEADERBOARD_STORY_BRICK_BREAKER_ID";
    public const string achievement_survival_champion = "ACHIEVEMENT_SURVIVAL_CHAMPION_ID";

}
