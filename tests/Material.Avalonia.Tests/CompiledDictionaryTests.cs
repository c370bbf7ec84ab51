using System;
using System.Linq;
using Avalonia.Controls;
using CompiledAvaloniaXaml;
using Material.Styles.Controls;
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
        Assert.Equal("notes.txt already exists. Do you want to replace it?", string.Format(prompt, "notes.txt"));
    }

    [Fact]
    public void Control_dictionary_defers_its_named_and_type_keyed_themes()
    {
        var resources = ComboBoxThemes.BuildBadge(null!);

        Assert.Equal(new object[] { "MaterialBadge", typeof(Badge) }, resources.Select(entry => entry.Key));
        // The enumerator hands out the stored values: still the factories, as nothing was looked up.
        Assert.All(resources, entry => Assert.IsAssignableFrom<IDeferredContent>(entry.Value));
    }
}
