using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class StartupTests : GameTest
{
    [Fact]
    public void TheLogoFillsThenSceneOneLoads()
    {
        int? loaded = null;
        SceneManager.sceneLoaded += (scene, mode) => loaded = scene.buildIndex;
        Add<AnalyticsManager>();
        Slider slider = Add<Slider>();
        Add<Initialization>(i =>
        {
            i.logoTime = 1;
            i.slider = slider;
        });
        Frames(5);
        Assert.Equal(0.3f, slider.value, 0.001f);
        Frames(7);
        Assert.Null(loaded);
        Assert.True(slider.value > 0.6f && slider.value < 1);
        Frames(3);
        Assert.Equal(1, slider.value);
        Assert.Equal(1, loaded);
        Assert.Contains("Game Started Up", log.ToString());
    }
}
