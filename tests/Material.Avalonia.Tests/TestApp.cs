using Avalonia;
using Avalonia.Headless;
using Avalonia.Themes.Simple;

[assembly: AvaloniaTestApplication(typeof(Material.Avalonia.Tests.TestApp))]

namespace Material.Avalonia.Tests;

/// <summary>The headless application the tests run in: Avalonia's Simple theme for the controls
/// the library leaves alone; each test adds the Material parts it is about.</summary>
public class TestApp : Application
{
    public override void Initialize() => Styles.Add(new SimpleTheme());

    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<TestApp>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
}
