/// <summary>
/// The interstitial of the planet run, the same as the boss fight's.
/// </summary>
public class Show_Menu_Ads : Show_Inter_Ads {
}
