/// <summary>
/// Shared settings. language_option 0 writes the game time as text; any other value switches the
/// three prebuilt labels arab_3_min, arab_5_min and arab_8_min instead.
/// </summary>
public class pubR {
	public static int language_option;
}
