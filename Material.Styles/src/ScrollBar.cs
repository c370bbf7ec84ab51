/*
 * Builds the control theme for Avalonia's ScrollBar in code and returns it. A single context runs
 * through every step and keeps a parent stack; each PushParent has a matching PopParent, so
 * resource lookups, the transform converter and the deferred template factories see the theme,
 * style or setter being filled at that moment. The theme sets base values, passes the visual tree
 * to a deferred template factory, keeps the four repeat buttons out of keyboard focus, and adds
 * opacity, size and transform transitions unless the bar has the no-transitions class. Nested
 * :vertical and :horizontal styles dock the parts, give the arrow buttons their icons and set a
 * minimum thumb length. Under each of those, an IsExpanded=false style narrows the track and hides
 * the arrows, and that change is what the transitions animate.
 */
using System;
using System.ComponentModel;
using Avalonia;
using Avalonia.Animation;
using Avalonia.Animation.Easings;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Dialogs;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Threading;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private partial class ScrollBarTemplateFactory
        {
            /// <summary>
            /// Each call returns a new ControlTheme whose target type is ScrollBar. The method is
            /// unsafe only because it passes the template and icon builder methods as function
            /// pointers with the &amp; syntax. The return type is object, so callers must cast it
            /// if they need the theme type.
            /// </summary>
            public static unsafe object BuildScrollBarTheme2(global::System.IServiceProvider provider)
            {
                // CreateContext wraps the caller's provider. The resulting context is handed to
                // every markup extension, to the transform converter and to every deferred factory
                // below, so all of them resolve against the same parent stack.
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = CreateContext(provider);
                ControlTheme csharpObject = new Avalonia.Styling.ControlTheme();
                ControlTheme controlTheme = csharpObject;
                // This is the first push. Its matching pop is the last statement before the
                // return, so the theme stays at the bottom of the stack for the whole build, and
                // every later push and pop must stay balanced above it.
                context.PushParent((object)controlTheme);
                controlTheme.TargetType = typeof(global::Avalonia.Controls.Primitives.ScrollBar);
                // controlTheme2 and the later controlTheme3 through controlTheme11 all refer to
                // the same object as controlTheme. Every Add below therefore lands on the one
                // theme that is returned, and the order of those Adds is the order of the theme's
                // styles.
                ControlTheme controlTheme2 = controlTheme;
                ((StyleBase)controlTheme).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    Property = global::Avalonia.Controls.Primitives.TemplatedControl.CornerRadiusProperty,
                    Value = new Avalonia.CornerRadius(0.0, 0.0, 0.0, 0.0)
                });
                ((StyleBase)controlTheme2).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    // A null Value is an explicit setter value. The bar's Background is actively
                    // set to no brush, not left unset.
                    Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty,
                    Value = null
                });
                ControlTheme controlTheme3 = controlTheme2;
                // The template setter is pushed before its template exists. That way the factory
                // created inside sees theme, setter and template on the stack, in that order.
                Avalonia.Styling.Setter setter = new Avalonia.Styling.Setter();
                Setter setter2 = setter;
                context.PushParent((object)setter2);
                setter2.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
                Setter setter3 = setter2;
                Avalonia.Markup.Xaml.Templates.ControlTemplate controlTemplate = new Avalonia.Markup.Xaml.Templates.ControlTemplate();
                Avalonia.Markup.Xaml.Templates.ControlTemplate controlTemplate2 = controlTemplate;
                context.PushParent((object)controlTemplate2);
                // The template's controls are not built here. Content is a deferred factory that
                // later calls BuildScrollBarTemplate with this context, so the visual tree is
                // created only when the template is built for a bar.
                controlTemplate2.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((IntPtr)(delegate*<IServiceProvider, object>)(&BuildScrollBarTemplate), (IServiceProvider)context);
                // Pops unwind in reverse order: first the template, then the setter at the next
                // pop. The theme is back on top before the setter is added to it.
                context.PopParent();
                setter3.Value = controlTemplate;
                context.PopParent();
                ((StyleBase)controlTheme3).Add((SetterBase)setter);
                ControlTheme controlTheme4 = controlTheme2;
                Avalonia.Styling.Style style = new Avalonia.Styling.Style();
                Style style2 = style;
                context.PushParent((object)style2);
                // The selector reads as ^ /template/ RepeatButton#PART_LineUpButton. Nesting(null)
                // is the bar this theme is applied to, and Template then looks inside that bar's
                // own template for the named line-up button.
                style2.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(RepeatButton)), "PART_LineUpButton");
                Style style3 = style2;
                ((StyleBase)style2).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    // With Focusable false, keyboard focus skips the arrow button. The same setter
                    // appears again below for the line-down button and for both page buttons.
                    Property = global::Avalonia.Input.InputElement.FocusableProperty,
                    Value = false
                });
                Avalonia.Styling.Setter setter4 = new Avalonia.Styling.Setter();
                // setter2 is reused for a new setter. From here on, the names setter2, setter4,
                // setter5 and setter7 each point to whichever setter the current block is filling,
                // so read each block on its own.
                setter2 = setter4;
                context.PushParent((object)setter2);
                setter2.Property = global::Avalonia.StyledElement.ThemeProperty;
                Setter setter5 = setter2;
                Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension staticResourceExtension = new Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension();
                // The key names the arrow button's own theme. Both arrow buttons, and the
                // horizontal line-up button again later, look up this same key.
                staticResourceExtension.ResourceKey = "ModernSimpleScrollArrowButton";
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context2 = context;
                // ProvideTargetProperty marks the extension's target as a Setter's Value while
                // ProvideValue runs. It is cleared straight afterwards so that later extension
                // calls do not inherit this target.
                context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                // A static resource resolves right now, while the stack holds theme, style and
                // setter. The setter stores the result as a fixed value, unlike the dynamic
                // thumb-length resource further down.
                object value = staticResourceExtension.ProvideValue(context2);
                context.ProvideTargetProperty = null;
                setter5.Value = value;
                context.PopParent();
                ((StyleBase)style3).Add((SetterBase)setter4);
                context.PopParent();
                ((StyleBase)controlTheme4).Add((IStyle)style);
                ControlTheme controlTheme5 = controlTheme2;
                Avalonia.Styling.Style style4 = new Avalonia.Styling.Style();
                // This selector is ^:not(.no-transitions) /template/
                // RepeatButton#PART_LineUpButton. Adding the no-transitions class to a bar removes
                // the fade and leaves the opacity change instant. style4 is never pushed, and
                // nothing inside it reads the context.
                style4.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Not(Selectors.Nesting((Selector)null), Selectors.Class((Selector)null, "no-transitions"))), typeof(RepeatButton)), "PART_LineUpButton");
                Style style5 = style4;
                Avalonia.Styling.Setter setter6 = new Avalonia.Styling.Setter();
                setter4 = setter6;
                setter4.Property = global::Avalonia.Animation.Animatable.TransitionsProperty;
                Setter setter7 = setter4;
                Avalonia.Animation.Transitions transitions = new Avalonia.Animation.Transitions();
                Transitions transitions2 = transitions;
                Avalonia.Animation.DoubleTransition doubleTransition = new Avalonia.Animation.DoubleTransition();
                doubleTransition.Property = global::Avalonia.Visual.OpacityProperty;
                // CircularEaseOut over 100 ms makes the opacity change fast at the start and slow
                // toward the end. It animates the drop to 0 set in the collapsed styles below, and
                // the rise back again.
                doubleTransition.Easing = global::Avalonia.Animation.Easings.Easing.Parse("CircularEaseOut");
                doubleTransition.Duration = global::System.TimeSpan.FromMilliseconds(100);
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Animation.ITransition>)transitions2).Add((ITransition)doubleTransition);
                // Each style builds its own Transitions list and transition objects. The line-down
                // style below creates fresh ones instead of sharing this list.
                setter7.Value = transitions;
                ((StyleBase)style5).Add((SetterBase)setter6);
                ((StyleBase)controlTheme5).Add((IStyle)style4);
                ControlTheme controlTheme6 = controlTheme2;
                Avalonia.Styling.Style style6 = new Avalonia.Styling.Style();
                style2 = style6;
                context.PushParent((object)style2);
                // The line-down button gets the same pair of setters as the line-up button: no
                // focus, and the arrow theme from the same key.
                style2.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(RepeatButton)), "PART_LineDownButton");
                Style style7 = style2;
                ((StyleBase)style2).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    Property = global::Avalonia.Input.InputElement.FocusableProperty,
                    Value = false
                });
                Avalonia.Styling.Setter setter8 = new Avalonia.Styling.Setter();
                setter4 = setter8;
                context.PushParent((object)setter4);
                setter4.Property = global::Avalonia.StyledElement.ThemeProperty;
                setter5 = setter4;
                staticResourceExtension = new Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension();
                staticResourceExtension.ResourceKey = "ModernSimpleScrollArrowButton";
                context2 = context;
                context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                value = staticResourceExtension.ProvideValue(context2);
                context.ProvideTargetProperty = null;
                setter5.Value = value;
                context.PopParent();
                ((StyleBase)style7).Add((SetterBase)setter8);
                context.PopParent();
                ((StyleBase)controlTheme6).Add((IStyle)style6);
                ControlTheme controlTheme7 = controlTheme2;
                Avalonia.Styling.Style style8 = new Avalonia.Styling.Style();
                // The line-down button gets the same 100 ms opacity fade under the same
                // no-transitions exclusion as the line-up button.
                style8.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Not(Selectors.Nesting((Selector)null), Selectors.Class((Selector)null, "no-transitions"))), typeof(RepeatButton)), "PART_LineDownButton");
                Style style9 = style8;
                Avalonia.Styling.Setter setter9 = new Avalonia.Styling.Setter();
                setter8 = setter9;
                setter8.Property = global::Avalonia.Animation.Animatable.TransitionsProperty;
                setter7 = setter8;
                transitions = new Avalonia.Animation.Transitions();
                transitions2 = transitions;
                doubleTransition = new Avalonia.Animation.DoubleTransition();
                doubleTransition.Property = global::Avalonia.Visual.OpacityProperty;
                doubleTransition.Easing = global::Avalonia.Animation.Easings.Easing.Parse("CircularEaseOut");
                doubleTransition.Duration = global::System.TimeSpan.FromMilliseconds(100);
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Animation.ITransition>)transitions2).Add((ITransition)doubleTransition);
                setter7.Value = transitions;
                ((StyleBase)style9).Add((SetterBase)setter9);
                ((StyleBase)controlTheme7).Add((IStyle)style8);
                ControlTheme controlTheme8 = controlTheme2;
                Avalonia.Styling.Style style10 = new Avalonia.Styling.Style();
                // The page buttons get only the Focusable setter. They have no theme override and
                // no transitions here.
                style10.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(RepeatButton)), "PART_PageUpButton");
                ((StyleBase)style10).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    Property = global::Avalonia.Input.InputElement.FocusableProperty,
                    Value = false
                });
                ((StyleBase)controlTheme8).Add((IStyle)style10);
                ControlTheme controlTheme9 = controlTheme2;
                Avalonia.Styling.Style style11 = new Avalonia.Styling.Style();
                // The same treatment applies to the page-down button.
                style11.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(RepeatButton)), "PART_PageDownButton");
                ((StyleBase)style11).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    Property = global::Avalonia.Input.InputElement.FocusableProperty,
                    Value = false
                });
                ((StyleBase)controlTheme9).Add((IStyle)style11);
                ControlTheme controlTheme10 = controlTheme2;
                Avalonia.Styling.Style style12 = new Avalonia.Styling.Style();
                // Width and Height animate over 100 ms, but RenderTransform runs over 50 ms. When
                // the track collapses, its 4 px shift finishes before its resize does. Like the button fades, none of this runs under
                // "no-transitions".
                style12.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Not(Selectors.Nesting((Selector)null), Selectors.Class((Selector)null, "no-transitions"))), typeof(Track)), "PART_Track");
                Style style13 = style12;
                Avalonia.Styling.Setter setter10 = new Avalonia.Styling.Setter();
                setter8 = setter10;
                setter8.Property = global::Avalonia.Animation.Animatable.TransitionsProperty;
                setter7 = setter8;
                transitions = new Avalonia.Animation.Transitions();
                transitions2 = transitions;
                Avalonia.Animation.Transitions transitions3 = transitions;
                Avalonia.Animation.DoubleTransition doubleTransition2 = new Avalonia.Animation.DoubleTransition();
                // Both Width and Height get transitions. The collapsed vertical style below
                // changes only Width, and the collapsed horizontal style changes only Height, so
                // each orientation uses one of the pair.
                doubleTransition2.Property = global::Avalonia.Layout.Layoutable.WidthProperty;
                doubleTransition2.Easing = global::Avalonia.Animation.Easings.Easing.Parse("CircularEaseOut");
                doubleTransition2.Duration = global::System.TimeSpan.FromMilliseconds(100);
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Animation.ITransition>)transitions3).Add((ITransition)doubleTransition2);
                Avalonia.Animation.Transitions transitions4 = transitions;
                Avalonia.Animation.DoubleTransition doubleTransition3 = new Avalonia.Animation.DoubleTransition();
                doubleTransition3.Property = global::Avalonia.Layout.Layoutable.HeightProperty;
                doubleTransition3.Easing = global::Avalonia.Animation.Easings.Easing.Parse("CircularEaseOut");
                doubleTransition3.Duration = global::System.TimeSpan.FromMilliseconds(100);
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Animation.ITransition>)transitions4).Add((ITransition)doubleTransition3);
                Avalonia.Animation.TransformOperationsTransition transformOperationsTransition = new Avalonia.Animation.TransformOperationsTransition();
                transformOperationsTransition.Property = global::Avalonia.Visual.RenderTransformProperty;
                // No Easing is set on this transition, so it runs with the transition's default
                // easing rather than CircularEaseOut.
                transformOperationsTransition.Duration = global::System.TimeSpan.FromMilliseconds(50);
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Animation.ITransition>)transitions).Add((ITransition)transformOperationsTransition);
                setter7.Value = transitions;
                ((StyleBase)style13).Add((SetterBase)setter10);
                ((StyleBase)controlTheme10).Add((IStyle)style12);
                ControlTheme controlTheme11 = controlTheme2;
                Avalonia.Styling.Style style14 = new Avalonia.Styling.Style();
                style2 = style14;
                context.PushParent((object)style2);
                // Joining ":" and "vertical" gives the pseudoclass :vertical. Styles nested inside
                // use ^ to mean this selector, so they match only vertical bars.
                style2.Selector = Selectors.Class(Selectors.Nesting((Selector)null), ":" + "vertical");
                // style15 and style16 are the same style. The later names style19, style21,
                // style23 and style26 are also this style, so every child added under them belongs
                // to the vertical branch.
                Style style15 = style2;
                Style style16 = style2;
                Avalonia.Styling.Style style17 = new Avalonia.Styling.Style();
                style2 = style17;
                context.PushParent((object)style2);
                // The selector targets the thumb in the template of a vertical bar. MinHeight
                // bounds its length along the scroll axis.
                style2.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(Thumb)), "PART_Thumb");
                Style style18 = style2;
                Avalonia.Styling.Setter setter11 = new Avalonia.Styling.Setter();
                setter4 = setter11;
                context.PushParent((object)setter4);
                setter4.Property = global::Avalonia.Layout.Layoutable.MinHeightProperty;
                setter5 = setter4;
                Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension dynamicResourceExtension = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension();
                // A dynamic resource keeps tracking the key, so the minimum thumb length follows
                // the resource if it changes later. The thumb never gets shorter than this value,
                // even when the viewport is tiny compared with the content.
                dynamicResourceExtension.ResourceKey = "ScrollBarThumbMinimumLength";
                context2 = context;
                context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                value = dynamicResourceExtension.ProvideValue(context2);
                context.ProvideTargetProperty = null;
                setter5.Value = value;
                context.PopParent();
                ((StyleBase)style18).Add((SetterBase)setter11);
                context.PopParent();
                ((StyleBase)style16).Add((IStyle)style17);
                Style style19 = style15;
                Avalonia.Styling.Style style20 = new Avalonia.Styling.Style();
                style20.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(Track)), "PART_Track");
                ((StyleBase)style20).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    // DockPanel.Dock is an attached property and only a DockPanel parent reads it.
                    // Here the track docks to the right edge in a vertical bar.
                    Property = global::Avalonia.Controls.DockPanel.DockProperty,
                    Value = Dock.Right
                });
                ((StyleBase)style19).Add((IStyle)style20);
                Style style21 = style15;
                Avalonia.Styling.Style style22 = new Avalonia.Styling.Style();
                style22.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(Track)), "PART_Track");
                ((StyleBase)style22).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    // Vertical bars reverse the track's direction, which flips the end its value
                    // runs from. The horizontal branch never sets this, so horizontal tracks keep
                    // the default.
                    Property = global::Avalonia.Controls.Primitives.Track.IsDirectionReversedProperty,
                    Value = true
                });
                ((StyleBase)style21).Add((IStyle)style22);
                Style style23 = style15;
                Avalonia.Styling.Style style24 = new Avalonia.Styling.Style();
                style2 = style24;
                context.PushParent((object)style2);
                style2.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(RepeatButton)), "PART_LineUpButton");
                Style style25 = style2;
                ((StyleBase)style2).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    // The line-up button docks to the top, and the line-down button below docks to
                    // the bottom.
                    Property = global::Avalonia.Controls.DockPanel.DockProperty,
                    Value = Dock.Top
                });
                Avalonia.Styling.Setter setter12 = new Avalonia.Styling.Setter();
                setter4 = setter12;
                context.PushParent((object)setter4);
                setter4.Property = global::Avalonia.Controls.ContentControl.ContentProperty;
                setter5 = setter4;
                Avalonia.Markup.Xaml.Templates.Template template = new Avalonia.Markup.Xaml.Templates.Template();
                Avalonia.Markup.Xaml.Templates.Template template2 = template;
                context.PushParent((object)template2);
                // Content receives a Template, not a ready control. The setter builds a separate
                // icon from BuildUpArrowIcon for each matching button, because a single control
                // instance could not sit in several buttons' trees.
                template2.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((IntPtr)(delegate*<IServiceProvider, object>)(&BuildUpArrowIcon), (IServiceProvider)context);
                context.PopParent();
                setter5.Value = template;
                context.PopParent();
                ((StyleBase)style25).Add((SetterBase)setter12);
                context.PopParent();
                ((StyleBase)style23).Add((IStyle)style24);
                Style style26 = style15;
                Avalonia.Styling.Style style27 = new Avalonia.Styling.Style();
                style2 = style27;
                context.PushParent((object)style2);
                style2.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(RepeatButton)), "PART_LineDownButton");
                Style style28 = style2;
                ((StyleBase)style2).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    Property = global::Avalonia.Controls.DockPanel.DockProperty,
                    Value = Dock.Bottom
                });
                Avalonia.Styling.Setter setter13 = new Avalonia.Styling.Setter();
                setter4 = setter13;
                context.PushParent((object)setter4);
                setter4.Property = global::Avalonia.Controls.ContentControl.ContentProperty;
                setter5 = setter4;
                template = new Avalonia.Markup.Xaml.Templates.Template();
                template2 = template;
                context.PushParent((object)template2);
                // The line-down button's icon comes from BuildDownArrowIcon in the same deferred
                // way.
                template2.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((IntPtr)(delegate*<IServiceProvider, object>)(&BuildDownArrowIcon), (IServiceProvider)context);
                context.PopParent();
                setter5.Value = template;
                context.PopParent();
                ((StyleBase)style28).Add((SetterBase)setter13);
                context.PopParent();
                ((StyleBase)style26).Add((IStyle)style27);
                Avalonia.Styling.Style style29 = new Avalonia.Styling.Style();
                style2 = style29;
                context.PushParent((object)style2);
                // This selector is ^[IsExpanded=False], nested under :vertical, so it matches
                // vertical bars that are not expanded. Changing IsExpanded switches these setters
                // on and off, and the transitions above animate the change.
                style2.Selector = Selectors.PropertyEquals(Selectors.Nesting((Selector)null), (AvaloniaProperty)global::Avalonia.Controls.Primitives.ScrollBar.IsExpandedProperty, false);
                Style style30 = style2;
                Style style31 = style2;
                Avalonia.Styling.Style style32 = new Avalonia.Styling.Style();
                style2 = style32;
                context.PushParent((object)style2);
                style2.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(Track)), "PART_Track");
                Style style33 = style2;
                ((StyleBase)style2).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    // A collapsed vertical track is 8 wide. For example, on collapse the Width
                    // transition moves from the track's expanded width down to 8 over 100 ms, and
                    // expanding removes this setter and animates back.
                    Property = global::Avalonia.Layout.Layoutable.WidthProperty,
                    Value = 8.0
                });
                Avalonia.Styling.Setter setter14 = new Avalonia.Styling.Setter();
                setter4 = setter14;
                context.PushParent((object)setter4);
                setter4.Property = global::Avalonia.Visual.RenderTransformProperty;
                // The transform string is parsed with the invariant culture, so the result does
                // not depend on the user's locale. translateX(4px) moves the narrowed track 4 px
                // to the right.
                setter4.Value = new global::Avalonia.Media.TransformConverter().ConvertFrom(context, global::System.Globalization.CultureInfo.InvariantCulture, "translateX(4px)");
                context.PopParent();
                ((StyleBase)style33).Add((SetterBase)setter14);
                context.PopParent();
                ((StyleBase)style31).Add((IStyle)style32);
                Style style34 = style30;
                Avalonia.Styling.Style style35 = new Avalonia.Styling.Style();
                style35.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(RepeatButton)), "PART_LineUpButton");
                ((StyleBase)style35).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    // Opacity 0 hides the arrow buttons but keeps their layout space, so the track
                    // does not move into their slots.
                    Property = global::Avalonia.Visual.OpacityProperty,
                    Value = 0.0
                });
                ((StyleBase)style34).Add((IStyle)style35);
                // style36 is added to style30, which is the same style as style34, so both button
                // fades belong to the collapsed vertical style.
                Avalonia.Styling.Style style36 = new Avalonia.Styling.Style();
                style36.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(RepeatButton)), "PART_LineDownButton");
                ((StyleBase)style36).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    Property = global::Avalonia.Visual.OpacityProperty,
                    Value = 0.0
                });
                ((StyleBase)style30).Add((IStyle)style36);
                // This pop removes the IsExpanded style. The next pop removes :vertical, leaving
                // the theme on top before the horizontal branch starts.
                context.PopParent();
                ((StyleBase)style15).Add((IStyle)style29);
                context.PopParent();
                ((StyleBase)controlTheme11).Add((IStyle)style14);
                Avalonia.Styling.Style style37 = new Avalonia.Styling.Style();
                style2 = style37;
                context.PushParent((object)style2);
                // The horizontal branch mirrors the vertical one. Only the thumb's axis, the
                // docking sides, the icons and the collapsed axis change.
                style2.Selector = Selectors.Class(Selectors.Nesting((Selector)null), ":" + "horizontal");
                Style style38 = style2;
                Style style39 = style2;
                Avalonia.Styling.Style style40 = new Avalonia.Styling.Style();
                style2 = style40;
                context.PushParent((object)style2);
                // For horizontal bars the minimum thumb length bounds MinWidth, using the same
                // dynamic resource key.
                style2.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(Thumb)), "PART_Thumb");
                Style style41 = style2;
                Avalonia.Styling.Setter setter15 = new Avalonia.Styling.Setter();
                setter4 = setter15;
                context.PushParent((object)setter4);
                setter4.Property = global::Avalonia.Layout.Layoutable.MinWidthProperty;
                setter5 = setter4;
                dynamicResourceExtension = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension();
                dynamicResourceExtension.ResourceKey = "ScrollBarThumbMinimumLength";
                context2 = context;
                context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                value = dynamicResourceExtension.ProvideValue(context2);
                context.ProvideTargetProperty = null;
                setter5.Value = value;
                context.PopParent();
                ((StyleBase)style41).Add((SetterBase)setter15);
                context.PopParent();
                ((StyleBase)style39).Add((IStyle)style40);
                Style style42 = style38;
                Avalonia.Styling.Style style43 = new Avalonia.Styling.Style();
                // The horizontal track docks to the bottom.
                style43.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(Track)), "PART_Track");
                ((StyleBase)style43).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    Property = global::Avalonia.Controls.DockPanel.DockProperty,
                    Value = Dock.Bottom
                });
                ((StyleBase)style42).Add((IStyle)style43);
                Style style44 = style38;
                Avalonia.Styling.Style style45 = new Avalonia.Styling.Style();
                style2 = style45;
                context.PushParent((object)style2);
                style2.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(RepeatButton)), "PART_LineUpButton");
                Style style46 = style2;
                // style46 and style47 are the same style. The Theme, Dock and Content setters
                // below all land on the horizontal line-up button.
                Style style47 = style2;
                Avalonia.Styling.Setter setter16 = new Avalonia.Styling.Setter();
                setter4 = setter16;
                context.PushParent((object)setter4);
                // The horizontal line-up button gets the arrow theme again from the same key,
                // looked up while the horizontal styles are on the stack.
                setter4.Property = global::Avalonia.StyledElement.ThemeProperty;
                setter5 = setter4;
                staticResourceExtension = new Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension();
                staticResourceExtension.ResourceKey = "ModernSimpleScrollArrowButton";
                context2 = context;
                context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                value = staticResourceExtension.ProvideValue(context2);
                context.ProvideTargetProperty = null;
                setter5.Value = value;
                context.PopParent();
                ((StyleBase)style47).Add((SetterBase)setter16);
                ((StyleBase)style46).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    // Horizontal arrows dock left and right. The icons come from
                    // BuildLeftArrowIcon and BuildRightArrowIcon.
                    Property = global::Avalonia.Controls.DockPanel.DockProperty,
                    Value = Dock.Left
                });
                Avalonia.Styling.Setter setter17 = new Avalonia.Styling.Setter();
                setter4 = setter17;
                context.PushParent((object)setter4);
                setter4.Property = global::Avalonia.Controls.ContentControl.ContentProperty;
                setter5 = setter4;
                template = new Avalonia.Markup.Xaml.Templates.Template();
                template2 = template;
                context.PushParent((object)template2);
                template2.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((IntPtr)(delegate*<IServiceProvider, object>)(&BuildLeftArrowIcon), (IServiceProvider)context);
                context.PopParent();
                setter5.Value = template;
                context.PopParent();
                ((StyleBase)style46).Add((SetterBase)setter17);
                context.PopParent();
                ((StyleBase)style44).Add((IStyle)style45);
                Style style48 = style38;
                Avalonia.Styling.Style style49 = new Avalonia.Styling.Style();
                style2 = style49;
                context.PushParent((object)style2);
                style2.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(RepeatButton)), "PART_LineDownButton");
                Style style50 = style2;
                ((StyleBase)style2).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    Property = global::Avalonia.Controls.DockPanel.DockProperty,
                    Value = Dock.Right
                });
                Avalonia.Styling.Setter setter18 = new Avalonia.Styling.Setter();
                setter4 = setter18;
                context.PushParent((object)setter4);
                setter4.Property = global::Avalonia.Controls.ContentControl.ContentProperty;
                setter5 = setter4;
                template = new Avalonia.Markup.Xaml.Templates.Template();
                template2 = template;
                context.PushParent((object)template2);
                template2.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((IntPtr)(delegate*<IServiceProvider, object>)(&BuildRightArrowIcon), (IServiceProvider)context);
                context.PopParent();
                setter5.Value = template;
                context.PopParent();
                ((StyleBase)style50).Add((SetterBase)setter18);
                context.PopParent();
                ((StyleBase)style48).Add((IStyle)style49);
                Avalonia.Styling.Style style51 = new Avalonia.Styling.Style();
                style2 = style51;
                context.PushParent((object)style2);
                // This style matches horizontal bars that are not expanded, in the same way as the
                // vertical IsExpanded style.
                style2.Selector = Selectors.PropertyEquals(Selectors.Nesting((Selector)null), (AvaloniaProperty)global::Avalonia.Controls.Primitives.ScrollBar.IsExpandedProperty, false);
                Style style52 = style2;
                Style style53 = style2;
                Avalonia.Styling.Style style54 = new Avalonia.Styling.Style();
                style2 = style54;
                context.PushParent((object)style2);
                style2.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(Track)), "PART_Track");
                Style style55 = style2;
                ((StyleBase)style2).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    // A collapsed horizontal track is 8 high, and the Height transition animates
                    // this change.
                    Property = global::Avalonia.Layout.Layoutable.HeightProperty,
                    Value = 8.0
                });
                Avalonia.Styling.Setter setter19 = new Avalonia.Styling.Setter();
                setter4 = setter19;
                context.PushParent((object)setter4);
                setter4.Property = global::Avalonia.Visual.RenderTransformProperty;
                // translateY(4px) moves the narrowed horizontal track 4 px down.
                setter4.Value = new global::Avalonia.Media.TransformConverter().ConvertFrom(context, global::System.Globalization.CultureInfo.InvariantCulture, "translateY(4px)");
                context.PopParent();
                ((StyleBase)style55).Add((SetterBase)setter19);
                context.PopParent();
                ((StyleBase)style53).Add((IStyle)style54);
                // style56 is the same style as style52, so the opacity rules for both arrow
                // buttons belong to the collapsed horizontal style.
                Style style56 = style52;
                Avalonia.Styling.Style style57 = new Avalonia.Styling.Style();
                style57.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(RepeatButton)), "PART_LineUpButton");
                ((StyleBase)style57).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    Property = global::Avalonia.Visual.OpacityProperty,
                    Value = 0.0
                });
                ((StyleBase)style56).Add((IStyle)style57);
                Avalonia.Styling.Style style58 = new Avalonia.Styling.Style();
                style58.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(RepeatButton)), "PART_LineDownButton");
                ((StyleBase)style58).Add((SetterBase)new Avalonia.Styling.Setter
                {
                    Property = global::Avalonia.Visual.OpacityProperty,
                    Value = 0.0
                });
                ((StyleBase)style52).Add((IStyle)style58);
                // These pops unwind in order: the IsExpanded style, then :horizontal, then finally
                // the theme pushed at the start, which leaves the parent stack as it was on entry.
                context.PopParent();
                ((StyleBase)style38).Add((IStyle)style51);
                context.PopParent();
                ((StyleBase)controlTheme11).Add((IStyle)style37);
                context.PopParent();
                // The caller receives the theme, fully filled, as a plain object.
                return csharpObject;
            }
        }
    }
}
