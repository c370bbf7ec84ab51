/*
 * Fills a resource dictionary with the Material text box resources: a context menu, two menu
 * flyouts with cut, copy, paste and select-all items, and deferred entries for themes, templates,
 * geometries and button data. One XAML context rooted at the dictionary is shared by local helper
 * functions. These helpers keep the context's parent stack and target property in step while each
 * object is built. Menu items bind their commands, enabled state and, in one flyout, visibility to
 * the nearest TextBox ancestor. Every resource that a later static lookup reads from this
 * dictionary is added before that lookup runs.
 */
using System;
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Data.Core;
using Avalonia.Input;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;
using Material.Styles.Controls.Extensions;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        /// <summary>
        /// Takes unsafe because the deferred builders are passed as function pointers. The
        /// context's parent stack starts with the dictionary and must end with only that entry
        /// popped. The order of adds matters, because static resource lookups made during the
        /// method resolve against entries already added.
        /// </summary>
        public static unsafe void PopulateTextBoxResources(IServiceProvider? serviceProvider, ResourceDictionary dictionary)
        {
            var context = new XamlIlContext.Context<ResourceDictionary>(serviceProvider, new object[] { NamespaceInfoProvider.Singleton }, "avares://Material.Styles/Resources/Themes/TextBox.axaml");
            context.RootObject = dictionary;
            context.IntermediateRoot = dictionary;
            context.PushParent(dictionary);
            // Reserves room for the 19 entries added below: 15 deferred entries plus the context
            // menu and the two flyouts. A change to the set of entries should keep this count
            // matching.
            dictionary.EnsureCapacity(dictionary.Count + 19);

            // Stores a factory that wraps the builder pointer and this shared context, not a built
            // value, so the resource is only created when it is requested.
            void AddDeferred(object key, nint builder)
            {
                dictionary.AddDeferred(key, XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>(builder, context));
            }

            // Sets the target property only for the duration of ProvideValue so the extension
            // knows which property it serves. It is then cleared so it does not carry over into an
            // unrelated later call.
            object? StaticResource(string key, AvaloniaProperty? target)
            {
                context.ProvideTargetProperty = target;
                var value = new StaticResourceExtension(key).ProvideValue(context);
                context.ProvideTargetProperty = null;
                return value;
            }

            void Bind(MenuItem item, AvaloniaProperty property, CompiledBindingExtension binding)
            {
                context.ProvideTargetProperty = property;
                var value = binding.ProvideValue(context);
                context.ProvideTargetProperty = null;
                item.Bind(property, value);
            }

            // Level 0 selects the nearest TextBox ancestor of the item. Its named method runs
            // through the given delegate, with no can-execute delegate supplied.
            CompiledBindingExtension AncestorCommand(string method, Action<object, object?> execute)
            {
                return new CompiledBindingExtension(new CompiledBindingPathBuilder().Ancestor(typeof(TextBox), 0).Command(method, execute, null, null).Build());
            }

            // Reads an Avalonia property of the nearest TextBox ancestor, such as CanCut, so the
            // item follows that text box's state.
            CompiledBindingExtension AncestorProperty(AvaloniaProperty property)
            {
                return new CompiledBindingExtension(new CompiledBindingPathBuilder().Ancestor(typeof(TextBox), 0).Property(property, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Build());
            }

            // Leaves the item initialising and pushed as the current parent so callers can add
            // more bindings. Every call must be paired with EndItem, or the parent stack and the
            // init count stay unbalanced.
            MenuItem BeginItem(ItemCollection items, string name, string headerKey, string method, Action<object, object?> execute)
            {
                var item = new MenuItem();
                item.BeginInit();
                items.Add(item);
                context.PushParent(item);
                item.Name = name;
                // Names share the single scope of this context, which is why each menu gives its
                // items a distinct prefix.
                context.AvaloniaNameScope.Register(name, item);

                context.ProvideTargetProperty = HeaderedSelectingItemsControl.HeaderProperty;
                // The header is a dynamic resource, so the item's text updates if the string
                // resource behind the key changes.
                var header = new DynamicResourceExtension(headerKey).ProvideValue(context);
                context.ProvideTargetProperty = null;
                item.Bind(HeaderedSelectingItemsControl.HeaderProperty, header);

                Bind(item, MenuItem.CommandProperty, AncestorCommand(method, execute));
                return item;
            }

            // Pops before EndInit, the reverse of the order BeginItem used.
            void EndItem(MenuItem item)
            {
                context.PopParent();
                item.EndInit();
            }

            void AddTextItem(ItemCollection items, string name, string headerKey, string method, Action<object, object?> execute, AvaloniaProperty? canExecuteProperty, string gesture, string iconKind)
            {
                var item = BeginItem(items, name, headerKey, method, execute);
                // A null property, as for select-all, leaves IsEnabled unbound, so the item keeps
                // its default enabled state.
                if (canExecuteProperty != null)
                {
                    Bind(item, InputElement.IsEnabledProperty, AncestorProperty(canExecuteProperty));
                }

                // The binding has no path. The GetPlatformHotkeyConfig converter produces the
                // input gesture, and the gesture name such as "cut" arrives as the converter
                // parameter.
                var gestureBinding = new CompiledBindingExtension();
                // The binding is pushed as parent while its converter is resolved, so the static
                // lookup sees the same nesting the markup has.
                context.PushParent(gestureBinding);
                gestureBinding.Converter = (IValueConverter?)StaticResource("GetPlatformHotkeyConfig", null);
                gestureBinding.ConverterParameter = gesture;
                context.PopParent();
                Bind(item, MenuItem.InputGestureProperty, gestureBinding);

                // The icon extension receives a kind string and a 24-unit size, and is told it
                // targets IconProperty before it provides the icon value.
                var icon = new MaterialInternalIconExtension();
                icon.Kind = iconKind;
                icon.Size = 24.0;
                context.ProvideTargetProperty = MenuItem.IconProperty;
                var iconValue = icon.ProvideValue(context);
                context.ProvideTargetProperty = null;
                item.Icon = iconValue;

                EndItem(item);
            }

            void AddSeparator(ItemCollection items)
            {
                var separator = new Separator();
                separator.BeginInit();
                items.Add(separator);
                separator.EndInit();
            }

            // Each command delegate casts its target to TextBox and ignores the parameter. The
            // target comes from the ancestor binding, which only matches TextBox.
            Action<object, object?> cut = (target, _) => ((TextBox)target).Cut();
            Action<object, object?> copy = (target, _) => ((TextBox)target).Copy();
            Action<object, object?> paste = (target, _) => ((TextBox)target).Paste();
            Action<object, object?> selectAll = (target, _) => ((TextBox)target).SelectAll();

            // Must precede the AddTextItem calls, because each of them resolves
            // GetPlatformHotkeyConfig as a static resource.
            AddDeferred("GetPlatformHotkeyConfig", (nint)(delegate*<IServiceProvider, object>)&TextBoxResourceBuilders.BuildPlatformHotkeyConfig);
            AddDeferred("TextBoxClearButtonData", (nint)(delegate*<IServiceProvider, object>)&TextBoxResourceBuilders.BuildClearButtonData);
            AddDeferred("PasswordBoxRevealButtonData", (nint)(delegate*<IServiceProvider, object>)&TextBoxResourceBuilders.BuildRevealButtonData);
            AddDeferred("PasswordBoxHideButtonData", (nint)(delegate*<IServiceProvider, object>)&TextBoxResourceBuilders.BuildHideButtonData);

            var contextMenu = new ContextMenu();
            contextMenu.BeginInit();
            // The context menu enters the dictionary while still initialising. EndInit at the end
            // of its block finishes it after its items are filled.
            dictionary.Add("DefaultTextBoxContextMenu", contextMenu);
            context.PushParent(contextMenu);
            contextMenu.Name = "TextBoxContextMenu";
            context.AvaloniaNameScope.Register("TextBoxContextMenu", contextMenu);
            contextMenu.WindowManagerAddShadowHint = false;
            contextMenu.Cursor = new Cursor(StandardCursorType.Arrow);
            AddTextItem(contextMenu.Items, "TextBoxContextMenuCutItem", "StringTextFlyoutCutText", "Cut", cut, TextBox.CanCutProperty, "cut", "MaterialContentCut");
            AddTextItem(contextMenu.Items, "TextBoxContextMenuCopyItem", "StringTextFlyoutCopyText", "Copy", copy, TextBox.CanCopyProperty, "copy", "MaterialContentCopy");
            AddTextItem(contextMenu.Items, "TextBoxContextMenuPasteItem", "StringTextFlyoutPasteText", "Paste", paste, TextBox.CanPasteProperty, "paste", "MaterialContentPaste");
            // Both full menus share the layout cut, copy, paste, separator, select-all. Changes to
            // one should be made to the other.
            AddSeparator(contextMenu.Items);
            AddTextItem(contextMenu.Items, "TextBoxContextMenuSelectAllItem", "StringTextFlyoutSelectAllText", "SelectAll", selectAll, null, "selectall", "MaterialSelectAll");
            context.PopParent();
            contextMenu.EndInit();

            // Added before the flyout below looks it up statically as its presenter theme.
            AddDeferred("MaterialTextBoxFlyoutPresenter", (nint)(delegate*<IServiceProvider, object>)&TextBoxResourceBuilders.BuildFlyoutPresenter);

            var menuFlyout = new MenuFlyout();
            context.PushParent(menuFlyout);
            menuFlyout.FlyoutPresenterTheme = (ControlTheme?)StaticResource("MaterialTextBoxFlyoutPresenter", MenuFlyout.FlyoutPresenterThemeProperty);
            AddTextItem(menuFlyout.Items, "TextBoxMenuFlyoutCutItem", "StringTextFlyoutCutText", "Cut", cut, TextBox.CanCutProperty, "cut", "MaterialContentCut");
            AddTextItem(menuFlyout.Items, "TextBoxMenuFlyoutCopyItem", "StringTextFlyoutCopyText", "Copy", copy, TextBox.CanCopyProperty, "copy", "MaterialContentCopy");
            AddTextItem(menuFlyout.Items, "TextBoxMenuFlyoutPasteItem", "StringTextFlyoutPasteText", "Paste", paste, TextBox.CanPasteProperty, "paste", "MaterialContentPaste");
            AddSeparator(menuFlyout.Items);
            AddTextItem(menuFlyout.Items, "TextBoxMenuFlyoutSelectAllItem", "StringTextFlyoutSelectAllText", "SelectAll", selectAll, null, "selectall", "MaterialSelectAll");
            context.PopParent();
            dictionary.Add("DefaultTextBoxMenuFlyout", menuFlyout);

            // The horizontal flyout uses its own presenter and item themes and gives its items no
            // gestures or icons.
            var horizontalFlyout = new MenuFlyout();
            context.PushParent(horizontalFlyout);
            horizontalFlyout.FlyoutPresenterTheme = (ControlTheme?)StaticResource("MaterialHorizontalMenuFlyoutPresenter", MenuFlyout.FlyoutPresenterThemeProperty);
            horizontalFlyout.ItemContainerTheme = (ControlTheme?)StaticResource("MaterialHorizontalMenuItem", MenuFlyout.ItemContainerThemeProperty);

            var horizontalCut = BeginItem(horizontalFlyout.Items, "HorizontalTextBoxContextFlyoutCutItem", "StringTextFlyoutCutText", "Cut", cut);
            // Cut and copy are both enabled and shown only while the text box allows them. Paste
            // is only disabled, so it stays visible. Select-all has no state binding.
            Bind(horizontalCut, InputElement.IsEnabledProperty, AncestorProperty(TextBox.CanCutProperty));
            Bind(horizontalCut, Visual.IsVisibleProperty, AncestorProperty(TextBox.CanCutProperty));
            EndItem(horizontalCut);

            var horizontalCopy = BeginItem(horizontalFlyout.Items, "HorizontalTextBoxContextFlyoutCopyItem", "StringTextFlyoutCopyText", "Copy", copy);
            Bind(horizontalCopy, InputElement.IsEnabledProperty, AncestorProperty(TextBox.CanCopyProperty));
            Bind(horizontalCopy, Visual.IsVisibleProperty, AncestorProperty(TextBox.CanCopyProperty));
            EndItem(horizontalCopy);

            var horizontalPaste = BeginItem(horizontalFlyout.Items, "HorizontalTextBoxContextFlyoutPasteItem", "StringTextFlyoutPasteText", "Paste", paste);
            Bind(horizontalPaste, InputElement.IsEnabledProperty, AncestorProperty(TextBox.CanPasteProperty));
            EndItem(horizontalPaste);

            var horizontalSelectAll = BeginItem(horizontalFlyout.Items, "HorizontalTextBoxMenuFlyoutSelectAllItem", "StringTextFlyoutSelectAllText", "SelectAll", selectAll);
            EndItem(horizontalSelectAll);

            context.PopParent();
            dictionary.Add("HorizontalTextBoxMenuFlyout", horizontalFlyout);

            AddDeferred("RectangleHollowGeometry", (nint)(delegate*<IServiceProvider, object>)&TextBoxResourceBuilders.BuildRectangleHollowGeometry);
            AddDeferred("OutlineTextBoxClippingParameter", (nint)(delegate*<IServiceProvider, object>)&TextBoxResourceBuilders.BuildClippingParameter);
            AddDeferred("ClearTextBoxButton", (nint)(delegate*<IServiceProvider, object>)&TextBoxResourceBuilders.BuildClearButton);
            AddDeferred("RevealTextMaskToggleButtonTheme", (nint)(delegate*<IServiceProvider, object>)&TextBoxResourceBuilders.BuildRevealToggleTheme);
            AddDeferred("ClearTextBoxButtonTemplate", (nint)(delegate*<IServiceProvider, object>)&TextBoxResourceBuilders.BuildClearButtonTemplate);
            AddDeferred("RevealTextMaskToggleButtonTemplate", (nint)(delegate*<IServiceProvider, object>)&TextBoxResourceBuilders.BuildRevealToggleTemplate);
            AddDeferred("MaterialTextBox", (nint)(delegate*<IServiceProvider, object>)&TextBoxResourceBuilders.BuildMaterialTextBox);
            // Keyed by the TextBox type rather than a string, making this the theme used for text
            // boxes that name no theme.
            AddDeferred(typeof(TextBox), (nint)(delegate*<IServiceProvider, object>)&TextBoxResourceBuilders.BuildDefaultTextBoxTheme);
            AddDeferred("FilledTextBox", (nint)(delegate*<IServiceProvider, object>)&TextBoxResourceBuilders.BuildFilledTextBox);
            AddDeferred("OutlineTextBox", (nint)(delegate*<IServiceProvider, object>)&TextBoxResourceBuilders.BuildOutlineTextBox);
            AddDeferred("SoloTextBox", (nint)(delegate*<IServiceProvider, object>)&TextBoxResourceBuilders.BuildSoloTextBox);

            // Pops the dictionary pushed at the start. Completing the name scope afterwards closes
            // it once every item and menu name has been registered.
            context.PopParent();
            context.AvaloniaNameScope.Complete();
        }
    }
}
