#nullable disable
namespace CompiledAvaloniaXaml
{
	public partial class ComboBoxThemes
	{
		/// <summary>
		/// Registers a lazily built entry: the builder runs only when the key is first looked up,
		/// and it gets this same context then, so the context must stay usable after Populate
		/// returns.
		/// </summary>
		private static unsafe void AddDeferred(global::Avalonia.Controls.ResourceDictionary dictionary, string key, delegate*<global::System.IServiceProvider, object> builder, global::System.IServiceProvider context)
		{
			// The function pointer is passed as a native integer, so the builder must be a static
			// method taking an IServiceProvider and returning object.
			dictionary.AddDeferred(key, global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)builder, context));
		}

		public static unsafe void PopulateToggleButtons(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary dictionary)
		{
			// The URI is the base for resolving relative resource paths, and the singleton becomes
			// the outermost parent seen by lookups from the builders.
			XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[1]
			{
				ToggleButtonsResources.Singleton
			}, "avares://Material.Styles/Resources/Compatibility/ToggleButtons.axaml");
			context.RootObject = dictionary;
			context.IntermediateRoot = dictionary;
			global::Avalonia.Controls.ResourceDictionary topDown = dictionary;
			context.PushParent(topDown);
			global::Avalonia.Controls.ResourceDictionary resourceDictionary = topDown as global::Avalonia.Controls.ResourceDictionary;
			if (resourceDictionary != null)
			{
				// Pre-sizes the dictionary for the three entries added below; keep the number in
				// step when entries change, though a mismatch only costs a resize.
				resourceDictionary.EnsureCapacity(resourceDictionary.Count + 3);
			}
			AddDeferred(topDown, "FlatToggleButton", &ToggleButtonsClosure.Build_1, context);
			AddDeferred(topDown, "OutlineToggleButton", &ToggleButtonsClosure.Build_2, context);
			AddDeferred(topDown, "IconToggleButton", &ToggleButtonsClosure.Build_3, context);
			// Push and pop must stay paired so deferred builders see the same parent stack as at
			// registration.
			context.PopParent();
			if ((object)dictionary is global::Avalonia.StyledElement element)
			{
				global::Avalonia.Controls.NameScope.SetNameScope(element, context.AvaloniaNameScope);
			}
			// Completes the name scope whether or not it was attached, so no further names can be
			// registered in it.
			context.AvaloniaNameScope.Complete();
		}

		/// <summary>
		/// Returns a new dictionary on every call; callers that want one shared instance must cache
		/// it.
		/// </summary>
		public static global::Avalonia.Controls.ResourceDictionary CreateToggleButtons(global::System.IServiceProvider serviceProvider)
		{
			global::Avalonia.Controls.ResourceDictionary resourceDictionary = new global::Avalonia.Controls.ResourceDictionary();
			PopulateToggleButtons(serviceProvider, resourceDictionary);
			return resourceDictionary;
		}

		public static unsafe void PopulateRadioButtons(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary dictionary)
		{
			XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[1]
			{
				RadioButtonsResources.Singleton
			}, "avares://Material.Styles/Resources/Compatibility/RadioButtons.axaml");
			context.RootObject = dictionary;
			context.IntermediateRoot = dictionary;
			global::Avalonia.Controls.ResourceDictionary topDown = dictionary;
			context.PushParent(topDown);
			// With only one entry there is nothing worth pre-sizing.
			AddDeferred(topDown, "RadioButton", &RadioButtonsClosure.Build_1, context);
			context.PopParent();
			if ((object)dictionary is global::Avalonia.StyledElement element)
			{
				global::Avalonia.Controls.NameScope.SetNameScope(element, context.AvaloniaNameScope);
			}
			context.AvaloniaNameScope.Complete();
		}

		public static global::Avalonia.Controls.ResourceDictionary CreateRadioButtons(global::System.IServiceProvider serviceProvider)
		{
			global::Avalonia.Controls.ResourceDictionary resourceDictionary = new global::Avalonia.Controls.ResourceDictionary();
			PopulateRadioButtons(serviceProvider, resourceDictionary);
			return resourceDictionary;
		}

		public static unsafe void PopulateBrushesNames(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary dictionary)
		{
			XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[1]
			{
				BrushesNamesResources.Singleton
			}, "avares://Material.Styles/Resources/Compatibility/BrushesNames.axaml");
			context.RootObject = dictionary;
			context.IntermediateRoot = dictionary;
			global::Avalonia.Controls.ResourceDictionary topDown = dictionary;
			context.PushParent(topDown);
			global::Avalonia.Controls.ResourceDictionary resourceDictionary = topDown as global::Avalonia.Controls.ResourceDictionary;
			if (resourceDictionary != null)
			{
				// Pre-sizes for the 39 aliases below; keep the number equal to the entry count.
				resourceDictionary.EnsureCapacity(resourceDictionary.Count + 39);
			}
			// Each key is an older brush name kept so existing lookups still resolve.
			AddDeferred(topDown, "PrimaryHueLightBrush", &BrushesNamesClosure.Build_1, context);
			AddDeferred(topDown, "PrimaryHueLightForegroundBrush", &BrushesNamesClosure.Build_2, context);
			AddDeferred(topDown, "PrimaryHueMidBrush", &BrushesNamesClosure.Build_3, context);
			AddDeferred(topDown, "PrimaryHueMidForegroundBrush", &BrushesNamesClosure.Build_4, context);
			AddDeferred(topDown, "PrimaryHueDarkBrush", &BrushesNamesClosure.Build_5, context);
			AddDeferred(topDown, "PrimaryHueDarkForegroundBrush", &BrushesNamesClosure.Build_6, context);
			AddDeferred(topDown, "SecondaryHueLightBrush", &BrushesNamesClosure.Build_7, context);
			AddDeferred(topDown, "SecondaryHueLightForegroundBrush", &BrushesNamesClosure.Build_8, context);
			AddDeferred(topDown, "SecondaryHueMidBrush", &BrushesNamesClosure.Build_9, context);
			AddDeferred(topDown, "SecondaryHueDarkBrush", &BrushesNamesClosure.Build_10, context);
			AddDeferred(topDown, "SecondaryHueDarkForegroundBrush", &BrushesNamesClosure.Build_11, context);
			AddDeferred(topDown, "ValidationErrorBrush", &BrushesNamesClosure.Build_12, context);
			AddDeferred(topDown, "MaterialDesignBackground", &BrushesNamesClosure.Build_13, context);
			AddDeferred(topDown, "MaterialDesignPaper", &BrushesNamesClosure.Build_14, context);
			AddDeferred(topDown, "MaterialDesignCardBackground", &BrushesNamesClosure.Build_15, context);
			AddDeferred(topDown, "MaterialDesignToolBarBackground", &BrushesNamesClosure.Build_16, context);
			AddDeferred(topDown, "MaterialDesignBody", &BrushesNamesClosure.Build_17, context);
			AddDeferred(topDown, "MaterialDesignBodyLight", &BrushesNamesClosure.Build_18, context);
			AddDeferred(topDown, "MaterialDesignColumnHeader", &BrushesNamesClosure.Build_19, context);
			AddDeferred(topDown, "MaterialDesignCheckBoxOff", &BrushesNamesClosure.Build_20, context);
			AddDeferred(topDown, "MaterialDesignCheckBoxDisabled", &BrushesNamesClosure.Build_21, context);
			AddDeferred(topDown, "MaterialDesignTextBoxBorder", &BrushesNamesClosure.Build_22, context);
			AddDeferred(topDown, "MaterialDesignDivider", &BrushesNamesClosure.Build_23, context);
			AddDeferred(topDown, "MaterialDesignSelection", &BrushesNamesClosure.Build_24, context);
			AddDeferred(topDown, "MaterialDesignToolForeground", &BrushesNamesClosure.Build_25, context);
			AddDeferred(topDown, "MaterialDesignToolBackground", &BrushesNamesClosure.Build_26, context);
			AddDeferred(topDown, "MaterialDesignFlatButtonClick", &BrushesNamesClosure.Build_27, context);
			AddDeferred(topDown, "MaterialDesignFlatButtonRipple", &BrushesNamesClosure.Build_28, context);
			AddDeferred(topDown, "MaterialDesignToolTipBackground", &BrushesNamesClosure.Build_29, context);
			AddDeferred(topDown, "MaterialDesignChipBackground", &BrushesNamesClosure.Build_30, context);
			AddDeferred(topDown, "MaterialDesignSnackbarBackground", &BrushesNamesClosure.Build_31, context);
			AddDeferred(topDown, "MaterialDesignSnackbarMouseOver", &BrushesNamesClosure.Build_32, context);
			AddDeferred(topDown, "MaterialDesignSnackbarRipple", &BrushesNamesClosure.Build_33, context);
			AddDeferred(topDown, "MaterialDesignTextFieldBoxBackground", &BrushesNamesClosure.Build_34, context);
			AddDeferred(topDown, "MaterialDesignTextFieldBoxHoverBackground", &BrushesNamesClosure.Build_35, context);
			AddDeferred(topDown, "MaterialDesignTextFieldBoxDisabledBackground", &BrushesNamesClosure.Build_36, context);
			AddDeferred(topDown, "MaterialDesignTextAreaBorder", &BrushesNamesClosure.Build_37, context);
			AddDeferred(topDown, "MaterialDesignTextAreaInactiveBorder", &BrushesNamesClosure.Build_38, context);
			AddDeferred(topDown, "MaterialDesignDataGridRowHoverBackground", &BrushesNamesClosure.Build_39, context);
			context.PopParent();
			if ((object)dictionary is global::Avalonia.StyledElement element)
			{
				global::Avalonia.Controls.NameScope.SetNameScope(element, context.AvaloniaNameScope);
			}
			context.AvaloniaNameScope.Complete();
		}

		public static global::Avalonia.Controls.ResourceDictionary CreateBrushesNames(global::System.IServiceProvider serviceProvider)
		{
			global::Avalonia.Controls.ResourceDictionary resourceDictionary = new global::Avalonia.Controls.ResourceDictionary();
			PopulateBrushesNames(serviceProvider, resourceDictionary);
			return resourceDictionary;
		}

		public static unsafe void PopulateScrollViewerClasses(global::System.IServiceProvider serviceProvider, global::Avalonia.Styling.Styles styles)
		{
			XamlIlContext.Context<global::Avalonia.Styling.Styles> context = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(serviceProvider, new object[1]
			{
				ScrollViewerClassesResources.Singleton
			}, "avares://Material.Styles/Resources/Compatibility/ScrollViewerClasses.axaml");
			context.RootObject = styles;
			context.IntermediateRoot = styles;
			global::Avalonia.Styling.Styles topDown = styles;
			context.PushParent(topDown);
			// The resources must be filled and attached to the styles before the setter below is
			// built, because the static lookup of "NoAutoHideScrollViewer" searches the pushed
			// parents' resources; moving this later makes that lookup fail.
			global::Avalonia.Controls.ResourceDictionary resources = new global::Avalonia.Controls.ResourceDictionary();
			context.PushParent(resources);
			AddDeferred(resources, "NoAutoHideScrollViewer", &ScrollViewerClassesClosure.Build_1, context);
			context.PopParent();
			topDown.Resources = resources;
			global::Avalonia.Styling.Style item = new global::Avalonia.Styling.Style();
			context.PushParent(item);
			// Matches ScrollViewer elements carrying the "classic" class, so only those get the
			// theme that keeps the scroll bars visible.
			item.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType((global::Avalonia.Styling.Selector)null, typeof(global::Avalonia.Controls.ScrollViewer)), "classic");
			global::Avalonia.Styling.Setter setter = new global::Avalonia.Styling.Setter();
			context.PushParent(setter);
			setter.Property = global::Avalonia.StyledElement.ThemeProperty;
			// A static resource is resolved once, here, so the setter holds a fixed theme value
			// that does not follow later changes to the entry.
			global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension themeResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("NoAutoHideScrollViewer");
			// Set only around ProvideValue and cleared right after, so later markup extensions
			// don't see a stale target property.
			context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
			object theme = themeResource.ProvideValue(context);
			context.ProvideTargetProperty = null;
			setter.Value = theme;
			context.PopParent();
			item.Add(setter);
			context.PopParent();
			// The style is added after its setter is complete, so the collection never holds a
			// half-built style.
			topDown.Add(item);
			context.PopParent();
			if ((object)styles is global::Avalonia.StyledElement element)
			{
				global::Avalonia.Controls.NameScope.SetNameScope(element, context.AvaloniaNameScope);
			}
			context.AvaloniaNameScope.Complete();
		}

		public static global::Avalonia.Styling.Styles CreateScrollViewerClasses(global::System.IServiceProvider serviceProvider)
		{
			global::Avalonia.Styling.Styles styles = new global::Avalonia.Styling.Styles();
			PopulateScrollViewerClasses(serviceProvider, styles);
			return styles;
		}
	}
}
