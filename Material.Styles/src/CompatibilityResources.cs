/*
 * Fills Avalonia resource dictionaries and style sets with Material themes and brushes, one pair
 * of methods per compatibility resource file. Each Populate method builds a XAML context that
 * names its source file and pushes the target object as the current parent. It then registers
 * keyed entries whose values are made later by builder functions, passed as function pointers
 * through AddDeferred. Finally it pops the parent and completes the context's name scope. Each
 * Create method makes a fresh empty target and hands it to the matching Populate. The scroll
 * viewer method also adds a style that reads one of its own deferred entries by key.
 */
#nullable disable
namespace CompiledAvaloniaXaml
{
	public partial class ComboBoxThemes
	{
		/// <summary>
		/// Wraps Avalonia's deferred registration so that each entry is only a key plus a builder.
		/// The builder is not called here; the dictionary keeps the factory and runs it with the
		/// shared context when the resource is first resolved.
		/// </summary>
		private static unsafe void AddDeferred(global::Avalonia.Controls.ResourceDictionary dictionary, string key, delegate*<global::System.IServiceProvider, object> builder, global::System.IServiceProvider context)
		{
			// The function pointer is passed as a raw nint, which is why the method is unsafe.
			// Every deferred entry from one Populate call shares that call's context object.
			dictionary.AddDeferred(key, global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)builder, context));
		}

		/// <summary>
		/// Adds the three toggle button themes to an existing dictionary. A caller can pass a
		/// dictionary that already holds entries, and these keys are added next to them.
		/// </summary>
		public static unsafe void PopulateToggleButtons(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary dictionary)
		{
			// The resource URI becomes the context's base location. The NamespaceInfoProvider
			// entry gives markup the namespace information it needs while values are resolved.
			XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[1]
			{
				NamespaceInfoProvider.Singleton
			}, "avares://Material.Styles/Resources/Compatibility/ToggleButtons.axaml");
			// Both roots point at the target, so anything resolved through this context sees the
			// dictionary as the document root.
			context.RootObject = dictionary;
			context.IntermediateRoot = dictionary;
			// The parent stack is what nested markup walks to find enclosing objects. Each
			// PushParent is matched by a PopParent in reverse order; an unbalanced stack would
			// leave later lookups with the wrong parent.
			context.PushParent(dictionary);
			// Reserves room for exactly the three entries added below, so the additions do not
			// make the dictionary grow step by step.
			dictionary.EnsureCapacity(dictionary.Count + 3);
			AddDeferred(dictionary, "FlatToggleButton", &ToggleButtonsClosure.BuildFlatToggleButtonTheme, context);
			AddDeferred(dictionary, "OutlineToggleButton", &ToggleButtonsClosure.BuildOutlineToggleButtonTheme, context);
			AddDeferred(dictionary, "IconToggleButton", &ToggleButtonsClosure.BuildIconToggleButtonTheme, context);
			context.PopParent();
			// The name scope is attached only when the root is a styled element. Either way,
			// Complete is called next to seal the scope after every entry has been registered.
			if ((object)dictionary is global::Avalonia.StyledElement element)
			{
				global::Avalonia.Controls.NameScope.SetNameScope(element, context.AvaloniaNameScope);
			}
			context.AvaloniaNameScope.Complete();
		}

		/// <summary>
		/// Returns a new dictionary holding only the toggle button themes. Each call builds its own
		/// dictionary and context.
		/// </summary>
		public static global::Avalonia.Controls.ResourceDictionary CreateToggleButtons(global::System.IServiceProvider serviceProvider)
		{
			global::Avalonia.Controls.ResourceDictionary resourceDictionary = new global::Avalonia.Controls.ResourceDictionary();
			PopulateToggleButtons(serviceProvider, resourceDictionary);
			return resourceDictionary;
		}

		/// <summary>
		/// Same pattern as the toggle buttons, but with one entry, so no capacity is reserved in
		/// advance.
		/// </summary>
		public static unsafe void PopulateRadioButtons(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary dictionary)
		{
			XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[1]
			{
				NamespaceInfoProvider.Singleton
			}, "avares://Material.Styles/Resources/Compatibility/RadioButtons.axaml");
			context.RootObject = dictionary;
			context.IntermediateRoot = dictionary;
			context.PushParent(dictionary);
			AddDeferred(dictionary, "RadioButton", &RadioButtonsClosure.BuildRadioButtonTheme, context);
			context.PopParent();
			if ((object)dictionary is global::Avalonia.StyledElement element)
			{
				global::Avalonia.Controls.NameScope.SetNameScope(element, context.AvaloniaNameScope);
			}
			context.AvaloniaNameScope.Complete();
		}

		/// <summary>
		/// Returns a new dictionary holding only the radio button theme.
		/// </summary>
		public static global::Avalonia.Controls.ResourceDictionary CreateRadioButtons(global::System.IServiceProvider serviceProvider)
		{
			global::Avalonia.Controls.ResourceDictionary resourceDictionary = new global::Avalonia.Controls.ResourceDictionary();
			PopulateRadioButtons(serviceProvider, resourceDictionary);
			return resourceDictionary;
		}

		/// <summary>
		/// Registers 39 named brushes. Each key has its own builder, so resolving one brush does
		/// not build the others.
		/// </summary>
		public static unsafe void PopulateBrushesNames(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary dictionary)
		{
			XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[1]
			{
				NamespaceInfoProvider.Singleton
			}, "avares://Material.Styles/Resources/Compatibility/BrushesNames.axaml");
			context.RootObject = dictionary;
			context.IntermediateRoot = dictionary;
			context.PushParent(dictionary);
			// The 39 matches the number of AddDeferred calls that follow. Adding or removing a
			// brush without changing it only changes how much room is reserved ahead of time.
			dictionary.EnsureCapacity(dictionary.Count + 39);
			AddDeferred(dictionary, "PrimaryHueLightBrush", &BrushesNamesClosure.BuildPrimaryHueLightBrush, context);
			AddDeferred(dictionary, "PrimaryHueLightForegroundBrush", &BrushesNamesClosure.BuildPrimaryHueLightForegroundBrush, context);
			AddDeferred(dictionary, "PrimaryHueMidBrush", &BrushesNamesClosure.BuildPrimaryHueMidBrush, context);
			AddDeferred(dictionary, "PrimaryHueMidForegroundBrush", &BrushesNamesClosure.BuildPrimaryHueMidForegroundBrush, context);
			AddDeferred(dictionary, "PrimaryHueDarkBrush", &BrushesNamesClosure.BuildPrimaryHueDarkBrush, context);
			AddDeferred(dictionary, "PrimaryHueDarkForegroundBrush", &BrushesNamesClosure.BuildPrimaryHueDarkForegroundBrush, context);
			AddDeferred(dictionary, "SecondaryHueLightBrush", &BrushesNamesClosure.BuildSecondaryHueLightBrush, context);
			AddDeferred(dictionary, "SecondaryHueLightForegroundBrush", &BrushesNamesClosure.BuildSecondaryHueLightForegroundBrush, context);
			AddDeferred(dictionary, "SecondaryHueMidBrush", &BrushesNamesClosure.BuildSecondaryHueMidBrush, context);
			AddDeferred(dictionary, "SecondaryHueDarkBrush", &BrushesNamesClosure.BuildSecondaryHueDarkBrush, context);
			AddDeferred(dictionary, "SecondaryHueDarkForegroundBrush", &BrushesNamesClosure.BuildSecondaryHueDarkForegroundBrush, context);
			AddDeferred(dictionary, "ValidationErrorBrush", &BrushesNamesClosure.BuildValidationErrorBrush, context);
			AddDeferred(dictionary, "MaterialDesignBackground", &BrushesNamesClosure.BuildMaterialDesignBackground, context);
			AddDeferred(dictionary, "MaterialDesignPaper", &BrushesNamesClosure.BuildMaterialDesignPaper, context);
			AddDeferred(dictionary, "MaterialDesignCardBackground", &BrushesNamesClosure.BuildMaterialDesignCardBackground, context);
			AddDeferred(dictionary, "MaterialDesignToolBarBackground", &BrushesNamesClosure.BuildMaterialDesignToolBarBackground, context);
			AddDeferred(dictionary, "MaterialDesignBody", &BrushesNamesClosure.BuildMaterialDesignBody, context);
			AddDeferred(dictionary, "MaterialDesignBodyLight", &BrushesNamesClosure.BuildMaterialDesignBodyLight, context);
			AddDeferred(dictionary, "MaterialDesignColumnHeader", &BrushesNamesClosure.BuildMaterialDesignColumnHeader, context);
			AddDeferred(dictionary, "MaterialDesignCheckBoxOff", &BrushesNamesClosure.BuildMaterialDesignCheckBoxOff, context);
			AddDeferred(dictionary, "MaterialDesignCheckBoxDisabled", &BrushesNamesClosure.BuildMaterialDesignCheckBoxDisabled, context);
			AddDeferred(dictionary, "MaterialDesignTextBoxBorder", &BrushesNamesClosure.BuildMaterialDesignTextBoxBorder, context);
			AddDeferred(dictionary, "MaterialDesignDivider", &BrushesNamesClosure.BuildMaterialDesignDivider, context);
			AddDeferred(dictionary, "MaterialDesignSelection", &BrushesNamesClosure.BuildMaterialDesignSelection, context);
			AddDeferred(dictionary, "MaterialDesignToolForeground", &BrushesNamesClosure.BuildMaterialDesignToolForeground, context);
			AddDeferred(dictionary, "MaterialDesignToolBackground", &BrushesNamesClosure.BuildMaterialDesignToolBackground, context);
			AddDeferred(dictionary, "MaterialDesignFlatButtonClick", &BrushesNamesClosure.BuildMaterialDesignFlatButtonClick, context);
			AddDeferred(dictionary, "MaterialDesignFlatButtonRipple", &BrushesNamesClosure.BuildMaterialDesignFlatButtonRipple, context);
			AddDeferred(dictionary, "MaterialDesignToolTipBackground", &BrushesNamesClosure.BuildMaterialDesignToolTipBackground, context);
			AddDeferred(dictionary, "MaterialDesignChipBackground", &BrushesNamesClosure.BuildMaterialDesignChipBackground, context);
			AddDeferred(dictionary, "MaterialDesignSnackbarBackground", &BrushesNamesClosure.BuildMaterialDesignSnackbarBackground, context);
			AddDeferred(dictionary, "MaterialDesignSnackbarMouseOver", &BrushesNamesClosure.BuildMaterialDesignSnackbarMouseOver, context);
			AddDeferred(dictionary, "MaterialDesignSnackbarRipple", &BrushesNamesClosure.BuildMaterialDesignSnackbarRipple, context);
			AddDeferred(dictionary, "MaterialDesignTextFieldBoxBackground", &BrushesNamesClosure.BuildMaterialDesignTextFieldBoxBackground, context);
			AddDeferred(dictionary, "MaterialDesignTextFieldBoxHoverBackground", &BrushesNamesClosure.BuildMaterialDesignTextFieldBoxHoverBackground, context);
			AddDeferred(dictionary, "MaterialDesignTextFieldBoxDisabledBackground", &BrushesNamesClosure.BuildMaterialDesignTextFieldBoxDisabledBackground, context);
			AddDeferred(dictionary, "MaterialDesignTextAreaBorder", &BrushesNamesClosure.BuildMaterialDesignTextAreaBorder, context);
			AddDeferred(dictionary, "MaterialDesignTextAreaInactiveBorder", &BrushesNamesClosure.BuildMaterialDesignTextAreaInactiveBorder, context);
			AddDeferred(dictionary, "MaterialDesignDataGridRowHoverBackground", &BrushesNamesClosure.BuildMaterialDesignDataGridRowHoverBackground, context);
			context.PopParent();
			if ((object)dictionary is global::Avalonia.StyledElement element)
			{
				global::Avalonia.Controls.NameScope.SetNameScope(element, context.AvaloniaNameScope);
			}
			context.AvaloniaNameScope.Complete();
		}

		/// <summary>
		/// Returns a new dictionary holding only the 39 deferred brushes.
		/// </summary>
		public static global::Avalonia.Controls.ResourceDictionary CreateBrushesNames(global::System.IServiceProvider serviceProvider)
		{
			global::Avalonia.Controls.ResourceDictionary resourceDictionary = new global::Avalonia.Controls.ResourceDictionary();
			PopulateBrushesNames(serviceProvider, resourceDictionary);
			return resourceDictionary;
		}

		/// <summary>
		/// Unlike the other methods, this one fills a Styles object: it attaches a resource
		/// dictionary holding one deferred theme and adds one style that applies that theme.
		/// </summary>
		public static unsafe void PopulateScrollViewerClasses(global::System.IServiceProvider serviceProvider, global::Avalonia.Styling.Styles styles)
		{
			XamlIlContext.Context<global::Avalonia.Styling.Styles> context = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(serviceProvider, new object[1]
			{
				NamespaceInfoProvider.Singleton
			}, "avares://Material.Styles/Resources/Compatibility/ScrollViewerClasses.axaml");
			context.RootObject = styles;
			context.IntermediateRoot = styles;
			context.PushParent(styles);
			// The inner dictionary goes on the parent stack while its entry is added, so the
			// deferred entry is registered with the dictionary as its parent, and is popped again
			// before the style is built.
			global::Avalonia.Controls.ResourceDictionary resources = new global::Avalonia.Controls.ResourceDictionary();
			context.PushParent(resources);
			AddDeferred(resources, "NoAutoHideScrollViewer", &ScrollViewerClassesClosure.BuildNoAutoHideScrollViewerTheme, context);
			context.PopParent();
			// Resources are attached before the style is built. The static resource lookup further
			// down runs while styles is still on the parent stack, so it can find the key here.
			styles.Resources = resources;
			global::Avalonia.Styling.Style item = new global::Avalonia.Styling.Style();
			context.PushParent(item);
			// Matches ScrollViewer controls that carry the class "classic". For example, a
			// ScrollViewer with Classes="classic" gets the theme below, and one without that class
			// keeps its usual theme.
			item.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.ScrollViewer)), "classic");
			global::Avalonia.Styling.Setter setter = new global::Avalonia.Styling.Setter();
			context.PushParent(setter);
			setter.Property = global::Avalonia.StyledElement.ThemeProperty;
			// Looks up the theme by the same key registered above; if the two keys differ, the
			// lookup cannot find the entry.
			global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension themeResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("NoAutoHideScrollViewer");
			// The target property is set only for this one ProvideValue call and cleared right
			// after, so no later markup sees a stale target.
			context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
			object theme = themeResource.ProvideValue(context);
			context.ProvideTargetProperty = null;
			setter.Value = theme;
			context.PopParent();
			// The setter is added to the style only after its value is set and its parent entry is
			// popped, keeping the stack in step with the object tree.
			item.Add(setter);
			context.PopParent();
			styles.Add(item);
			// This pop matches the first PushParent(styles), which leaves the parent stack empty
			// before the name scope is handled.
			context.PopParent();
			if ((object)styles is global::Avalonia.StyledElement element)
			{
				global::Avalonia.Controls.NameScope.SetNameScope(element, context.AvaloniaNameScope);
			}
			context.AvaloniaNameScope.Complete();
		}

		/// <summary>
		/// Returns a new Styles object holding the resource dictionary and the one classic
		/// ScrollViewer style.
		/// </summary>
		public static global::Avalonia.Styling.Styles CreateScrollViewerClasses(global::System.IServiceProvider serviceProvider)
		{
			global::Avalonia.Styling.Styles styles = new global::Avalonia.Styling.Styles();
			PopulateScrollViewerClasses(serviceProvider, styles);
			return styles;
		}
	}
}
