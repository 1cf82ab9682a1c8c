// Stand-in for the ad plugin's banner size, written from its callers.
namespace GoogleMobileAds.Api {
/// <summary>
/// Size of a banner, in density-independent pixels.
/// </summary>
public class AdSize {
    public static readonly AdSize Banner = new AdSize(320, 50);

    public int Width { get; private set; }
    public int Height { get; private set; }

    public AdSize(int width, int height) {
        Width = width;
        Height = height;
    }
}
}
