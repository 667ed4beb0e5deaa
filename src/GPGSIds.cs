/// <summary>
/// Holds fixed string identifiers for achievements and leaderboards, one public constant per entry:
/// 68 named with the achievement_ prefix and 13 with leaderboard_. As a static class of const
/// fields it has no instances and no state, and each value is copied into calling code when that
/// code is compiled. Callers refer to an entry by its constant name instead of retyping the string.
/// Declaration order carries no meaning, and numbered series are scattered through the class.
/// </summary>
public static class GPGSIds
{
    /// <summary>
    /// Each value is used as a whole string and must match exactly, so changing even one character
    /// turns the constant into a different key. Values should stay distinct so that two names never
    /// resolve to the same entry.
    /// </summary>
    public const string achievement_true_gamers_will_never_die = "CggIocW-0hEQAhA3"; // <GPGSID>
    /// <summary>
    /// The achievement_of_epicness series runs 1 to 3. Tier 2 is declared further down, after
    /// supporter_4, and tier 3 comes near the end of the class.
    /// </summary>
    public const string achievement_achievement_of_epicness_1 = "CggIocW-0hEQAhBA"; // <GPGSID>
    /// <summary>
    /// achievement_endless_mode and leaderboard_endless_mode, declared further down, share a suffix
    /// but are separate constants with different values. Only the prefix tells which kind of entry
    /// is meant.
    /// </summary>
    public const string achievement_endless_mode = "CggIocW-0hEQAhAu"; // <GPGSID>
    /// <summary>
    /// The supporter series runs 1 to 5 but is not declared in order: supporter_4 sits well below,
    /// after leaderboard_level_08. Search by name rather than by position when looking for a tier.
    /// </summary>
    public const string achievement_supporter_1 = "CggIocW-0hEQAhBD"; // <GPGSID>
    public const string achievement_supporter_2 = "CggIocW-0hEQAhBE"; // <GPGSID>
    public const string achievement_supporter_3 = "CggIocW-0hEQAhBF"; // <GPGSID>
    public const string achievement_looking_pretty = "CggIocW-0hEQAhAv"; // <GPGSID>
    public const string achievement_supporter_5 = "CggIocW-0hEQAhBH"; // <GPGSID>
    public const string achievement_as_sharp_as_the_first_time = "CggIocW-0hEQAhA9"; // <GPGSID>
    public const string achievement_slow_learner = "CggIocW-0hEQAhAP"; // <GPGSID>
    /// <summary>
    /// The catdollar_collector series covers tiers 1 through 10 in no numeric order. Tier 10 comes
    /// first here, and tiers 1 to 9 are spread over the rest of the class.
    /// </summary>
    public const string achievement_catdollar_collector_10 = "CggIocW-0hEQAhAm"; // <GPGSID>
    public const string achievement_regular_player = "CggIocW-0hEQAhAV"; // <GPGSID>
    /// <summary>
    /// new_clothes runs 1 to 2 (tier 2 is further down) and is a separate series from new_style,
    /// which runs 1 to 3.
    /// </summary>
    public const string achievement_new_clothes_1 = "CggIocW-0hEQAhAn"; // <GPGSID>
    public const string achievement_dissapointed_but_not_surprised = "CggIocW-0hEQAhAK"; // <GPGSID>
    /// <summary>
    /// Leaderboard constants exist for levels 01 to 12, with two-digit numbering, scattered across
    /// the class. Nothing here builds a name from a level number, so a numeric level has to be
    /// mapped to the matching constant by hand.
    /// </summary>
    public const string leaderboard_level_01 = "CggIocW-0hEQAhAA"; // <GPGSID>
    public const string achievement_what_does_the_cat_say = "CggIocW-0hEQAhAR"; // <GPGSID>
    public const string leaderboard_level_03 = "CggIocW-0hEQAhAp"; // <GPGSID>
    public const string achievement_beam_of_death = "CggIocW-0hEQAhAY"; // <GPGSID>
    public const string leaderboard_level_05 = "CggIocW-0hEQAhBJ"; // <GPGSID>
    public const string leaderboard_level_06 = "CggIocW-0hEQAhBK"; // <GPGSID>
    public const string achievement_is_there_really_anything_left_to_explode_at_this_point = "CggIocW-0hEQAhAS"; // <GPGSID>
    public const string leaderboard_level_08 = "CggIocW-0hEQAhBM"; // <GPGSID>
    public const string achievement_look_how_the_tables_have_turned = "CggIocW-0hEQAhAJ"; // <GPGSID>
    public const string achievement_supporter_4 = "CggIocW-0hEQAhBG"; // <GPGSID>
    public const string achievement_video_games_ruined_my_life_good_thing_i_have_extra_ones = "CggIocW-0hEQAhA2"; // <GPGSID>
    public const string achievement_sharp_experience = "CggIocW-0hEQAhA7"; // <GPGSID>
    public const string achievement_achievement_of_epicness_2 = "CggIocW-0hEQAhBB"; // <GPGSID>
    public const string achievement_warming_up = "CggIocW-0hEQAhAI"; // <GPGSID>
    public const string achievement_the_ultimate_kawaii = "CggIocW-0hEQAhAx"; // <GPGSID>
    /// <summary>
    /// Boss-defeated constants exist for bosses 1 to 5, declared out of order: 1 here, then 5, 2, 4
    /// and finally 3.
    /// </summary>
    public const string achievement_boss_1_defeated = "CggIocW-0hEQAhAC"; // <GPGSID>
    public const string achievement_getting_crispy = "CggIocW-0hEQAhAZ"; // <GPGSID>
    public const string achievement_you_catched_the_deaths_eye_didnt_you = "CggIocW-0hEQAhAM"; // <GPGSID>
    /// <summary>
    /// new_style_3 is declared before tiers 1 and 2, which appear together further down next to the
    /// progress series.
    /// </summary>
    public const string achievement_new_style_3 = "CggIocW-0hEQAhA6"; // <GPGSID>
    public const string achievement_boss_5_defeated = "CggIocW-0hEQAhAG"; // <GPGSID>
    public const string achievement_the_journey_begins = "CggIocW-0hEQAhAH"; // <GPGSID>
    public const string achievement_the_death_itself = "CggIocW-0hEQAhAN"; // <GPGSID>
    public const string achievement_catdollar_collector_1 = "CggIocW-0hEQAhAd"; // <GPGSID>
    public const string achievement_you_are_starting_to_get_good_at_it_right = "CggIocW-0hEQAhAL"; // <GPGSID>
    public const string achievement_catdollar_collector_3 = "CggIocW-0hEQAhAf"; // <GPGSID>
    public const string achievement_catdollar_collector_4 = "CggIocW-0hEQAhAg"; // <GPGSID>
    public const string achievement_catdollar_collector_5 = "CggIocW-0hEQAhAh"; // <GPGSID>
    /// <summary>
    /// Names with a double underscore, such as this one, are used exactly as spelled, so every
    /// reference must repeat the double underscore.
    /// </summary>
    public const string achievement_they_do_look_pretty__but_dont_touch_them = "CggIocW-0hEQAhAa"; // <GPGSID>
    public const string achievement_catdollar_collector_7 = "CggIocW-0hEQAhAj"; // <GPGSID>
    public const string achievement_catdollar_collector_8 = "CggIocW-0hEQAhAk"; // <GPGSID>
    public const string achievement_catdollar_collector_9 = "CggIocW-0hEQAhAl"; // <GPGSID>
    public const string achievement_keep_calm_and_blame_it_on_the_lag = "CggIocW-0hEQAhA_"; // <GPGSID>
    public const string achievement_catdollar_collector_2 = "CggIocW-0hEQAhAe"; // <GPGSID>
    public const string leaderboard_endless_mode = "CggIocW-0hEQAhBR"; // <GPGSID>
    public const string achievement_where_did_the_cat_go_after_explosion = "CggIocW-0hEQAhAQ"; // <GPGSID>
    public const string achievement_catdollar_collector_6 = "CggIocW-0hEQAhAi"; // <GPGSID>
    public const string achievement_boss_2_defeated = "CggIocW-0hEQAhAD"; // <GPGSID>
    public const string achievement_spike_trap_succeeded = "CggIocW-0hEQAhA-"; // <GPGSID>
    public const string achievement_amateur_shopper = "CggIocW-0hEQAhAy"; // <GPGSID>
    public const string achievement_new_clothes_2 = "CggIocW-0hEQAhAq"; // <GPGSID>
    public const string achievement_bombercat = "CggIocW-0hEQAhAO"; // <GPGSID>
    public const string leaderboard_level_02 = "CggIocW-0hEQAhAo"; // <GPGSID>
    public const string achievement_at_this_point_you_are_doing_this_on_purpose_arent_you = "CggIocW-0hEQAhAc"; // <GPGSID>
    public const string leaderboard_level_04 = "CggIocW-0hEQAhBI"; // <GPGSID>
    public const string leaderboard_level_10 = "CggIocW-0hEQAhBO"; // <GPGSID>
    public const string leaderboard_level_12 = "CggIocW-0hEQAhBQ"; // <GPGSID>
    public const string leaderboard_level_09 = "CggIocW-0hEQAhBN"; // <GPGSID>
    public const string achievement_boss_4_defeated = "CggIocW-0hEQAhAF"; // <GPGSID>
    public const string achievement_i_am_just_going_to_buy_some_milk = "CggIocW-0hEQAhA0"; // <GPGSID>
    public const string achievement_fashion_guru = "CggIocW-0hEQAhAr"; // <GPGSID>
    public const string achievement_i_could_stop_buying__but_i_am_not_a_quitter = "CggIocW-0hEQAhAz"; // <GPGSID>
    public const string achievement_baby_steps = "CggIocW-0hEQAhAT"; // <GPGSID>
    public const string achievement_my_looks_brings_all_the_cats_to_the_yard = "CggIocW-0hEQAhAw"; // <GPGSID>
    /// <summary>
    /// The progress series has exactly two tiers, 1 and 2, declared next to each other.
    /// </summary>
    public const string achievement_progress_1 = "CggIocW-0hEQAhAs"; // <GPGSID>
    public const string achievement_progress_2 = "CggIocW-0hEQAhAt"; // <GPGSID>
    public const string achievement_new_style_1 = "CggIocW-0hEQAhA4"; // <GPGSID>
    public const string achievement_new_style_2 = "CggIocW-0hEQAhA5"; // <GPGSID>
    public const string achievement_you_dont_like_to_live_dangerously = "CggIocW-0hEQAhA1"; // <GPGSID>
    public const string achievement_addiction = "CggIocW-0hEQAhAW"; // <GPGSID>
    public const string achievement_an_hour_wasted = "CggIocW-0hEQAhAU"; // <GPGSID>
    public const string achievement_dont_stare_at_the_beam_with_your_remaining_one_good_eye = "CggIocW-0hEQAhAb"; // <GPGSID>
    public const string achievement_achievement_of_epicness_3 = "CggIocW-0hEQAhBC"; // <GPGSID>
    public const string achievement_one_eternity_later = "CggIocW-0hEQAhAX"; // <GPGSID>
    public const string achievement_get_destroyed_mate = "CggIocW-0hEQAhA8"; // <GPGSID>
    public const string achievement_boss_3_defeated = "CggIocW-0hEQAhAE"; // <GPGSID>
    public const string leaderboard_level_11 = "CggIocW-0hEQAhBP"; // <GPGSID>
    /// <summary>
    /// This is the last of the 81 constants. leaderboard_level_07 closes the class even though it
    /// falls in the middle of the level numbering.
    /// </summary>
    public const string leaderboard_level_07 = "CggIocW-0hEQAhBL"; // <GPGSID>
}
