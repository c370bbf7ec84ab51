/*
 * Builds Avalonia resource dictionaries for the Material controls, one pair of methods per source
 * document. The Populate methods fill a dictionary the caller supplies, and the Build methods
 * create an empty dictionary and pass it to them. The invariant resources are plain strings added
 * directly. The other Populate methods register deferred entries: each stores a pointer to a
 * builder method plus the current context, and Avalonia runs that builder only when the key is
 * first looked up. Every Populate method follows the same order: create the context, set the
 * roots, push the parent, add entries, pop the parent, then complete the name scope.
 */
namespace CompiledAvaloniaXaml
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public partial class ComboBoxThemes
    {
        /// <summary>
        /// Fills the given dictionary with 21 fixed English strings for date picker, clock, text
        /// flyout and file chooser labels. Unlike the other Populate methods, it has no PushParent
        /// or PopParent around its adds, because every value here is a finished string and nothing
        /// is built later against the context.
        /// </summary>
        static private void PopulateInvariantResources(global::System.IServiceProvider sp, global::Avalonia.Controls.ResourceDictionary rootResourceDictionary)
        {
            // The context bundles the caller's service provider, the namespace info provider and
            // the avares URI of the source document. Builders and markup extensions read these
            // through the context. The URI is also what appears as the source location for this
            // content.
            var __context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(sp, new object[]{NamespaceInfoProvider.Singleton}, "avares://Material.Styles/InvariantResources.xaml");
            // Both roots point at the dictionary being filled, so anything resolving the root
            // object or the intermediate root through the context reaches this dictionary and not
            // some newly created object.
            __context.RootObject = rootResourceDictionary;
            __context.IntermediateRoot = rootResourceDictionary;
            // Reserves room for exactly the 21 Add calls below, on top of whatever entries the
            // dictionary already holds. For example, a dictionary with 5 entries gets capacity for
            // 26. If strings are added or removed, this number should change with them. A wrong
            // value only affects growth, not correctness.
            rootResourceDictionary.EnsureCapacity(rootResourceDictionary.Count + 21);
            // Add throws if the key is already present, so populating the same dictionary twice
            // fails here instead of overwriting.
            rootResourceDictionary.Add("StringDatePickerNotSelectedText", "Not selected");
            rootResourceDictionary.Add("StringClockHourHintText", "Hour");
            rootResourceDictionary.Add("StringClockMinuteHintText", "Minute");
            rootResourceDictionary.Add("StringClockSecondsHintText", "Second");
            rootResourceDictionary.Add("StringClockAmButtonText", "AM");
            rootResourceDictionary.Add("StringClockPmButtonText", "PM");
            rootResourceDictionary.Add("StringTextFlyoutCutText", "Cut");
            rootResourceDictionary.Add("StringTextFlyoutCopyText", "Copy");
            rootResourceDictionary.Add("StringTextFlyoutPasteText", "Paste");
            rootResourceDictionary.Add("StringTextFlyoutSelectAllText", "Select All");
            rootResourceDictionary.Add("StringManagedFileChooserFileNameWatermark", "File name");
            rootResourceDictionary.Add("StringManagedFileChooserShowHiddenFilesText", "Show hidden files");
            rootResourceDictionary.Add("StringManagedFileChooserOkText", "OK");
            rootResourceDictionary.Add("StringManagedFileChooserCancelText", "Cancel");
            rootResourceDictionary.Add("StringManagedFileChooserNameColumn", "Name");
            rootResourceDictionary.Add("StringManagedFileChooserDateModifiedColumn", "Date Modified");
            rootResourceDictionary.Add("StringManagedFileChooserTypeColumn", "Type");
            rootResourceDictionary.Add("StringManagedFileChooserSizeColumn", "Size");
            // The value carries a {0} composite format placeholder, so the text has to go through
            // a formatting call such as string.Format with the file name. If it is displayed raw,
            // the braces appear literally.
            rootResourceDictionary.Add("StringManagedFileChooserOverwritePromptFileAlreadyExistsText", "{0} already exists. Do you want to replace it?");
            rootResourceDictionary.Add("StringManagedFileChooserOverwritePromptConfirmText", "Yes");
            rootResourceDictionary.Add("StringManagedFileChooserOverwritePromptCancelText", "No");

            // A ResourceDictionary is checked against StyledElement here so that a root which is
            // also a styled element gets the context's name scope attached. For a dictionary whose
            // type is not a StyledElement, the test is false and nothing is attached.
            if ((object)rootResourceDictionary is global::Avalonia.StyledElement __styledElement) {
                global::Avalonia.Controls.NameScope.SetNameScope(__styledElement, __context.AvaloniaNameScope);
            }
            // Marks the name scope as complete once all entries are in place. Name lookups that
            // were waiting on this scope can then resolve against what was registered, and the
            // scope is treated as finished rather than still filling.
            __context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Returns a new dictionary holding only the invariant strings. Each call allocates and
        /// fills a separate dictionary, so two calls never share entries. The method is internal,
        /// unlike the public Build methods below.
        /// </summary>
        internal static global::Avalonia.Controls.ResourceDictionary BuildInvariantResources(global::System.IServiceProvider sp)
        {
            var resources = new global::Avalonia.Controls.ResourceDictionary();
            PopulateInvariantResources(sp, resources);
            return resources;
        }
        
        /// <summary>
        /// Registers the badge themes under a string key and under the control's Type. The method
        /// is unsafe because it takes the addresses of static builder methods with the &amp;
        /// operator and casts them to unmanaged function pointers. Those pointers are passed as
        /// nint to the runtime helper, which wraps them in a factory.
        /// </summary>
        static unsafe public void PopulateBadge(global::System.IServiceProvider sp, global::Avalonia.Controls.ResourceDictionary rootResourceDictionary)
        {
            var __context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(sp, new object[]{NamespaceInfoProvider.Singleton}, "avares://Material.Styles/Controls/Badge.axaml");
            __context.RootObject = rootResourceDictionary;
            __context.IntermediateRoot = rootResourceDictionary;
            // Makes the dictionary the current parent on the context's stack while the deferred
            // factories capture the context. PopParent below undoes this, and the two calls have
            // to stay balanced, or later work on the same context sees the wrong parent.
            __context.PushParent(rootResourceDictionary);
            // Two entries follow, the named theme and the Type-keyed default theme, so capacity
            // grows by 2 over the current count.
            rootResourceDictionary.EnsureCapacity(rootResourceDictionary.Count + 2);
            // AddDeferred stores a factory instead of a value. The builder method runs with the
            // captured context only when "MaterialBadge" is first requested, so filling the
            // dictionary does not construct the theme. Controls can select this theme explicitly
            // by that key.
            rootResourceDictionary.AddDeferred("MaterialBadge", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&BadgeThemeBuilder.BuildBadgeTheme), __context));
            // Keying by the control's Type is how Avalonia finds a control's default theme when
            // none is set by key. The string key above and this Type key are different key
            // objects, so they do not collide, and the two entries point at separate builder
            // methods.
            rootResourceDictionary.AddDeferred(typeof(global::Material.Styles.Controls.Badge), global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&BadgeThemeBuilder.BuildDefaultTheme), __context));

            // Restores the parent stack pushed above, after the last deferred entry has captured
            // the context.
            __context.PopParent();
            if ((object)rootResourceDictionary is global::Avalonia.StyledElement __styledElement) {
                global::Avalonia.Controls.NameScope.SetNameScope(__styledElement, __context.AvaloniaNameScope);
            }
            __context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Creates an empty dictionary and fills it with the badge entries. Each call returns a
        /// separate dictionary whose deferred themes are built independently on first lookup.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary BuildBadge(global::System.IServiceProvider sp)
        {
            var resources = new global::Avalonia.Controls.ResourceDictionary();
            PopulateBadge(sp, resources);
            return resources;
        }
        
        /// <summary>
        /// Same shape as the badge method, for the Badged control. The named key "MaterialBadged"
        /// and the Badged Type key map to two different builder methods, and this dictionary's keys
        /// do not overlap the badge keys.
        /// </summary>
        static unsafe public void PopulateBadged(global::System.IServiceProvider sp, global::Avalonia.Controls.ResourceDictionary rootResourceDictionary)
        {
            var __context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(sp, new object[]{NamespaceInfoProvider.Singleton}, "avares://Material.Styles/Controls/Badged.axaml");
            __context.RootObject = rootResourceDictionary;
            __context.IntermediateRoot = rootResourceDictionary;
            __context.PushParent(rootResourceDictionary);
            rootResourceDictionary.EnsureCapacity(rootResourceDictionary.Count + 2);
            rootResourceDictionary.AddDeferred("MaterialBadged", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&BadgedThemeBuilder.BuildBadgedTheme), __context));
            rootResourceDictionary.AddDeferred(typeof(global::Material.Styles.Controls.Badged), global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&BadgedThemeBuilder.BuildDefaultTheme), __context));

            __context.PopParent();
            if ((object)rootResourceDictionary is global::Avalonia.StyledElement __styledElement) {
                global::Avalonia.Controls.NameScope.SetNameScope(__styledElement, __context.AvaloniaNameScope);
            }
            __context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Creates and fills a new dictionary with the two Badged entries.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary BuildBadged(global::System.IServiceProvider sp)
        {
            var resources = new global::Avalonia.Controls.ResourceDictionary();
            PopulateBadged(sp, resources);
            return resources;
        }
        
        /// <summary>
        /// Registers the card theme by name and as the Card type's default. Neither builder runs
        /// until its key is looked up.
        /// </summary>
        static unsafe public void PopulateCard(global::System.IServiceProvider sp, global::Avalonia.Controls.ResourceDictionary rootResourceDictionary)
        {
            var __context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(sp, new object[]{NamespaceInfoProvider.Singleton}, "avares://Material.Styles/Controls/Card.axaml");
            __context.RootObject = rootResourceDictionary;
            __context.IntermediateRoot = rootResourceDictionary;
            __context.PushParent(rootResourceDictionary);
            rootResourceDictionary.EnsureCapacity(rootResourceDictionary.Count + 2);
            rootResourceDictionary.AddDeferred("MaterialCard", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&CardThemeBuilder.BuildCardTheme), __context));
            rootResourceDictionary.AddDeferred(typeof(global::Material.Styles.Controls.Card), global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&CardThemeBuilder.BuildDefaultTheme), __context));

            __context.PopParent();
            if ((object)rootResourceDictionary is global::Avalonia.StyledElement __styledElement) {
                global::Avalonia.Controls.NameScope.SetNameScope(__styledElement, __context.AvaloniaNameScope);
            }
            __context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Creates and fills a new dictionary with the two card entries.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary BuildCard(global::System.IServiceProvider sp)
        {
            var resources = new global::Avalonia.Controls.ResourceDictionary();
            PopulateCard(sp, resources);
            return resources;
        }
        
        /// <summary>
        /// Adds a single deferred entry, keyed only by the CircleClockPicker Type. There is no
        /// string key, so this theme can be found only through the type lookup and not by name.
        /// With one add, there is no EnsureCapacity call.
        /// </summary>
        static unsafe public void PopulateCircleClockPicker(global::System.IServiceProvider sp, global::Avalonia.Controls.ResourceDictionary rootResourceDictionary)
        {
            var __context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(sp, new object[]{NamespaceInfoProvider.Singleton}, "avares://Material.Styles/Controls/CircleClockPicker.axaml");
            __context.RootObject = rootResourceDictionary;
            __context.IntermediateRoot = rootResourceDictionary;
            __context.PushParent(rootResourceDictionary);
            // The builder method is the picker theme builder itself, used as the default theme for
            // the type.
            rootResourceDictionary.AddDeferred(typeof(global::Material.Styles.Controls.CircleClockPicker), global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&CircleClockPickerThemeBuilder.BuildCircleClockPickerTheme), __context));

            __context.PopParent();
            if ((object)rootResourceDictionary is global::Avalonia.StyledElement __styledElement) {
                global::Avalonia.Controls.NameScope.SetNameScope(__styledElement, __context.AvaloniaNameScope);
            }
            __context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Creates and fills a new dictionary with the single picker entry.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary BuildCircleClockPicker(global::System.IServiceProvider sp)
        {
            var resources = new global::Avalonia.Controls.ResourceDictionary();
            PopulateCircleClockPicker(sp, resources);
            return resources;
        }
        
        /// <summary>
        /// Registers the clock picker cell theme under "MaterialCircleClockPickerCell" and as the
        /// default for the CircleClockPickerCell type. These keys differ from the CircleClockPicker
        /// Type key, so both dictionaries can be merged together.
        /// </summary>
        static unsafe public void PopulateCircleClockPickerCell(global::System.IServiceProvider sp, global::Avalonia.Controls.ResourceDictionary rootResourceDictionary)
        {
            var __context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(sp, new object[]{NamespaceInfoProvider.Singleton}, "avares://Material.Styles/Controls/CircleClockPickerCell.axaml");
            __context.RootObject = rootResourceDictionary;
            __context.IntermediateRoot = rootResourceDictionary;
            __context.PushParent(rootResourceDictionary);
            rootResourceDictionary.EnsureCapacity(rootResourceDictionary.Count + 2);
            rootResourceDictionary.AddDeferred("MaterialCircleClockPickerCell", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&CircleClockPickerCellThemeBuilder.BuildCircleClockPickerCellTheme), __context));
            rootResourceDictionary.AddDeferred(typeof(global::Material.Styles.Controls.CircleClockPickerCell), global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&CircleClockPickerCellThemeBuilder.BuildDefaultTheme), __context));

            __context.PopParent();
            if ((object)rootResourceDictionary is global::Avalonia.StyledElement __styledElement) {
                global::Avalonia.Controls.NameScope.SetNameScope(__styledElement, __context.AvaloniaNameScope);
            }
            __context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Creates and fills a new dictionary with the two cell entries.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary BuildCircleClockPickerCell(global::System.IServiceProvider sp)
        {
            var resources = new global::Avalonia.Controls.ResourceDictionary();
            PopulateCircleClockPickerCell(sp, resources);
            return resources;
        }
        
        /// <summary>
        /// Registers three clock entries: a named theme for the time format radio button, a named
        /// clock theme and the Clock type's default. The radio button theme is keyed by name only,
        /// so it applies where it is referenced by that key.
        /// </summary>
        static unsafe public void PopulateClock(global::System.IServiceProvider sp, global::Avalonia.Controls.ResourceDictionary rootResourceDictionary)
        {
            var __context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(sp, new object[]{NamespaceInfoProvider.Singleton}, "avares://Material.Styles/Controls/Clock.axaml");
            __context.RootObject = rootResourceDictionary;
            __context.IntermediateRoot = rootResourceDictionary;
            __context.PushParent(rootResourceDictionary);
            // Capacity grows by 3 to match the three AddDeferred calls below.
            rootResourceDictionary.EnsureCapacity(rootResourceDictionary.Count + 3);
            rootResourceDictionary.AddDeferred("MaterialCircleClockTimeFormatRadioButton", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&ClockThemeBuilder.BuildTimeFormatRadioButtonTheme), __context));
            rootResourceDictionary.AddDeferred("MaterialCircleClock", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&ClockThemeBuilder.BuildClockTheme), __context));
            rootResourceDictionary.AddDeferred(typeof(global::Material.Styles.Controls.Clock), global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&ClockThemeBuilder.BuildDefaultTheme), __context));

            __context.PopParent();
            if ((object)rootResourceDictionary is global::Avalonia.StyledElement __styledElement) {
                global::Avalonia.Controls.NameScope.SetNameScope(__styledElement, __context.AvaloniaNameScope);
            }
            __context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Creates and fills a new dictionary with the three clock entries.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary BuildClock(global::System.IServiceProvider sp)
        {
            var resources = new global::Avalonia.Controls.ResourceDictionary();
            PopulateClock(sp, resources);
            return resources;
        }
        
        /// <summary>
        /// Registers the color zone theme by name and as the ColorZone type's default, each with
        /// its own builder method.
        /// </summary>
        static unsafe public void PopulateColorZone(global::System.IServiceProvider sp, global::Avalonia.Controls.ResourceDictionary rootResourceDictionary)
        {
            var __context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(sp, new object[]{NamespaceInfoProvider.Singleton}, "avares://Material.Styles/Controls/ColorZone.axaml");
            __context.RootObject = rootResourceDictionary;
            __context.IntermediateRoot = rootResourceDictionary;
            __context.PushParent(rootResourceDictionary);
            rootResourceDictionary.EnsureCapacity(rootResourceDictionary.Count + 2);
            rootResourceDictionary.AddDeferred("MaterialColorZone", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&ColorZoneThemeBuilder.BuildColorZoneTheme), __context));
            rootResourceDictionary.AddDeferred(typeof(global::Material.Styles.Controls.ColorZone), global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&ColorZoneThemeBuilder.BuildDefaultTheme), __context));

            __context.PopParent();
            if ((object)rootResourceDictionary is global::Avalonia.StyledElement __styledElement) {
                global::Avalonia.Controls.NameScope.SetNameScope(__styledElement, __context.AvaloniaNameScope);
            }
            __context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Creates and fills a new dictionary with the two color zone entries.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary BuildColorZone(global::System.IServiceProvider sp)
        {
            var resources = new global::Avalonia.Controls.ResourceDictionary();
            PopulateColorZone(sp, resources);
            return resources;
        }
        
        /// <summary>
        /// Registers the content expand control theme by name and as that control type's default.
        /// </summary>
        static unsafe public void PopulateContentExpandControl(global::System.IServiceProvider sp, global::Avalonia.Controls.ResourceDictionary rootResourceDictionary)
        {
            var __context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(sp, new object[]{NamespaceInfoProvider.Singleton}, "avares://Material.Styles/Controls/ContentExpandControl.axaml");
            __context.RootObject = rootResourceDictionary;
            __context.IntermediateRoot = rootResourceDictionary;
            __context.PushParent(rootResourceDictionary);
            rootResourceDictionary.EnsureCapacity(rootResourceDictionary.Count + 2);
            rootResourceDictionary.AddDeferred("MaterialContentExpandControl", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&ContentExpandControlThemeBuilder.BuildContentExpandControlTheme), __context));
            rootResourceDictionary.AddDeferred(typeof(global::Material.Styles.Controls.ContentExpandControl), global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&ContentExpandControlThemeBuilder.BuildDefaultTheme), __context));

            __context.PopParent();
            if ((object)rootResourceDictionary is global::Avalonia.StyledElement __styledElement) {
                global::Avalonia.Controls.NameScope.SetNameScope(__styledElement, __context.AvaloniaNameScope);
            }
            __context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Creates and fills a new dictionary with the two entries.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary BuildContentExpandControl(global::System.IServiceProvider sp)
        {
            var resources = new global::Avalonia.Controls.ResourceDictionary();
            PopulateContentExpandControl(sp, resources);
            return resources;
        }
        
        /// <summary>
        /// Registers the floating button theme under "MaterialFloatingButton" and as the
        /// FloatingButton type's default.
        /// </summary>
        static unsafe public void PopulateFloatingButton(global::System.IServiceProvider sp, global::Avalonia.Controls.ResourceDictionary rootResourceDictionary)
        {
            var __context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(sp, new object[]{NamespaceInfoProvider.Singleton}, "avares://Material.Styles/Controls/FloatingButton.axaml");
            __context.RootObject = rootResourceDictionary;
            __context.IntermediateRoot = rootResourceDictionary;
            __context.PushParent(rootResourceDictionary);
            rootResourceDictionary.EnsureCapacity(rootResourceDictionary.Count + 2);
            rootResourceDictionary.AddDeferred("MaterialFloatingButton", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&FloatingButtonThemeBuilder.BuildFloatingButtonTheme), __context));
            rootResourceDictionary.AddDeferred(typeof(global::Material.Styles.Controls.FloatingButton), global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&FloatingButtonThemeBuilder.BuildDefaultTheme), __context));

            __context.PopParent();
            if ((object)rootResourceDictionary is global::Avalonia.StyledElement __styledElement) {
                global::Avalonia.Controls.NameScope.SetNameScope(__styledElement, __context.AvaloniaNameScope);
            }
            __context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Creates and fills a new dictionary with the two floating button entries.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary BuildFloatingButton(global::System.IServiceProvider sp)
        {
            var resources = new global::Avalonia.Controls.ResourceDictionary();
            PopulateFloatingButton(sp, resources);
            return resources;
        }
        
        /// <summary>
        /// Adds one Type-keyed entry for MaterialInternalIcon and no named key, so, as with the
        /// circle clock picker, there is no EnsureCapacity call. The theme is found only through
        /// the icon's type.
        /// </summary>
        static unsafe public void PopulateMaterialInternalIcon(global::System.IServiceProvider sp, global::Avalonia.Controls.ResourceDictionary rootResourceDictionary)
        {
            var __context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(sp, new object[]{NamespaceInfoProvider.Singleton}, "avares://Material.Styles/Controls/MaterialInternalIcon.axaml");
            __context.RootObject = rootResourceDictionary;
            __context.IntermediateRoot = rootResourceDictionary;
            __context.PushParent(rootResourceDictionary);
            rootResourceDictionary.AddDeferred(typeof(global::Material.Styles.Controls.MaterialInternalIcon), global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&MaterialInternalIconThemeBuilder.BuildMaterialInternalIconTheme), __context));

            __context.PopParent();
            if ((object)rootResourceDictionary is global::Avalonia.StyledElement __styledElement) {
                global::Avalonia.Controls.NameScope.SetNameScope(__styledElement, __context.AvaloniaNameScope);
            }
            __context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Creates and fills a new dictionary with the single icon entry.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary BuildMaterialInternalIcon(global::System.IServiceProvider sp)
        {
            var resources = new global::Avalonia.Controls.ResourceDictionary();
            PopulateMaterialInternalIcon(sp, resources);
            return resources;
        }
        
        /// <summary>
        /// Registers three underline entries: the named "MaterialUnderline" theme, the Type-keyed
        /// default and a second named variant, "MaterialUnderlineY". Each variant has its own
        /// builder. The string key "MaterialUnderline" and the MaterialUnderline Type are distinct
        /// keys even though they share a name.
        /// </summary>
        static unsafe public void PopulateMaterialUnderline(global::System.IServiceProvider sp, global::Avalonia.Controls.ResourceDictionary rootResourceDictionary)
        {
            var __context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(sp, new object[]{NamespaceInfoProvider.Singleton}, "avares://Material.Styles/Controls/MaterialUnderline.axaml");
            __context.RootObject = rootResourceDictionary;
            __context.IntermediateRoot = rootResourceDictionary;
            __context.PushParent(rootResourceDictionary);
            // Capacity grows by 3, matching the three deferred adds, including the Y variant added
            // after the Type key.
            rootResourceDictionary.EnsureCapacity(rootResourceDictionary.Count + 3);
            rootResourceDictionary.AddDeferred("MaterialUnderline", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&MaterialUnderlineThemeBuilder.BuildMaterialUnderlineTheme), __context));
            rootResourceDictionary.AddDeferred(typeof(global::Material.Styles.Controls.MaterialUnderline), global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&MaterialUnderlineThemeBuilder.BuildDefaultTheme), __context));
            // The Y variant is reachable only by its string key and is never used as the type's
            // default. Only the entry added with typeof above serves that role.
            rootResourceDictionary.AddDeferred("MaterialUnderlineY", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&MaterialUnderlineThemeBuilder.BuildMaterialUnderlineYTheme), __context));

            __context.PopParent();
            if ((object)rootResourceDictionary is global::Avalonia.StyledElement __styledElement) {
                global::Avalonia.Controls.NameScope.SetNameScope(__styledElement, __context.AvaloniaNameScope);
            }
            __context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Creates and fills a new dictionary with the three underline entries.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary BuildMaterialUnderline(global::System.IServiceProvider sp)
        {
            var resources = new global::Avalonia.Controls.ResourceDictionary();
            PopulateMaterialUnderline(sp, resources);
            return resources;
        }
        
        /// <summary>
        /// Registers six deferred entries for the navigation drawer: four helper resources (an
        /// easing value, two margin parameters and a margin creator), then the named drawer theme
        /// and the Type-keyed default. The helpers are built lazily like the themes, only when
        /// something looks up their keys.
        /// </summary>
        static unsafe public void PopulateNavigationDrawer(global::System.IServiceProvider sp, global::Avalonia.Controls.ResourceDictionary rootResourceDictionary)
        {
            var __context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(sp, new object[]{NamespaceInfoProvider.Singleton}, "avares://Material.Styles/Controls/NavigationDrawer.axaml");
            __context.RootObject = rootResourceDictionary;
            __context.IntermediateRoot = rootResourceDictionary;
            __context.PushParent(rootResourceDictionary);
            // Capacity grows by 6, one slot for each AddDeferred call that follows. For example,
            // an empty dictionary ends with six entries.
            rootResourceDictionary.EnsureCapacity(rootResourceDictionary.Count + 6);
            // Helper keys such as "EasingConstant" are plain strings in the same dictionary as the
            // themes. Merging this dictionary with another that uses the same names will clash
            // with those keys.
            rootResourceDictionary.AddDeferred("EasingConstant", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&NavigationDrawerThemeBuilder.BuildEasingConstant), __context));
            rootResourceDictionary.AddDeferred("LeftMarginCreatorParam", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&NavigationDrawerThemeBuilder.BuildLeftMarginCreatorParam), __context));
            rootResourceDictionary.AddDeferred("RightMarginCreatorParam", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&NavigationDrawerThemeBuilder.BuildRightMarginCreatorParam), __context));
            rootResourceDictionary.AddDeferred("MarginCreator", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&NavigationDrawerThemeBuilder.BuildMarginCreator), __context));
            // The named drawer theme and the Type-keyed default below use separate builder
            // methods, as with the other controls.
            rootResourceDictionary.AddDeferred("MaterialNavigationDrawer", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&NavigationDrawerThemeBuilder.BuildNavigationDrawerTheme), __context));
            rootResourceDictionary.AddDeferred(typeof(global::Material.Styles.Controls.NavigationDrawer), global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&NavigationDrawerThemeBuilder.BuildDefaultTheme), __context));

            __context.PopParent();
            if ((object)rootResourceDictionary is global::Avalonia.StyledElement __styledElement) {
                global::Avalonia.Controls.NameScope.SetNameScope(__styledElement, __context.AvaloniaNameScope);
            }
            __context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Creates and fills a new dictionary with all six drawer entries.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary BuildNavigationDrawer(global::System.IServiceProvider sp)
        {
            var resources = new global::Avalonia.Controls.ResourceDictionary();
            PopulateNavigationDrawer(sp, resources);
            return resources;
        }
        
        /// <summary>
        /// Adds a single entry under the string key "TabControlScroller" with no Type key. The
        /// theme therefore becomes the default for no control and applies only where that key is
        /// referenced. The builder's type name differs from the method's name, and the key follows
        /// the builder.
        /// </summary>
        static unsafe public void PopulateScroller(global::System.IServiceProvider sp, global::Avalonia.Controls.ResourceDictionary rootResourceDictionary)
        {
            var __context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(sp, new object[]{NamespaceInfoProvider.Singleton}, "avares://Material.Styles/Controls/Scroller.axaml");
            __context.RootObject = rootResourceDictionary;
            __context.IntermediateRoot = rootResourceDictionary;
            __context.PushParent(rootResourceDictionary);
            // As with the other single-entry methods, no capacity is reserved first. The deferred
            // factory captures the context while the dictionary is still the pushed parent.
            rootResourceDictionary.AddDeferred("TabControlScroller", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&TabControlScrollerThemeBuilder.BuildTabControlScrollerTheme), __context));

            __context.PopParent();
            if ((object)rootResourceDictionary is global::Avalonia.StyledElement __styledElement) {
                global::Avalonia.Controls.NameScope.SetNameScope(__styledElement, __context.AvaloniaNameScope);
            }
            __context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Creates and fills a new dictionary with the single scroller entry, built on first lookup
        /// of its key.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary BuildScroller(global::System.IServiceProvider sp)
        {
            var resources = new global::Avalonia.Controls.ResourceDictionary();
            PopulateScroller(sp, resources);
            return resources;
        }
    }
}
