/*
 * Builds the control theme for FloatingButton: a ControlTheme with a five-entry resource
 * dictionary, base setters, a control template and a run of nested styles keyed on visibility,
 * pointer, focus, size and colour classes. The incoming service provider is wrapped in a context
 * that every markup extension receives, so resource keys and bindings resolve against the theme
 * being built. That context keeps a parent stack, and each PushParent is paired with a PopParent.
 * The template and the brush converter are only registered here: deferred factories hold pointers
 * to BuildFloatingButtonTemplate and BuildBrushRoundConverter and run them later with the same
 * context.
 */
namespace CompiledAvaloniaXaml {
    public partial class ComboBoxThemes {
        private partial class FloatingButtonThemeBuilder {
            /// <summary>
            /// Takes a service provider and returns the finished ControlTheme as object. The steps
            /// run in a fixed order: the theme is pushed onto the context first, its Resources are
            /// assigned before any StaticResource lookup, setters and nested styles are appended
            /// one by one, and the theme is popped just before the return. Changing the order in
            /// which nested styles are appended changes which one wins when several match, since
            /// later styles in the same list take precedence over earlier ones.
            /// </summary>
            public static unsafe object BuildFloatingButtonTheme(global::System.IServiceProvider a) {
                // CreateContext wraps the provider, and the resulting ctx is the one object passed
                // to every later ProvideValue call and deferred factory, so its parent stack has
                // to be balanced again by the time the method returns.
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx = CreateContext(a);
                global::Avalonia.Styling.ControlTheme __that__ = new global::Avalonia.Styling.ControlTheme();
                global::Avalonia.Styling.ControlTheme __ctheme = __that__;
                // Pushed before anything else so that the markup extensions below see the theme as
                // their nearest parent; this push is matched by the last PopParent, just before
                // the return.
                ctx.PushParent(__ctheme);
                // The theme applies only to FloatingButton instances, which is why the nested
                // styles can test FloatingButton.IsExtendedProperty through the nesting selector.
                __ctheme.TargetType = typeof(global::Material.Styles.Controls.FloatingButton);
                global::Avalonia.Styling.ControlTheme __ctheme1 = __ctheme;
                global::Avalonia.Styling.ControlTheme __ctheme2 = __ctheme;
                // Resource dictionary owned by the theme. It is filled completely before being
                // assigned to the theme's Resources. ButtonHoveredOpacity (0.12) feeds the hover
                // indicator on pointer-over and focus-visible, and ButtonDisabledOpacity (0.38)
                // feeds the whole button when disabled. These are read with StaticResource, so
                // changing the dictionary after the theme is built does not update setters that
                // already hold the values.
                global::Avalonia.Controls.ResourceDictionary __resourcedictionary = new global::Avalonia.Controls.ResourceDictionary();
                global::Avalonia.Controls.ResourceDictionary __resourcedictionary1 = __resourcedictionary;
                global::Avalonia.Controls.ResourceDictionary __ResourceDictionary_1;
                if ((__ResourceDictionary_1 = __resourcedictionary1 as global::Avalonia.Controls.ResourceDictionary) != null) {
                    // The as test always succeeds here, since the object was just created as a
                    // ResourceDictionary; capacity grows by five, matching the five entries added
                    // next, so the dictionary is not resized while being filled.
                    __ResourceDictionary_1.EnsureCapacity(__ResourceDictionary_1.Count + 5);
                }
                // The converter is stored as a deferred entry: instead of an instance, the
                // dictionary holds a factory that calls BuildBrushRoundConverter with this context
                // when the key is looked up. The HoverColor binding further down fetches it by
                // this key through StaticResource.
                __resourcedictionary1.AddDeferred("BrushRoundConverter", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<global::System.IServiceProvider, object>)(&BuildBrushRoundConverter), ctx));
                ((global::System.Collections.Generic.IDictionary<object, object>)__resourcedictionary1).Add("ButtonHoveredOpacity", 0.12);
                ((global::System.Collections.Generic.IDictionary<object, object>)__resourcedictionary1).Add("ButtonPressedOpacity", 0.26);
                ((global::System.Collections.Generic.IDictionary<object, object>)__resourcedictionary1).Add("ButtonDisabledOpacity", 0.38);
                ((global::System.Collections.Generic.IDictionary<object, object>)__resourcedictionary1).Add("FloatingButtonRoundCorner", new global::Avalonia.CornerRadius(32, 32, 32, 32));
                // Assigned only after all five entries are in and before the first setter that
                // looks up a key, so the StaticResource lookups for BrushRoundConverter,
                // ButtonHoveredOpacity and ButtonDisabledOpacity can reach them through the theme
                // on the parent stack.
                __ctheme2.Resources = (global::Avalonia.Controls.IResourceDictionary)__resourcedictionary;
                // Stretch on both content alignments asks the content to fill the inner area left
                // after Padding; with the default 56 square and a padding of 16 on each side, that
                // area is 56 - 2 * 16 = 24 by 24.
                __ctheme1.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty,
                    Value = (object)(global::Avalonia.Layout.HorizontalAlignment.Stretch)
                });
                __ctheme1.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty,
                    Value = (object)(global::Avalonia.Layout.VerticalAlignment.Stretch)
                });
                // FocusAdorner is cleared so no separate focus rectangle is drawn; keyboard focus
                // is shown instead by the :focus-visible style further down, which raises the
                // hover indicator to ButtonHoveredOpacity.
                __ctheme1.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.Control.FocusAdornerProperty,
                    Value = (object)(null)
                });
                global::Avalonia.Styling.ControlTheme _ = __ctheme1;
                // Setters whose value comes from a markup extension are built step by step rather
                // than with an initializer: the setter is pushed as parent, its Property is set
                // first, and only then is the extension asked for a value, so the extension sees
                // which property it fills.
                global::Avalonia.Styling.Setter __setter = new global::Avalonia.Styling.Setter();
                global::Avalonia.Styling.Setter __setter1 = __setter;
                ctx.PushParent(__setter1);
                __setter1.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
                global::Avalonia.Styling.Setter __ = __setter1;
                // DynamicResource yields a binding rather than a brush, so Background keeps
                // following MaterialPrimaryMidBrush if that resource is replaced while the
                // application runs.
                global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension __dynamicresourceextension = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MaterialPrimaryMidBrush");
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx1 = ctx;
                // ProvideTargetProperty tells the extension it is filling a setter value; it is
                // reset to null right after the call, so the next extension does not see a stale
                // target.
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                global::Avalonia.Data.BindingBase binding = __dynamicresourceextension.ProvideValue(ctx1);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                __.Value = binding;
                // Pops the setter pushed above, leaving the theme as the top parent again before
                // the next setter starts.
                ctx.PopParent();
                _.Add((global::Avalonia.Styling.SetterBase)__setter);
                global::Avalonia.Styling.ControlTheme _1 = __ctheme1;
                global::Avalonia.Styling.Setter __setter2 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter2;
                ctx.PushParent(__setter1);
                __setter1.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty;
                global::Avalonia.Styling.Setter __1 = __setter1;
                // The border brush uses the same resource as the background, so if a thickness is
                // ever given to the border, its outline blends into the fill instead of showing a
                // second colour.
                global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension __dynamicresourceextension1 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MaterialPrimaryMidBrush");
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx2 = ctx;
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                global::Avalonia.Data.BindingBase binding1 = __dynamicresourceextension1.ProvideValue(ctx2);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                __1.Value = binding1;
                ctx.PopParent();
                _1.Add((global::Avalonia.Styling.SetterBase)__setter2);
                global::Avalonia.Styling.ControlTheme _2 = __ctheme1;
                global::Avalonia.Styling.Setter __setter3 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter3;
                ctx.PushParent(__setter1);
                __setter1.Property = global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
                global::Avalonia.Styling.Setter __2 = __setter1;
                // Foreground gets the paired foreground brush. HoverColor is bound to Foreground
                // and text inherits it, so swapping this brush in the Light, Dark and Accent
                // classes also changes the text colour and the hover tint.
                global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension __dynamicresourceextension2 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MaterialPrimaryMidForegroundBrush");
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx3 = ctx;
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                global::Avalonia.Data.BindingBase binding2 = __dynamicresourceextension2.ProvideValue(ctx3);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                __2.Value = binding2;
                ctx.PopParent();
                _2.Add((global::Avalonia.Styling.SetterBase)__setter3);
                __ctheme1.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Input.InputElement.CursorProperty,
                    Value = (object)new global::Avalonia.Input.Cursor(global::Avalonia.Input.StandardCursorType.Hand)
                });
                // Padding of 16 on each side; the nested base style sets the same value again, and
                // the Mini and extended styles replace it with 8 and 12.
                __ctheme1.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty,
                    Value = (object)new global::Avalonia.Thickness(16, 16, 16, 16)
                });
                // Depth1 is the resting shadow; the pointer-over styles below set
                // ShadowAssist.Darken on the root border instead of changing this depth.
                __ctheme1.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Material.Styles.Assists.ShadowAssist.ShadowDepthProperty,
                    Value = (object)(global::Material.Styles.Assists.ShadowDepth.Depth1)
                });
                global::Avalonia.Styling.ControlTheme _3 = __ctheme1;
                global::Avalonia.Styling.Setter __setter4 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter4;
                ctx.PushParent(__setter1);
                // HoverColor is bound to the button's own Foreground through the converter, so the
                // hover tint changes whenever Foreground does, including when a colour class swaps
                // the foreground brush.
                __setter1.Property = global::Material.Styles.Assists.ButtonAssist.HoverColorProperty;
                global::Avalonia.Styling.Setter __3 = __setter1;
                global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension __compiledbindingextension = new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension();
                // The compiled path starts at Self, so the binding reads
                // TemplatedControl.ForegroundProperty on the control the setter is applied to,
                // through an Avalonia property accessor rather than reflection.
                var __compiledbindingextension_binding = new global::Avalonia.Data.CompiledBindingPathBuilder()
                                .Self()
                                    .Property(global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty,
                                    global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                .Build();
                __compiledbindingextension.Path = __compiledbindingextension_binding;
                // The binding extension is pushed as parent while its converter is resolved, and
                // ProvideTargetProperty is set to BindingConverter, so the StaticResource below
                // knows it is filling a binding's Converter rather than a setter value.
                ctx.PushParent(__compiledbindingextension);
                global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension _4 = __compiledbindingextension;
                // Resolves BrushRoundConverter through the deferred entry registered at the top;
                // the explicit cast to IValueConverter below throws if that entry produces an
                // object of another type.
                global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension __staticresourceextension = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("BrushRoundConverter");
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx4 = ctx;
                ctx.ProvideTargetProperty = XamlIlHelpers.BindingConverter;
                object converter = __staticresourceextension.ProvideValue(ctx4);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                _4.Converter = (global::Avalonia.Data.Converters.IValueConverter)converter;
                ctx.PopParent();
                // The extension becomes a CompiledBinding only after its path and converter are
                // both set, so the binding carries both; the setter then holds that binding, not a
                // fixed brush.
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx5 = ctx;
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                global::Avalonia.Data.CompiledBinding binding3 = __compiledbindingextension.ProvideValue(ctx5);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                __3.Value = binding3;
                ctx.PopParent();
                _3.Add((global::Avalonia.Styling.SetterBase)__setter4);
                __ctheme1.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    // The click feedback is a fixed opaque black. Unlike the hover colour, it does
                    // not follow the Light, Dark or Accent classes.
                    Property = (global::Avalonia.AvaloniaProperty)global::Material.Styles.Assists.ButtonAssist.ClickFeedbackColorProperty,
                    Value = (object)new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(global::Avalonia.Media.Colors.Black)
                });
                // FontWeight and FontSize are set through TextBlock's inherited properties, so
                // text inside the template picks them up without setters of its own.
                __ctheme1.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.TextBlock.FontWeightProperty,
                    Value = (object)global::Avalonia.Media.FontWeight.Medium
                });
                __ctheme1.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.TextBlock.FontSizeProperty,
                    Value = (object)14d
                });
                // With zero thickness, the border brushes set here and in the colour classes do
                // not show as an outline unless another style adds a thickness.
                __ctheme1.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty,
                    Value = (object)new global::Avalonia.Thickness(0, 0, 0, 0)
                });
                // Drawing that reaches past the button's bounds is shown instead of being cut off
                // at its edge.
                __ctheme1.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Visual.ClipToBoundsProperty,
                    Value = (object)(false)
                });
                global::Avalonia.Styling.ControlTheme _5 = __ctheme1;
                global::Avalonia.Styling.Setter __setter5 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter5;
                ctx.PushParent(__setter1);
                __setter1.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
                global::Avalonia.Styling.Setter __4 = __setter1;
                // The template content is deferred: nothing is built now, and when the template is
                // applied the factory calls BuildFloatingButtonTemplate with this context to
                // create the tree. The nested styles below reach into that tree by the names
                // PART_ButtonRootBorder and PART_HoverIndicator, so those names must stay in step
                // with the template.
                global::Avalonia.Markup.Xaml.Templates.ControlTemplate __controltemplate = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
                global::Avalonia.Markup.Xaml.Templates.ControlTemplate __controltemplate1 = __controltemplate;
                ctx.PushParent(__controltemplate1);
                __controltemplate1.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<global::Avalonia.Controls.Control>((nint)(delegate*<global::System.IServiceProvider, object>)(&BuildFloatingButtonTemplate), ctx);
                ctx.PopParent();
                __4.Value = __controltemplate;
                ctx.PopParent();
                _5.Add((global::Avalonia.Styling.SetterBase)__setter5);
                global::Avalonia.Styling.ControlTheme _6 = __ctheme1;
                global::Avalonia.Styling.Style __style = new global::Avalonia.Styling.Style();
                // Reads as: this button while IsVisible is true and it carries the no-transitions
                // class, then inside its template the Border named PART_ButtonRootBorder. The
                // selector is built from the inside out, so the nesting selector is the innermost
                // call and the name test the outermost.
                __style.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.Nesting(null), (global::Avalonia.AvaloniaProperty)global::Avalonia.Visual.IsVisibleProperty, true), "no-transitions")), typeof(global::Avalonia.Controls.Border)), "PART_ButtonRootBorder");
                global::System.Collections.Generic.IList<global::Avalonia.Animation.IAnimation> _7 = ((global::Avalonia.Styling.Style)__style).Animations;
                global::Avalonia.Animation.Animation __animation = new global::Avalonia.Animation.Animation();
                global::Avalonia.Animation.Animation __animation1 = __animation;
                // FillMode.Both holds the 0% values before the run and the 100% values after it,
                // so the border stays at 1 once the run ends.
                __animation1.Duration = global::System.TimeSpan.FromMilliseconds(1);
                __animation1.FillMode = global::Avalonia.Animation.FillMode.Both;
                // With a 1 ms run the easing has no visible effect: the border effectively jumps
                // from opacity and scale 0 to 1 as soon as the button becomes visible, which is
                // what the no-transitions class asks for.
                __animation1.Easing = global::Avalonia.Animation.Easings.Easing.Parse("QuarticEaseInOut");
                global::Avalonia.Animation.Animation __animation2 = __animation1;
                global::Avalonia.Animation.KeyFrames __keyframes = __animation2.Children;
                global::Avalonia.Animation.KeyFrame __keyframe = new global::Avalonia.Animation.KeyFrame();
                global::Avalonia.Animation.KeyFrame __keyframe1 = __keyframe;
                // Cues are parsed with the invariant culture, so the percent text reads the same
                // under any UI culture. Each key frame sets Opacity, ScaleX and ScaleY together,
                // so the three values start and end at the same points.
                __keyframe1.Cue = global::Avalonia.Animation.Cue.Parse("0%", global::System.Globalization.CultureInfo.InvariantCulture);
                __keyframe1.Setters.Add((global::Avalonia.Animation.IAnimationSetter)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Visual.OpacityProperty,
                    Value = (object)(0d)
                });
                __keyframe1.Setters.Add((global::Avalonia.Animation.IAnimationSetter)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Media.ScaleTransform.ScaleXProperty,
                    Value = (object)(0d)
                });
                __keyframe1.Setters.Add((global::Avalonia.Animation.IAnimationSetter)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Media.ScaleTransform.ScaleYProperty,
                    Value = (object)(0d)
                });
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Animation.KeyFrame>)__keyframes).Add(__keyframe);
                // Children is read again into a new variable; it is the same collection, and the
                // 100% frame is appended after the 0% frame so the cues stay in ascending order.
                global::Avalonia.Animation.KeyFrames __keyframes1 = __animation2.Children;
                global::Avalonia.Animation.KeyFrame __keyframe2 = new global::Avalonia.Animation.KeyFrame();
                global::Avalonia.Animation.KeyFrame __keyframe3 = __keyframe2;
                __keyframe3.Cue = global::Avalonia.Animation.Cue.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
                __keyframe3.Setters.Add((global::Avalonia.Animation.IAnimationSetter)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Visual.OpacityProperty,
                    Value = (object)(1d)
                });
                __keyframe3.Setters.Add((global::Avalonia.Animation.IAnimationSetter)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Media.ScaleTransform.ScaleXProperty,
                    Value = (object)(1d)
                });
                __keyframe3.Setters.Add((global::Avalonia.Animation.IAnimationSetter)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Media.ScaleTransform.ScaleYProperty,
                    Value = (object)(1d)
                });
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Animation.KeyFrame>)__keyframes1).Add(__keyframe2);
                // The animation belongs to the style, so it starts when the selector begins to
                // match, that is when a button with this class becomes visible, and not when the
                // theme is built.
                _7.Add((global::Avalonia.Animation.IAnimation)__animation);
                _6.Add((global::Avalonia.Styling.IStyle)__style);
                global::Avalonia.Styling.ControlTheme _8 = __ctheme1;
                global::Avalonia.Styling.Style __style1 = new global::Avalonia.Styling.Style();
                // Same target as the no-transitions style above, but for buttons without that
                // class. Exactly one of the two styles matches a visible button, since a button
                // either has the class or does not.
                __style1.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Not(global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.Nesting(null), (global::Avalonia.AvaloniaProperty)global::Avalonia.Visual.IsVisibleProperty, true), global::Avalonia.Styling.Selectors.Class(null, "no-transitions"))), typeof(global::Avalonia.Controls.Border)), "PART_ButtonRootBorder");
                global::System.Collections.Generic.IList<global::Avalonia.Animation.IAnimation> _9 = ((global::Avalonia.Styling.Style)__style1).Animations;
                global::Avalonia.Animation.Animation __animation3 = new global::Avalonia.Animation.Animation();
                global::Avalonia.Animation.Animation __animation4 = __animation3;
                // The quartic ease-in-out puts most of the change in the middle of the 500 ms.
                __animation4.Duration = global::System.TimeSpan.FromMilliseconds(500);
                __animation4.FillMode = global::Avalonia.Animation.FillMode.Both;
                __animation4.Easing = global::Avalonia.Animation.Easings.Easing.Parse("QuarticEaseInOut");
                global::Avalonia.Animation.Animation __animation5 = __animation4;
                global::Avalonia.Animation.KeyFrames __keyframes2 = __animation5.Children;
                // Example for the 500 ms run: the border starts at opacity 0 and scale 0 and
                // reaches 1 at 500 ms; the quartic curve is symmetric, so at 250 ms the values are
                // exactly halfway, at 0.5.
                global::Avalonia.Animation.KeyFrame __keyframe4 = new global::Avalonia.Animation.KeyFrame();
                global::Avalonia.Animation.KeyFrame __keyframe5 = __keyframe4;
                __keyframe5.Cue = global::Avalonia.Animation.Cue.Parse("0%", global::System.Globalization.CultureInfo.InvariantCulture);
                __keyframe5.Setters.Add((global::Avalonia.Animation.IAnimationSetter)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Visual.OpacityProperty,
                    Value = (object)(0d)
                });
                __keyframe5.Setters.Add((global::Avalonia.Animation.IAnimationSetter)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Media.ScaleTransform.ScaleXProperty,
                    Value = (object)(0d)
                });
                __keyframe5.Setters.Add((global::Avalonia.Animation.IAnimationSetter)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Media.ScaleTransform.ScaleYProperty,
                    Value = (object)(0d)
                });
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Animation.KeyFrame>)__keyframes2).Add(__keyframe4);
                global::Avalonia.Animation.KeyFrames __keyframes3 = __animation5.Children;
                global::Avalonia.Animation.KeyFrame __keyframe6 = new global::Avalonia.Animation.KeyFrame();
                global::Avalonia.Animation.KeyFrame __keyframe7 = __keyframe6;
                __keyframe7.Cue = global::Avalonia.Animation.Cue.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
                __keyframe7.Setters.Add((global::Avalonia.Animation.IAnimationSetter)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Visual.OpacityProperty,
                    Value = (object)(1d)
                });
                __keyframe7.Setters.Add((global::Avalonia.Animation.IAnimationSetter)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Media.ScaleTransform.ScaleXProperty,
                    Value = (object)(1d)
                });
                __keyframe7.Setters.Add((global::Avalonia.Animation.IAnimationSetter)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Media.ScaleTransform.ScaleYProperty,
                    Value = (object)(1d)
                });
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Animation.KeyFrame>)__keyframes3).Add(__keyframe6);
                _9.Add((global::Avalonia.Animation.IAnimation)__animation3);
                _8.Add((global::Avalonia.Styling.IStyle)__style1);
                global::Avalonia.Styling.ControlTheme _10 = __ctheme1;
                global::Avalonia.Styling.Style __style2 = new global::Avalonia.Styling.Style();
                // The hover indicator fades rather than snapping only when no-transitions is
                // absent; with that class, the opacity changes set further down take effect at
                // once.
                __style2.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Not(global::Avalonia.Styling.Selectors.Nesting(null), global::Avalonia.Styling.Selectors.Class(null, "no-transitions"))), typeof(global::Avalonia.Controls.Border)), "PART_HoverIndicator");
                global::Avalonia.Styling.Style _11 = __style2;
                global::Avalonia.Styling.Setter __setter6 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter6;
                // Transitions is a collection property, so one Transitions object holds the single
                // DoubleTransition; it animates every change of the indicator's Opacity, whichever
                // style causes it, including the drop back to 0 when pointer-over or focus-visible
                // ends.
                __setter1.Property = global::Avalonia.Animation.Animatable.TransitionsProperty;
                global::Avalonia.Styling.Setter __5 = __setter1;
                global::Avalonia.Animation.Transitions __transitions = new global::Avalonia.Animation.Transitions();
                global::Avalonia.Animation.Transitions __transitions1 = __transitions;
                global::Avalonia.Animation.DoubleTransition __doubletransition = new global::Avalonia.Animation.DoubleTransition();
                global::Avalonia.Animation.DoubleTransition __doubletransition1 = __doubletransition;
                // Linear: when the pointer enters, opacity goes from 0 to 0.12 over 250 ms, about
                // 0.048 for every 100 ms.
                __doubletransition1.Duration = global::System.TimeSpan.FromMilliseconds(250);
                // Only Opacity is watched; other properties of the indicator change instantly.
                __doubletransition1.Property = global::Avalonia.Visual.OpacityProperty;
                __doubletransition1.Easing = global::Avalonia.Animation.Easings.Easing.Parse("LinearEasing");
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Animation.ITransition>)__transitions1).Add(__doubletransition1);
                __5.Value = __transitions1;
                _11.Add((global::Avalonia.Styling.SetterBase)__setter6);
                _10.Add((global::Avalonia.Styling.IStyle)__style2);
                global::Avalonia.Styling.ControlTheme _12 = __ctheme1;
                global::Avalonia.Styling.Style __style3 = new global::Avalonia.Styling.Style();
                // Starting values for the button itself: opacity and both scales at 0. The next
                // style, which comes later and so takes precedence, raises them to 1; wherever it
                // does not match, these zeros stay in force.
                __style3.Selector = global::Avalonia.Styling.Selectors.Nesting(null);
                global::Avalonia.Styling.Style _13 = __style3;
                _13.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Visual.OpacityProperty,
                    Value = (object)(0d)
                });
                _13.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Media.ScaleTransform.ScaleXProperty,
                    Value = (object)(0d)
                });
                _13.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Media.ScaleTransform.ScaleYProperty,
                    Value = (object)(0d)
                });
                _12.Add((global::Avalonia.Styling.IStyle)__style3);
                global::Avalonia.Styling.ControlTheme _14 = __ctheme1;
                global::Avalonia.Styling.Style __style4 = new global::Avalonia.Styling.Style();
                // Matches a visible button that lacks no-material and sets opacity and both scales
                // to 1. Not(a, b) reads as a followed by :not(b), so the class test applies to the
                // same element, not to a descendant.
                __style4.Selector = global::Avalonia.Styling.Selectors.Not(global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.Nesting(null), (global::Avalonia.AvaloniaProperty)global::Avalonia.Visual.IsVisibleProperty, true), global::Avalonia.Styling.Selectors.Class(null, "no-material"));
                global::Avalonia.Styling.Style _15 = __style4;
                _15.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Visual.OpacityProperty,
                    Value = (object)(1d)
                });
                _15.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Media.ScaleTransform.ScaleXProperty,
                    Value = (object)(1d)
                });
                _15.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Media.ScaleTransform.ScaleYProperty,
                    Value = (object)(1d)
                });
                _14.Add((global::Avalonia.Styling.IStyle)__style4);
                global::Avalonia.Styling.ControlTheme _16 = __ctheme1;
                global::Avalonia.Styling.Style __style5 = new global::Avalonia.Styling.Style();
                // Resting state of the hover indicator: fully transparent. The pointer-over and
                // focus-visible styles that follow raise it to ButtonHoveredOpacity, so when those
                // states end the value falls back to this 0.
                __style5.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Not(global::Avalonia.Styling.Selectors.Nesting(null), global::Avalonia.Styling.Selectors.Class(null, "no-material"))), typeof(global::Avalonia.Controls.Border)), "PART_HoverIndicator");
                _15 = __style5;
                _15.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Visual.OpacityProperty,
                    Value = (object)(0d)
                });
                _16.Add((global::Avalonia.Styling.IStyle)__style5);
                global::Avalonia.Styling.ControlTheme _17 = __ctheme1;
                global::Avalonia.Styling.Style __style6 = new global::Avalonia.Styling.Style();
                // While the pointer is over the button, its root border gets ShadowAssist.Darken;
                // :pointerover is a pseudo-class the input system sets and clears, so the setter
                // is withdrawn again when the pointer leaves.
                __style6.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Not(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":pointerover"), global::Avalonia.Styling.Selectors.Class(null, "no-material"))), typeof(global::Avalonia.Controls.Border)), "PART_ButtonRootBorder");
                _15 = __style6;
                _15.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Material.Styles.Assists.ShadowAssist.DarkenProperty,
                    Value = (object)(true)
                });
                _17.Add((global::Avalonia.Styling.IStyle)__style6);
                global::Avalonia.Styling.ControlTheme _18 = __ctheme1;
                global::Avalonia.Styling.Style __style7 = new global::Avalonia.Styling.Style();
                __style1 = __style7;
                // This style is pushed as a parent because its setter uses a StaticResource; the
                // styles around it that hold only literal values skip the push.
                ctx.PushParent(__style1);
                __style1.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Not(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":pointerover"), global::Avalonia.Styling.Selectors.Class(null, "no-material"))), typeof(global::Avalonia.Controls.Border)), "PART_HoverIndicator");
                global::Avalonia.Styling.Style __st2 = __style1;
                global::Avalonia.Styling.Setter __setter7 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter7;
                ctx.PushParent(__setter1);
                __setter1.Property = global::Avalonia.Visual.OpacityProperty;
                global::Avalonia.Styling.Setter __6 = __setter1;
                // ButtonHoveredOpacity resolves to 0.12 from the theme's own dictionary. Traced:
                // the pointer enters, this style matches, the indicator's opacity target becomes
                // 0.12, and the 250 ms linear transition carries it there.
                global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension __staticresourceextension1 = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("ButtonHoveredOpacity");
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx6 = ctx;
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                object value = __staticresourceextension1.ProvideValue(ctx6);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                __6.Value = value;
                ctx.PopParent();
                __st2.Add((global::Avalonia.Styling.SetterBase)__setter7);
                ctx.PopParent();
                _18.Add((global::Avalonia.Styling.IStyle)__style7);
                global::Avalonia.Styling.ControlTheme _19 = __ctheme1;
                global::Avalonia.Styling.Style __style8 = new global::Avalonia.Styling.Style();
                __style8.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Not(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":pointerover"), global::Avalonia.Styling.Selectors.Class(null, "no-material"))), typeof(global::Avalonia.Controls.Border)), "PART_ButtonRootBorder");
                _15 = __style8;
                _15.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Material.Styles.Assists.ShadowAssist.DarkenProperty,
                    Value = (object)(true)
                });
                _19.Add((global::Avalonia.Styling.IStyle)__style8);
                global::Avalonia.Styling.ControlTheme _20 = __ctheme1;
                global::Avalonia.Styling.Style __style9 = new global::Avalonia.Styling.Style();
                __style6 = __style9;
                ctx.PushParent(__style6);
                // Keyboard focus shows the same tint as hover. Using :focus-visible rather than
                // :focus means a mouse click that focuses the button does not keep the indicator
                // lit after the pointer moves away.
                __style6.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Not(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":focus-visible"), global::Avalonia.Styling.Selectors.Class(null, "no-material"))), typeof(global::Avalonia.Controls.Border)), "PART_HoverIndicator");
                global::Avalonia.Styling.Style __st3 = __style6;
                global::Avalonia.Styling.Setter __setter8 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter8;
                ctx.PushParent(__setter1);
                __setter1.Property = global::Avalonia.Visual.OpacityProperty;
                global::Avalonia.Styling.Setter __7 = __setter1;
                global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension __staticresourceextension2 = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("ButtonHoveredOpacity");
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx7 = ctx;
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                object opacity = __staticresourceextension2.ProvideValue(ctx7);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                __7.Value = opacity;
                ctx.PopParent();
                __st3.Add((global::Avalonia.Styling.SetterBase)__setter8);
                ctx.PopParent();
                _20.Add((global::Avalonia.Styling.IStyle)__style9);
                global::Avalonia.Styling.ControlTheme _21 = __ctheme1;
                global::Avalonia.Styling.Style __style10 = new global::Avalonia.Styling.Style();
                // Default size is a fixed 56 by 56 square, with MinWidth and MinHeight equal to
                // it, so a layout that offers less room still measures the button at 56.
                __style10.Selector = global::Avalonia.Styling.Selectors.Nesting(null);
                global::Avalonia.Styling.Style _22 = __style10;
                _22.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Layout.Layoutable.MinHeightProperty,
                    Value = (object)56d
                });
                _22.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Layout.Layoutable.MinWidthProperty,
                    Value = (object)56d
                });
                _22.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Layout.Layoutable.HeightProperty,
                    Value = (object)56d
                });
                _22.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Layout.Layoutable.WidthProperty,
                    Value = (object)56d
                });
                _22.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty,
                    Value = (object)new global::Avalonia.Thickness(16, 16, 16, 16)
                });
                _21.Add((global::Avalonia.Styling.IStyle)__style10);
                global::Avalonia.Styling.ControlTheme _23 = __ctheme1;
                global::Avalonia.Styling.Style __style11 = new global::Avalonia.Styling.Style();
                // The Mini class shrinks the square to 40 with padding 8, leaving an inner area of
                // 40 - 2 * 8 = 24, the same 24 as the default 56 - 2 * 16.
                __style11.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), "Mini");
                global::Avalonia.Styling.Style _24 = __style11;
                _24.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Layout.Layoutable.MinHeightProperty,
                    Value = (object)40d
                });
                _24.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Layout.Layoutable.MinWidthProperty,
                    Value = (object)40d
                });
                _24.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Layout.Layoutable.HeightProperty,
                    Value = (object)40d
                });
                _24.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Layout.Layoutable.WidthProperty,
                    Value = (object)40d
                });
                _24.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty,
                    Value = (object)new global::Avalonia.Thickness(8, 8, 8, 8)
                });
                _23.Add((global::Avalonia.Styling.IStyle)__style11);
                global::Avalonia.Styling.ControlTheme _25 = __ctheme1;
                global::Avalonia.Styling.Style __style12 = new global::Avalonia.Styling.Style();
                // Extended buttons keep a fixed height of 48 while the width follows the content;
                // padding 12 gives an inner height of 48 - 2 * 12 = 24. This style comes after
                // Mini, so a button that is both Mini and extended gets height 48, automatic width
                // and padding 12.
                __style12.Selector = global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.Nesting(null), (global::Avalonia.AvaloniaProperty)global::Material.Styles.Controls.FloatingButton.IsExtendedProperty, true);
                global::Avalonia.Styling.Style _26 = __style12;
                _26.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Layout.Layoutable.MinWidthProperty,
                    Value = (object)48d
                });
                _26.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Layout.Layoutable.MinHeightProperty,
                    Value = (object)48d
                });
                _26.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Layout.Layoutable.HeightProperty,
                    Value = (object)48d
                });
                // NaN is Avalonia's value for automatic size, so it clears the fixed 56 or 40
                // width from the earlier styles; MinWidth 48 still keeps short content from
                // producing a button narrower than it is tall.
                _26.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Layout.Layoutable.WidthProperty,
                    Value = (object)double.NaN
                });
                _26.Add((global::Avalonia.Styling.SetterBase)new global::Avalonia.Styling.Setter {
                    Property = (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty,
                    Value = (object)new global::Avalonia.Thickness(12, 12, 12, 12)
                });
                _25.Add((global::Avalonia.Styling.IStyle)__style12);
                global::Avalonia.Styling.ControlTheme _27 = __ctheme1;
                global::Avalonia.Styling.Style __style13 = new global::Avalonia.Styling.Style();
                __style1 = __style13;
                ctx.PushParent(__style1);
                // Colour classes replace the primary mid brushes. Each class sets Background,
                // BorderBrush and Foreground together, so background and text stay a matched pair,
                // and HoverColor follows through its binding to Foreground.
                __style1.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), "Light");
                global::Avalonia.Styling.Style __st4 = __style1;
                global::Avalonia.Styling.Style __st5 = __style1;
                global::Avalonia.Styling.Setter __setter9 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter9;
                ctx.PushParent(__setter1);
                __setter1.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
                global::Avalonia.Styling.Setter __8 = __setter1;
                // Still a DynamicResource, so the light brush keeps tracking resource changes in
                // the same way as the base brushes.
                global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension __dynamicresourceextension3 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MaterialPrimaryLightBrush");
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx8 = ctx;
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                global::Avalonia.Data.BindingBase binding4 = __dynamicresourceextension3.ProvideValue(ctx8);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                __8.Value = binding4;
                ctx.PopParent();
                __st5.Add((global::Avalonia.Styling.SetterBase)__setter9);
                global::Avalonia.Styling.Style __st6 = __st4;
                global::Avalonia.Styling.Setter __setter10 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter10;
                ctx.PushParent(__setter1);
                __setter1.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty;
                global::Avalonia.Styling.Setter __9 = __setter1;
                global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension __dynamicresourceextension4 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MaterialPrimaryLightBrush");
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx9 = ctx;
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                global::Avalonia.Data.BindingBase binding5 = __dynamicresourceextension4.ProvideValue(ctx9);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                __9.Value = binding5;
                ctx.PopParent();
                __st6.Add((global::Avalonia.Styling.SetterBase)__setter10);
                global::Avalonia.Styling.Setter __setter11 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter11;
                ctx.PushParent(__setter1);
                __setter1.Property = global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
                global::Avalonia.Styling.Setter __10 = __setter1;
                global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension __dynamicresourceextension5 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MaterialPrimaryLightForegroundBrush");
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx10 = ctx;
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                global::Avalonia.Data.BindingBase binding6 = __dynamicresourceextension5.ProvideValue(ctx10);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                __10.Value = binding6;
                ctx.PopParent();
                __st4.Add((global::Avalonia.Styling.SetterBase)__setter11);
                ctx.PopParent();
                _27.Add((global::Avalonia.Styling.IStyle)__style13);
                global::Avalonia.Styling.ControlTheme _28 = __ctheme1;
                global::Avalonia.Styling.Style __style14 = new global::Avalonia.Styling.Style();
                __style1 = __style14;
                ctx.PushParent(__style1);
                // The Dark class sets the same three properties from the dark primary brushes; it
                // comes after Light, so on a button carrying both classes these brushes take
                // precedence.
                __style1.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), "Dark");
                global::Avalonia.Styling.Style __st7 = __style1;
                global::Avalonia.Styling.Style __st8 = __style1;
                global::Avalonia.Styling.Setter __setter12 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter12;
                ctx.PushParent(__setter1);
                __setter1.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
                global::Avalonia.Styling.Setter __11 = __setter1;
                global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension __dynamicresourceextension6 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MaterialPrimaryDarkBrush");
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx11 = ctx;
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                global::Avalonia.Data.BindingBase binding7 = __dynamicresourceextension6.ProvideValue(ctx11);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                __11.Value = binding7;
                ctx.PopParent();
                __st8.Add((global::Avalonia.Styling.SetterBase)__setter12);
                global::Avalonia.Styling.Style __st9 = __st7;
                global::Avalonia.Styling.Setter __setter13 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter13;
                ctx.PushParent(__setter1);
                __setter1.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty;
                global::Avalonia.Styling.Setter __12 = __setter1;
                global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension __dynamicresourceextension7 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MaterialPrimaryDarkBrush");
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx12 = ctx;
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                global::Avalonia.Data.BindingBase binding8 = __dynamicresourceextension7.ProvideValue(ctx12);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                __12.Value = binding8;
                ctx.PopParent();
                __st9.Add((global::Avalonia.Styling.SetterBase)__setter13);
                global::Avalonia.Styling.Setter __setter14 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter14;
                ctx.PushParent(__setter1);
                __setter1.Property = global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
                global::Avalonia.Styling.Setter __13 = __setter1;
                global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension __dynamicresourceextension8 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MaterialPrimaryDarkForegroundBrush");
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx13 = ctx;
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                global::Avalonia.Data.BindingBase binding9 = __dynamicresourceextension8.ProvideValue(ctx13);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                __13.Value = binding9;
                ctx.PopParent();
                __st7.Add((global::Avalonia.Styling.SetterBase)__setter14);
                ctx.PopParent();
                _28.Add((global::Avalonia.Styling.IStyle)__style14);
                global::Avalonia.Styling.ControlTheme _29 = __ctheme1;
                global::Avalonia.Styling.Style __style15 = new global::Avalonia.Styling.Style();
                __style1 = __style15;
                ctx.PushParent(__style1);
                // Accent switches from the primary palette to the secondary mid brushes. It is
                // added after Light and Dark, so on a button with several colour classes Accent's
                // brushes are the ones applied.
                __style1.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), "Accent");
                global::Avalonia.Styling.Style __st10 = __style1;
                global::Avalonia.Styling.Style __st11 = __style1;
                global::Avalonia.Styling.Setter __setter15 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter15;
                ctx.PushParent(__setter1);
                __setter1.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
                global::Avalonia.Styling.Setter __14 = __setter1;
                global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension __dynamicresourceextension9 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MaterialSecondaryMidBrush");
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx14 = ctx;
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                global::Avalonia.Data.BindingBase binding10 = __dynamicresourceextension9.ProvideValue(ctx14);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                __14.Value = binding10;
                ctx.PopParent();
                __st11.Add((global::Avalonia.Styling.SetterBase)__setter15);
                global::Avalonia.Styling.Style __st12 = __st10;
                global::Avalonia.Styling.Setter __setter16 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter16;
                ctx.PushParent(__setter1);
                __setter1.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty;
                global::Avalonia.Styling.Setter __15 = __setter1;
                global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension __dynamicresourceextension10 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MaterialSecondaryMidBrush");
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx15 = ctx;
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                global::Avalonia.Data.BindingBase binding11 = __dynamicresourceextension10.ProvideValue(ctx15);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                __15.Value = binding11;
                ctx.PopParent();
                __st12.Add((global::Avalonia.Styling.SetterBase)__setter16);
                global::Avalonia.Styling.Setter __setter17 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter17;
                ctx.PushParent(__setter1);
                __setter1.Property = global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
                global::Avalonia.Styling.Setter __16 = __setter1;
                global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension __dynamicresourceextension11 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MaterialSecondaryMidForegroundBrush");
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx16 = ctx;
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                global::Avalonia.Data.BindingBase binding12 = __dynamicresourceextension11.ProvideValue(ctx16);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                __16.Value = binding12;
                ctx.PopParent();
                __st10.Add((global::Avalonia.Styling.SetterBase)__setter17);
                ctx.PopParent();
                _29.Add((global::Avalonia.Styling.IStyle)__style15);
                global::Avalonia.Styling.ControlTheme _30 = __ctheme1;
                global::Avalonia.Styling.Style __style16 = new global::Avalonia.Styling.Style();
                __style1 = __style16;
                ctx.PushParent(__style1);
                // A disabled button without no-material fades to ButtonDisabledOpacity, 0.38. This
                // style comes after the visibility style that sets opacity 1, so for a visible,
                // disabled button the 0.38 takes precedence.
                __style1.Selector = global::Avalonia.Styling.Selectors.Not(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":disabled"), global::Avalonia.Styling.Selectors.Class(null, "no-material"));
                global::Avalonia.Styling.Style _31 = __style16;
                global::Avalonia.Styling.Setter __setter18 = new global::Avalonia.Styling.Setter();
                __setter1 = __setter18;
                ctx.PushParent(__setter1);
                __setter1.Property = global::Avalonia.Visual.OpacityProperty;
                global::Avalonia.Styling.Setter __17 = __setter1;
                // StaticResource again: the 0.38 is read once here from the theme's dictionary and
                // stored in the setter.
                global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension __staticresourceextension3 = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("ButtonDisabledOpacity");
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx17 = ctx;
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                object value1 = __staticresourceextension3.ProvideValue(ctx17);
                ctx.ProvideTargetProperty = (global::Avalonia.AvaloniaProperty)(null);
                __17.Value = value1;
                ctx.PopParent();
                _31.Add((global::Avalonia.Styling.SetterBase)__setter18);
                ctx.PopParent();
                _30.Add((global::Avalonia.Styling.IStyle)__style16);
                // Pops the theme pushed at the start; after this the context's parent stack is
                // back where it was when the method began.
                ctx.PopParent();
                // Returns the theme itself; every local variable of type ControlTheme above refers
                // to this same object, so all setters and styles added through them are on it.
                return __that__;
            }
        }
    }
}
