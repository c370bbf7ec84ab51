/*
 * Reads the invariant string resources from a generated builder on the compiled combo box themes,
 * then checks their count, that each value is a string, and two sample texts.
 */
using CompiledAvaloniaXaml;
using Xunit;

namespace Material.Avalonia.Tests;

public class CompiledDictionaryTests
{
    [Fact]
    public void Invariant_resources_hold_the_interface_strings()
    {
        var resources = ComboBoxThemes.BuildInvariantResources(null!);

        Assert.Equal(21, resources.Count);
        Assert.All(resources, entry => Assert.IsType<string>(entry.Value));
        Assert.Equal("AM", resources["StringClockAmButtonText"]);
        var prompt = (string)resources["StringManagedFileChooserOverwritePromptFileAlreadyExistsText"]!;
        // The prompt is a format string, and its first placeholder takes the file name.
        Assert.Equal("notes.txt already exists. Do you want to replace it?", string.Format(prompt, "notes.txt"));
    }
}
