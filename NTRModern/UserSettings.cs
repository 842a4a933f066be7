namespace NTRModern;

/// <summary>
/// The user's settings.
/// </summary>
/// <param name="Nickname">The user's nickname.</param>
/// <param name="Message">The user's message.</param>
/// <param name="Language">The user's language.</param>
/// <param name="FavoriteColor">The user's favorite color.</param>
/// <param name="BirthdayMonth">The user's birthday month.</param>
/// <param name="BirthdayDay">The user's birthday day in that month.</param>
public sealed record UserSettings(
    string Nickname,
    string Message,
    Language Language,
    int FavoriteColor,
    int BirthdayMonth,
    int BirthdayDay);
