/*
 * Builds, on demand from a service provider, the visual tree of a scroll bar template, four small
 * filled icon paths and a control theme for ScrollBar. Every builder makes its own context from
 * the provider it gets. The context's parent stack lets static and dynamic resource lookups search
 * outward from the element being built, and its name scope collects the PART_ names the template
 * registers. Each element is opened with BeginInit, given its properties, attached to its parent
 * and closed with EndInit, children before parents. Each PushParent is matched by one PopParent
 * before the builder returns its root as object.
 */
namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private partial class ScrollBarTemplateFactory
        {
            /// <summary>
            /// Returns a Border that roots the tree Border &gt; DockPanel &gt; two RepeatButtons
            /// and a Track, with the Track holding two more RepeatButtons and a Thumb. All eight
            /// elements get a PART_ name registered in the context's name scope, so the control
            /// using this template can look each one up. The parent stack is pushed for Border,
            /// DockPanel, Track and the three Track parts, and popped in reverse, so it ends at the
            /// depth it started with.
            /// </summary>
            public static object BuildScrollBarTemplate(System.IServiceProvider param)
            {
                // The context is built from the provider passed in. Its name scope receives every
                // Register call below, and its parent stack is what the StaticResource lookups for
                // the Track parts search through.
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = CreateContext(param);
                // The Border is stored as the context's intermediate root before any child exists
                // and is read back into the locals below, so the object returned at the end and
                // the context root are the same instance.
                context.IntermediateRoot = new global::Avalonia.Controls.Border();
                {
                    // The BeginInit that follows stays open until the EndInit just before the
                    // return, so the Border's initialization spans the setup of its whole subtree.
                    object instance_68 = context.IntermediateRoot;
                    // Obj: Avalonia.Controls.Border

                    ((global::System.ComponentModel.ISupportInitialize)(instance_68)).BeginInit();

                    instance_68 = context.IntermediateRoot;
                    // This cast cannot fail, because the root was assigned a new Border a few
                    // steps earlier; a different root type would throw InvalidCastException here.
                    var typedInstance_68 = (global::Avalonia.Controls.Border)(instance_68);


                    // Push: (instance)=>{...}
                    context.PushParent(typedInstance_68);

                    {
                        // Below, the name is set and registered, then four template bindings copy
                        // Background, BorderBrush, BorderThickness and CornerRadius from the
                        // templated control one way. Setting any of these on the ScrollBar
                        // therefore restyles this Border while the template is live, with no
                        // further code here.
                        object instance_68_scope = (object)instance_68;
                        global::Avalonia.Controls.Border typedInstance_68_scope = typedInstance_68;
                        // Name: PART_RootBorder
                        ((global::Avalonia.StyledElement)(typedInstance_68)).Name = "PART_RootBorder";
                        object __avalonia_nameScopeRegistration_instance_68 = (object)typedInstance_68;
                        // Registration is what makes the part findable by name through the
                        // template's name scope. The eight names registered in this method are all
                        // different; keep them distinct so that a lookup by name finds exactly one
                        // element.
                        context.AvaloniaNameScope.Register("PART_RootBorder", __avalonia_nameScopeRegistration_instance_68);
                        // Property Background
                        ((global::Avalonia.AvaloniaObject)typedInstance_68).Bind(global::Avalonia.Controls.Border.BackgroundProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty).ProvideValue());
                        // Property BorderBrush
                        ((global::Avalonia.AvaloniaObject)typedInstance_68).Bind(global::Avalonia.Controls.Border.BorderBrushProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty).ProvideValue());
                        // Property BorderThickness
                        ((global::Avalonia.AvaloniaObject)typedInstance_68).Bind(global::Avalonia.Controls.Border.BorderThicknessProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty).ProvideValue());
                        // Property CornerRadius
                        ((global::Avalonia.AvaloniaObject)typedInstance_68).Bind(global::Avalonia.Controls.Border.CornerRadiusProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.CornerRadiusProperty).ProvideValue());
                        // Child=...

                        instance_68_scope = (object)typedInstance_68_scope;
                        // The scope variable is pointed back at the Border before Child is
                        // assigned through a Decorator cast. Border derives from Decorator, which
                        // is where Child is declared.
                        instance_68_scope = (object)typedInstance_68;
                        // Obj: Avalonia.Controls.DockPanel

                        var property_54 = new global::Avalonia.Controls.DockPanel();
                        // The DockPanel is created and its BeginInit called before it is set as
                        // the Border's Child, so it is attached while still initializing. Its
                        // EndInit waits until all three of its children are finished.
                        var property_54_scope = property_54;


                        ((global::System.ComponentModel.ISupportInitialize)(property_54)).BeginInit();

                        property_54 = property_54_scope;
                        var typedProperty_54 = property_54;

                        ((global::Avalonia.Controls.Decorator)instance_68_scope).Child = (global::Avalonia.Controls.Control)property_54;

                        // Push: (instance)=>{...}
                        context.PushParent(typedProperty_54);

                        {
                            // The panel background set below is transparent, so it draws
                            // nothing. Because it is non-null, the empty parts of the panel still
                            // respond to pointer input, which a null background would not.
                            object instance_69_scope = (object)property_54;
                            // Pushing the panel earlier keeps it on the parent stack for the whole
                            // Children section. That is why the StaticResource lookups made deeper
                            // down can see resources reached through it.
                            global::Avalonia.Controls.DockPanel typedInstance_69_scope = typedProperty_54;
                            // Name: PART_RootPanel
                            ((global::Avalonia.StyledElement)(typedProperty_54)).Name = "PART_RootPanel";
                            var __avalonia_nameScopeRegistration_property_54 = (object)typedProperty_54;
                            // Registered as PART_RootPanel, the second of the eight names.
                            context.AvaloniaNameScope.Register("PART_RootPanel", __avalonia_nameScopeRegistration_property_54);
                            // Property Background
                            ((global::Avalonia.AvaloniaObject)typedProperty_54).SetValue(global::Avalonia.Controls.Panel.BackgroundProperty, (object)new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(global::Avalonia.Media.Colors.Transparent), global::Avalonia.Data.BindingPriority.Template);
                            // Children
                            instance_69_scope = (object)typedInstance_69_scope;
                            // The scope variable now holds the panel's Children list, which each
                            // Add below casts to AvaloniaList<Control>. No DockPanel.Dock is set
                            // on any child, so each child takes DockPanel's default dock. The
                            // Track, added last, gets the remaining space while LastChildFill
                            // keeps its default of true. Changing the Add order changes the
                            // layout.
                            instance_69_scope = (object)((global::Avalonia.Controls.Panel)instance_69_scope).Children;


                            // <RepeatButton>
                            // Obj: Avalonia.Controls.RepeatButton

                            var collectionItem_55 = new global::Avalonia.Controls.RepeatButton();
                            // The first line button is created, opened with BeginInit and added to
                            // Children before it is named. It is never pushed onto the parent
                            // stack, because nothing inside it resolves a resource.
                            var collectionItem_55_scope = collectionItem_55;


                            ((global::System.ComponentModel.ISupportInitialize)(collectionItem_55)).BeginInit();

                            collectionItem_55 = collectionItem_55_scope;
                            var typedCollectionItem_55 = collectionItem_55;

                            ((global::System.Collections.Generic.ICollection<global::Avalonia.Controls.Control>)(global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)instance_69_scope).Add((global::Avalonia.Controls.Control)collectionItem_55);

                            {
                                // Only a name is set on this button before EndInit, with no Theme
                                // or content. Its look therefore comes from whatever theme or
                                // styles reach RepeatButton from outside this method.
                                object instance_55_scope = (object)collectionItem_55;
                                global::Avalonia.Controls.RepeatButton typedInstance_55_scope = typedCollectionItem_55;
                                // Name: PART_LineUpButton
                                ((global::Avalonia.StyledElement)(typedCollectionItem_55)).Name = "PART_LineUpButton";
                                var __avalonia_nameScopeRegistration_collectionItem_55 = (object)typedCollectionItem_55;
                                // Registered as PART_LineUpButton, the third name.
                                context.AvaloniaNameScope.Register("PART_LineUpButton", __avalonia_nameScopeRegistration_collectionItem_55);


                                ((global::System.ComponentModel.ISupportInitialize)(instance_55_scope)).EndInit();
                            }
                            // </RepeatButton>
                            instance_69_scope = (object)typedInstance_69_scope;
                            // The variable is pointed at the panel's Children again, so each Add
                            // starts from the same collection whatever the previous block did with
                            // it.
                            instance_69_scope = (object)((global::Avalonia.Controls.Panel)instance_69_scope).Children;


                            // <RepeatButton>
                            // Obj: Avalonia.Controls.RepeatButton

                            var collectionItem_58 = new global::Avalonia.Controls.RepeatButton();
                            // The second line button follows the same steps as the first. It is
                            // added second, so it comes after PART_LineUpButton in the panel's
                            // child order.
                            var collectionItem_58_scope = collectionItem_58;


                            ((global::System.ComponentModel.ISupportInitialize)(collectionItem_58)).BeginInit();

                            collectionItem_58 = collectionItem_58_scope;
                            var typedCollectionItem_58 = collectionItem_58;

                            ((global::System.Collections.Generic.ICollection<global::Avalonia.Controls.Control>)(global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)instance_69_scope).Add((global::Avalonia.Controls.Control)collectionItem_58);

                            {
                                object instance_58_scope = (object)collectionItem_58;
                                global::Avalonia.Controls.RepeatButton typedInstance_58_scope = typedCollectionItem_58;
                                // Name: PART_LineDownButton
                                ((global::Avalonia.StyledElement)(typedCollectionItem_58)).Name = "PART_LineDownButton";
                                var __avalonia_nameScopeRegistration_collectionItem_58 = (object)typedCollectionItem_58;
                                // Registered as PART_LineDownButton, the fourth name.
                                context.AvaloniaNameScope.Register("PART_LineDownButton", __avalonia_nameScopeRegistration_collectionItem_58);


                                ((global::System.ComponentModel.ISupportInitialize)(instance_58_scope)).EndInit();
                            }
                            // </RepeatButton>
                            instance_69_scope = (object)typedInstance_69_scope;
                            // The Children list is reset once more before the Track becomes the
                            // panel's third and last child.
                            instance_69_scope = (object)((global::Avalonia.Controls.Panel)instance_69_scope).Children;


                            // <Track>
                            // Obj: Avalonia.Controls.Primitives.Track

                            var collectionItem_61 = new global::Avalonia.Controls.Primitives.Track();
                            // Unlike the line buttons, the Track is pushed as a parent after being
                            // added. Its decrease button, increase button and thumb all resolve
                            // their Theme through StaticResource, and those lookups search from
                            // the stack.
                            var collectionItem_61_scope = collectionItem_61;


                            ((global::System.ComponentModel.ISupportInitialize)(collectionItem_61)).BeginInit();

                            collectionItem_61 = collectionItem_61_scope;
                            var typedCollectionItem_61 = collectionItem_61;

                            ((global::System.Collections.Generic.ICollection<global::Avalonia.Controls.Control>)(global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)instance_69_scope).Add((global::Avalonia.Controls.Control)collectionItem_61);
                            // Push: (instance)=>{...}
                            context.PushParent(typedCollectionItem_61);

                            {
                                // After naming, five template bindings feed the Track: Minimum and
                                // Maximum from RangeBase, ViewportSize and Orientation from
                                // ScrollBar, and Value two-way. When the thumb is dragged, the new
                                // Value is written back to the ScrollBar. The Track sizes the
                                // thumb as viewport over range plus viewport. For example, Minimum
                                // 0, Maximum 100 and ViewportSize 25 give 25 / (100 + 25) = 0.2,
                                // so a 200 pixel track draws a 40 pixel thumb.
                                object instance_61_scope = (object)collectionItem_61;
                                global::Avalonia.Controls.Primitives.Track typedInstance_61_scope = typedCollectionItem_61;
                                // Name: PART_Track
                                ((global::Avalonia.StyledElement)(typedCollectionItem_61)).Name = "PART_Track";
                                object __avalonia_nameScopeRegistration_collectionItem_61 = (object)typedCollectionItem_61;
                                // Registered as PART_Track, the fifth name.
                                context.AvaloniaNameScope.Register("PART_Track", __avalonia_nameScopeRegistration_collectionItem_61);
                                // Property Maximum
                                ((global::Avalonia.AvaloniaObject)typedCollectionItem_61).Bind(global::Avalonia.Controls.Primitives.Track.MaximumProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.RangeBase.MaximumProperty).ProvideValue());
                                // Property Minimum
                                ((global::Avalonia.AvaloniaObject)typedCollectionItem_61).Bind(global::Avalonia.Controls.Primitives.Track.MinimumProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.RangeBase.MinimumProperty).ProvideValue());
                                // Property Value
                                ((global::Avalonia.AvaloniaObject)typedCollectionItem_61).Bind(global::Avalonia.Controls.Primitives.Track.ValueProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.RangeBase.ValueProperty){Mode = global::Avalonia.Data.BindingMode.TwoWay, }.ProvideValue());
                                // Property ViewportSize
                                ((global::Avalonia.AvaloniaObject)typedCollectionItem_61).Bind(global::Avalonia.Controls.Primitives.Track.ViewportSizeProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.ScrollBar.ViewportSizeProperty).ProvideValue());
                                // Property Orientation
                                ((global::Avalonia.AvaloniaObject)typedCollectionItem_61).Bind(global::Avalonia.Controls.Primitives.Track.OrientationProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.ScrollBar.OrientationProperty).ProvideValue());
                                // DecreaseButton
                                {
                                    // The decrease button is set on the Track through
                                    // DecreaseButtonProperty at Template priority. That priority
                                    // outranks plain style setters but yields to local values. The
                                    // Track arranges this button between its start and the thumb.
                                    object instance_64_scope = (object)instance_61_scope;
                                    instance_64_scope = (object)typedInstance_61_scope;

                                    // <RepeatButton>
                                    // Obj: Avalonia.Controls.RepeatButton

                                    var property_64 = new global::Avalonia.Controls.RepeatButton();
                                    // A new RepeatButton is opened with BeginInit and handed to
                                    // the Track before its own name and theme are set. It is then
                                    // pushed, so its theme lookup starts at this button.
                                    var property_64_scope = property_64;


                                    ((global::System.ComponentModel.ISupportInitialize)(property_64)).BeginInit();

                                    property_64 = property_64_scope;
                                    var typedProperty_64 = property_64;

                                    ((global::Avalonia.AvaloniaObject)instance_64_scope).SetValue(global::Avalonia.Controls.Primitives.Track.DecreaseButtonProperty, (object)property_64, global::Avalonia.Data.BindingPriority.Template);

                                    // Push: (instance)=>{...}
                                    context.PushParent(typedProperty_64);

                                    {
                                        // The Track's decrease button is named PART_PageUpButton
                                        // and its increase button PART_PageDownButton. Code that
                                        // looks these parts up relies on this mapping.
                                        object instance_65_scope = (object)property_64;
                                        global::Avalonia.Controls.RepeatButton typedInstance_65_scope = typedProperty_64;
                                        // Name: PART_PageUpButton
                                        ((global::Avalonia.StyledElement)(typedProperty_64)).Name = "PART_PageUpButton";
                                        var __avalonia_nameScopeRegistration_property_64 = (object)typedProperty_64;
                                        context.AvaloniaNameScope.Register("PART_PageUpButton", __avalonia_nameScopeRegistration_property_64);
                                        // Theme
                                        context.ProvideTargetProperty = (object)global::Avalonia.StyledElement.ThemeProperty;
                                        // ProvideTargetProperty is set to ThemeProperty just for
                                        // the ProvideValue call, so the extension knows which
                                        // property it serves. It is cleared right after so that no
                                        // later lookup sees a stale target.
                                        global::Avalonia.Data.BindingPriority priority_66 = global::Avalonia.Data.BindingPriority.Template;
                                        // StaticResource resolves the key once, now, searching
                                        // outward from the parent stack: this button, the Track,
                                        // DockPanel and Border, then the context's root dictionary
                                        // and beyond. Both page buttons use this same key, so one
                                        // resource styles both.
                                        object value_66 = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("ModernSimpleScrollLineButton").ProvideValue(context);
                                        context.ProvideTargetProperty = null;
                                        // The resolved theme is applied at Template priority, the
                                        // same priority as the Track part assignments above.
                                        XamlDynamicSetters.SetTheme(typedInstance_65_scope, priority_66, value_66);
                                        // This pops the button pushed above before its EndInit,
                                        // which leaves the Track on top of the stack for the
                                        // increase button that follows.
                                        context.PopParent();


                                        ((global::System.ComponentModel.ISupportInitialize)(instance_65_scope)).EndInit();
                                    }
                                    // </RepeatButton>
                                }
                                // IncreaseButton
                                {
                                    // This block mirrors the decrease button. It uses its own copy
                                    // of the Track reference and assigns the new button through
                                    // IncreaseButtonProperty, which the Track arranges between the
                                    // thumb and its end.
                                    object instance_61_scope2 = (object)instance_61_scope;
                                    instance_61_scope2 = (object)typedInstance_61_scope;

                                    // <RepeatButton>
                                    // Obj: Avalonia.Controls.RepeatButton

                                    var property_67 = new global::Avalonia.Controls.RepeatButton();
                                    // The increase button is created, begun, set on the Track and
                                    // pushed in the same order as the decrease button. This keeps
                                    // the stack depth the same when its theme lookup runs.
                                    var property_67_scope = property_67;


                                    ((global::System.ComponentModel.ISupportInitialize)(property_67)).BeginInit();

                                    property_67 = property_67_scope;
                                    var typedProperty_67 = property_67;

                                    ((global::Avalonia.AvaloniaObject)instance_61_scope2).SetValue(global::Avalonia.Controls.Primitives.Track.IncreaseButtonProperty, (object)property_67, global::Avalonia.Data.BindingPriority.Template);

                                    // Push: (instance)=>{...}
                                    context.PushParent(typedProperty_67);

                                    {
                                        object instance_67_scope = (object)property_67;
                                        global::Avalonia.Controls.RepeatButton typedInstance_67_scope = typedProperty_67;
                                        // Name: PART_PageDownButton
                                        ((global::Avalonia.StyledElement)(typedProperty_67)).Name = "PART_PageDownButton";
                                        var __avalonia_nameScopeRegistration_property_67 = (object)typedProperty_67;
                                        // Registered as PART_PageDownButton, the seventh name.
                                        context.AvaloniaNameScope.Register("PART_PageDownButton", __avalonia_nameScopeRegistration_property_67);
                                        // Theme
                                        context.ProvideTargetProperty = (object)global::Avalonia.StyledElement.ThemeProperty;
                                        global::Avalonia.Data.BindingPriority priority_69 = global::Avalonia.Data.BindingPriority.Template;
                                        // Same key as the decrease button, looked up with this
                                        // button at the top of the stack.
                                        object value_69 = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("ModernSimpleScrollLineButton").ProvideValue(context);
                                        context.ProvideTargetProperty = null;
                                        XamlDynamicSetters.SetTheme(typedInstance_67_scope, priority_69, value_69);
                                        // Popping here restores the Track to the top before the
                                        // thumb is built.
                                        context.PopParent();


                                        ((global::System.ComponentModel.ISupportInitialize)(instance_67_scope)).EndInit();
                                    }
                                    // </RepeatButton>
                                }
                                // Thumb
                                instance_61_scope = (object)typedInstance_61_scope;

                                // Obj: Avalonia.Controls.Primitives.Thumb

                                var property_70 = new global::Avalonia.Controls.Primitives.Thumb();
                                // The thumb goes through the Track's Thumb property, a direct
                                // assignment rather than SetValue with Template priority as for
                                // the two buttons. The Track measures and positions it from Value,
                                // Minimum, Maximum and ViewportSize.
                                var property_70_scope = property_70;


                                ((global::System.ComponentModel.ISupportInitialize)(property_70)).BeginInit();

                                property_70 = property_70_scope;
                                var typedProperty_70 = property_70;

                                ((global::Avalonia.Controls.Primitives.Track)instance_61_scope).Thumb = (global::Avalonia.Controls.Primitives.Thumb)property_70;

                                // Push: (instance)=>{...}
                                context.PushParent(typedProperty_70);

                                {
                                    var instance_72_scope = (object)property_70;
                                    global::Avalonia.Controls.Primitives.Thumb typedInstance_72_scope = typedProperty_70;
                                    // Name: PART_Thumb
                                    ((global::Avalonia.StyledElement)(typedProperty_70)).Name = "PART_Thumb";
                                    var __avalonia_nameScopeRegistration_property_70 = (object)typedProperty_70;
                                    // Registered as PART_Thumb, the eighth and last name in this
                                    // tree.
                                    context.AvaloniaNameScope.Register("PART_Thumb", __avalonia_nameScopeRegistration_property_70);
                                    // Theme
                                    context.ProvideTargetProperty = (object)global::Avalonia.StyledElement.ThemeProperty;
                                    global::Avalonia.Data.BindingPriority priority_73 = global::Avalonia.Data.BindingPriority.Template;
                                    // The thumb takes its Theme from a separate key, so it can be
                                    // styled apart from the page buttons. The lookup runs with the
                                    // Thumb, Track, DockPanel and Border on the stack.
                                    object value_73 = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("ModernSimpleScrollThumb").ProvideValue(context);
                                    context.ProvideTargetProperty = null;
                                    XamlDynamicSetters.SetTheme(typedInstance_72_scope, priority_73, value_73);
                                    // After this pop and the Track's own pop just below, the
                                    // remaining pops for DockPanel and Border run in reverse push
                                    // order, each before that element's EndInit.
                                    context.PopParent();


                                    ((global::System.ComponentModel.ISupportInitialize)(instance_72_scope)).EndInit();
                                    // </Thumb>
                                }
                                // </Track>
                                context.PopParent();
                                ((global::System.ComponentModel.ISupportInitialize)(instance_61_scope)).EndInit();
                            }
                            // </DockPanel>
                            context.PopParent();

                            ((global::System.ComponentModel.ISupportInitialize)(property_54)).EndInit();
                        }
                        // </Border>
                        context.PopParent();
                    }
                    ((global::System.ComponentModel.ISupportInitialize)(instance_68)).EndInit();
                    // By this point every EndInit has run child-first, with the Border's last, so
                    // the tree returned is fully initialized. The caller receives it as object and
                    // must cast it to use it as a Border.
                    return instance_68;
                }
            }
            /// <summary>
            /// Returns a new Path whose geometry is parsed from the literal string, with a
            /// dynamic-resource Fill, an 8 by 8 size, centered alignment and Uniform stretch.
            /// Uniform scales the geometry by the smaller of 8 over its width and 8 over its
            /// height. For example, bounds of 16 by 16 give 0.5 both ways and fill the box, while
            /// 16 by 8 gives min(0.5, 1) = 0.5 and draws 8 by 4 inside the centered 8 by 8 area.
            /// The other three icon builders follow these same steps.
            /// </summary>
            public static object BuildUpArrowIcon(System.IServiceProvider param)
            {
                // Each call builds its own context, so icon builds share no name scope or parent
                // stack.
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = CreateContext(param);
                // The Path is stored as the intermediate root and read back below, as in the
                // template builder.
                context.IntermediateRoot = new global::Avalonia.Controls.Shapes.Path();
                {
                    object instance_74 = context.IntermediateRoot;
                    // Obj: Avalonia.Controls.Shapes.Path

                    ((global::System.ComponentModel.ISupportInitialize)(instance_74)).BeginInit();

                    instance_74 = context.IntermediateRoot;
                    var typedInstance_74 = (global::Avalonia.Controls.Shapes.Path)(instance_74);


                    // Push: (instance)=>{...}
                    context.PushParent(typedInstance_74);

                    {
                        // The Path is on the parent stack from here until the PopParent at the end
                        // of this block. The DynamicResource for Fill is created while it is
                        // there.
                        object instance_74_scope = (object)instance_74;
                        global::Avalonia.Controls.Shapes.Path typedInstance_74_scope = typedInstance_74;
                        // Property Data
                        ((global::Avalonia.AvaloniaObject)typedInstance_74).SetValue(global::Avalonia.Controls.Shapes.Path.DataProperty, global::Avalonia.Media.Geometry.Parse("M13,20H11V8L5.5,13.5L4.08,12.08L12,4.16L19.92,12.08L18.5,13.5L13,8V20Z"), global::Avalonia.Data.BindingPriority.Template);
                        // Property Fill
                        context.ProvideTargetProperty = (object)global::Avalonia.Controls.Shapes.Shape.FillProperty;
                        // DynamicResource returns a binding rather than a value. Fill therefore
                        // follows the MaterialBodyBrush resource whenever it changes, unlike the
                        // StaticResource lookups in the template, which resolve once.
                        global::Avalonia.Data.BindingBase binding_74 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MaterialBodyBrush").ProvideValue(context);
                        // Clearing the target property after ProvideValue keeps later extensions
                        // on this context from seeing FillProperty as their target.
                        context.ProvideTargetProperty = null;
                        ((global::Avalonia.AvaloniaObject)typedInstance_74).Bind(global::Avalonia.Controls.Shapes.Shape.FillProperty, binding_74);
                        // Property Width
                        ((global::Avalonia.AvaloniaObject)typedInstance_74).SetValue(global::Avalonia.Layout.Layoutable.WidthProperty, (object)8d, global::Avalonia.Data.BindingPriority.Template);
                        // Property Height
                        ((global::Avalonia.AvaloniaObject)typedInstance_74).SetValue(global::Avalonia.Layout.Layoutable.HeightProperty, (object)8d, global::Avalonia.Data.BindingPriority.Template);
                        // Property HorizontalAlignment
                        ((global::Avalonia.AvaloniaObject)typedInstance_74).SetValue(global::Avalonia.Layout.Layoutable.HorizontalAlignmentProperty, (object)global::Avalonia.Layout.HorizontalAlignment.Center, global::Avalonia.Data.BindingPriority.Template);
                        // Property VerticalAlignment
                        ((global::Avalonia.AvaloniaObject)typedInstance_74).SetValue(global::Avalonia.Layout.Layoutable.VerticalAlignmentProperty, (object)global::Avalonia.Layout.VerticalAlignment.Center, global::Avalonia.Data.BindingPriority.Template);
                        // Property Stretch
                        ((global::Avalonia.AvaloniaObject)typedInstance_74).SetValue(global::Avalonia.Controls.Shapes.Shape.StretchProperty, (object)global::Avalonia.Media.Stretch.Uniform, global::Avalonia.Data.BindingPriority.Template);
                        // Popping before EndInit leaves the stack at the depth it had when this
                        // builder started.
                        context.PopParent();
                    }
                    ((global::System.ComponentModel.ISupportInitialize)(instance_74)).EndInit();
                    // </Path>
                    object buildResult_105 = instance_74;
                    // Each call creates a new Path. A control can have only one visual parent, so
                    // each place that shows the icon needs its own instance from its own call.
                    return (object)buildResult_105;
                }
            }
            /// <summary>
            /// Returns a Path built in the same steps as BuildUpArrowIcon. Only the geometry string
            /// differs, and it gets the same 8 by 8 size, centering, Uniform stretch and
            /// MaterialBodyBrush fill.
            /// </summary>
            public static object BuildDownArrowIcon(System.IServiceProvider param)
            {
                // A fresh context is made for this build, so it keeps nothing from earlier icon
                // builds.
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = CreateContext(param);
                context.IntermediateRoot = new global::Avalonia.Controls.Shapes.Path();
                {
                    object instance_75 = context.IntermediateRoot;
                    // Obj: Avalonia.Controls.Shapes.Path

                    ((global::System.ComponentModel.ISupportInitialize)(instance_75)).BeginInit();

                    instance_75 = context.IntermediateRoot;
                    var typedInstance_75 = (global::Avalonia.Controls.Shapes.Path)(instance_75);


                    // Push: (instance)=>{...}
                    context.PushParent(typedInstance_75);

                    {
                        object instance_75_scope = (object)instance_75;
                        global::Avalonia.Controls.Shapes.Path typedInstance_75_scope = typedInstance_75;
                        // Property Data
                        ((global::Avalonia.AvaloniaObject)typedInstance_75).SetValue(global::Avalonia.Controls.Shapes.Path.DataProperty, global::Avalonia.Media.Geometry.Parse("M11,4H13V16L18.5,10.5L19.92,11.92L12,19.84L4.08,11.92L5.5,10.5L11,16V4Z"), global::Avalonia.Data.BindingPriority.Template);
                        // Property Fill
                        context.ProvideTargetProperty = (object)global::Avalonia.Controls.Shapes.Shape.FillProperty;
                        // The Fill binding tracks the same resource key as the other icons, so a
                        // change to that brush recolors all four icon kinds together.
                        global::Avalonia.Data.BindingBase binding_75 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MaterialBodyBrush").ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        ((global::Avalonia.AvaloniaObject)typedInstance_75).Bind(global::Avalonia.Controls.Shapes.Shape.FillProperty, binding_75);
                        // Property Width
                        ((global::Avalonia.AvaloniaObject)typedInstance_75).SetValue(global::Avalonia.Layout.Layoutable.WidthProperty, (object)8d, global::Avalonia.Data.BindingPriority.Template);
                        // Property Height
                        ((global::Avalonia.AvaloniaObject)typedInstance_75).SetValue(global::Avalonia.Layout.Layoutable.HeightProperty, (object)8d, global::Avalonia.Data.BindingPriority.Template);
                        // Property HorizontalAlignment
                        ((global::Avalonia.AvaloniaObject)typedInstance_75).SetValue(global::Avalonia.Layout.Layoutable.HorizontalAlignmentProperty, (object)global::Avalonia.Layout.HorizontalAlignment.Center, global::Avalonia.Data.BindingPriority.Template);
                        // Property VerticalAlignment
                        ((global::Avalonia.AvaloniaObject)typedInstance_75).SetValue(global::Avalonia.Layout.Layoutable.VerticalAlignmentProperty, (object)global::Avalonia.Layout.VerticalAlignment.Center, global::Avalonia.Data.BindingPriority.Template);
                        // Property Stretch
                        ((global::Avalonia.AvaloniaObject)typedInstance_75).SetValue(global::Avalonia.Controls.Shapes.Shape.StretchProperty, (object)global::Avalonia.Media.Stretch.Uniform, global::Avalonia.Data.BindingPriority.Template);
                        // This pop matches the single push made for the Path.
                        context.PopParent();
                    }
                    ((global::System.ComponentModel.ISupportInitialize)(instance_75)).EndInit();
                    // </Path>
                    object buildResult_106 = instance_75;
                    // Returned as object, like every builder here, so callers must cast it to Path
                    // or Control.
                    return (object)buildResult_106;
                }
            }
            /// <summary>
            /// Returns a Path built in the same steps as the other icon builders, with its own
            /// geometry string.
            /// </summary>
            public static object BuildRightArrowIcon(System.IServiceProvider param)
            {
                // A new context is made per call, and the Path becomes its intermediate root.
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = CreateContext(param);
                context.IntermediateRoot = new global::Avalonia.Controls.Shapes.Path();
                {
                    object instance_76 = context.IntermediateRoot;
                    // Obj: Avalonia.Controls.Shapes.Path

                    ((global::System.ComponentModel.ISupportInitialize)(instance_76)).BeginInit();

                    instance_76 = context.IntermediateRoot;
                    var typedInstance_76 = (global::Avalonia.Controls.Shapes.Path)(instance_76);


                    // Push: (instance)=>{...}
                    context.PushParent(typedInstance_76);

                    {
                        object instance_76_scope = (object)instance_76;
                        global::Avalonia.Controls.Shapes.Path typedInstance_76_scope = typedInstance_76;
                        // Property Data
                        ((global::Avalonia.AvaloniaObject)typedInstance_76).SetValue(global::Avalonia.Controls.Shapes.Path.DataProperty, global::Avalonia.Media.Geometry.Parse("M4,11V13H16L10.5,18.5L11.92,19.92L19.84,12L11.92,4.08L10.5,5.5L16,11H4Z"), global::Avalonia.Data.BindingPriority.Template);
                        // Property Fill
                        context.ProvideTargetProperty = (object)global::Avalonia.Controls.Shapes.Shape.FillProperty;
                        // Fill comes from a dynamic resource binding, resolved and updated
                        // whenever MaterialBodyBrush changes where the Path is placed.
                        global::Avalonia.Data.BindingBase binding_76 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MaterialBodyBrush").ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        ((global::Avalonia.AvaloniaObject)typedInstance_76).Bind(global::Avalonia.Controls.Shapes.Shape.FillProperty, binding_76);
                        // Property Width
                        ((global::Avalonia.AvaloniaObject)typedInstance_76).SetValue(global::Avalonia.Layout.Layoutable.WidthProperty, (object)8d, global::Avalonia.Data.BindingPriority.Template);
                        // Property Height
                        ((global::Avalonia.AvaloniaObject)typedInstance_76).SetValue(global::Avalonia.Layout.Layoutable.HeightProperty, (object)8d, global::Avalonia.Data.BindingPriority.Template);
                        // Property HorizontalAlignment
                        ((global::Avalonia.AvaloniaObject)typedInstance_76).SetValue(global::Avalonia.Layout.Layoutable.HorizontalAlignmentProperty, (object)global::Avalonia.Layout.HorizontalAlignment.Center, global::Avalonia.Data.BindingPriority.Template);
                        // Property VerticalAlignment
                        ((global::Avalonia.AvaloniaObject)typedInstance_76).SetValue(global::Avalonia.Layout.Layoutable.VerticalAlignmentProperty, (object)global::Avalonia.Layout.VerticalAlignment.Center, global::Avalonia.Data.BindingPriority.Template);
                        // Property Stretch
                        ((global::Avalonia.AvaloniaObject)typedInstance_76).SetValue(global::Avalonia.Controls.Shapes.Shape.StretchProperty, (object)global::Avalonia.Media.Stretch.Uniform, global::Avalonia.Data.BindingPriority.Template);
                        // The Path is popped from the parent stack before EndInit runs on it.
                        context.PopParent();
                    }
                    ((global::System.ComponentModel.ISupportInitialize)(instance_76)).EndInit();
                    // </Path>
                    object buildResult_107 = instance_76;
                    // Each call returns a distinct instance.
                    return (object)buildResult_107;
                }
            }
            /// <summary>
            /// Returns a Path built in the same steps as the other icon builders, differing only in
            /// its parsed geometry string.
            /// </summary>
            public static object BuildLeftArrowIcon(System.IServiceProvider param)
            {
                // A per-call context holds the parent stack used while the Fill binding is
                // created.
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = CreateContext(param);
                context.IntermediateRoot = new global::Avalonia.Controls.Shapes.Path();
                {
                    object instance_77 = context.IntermediateRoot;
                    // Obj: Avalonia.Controls.Shapes.Path

                    ((global::System.ComponentModel.ISupportInitialize)(instance_77)).BeginInit();

                    instance_77 = context.IntermediateRoot;
                    var typedInstance_77 = (global::Avalonia.Controls.Shapes.Path)(instance_77);


                    // Push: (instance)=>{...}
                    context.PushParent(typedInstance_77);

                    {
                        object instance_77_scope = (object)instance_77;
                        global::Avalonia.Controls.Shapes.Path typedInstance_77_scope = typedInstance_77;
                        // Property Data
                        ((global::Avalonia.AvaloniaObject)typedInstance_77).SetValue(global::Avalonia.Controls.Shapes.Path.DataProperty, global::Avalonia.Media.Geometry.Parse("M20,11V13H8L13.5,18.5L12.08,19.92L4.16,12L12.08,4.08L13.5,5.5L8,11H20Z"), global::Avalonia.Data.BindingPriority.Template);
                        // Property Fill
                        context.ProvideTargetProperty = (object)global::Avalonia.Controls.Shapes.Shape.FillProperty;
                        // Like the other icons, Fill is a live binding to MaterialBodyBrush rather
                        // than a one-time value.
                        global::Avalonia.Data.BindingBase binding_77 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MaterialBodyBrush").ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        ((global::Avalonia.AvaloniaObject)typedInstance_77).Bind(global::Avalonia.Controls.Shapes.Shape.FillProperty, binding_77);
                        // Property Width
                        ((global::Avalonia.AvaloniaObject)typedInstance_77).SetValue(global::Avalonia.Layout.Layoutable.WidthProperty, (object)8d, global::Avalonia.Data.BindingPriority.Template);
                        // Property Height
                        ((global::Avalonia.AvaloniaObject)typedInstance_77).SetValue(global::Avalonia.Layout.Layoutable.HeightProperty, (object)8d, global::Avalonia.Data.BindingPriority.Template);
                        // Property HorizontalAlignment
                        ((global::Avalonia.AvaloniaObject)typedInstance_77).SetValue(global::Avalonia.Layout.Layoutable.HorizontalAlignmentProperty, (object)global::Avalonia.Layout.HorizontalAlignment.Center, global::Avalonia.Data.BindingPriority.Template);
                        // Property VerticalAlignment
                        ((global::Avalonia.AvaloniaObject)typedInstance_77).SetValue(global::Avalonia.Layout.Layoutable.VerticalAlignmentProperty, (object)global::Avalonia.Layout.VerticalAlignment.Center, global::Avalonia.Data.BindingPriority.Template);
                        // Property Stretch
                        ((global::Avalonia.AvaloniaObject)typedInstance_77).SetValue(global::Avalonia.Controls.Shapes.Shape.StretchProperty, (object)global::Avalonia.Media.Stretch.Uniform, global::Avalonia.Data.BindingPriority.Template);
                        // This pop balances the push made for the Path above.
                        context.PopParent();
                    }
                    ((global::System.ComponentModel.ISupportInitialize)(instance_77)).EndInit();
                    // </Path>
                    object buildResult_108 = instance_77;
                    // A new Path is returned on every call.
                    return (object)buildResult_108;
                }
            }
            /// <summary>
            /// Returns a ControlTheme targeting ScrollBar whose BasedOn is the resource under the
            /// key MaterialScrollBar. No setters or template are added here, so everything this
            /// theme applies comes from that base theme.
            /// </summary>
            public static object BuildScrollBarTheme(System.IServiceProvider param)
            {
                // The context supplies the parent stack that the BasedOn lookup below searches.
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = CreateContext(param);
                // <ControlTheme>
                // Obj: Avalonia.Styling.ControlTheme

                var property_78 = new global::Avalonia.Styling.ControlTheme();
                // No BeginInit or EndInit is called on the theme; it is pushed and popped only so
                // the StaticResource lookup can see it.
                var property_78_scope = property_78;

                // Push: (instance)=>{...}
                context.PushParent(property_78);

                {
                    // TargetType is set before BasedOn is resolved, so the theme already names its
                    // target type when the lookup runs.
                    var instance_79_scope = (object)property_78;
                    global::Avalonia.Styling.ControlTheme typedInstance_79_scope = property_78_scope;
                    // Property TargetType
                    typedInstance_79_scope.TargetType = typeof(global::Avalonia.Controls.Primitives.ScrollBar);
                    // Property BasedOn
                    context.ProvideTargetProperty = XamlIlHelpers.ControlThemeBasedOn;
                    // ProvideTargetProperty is set to the BasedOn marker only while the
                    // StaticResource resolves. The key is looked up once, at build time.
                    object value_79 = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("MaterialScrollBar").ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    // The cast to ControlTheme throws InvalidCastException if the resource found
                    // is some other type, while a null result passes through as null.
                    typedInstance_79_scope.BasedOn = (global::Avalonia.Styling.ControlTheme)value_79;
                    // This pop leaves the parent stack as it was before the theme was pushed, and
                    // then the theme is returned.
                    context.PopParent();
                }
                // </ControlTheme>
                return property_78;
            }
        }
    }
}
