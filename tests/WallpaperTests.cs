/*
 * Checks that a set wallpaper path reads back, that an effect blanks it until the returned task
 * finishes and then restores it, and that the cast effect value changes nothing.
 */
using System.Threading.Tasks;
using Xunit;

// One class: all tests share the one desktop, and xunit runs classes in parallel.
public class WallpaperTests
{
    [Fact]
    public void SetPathIsReadBack()
    {
        Wallpaper.Set("/tmp/sea.jpg");
        Assert.Equal("/tmp/sea.jpg", Wallpaper.GetCurrentWallpaper());
    }

    [Theory]
    [InlineData(Wallpaper.WallpaperChangeEffect.Fast)]
    [InlineData(Wallpaper.WallpaperChangeEffect.Smooth)]
    [InlineData(Wallpaper.WallpaperChangeEffect.Appear)]
    public async Task EffectBlanksThenRestores(Wallpaper.WallpaperChangeEffect effect)
    {
        Wallpaper.Set("/tmp/hills.png");
        Task change = Wallpaper.ChangeWallpaperWithEffect(effect);
        // Read before awaiting, so the blank state during the effect is seen; awaiting first would
        // only see the restored path.
        Assert.Equal("", Wallpaper.GetCurrentWallpaper());
        await change;
        Assert.Equal("/tmp/hills.png", Wallpaper.GetCurrentWallpaper());
    }

    [Fact]
    public void EffectOutsideEnumLeavesWallpaper()
    {
        Wallpaper.Set("/tmp/forest.bmp");
        Task change = Wallpaper.ChangeWallpaperWithEffect((Wallpaper.WallpaperChangeEffect)7);
        // No await here: the task must already be finished when it is returned.
        Assert.True(change.IsCompleted);
        Assert.Equal("/tmp/forest.bmp", Wallpaper.GetCurrentWallpaper());
    }
}
