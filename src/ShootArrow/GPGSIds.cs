/*
 * Holds string constants for five achievements and one leaderboard, so callers can refer to them
 * by name instead of repeating the literals.
 */
namespace ShootArrow
{
    public static class GPGSIds
    {
        /// <summary>
        /// Being const, these values are compiled into callers, so editing one requires rebuilding
        /// those callers.
        /// </summary>
        public const string achievement_you_scored_200_points = "ACHIEVEMENT_ID_200_POINTS";
        public const string achievement_you_scored_100_points = "ACHIEVEMENT_ID_100_POINTS";
        public const string leaderboard_shoot_arrows_2d__worldwide = "LEADERBOARD_ID_WORLDWIDE";
        public const string achievement_you_score_300_points = "ACHIEVEMENT_ID_300_POINTS";
        public const string achievement_first_shoot = "ACHIEVEMENT_ID_FIRST_SHOOT";
        public const string achievement_you_scored_400_points = "ACHIEVEMENT_ID_400_POINTS";
    }
}
