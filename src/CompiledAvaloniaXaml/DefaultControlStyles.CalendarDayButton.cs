/*
 * Builds the default CalendarDayButton styles into a Styles collection that the caller supplies,
 * creating Style and Setter objects one at a time and appending them in a fixed order. One base
 * style targets the button itself. It gives the button a theme-bound background, font family and
 * font size, centred content, a 5 by 5 minimum size, no focusability, and a control template whose
 * visual tree is built later. The other styles reach into that template by element name. Using
 * pseudo-classes such as :pointerover, :selected, :today and :blackout, they toggle the
 * visibility, fill, opacity or foreground of named rectangles, a path and a content control. A
 * shared context keeps a stack of parents while markup extensions resolve their values, so every
 * PushParent must be matched by a PopParent before the method ends.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Styling;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;

namespace CompiledAvaloniaXaml
{
	internal partial class DefaultControlStyles
	{
		/// <summary>
		/// Fills target in place rather than returning a new collection, so a caller can populate a
		/// Styles it already owns. Any existing entries are kept, and the new styles are appended
		/// after them. serviceProvider goes into the context, so markup extensions can query
		/// ambient services while their values are resolved.
		/// </summary>
		public static void PopulateCalendarDayButtonStyles(global::System.IServiceProvider serviceProvider, global::Avalonia.Styling.Styles target)
		{
			// The context carries the service provider, a namespace info object and a base URI for
			// resolving relative resources. Every markup extension evaluated below receives this
			// one context instance.
			global::XamlIlContext.Context<global::Avalonia.Styling.Styles> context =
				new global::XamlIlContext.Context<global::Avalonia.Styling.Styles>(serviceProvider, new object[]
				{
					CalendarDayButtonNamespaceInfo.Singleton
				}, "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/Controls.CalendarDayButton.xaml");
			// Root and intermediate root both point at target, so any service asking the context
			// for its root object gets the collection being filled.
			context.RootObject = target;
			context.IntermediateRoot = target;
			global::Avalonia.Styling.Styles root = target;

			global::Avalonia.Styling.Styles styles = root;
			// The collection is pushed as the outermost parent. Its matching pop is the last
			// PopParent, just before name-scope setup, so every nested push in between must be
			// balanced first.
			context.PushParent(styles);
			global::Avalonia.Styling.Styles rootStyles = styles;
			// rootStyles, buttonStyles and the later rootStylesN locals all name the same
			// collection, so every Add below lands in target.
			global::Avalonia.Styling.Styles buttonStyles = styles;
			// The base style for every CalendarDayButton. It stays pushed while its setters and
			// template are built, so extensions resolved inside it find it on the parent stack.
			global::Avalonia.Styling.Style style = new global::Avalonia.Styling.Style();
			global::Avalonia.Styling.Style buttonStyle = style;
			context.PushParent(buttonStyle);
			buttonStyle.Selector = global::Avalonia.Styling.Selectors.OfType(null,
				typeof(global::Avalonia.Controls.Primitives.CalendarDayButton));
			// fontStyle, backgroundStyle and the later styleN aliases up to style7 all reference
			// this one Style object, so every setter added through them ends up in the same
			// Setters list.
			global::Avalonia.Styling.Style fontStyle = buttonStyle;
			global::Avalonia.Styling.Style backgroundStyle = buttonStyle;
			// Background setter. The setter is pushed before its value is resolved and popped
			// afterwards, so while ProvideValue runs the parent stack reads collection, style,
			// setter.
			global::Avalonia.Styling.Setter setter = new global::Avalonia.Styling.Setter();
			global::Avalonia.Styling.Setter current = setter;
			context.PushParent(current);
			current.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
			global::Avalonia.Styling.Setter backgroundSetter = current;
			// DynamicResourceExtension does not fetch the brush here. ProvideValue returns a
			// binding that looks the key up at run time from the styled control and follows later
			// changes, so replacing the theme resource recolours buttons that already exist.
			global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension backgroundResource =
				new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ThemeAccentBrush2");
			global::XamlIlContext.Context<global::Avalonia.Styling.Styles> backgroundContext = context;
			// ProvideTargetProperty names the property being assigned, here the setter's Value,
			// for this single ProvideValue call only. It is cleared straight afterwards so the
			// next extension does not see a stale target.
			context.ProvideTargetProperty = "Value";
			global::Avalonia.Data.IBinding binding = backgroundResource.ProvideValue(backgroundContext);
			context.ProvideTargetProperty = null;
			backgroundSetter.Value = binding;
			context.PopParent();
			global::Avalonia.Styling.SetterBase iSetter = setter;
			backgroundStyle.Setters.Add(iSetter);
			global::Avalonia.Styling.Style fontFamilyStyle = fontStyle;
			// Font family, and font size after it, follow the same sequence as the background:
			// push the setter, set the target property, resolve, clear, pop. Only the resource key
			// differs.
			global::Avalonia.Styling.Setter setter1 = new global::Avalonia.Styling.Setter();
			current = setter1;
			context.PushParent(current);
			current.Property = global::Avalonia.Controls.Primitives.TemplatedControl.FontFamilyProperty;
			global::Avalonia.Styling.Setter fontFamilySetter = current;
			global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension fontFamilyResource =
				new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(
					"MahApps.Fonts.Content");
			global::XamlIlContext.Context<global::Avalonia.Styling.Styles> context2 = context;
			context.ProvideTargetProperty = "Value";
			global::Avalonia.Data.IBinding binding2 = fontFamilyResource.ProvideValue(context2);
			context.ProvideTargetProperty = null;
			fontFamilySetter.Value = binding2;
			context.PopParent();
			iSetter = setter1;
			fontFamilyStyle.Setters.Add(iSetter);
			global::Avalonia.Styling.Style style2 = fontStyle;
			global::Avalonia.Styling.Setter setter2 = new global::Avalonia.Styling.Setter();
			current = setter2;
			context.PushParent(current);
			current.Property = global::Avalonia.Controls.Primitives.TemplatedControl.FontSizeProperty;
			global::Avalonia.Styling.Setter fontSizeSetter = current;
			global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension fontSizeResource =
				new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(
					"MahApps.Sizes.Font.Content");
			global::XamlIlContext.Context<global::Avalonia.Styling.Styles> context3 = context;
			context.ProvideTargetProperty = "Value";
			global::Avalonia.Data.IBinding binding3 = fontSizeResource.ProvideValue(context3);
			context.ProvideTargetProperty = null;
			fontSizeSetter.Value = binding3;
			context.PopParent();
			iSetter = setter2;
			style2.Setters.Add(iSetter);
			// Literal values need no markup extension, and so need no push or target property.
			// Each of these setters is built with its final Value and added at once.
			global::Avalonia.Styling.Style style3 = buttonStyle;
			iSetter = new global::Avalonia.Styling.Setter
			{
				// Content is centred both horizontally and vertically inside the button, whatever
				// size the button ends up with.
				Property = global::Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty,
				Value = global::Avalonia.Layout.HorizontalAlignment.Center
			};
			style3.Setters.Add(iSetter);
			global::Avalonia.Styling.Style style4 = buttonStyle;
			iSetter = new global::Avalonia.Styling.Setter
			{
				Property = global::Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty,
				Value = global::Avalonia.Layout.VerticalAlignment.Center
			};
			style4.Setters.Add(iSetter);
			global::Avalonia.Styling.Style style5 = buttonStyle;
			iSetter = new global::Avalonia.Styling.Setter
			{
				// MinWidth and MinHeight of 5.0 keep every button at least 5 by 5 units, even when
				// its content measures smaller.
				Property = global::Avalonia.Layout.Layoutable.MinWidthProperty,
				Value = 5.0
			};
			style5.Setters.Add(iSetter);
			global::Avalonia.Styling.Style style6 = buttonStyle;
			iSetter = new global::Avalonia.Styling.Setter
			{
				Property = global::Avalonia.Layout.Layoutable.MinHeightProperty,
				Value = 5.0
			};
			style6.Setters.Add(iSetter);
			global::Avalonia.Styling.Style style7 = buttonStyle;
			iSetter = new global::Avalonia.Styling.Setter
			{
				// Focusable false keeps the button out of keyboard focus. The FocusVisual
				// rectangle's visibility is tied to the :dayfocused pseudo-class further below,
				// not to focus.
				Property = global::Avalonia.Input.InputElement.FocusableProperty,
				Value = false
			};
			style7.Setters.Add(iSetter);
			// Template setter. The ControlTemplate is pushed as a further parent inside the
			// setter, giving three nested levels (style, setter, template) that unwind in reverse
			// order.
			global::Avalonia.Styling.Setter setter3 = new global::Avalonia.Styling.Setter();
			current = setter3;
			context.PushParent(current);
			current.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
			global::Avalonia.Styling.Setter templateSetter = current;
			global::Avalonia.Markup.Xaml.Templates.ControlTemplate template =
				new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
			global::Avalonia.Markup.Xaml.Templates.ControlTemplate templateParent = template;
			context.PushParent(templateParent);
			// The template content is not built here. The builder delegate and the current context
			// are wrapped into a deferred factory, and the visual tree is created from them each
			// time the template is applied to a button. The later selectors match named elements
			// inside whatever tree this produces; a style whose type and name find no element
			// simply has no effect.
			templateParent.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(
				new Func<IServiceProvider, object>(CalendarDayButtonTemplateBuilder.Build),
				context);
			context.PopParent();
			templateSetter.Value = template;
			context.PopParent();
			iSetter = setter3;
			buttonStyle.Setters.Add(iSetter);
			// The base style is popped first, leaving only the collection on the stack, and is
			// added to the collection only once all its setters and its template are in place.
			context.PopParent();
			buttonStyles.Add(buttonStyle);
			global::Avalonia.Styling.Styles rootStyles2 = rootStyles;
			// From here on every style targets an element inside the button's template. Template()
			// crosses into the template, OfType narrows by element type, and Name picks the
			// element by name. This one matches the Rectangle named Background and hides it by
			// default.
			global::Avalonia.Styling.Style style8 = new global::Avalonia.Styling.Style
			{
				Selector = global::Avalonia.Styling.Selectors.Name(
					global::Avalonia.Styling.Selectors.OfType(
						global::Avalonia.Styling.Selectors.Template(
							global::Avalonia.Styling.Selectors.OfType(null,
								typeof(global::Avalonia.Controls.Primitives.CalendarDayButton))),
						typeof(global::Avalonia.Controls.Shapes.Rectangle)), "Background")
			};
			global::Avalonia.Styling.Style style9 = style8;
			iSetter = new global::Avalonia.Styling.Setter
			{
				Property = global::Avalonia.Visual.IsVisibleProperty,
				Value = false
			};
			style9.Setters.Add(iSetter);
			rootStyles2.Add(style8);
			global::Avalonia.Styling.Styles rootStyles3 = rootStyles;
			// Pointer-over state shows the same Background rectangle and fills it with the accent
			// brush. It is added after the default hiding style, and in Avalonia a later matching
			// style overrides an earlier one, so IsVisible true wins while the pointer is over the
			// button.
			global::Avalonia.Styling.Style style10 = new global::Avalonia.Styling.Style();
			global::Avalonia.Styling.Style stateStyle = style10;
			context.PushParent(stateStyle);
			stateStyle.Selector = global::Avalonia.Styling.Selectors.Name(
				global::Avalonia.Styling.Selectors.OfType(
					global::Avalonia.Styling.Selectors.Template(
						global::Avalonia.Styling.Selectors.Class(
							global::Avalonia.Styling.Selectors.OfType(null,
								typeof(global::Avalonia.Controls.Primitives.CalendarDayButton)), ":pointerover")),
					typeof(global::Avalonia.Controls.Shapes.Rectangle)), "Background");
			global::Avalonia.Styling.Style pointerOverStyle = stateStyle;
			global::Avalonia.Styling.Style pointerOverVisibleStyle = stateStyle;
			iSetter = new global::Avalonia.Styling.Setter
			{
				Property = global::Avalonia.Visual.IsVisibleProperty,
				Value = true
			};
			pointerOverVisibleStyle.Setters.Add(iSetter);
			// Fill comes from a dynamic resource, so this setter goes through the push and
			// target-property sequence again. The literal IsVisible setter above did not need it.
			global::Avalonia.Styling.Setter setter4 = new global::Avalonia.Styling.Setter();
			current = setter4;
			context.PushParent(current);
			current.Property = global::Avalonia.Controls.Shapes.Shape.FillProperty;
			global::Avalonia.Styling.Setter pointerOverFillSetter = current;
			global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension pointerOverFillResource =
				new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(
					"MahApps.Brushes.Accent");
			global::XamlIlContext.Context<global::Avalonia.Styling.Styles> context4 = context;
			context.ProvideTargetProperty = "Value";
			global::Avalonia.Data.IBinding binding4 = pointerOverFillResource.ProvideValue(context4);
			context.ProvideTargetProperty = null;
			pointerOverFillSetter.Value = binding4;
			context.PopParent();
			iSetter = setter4;
			pointerOverStyle.Setters.Add(iSetter);
			context.PopParent();
			rootStyles3.Add(style10);
			global::Avalonia.Styling.Styles rootStyles4 = rootStyles;
			// Pressed repeats the pointer-over pair, with the same accent key, on the same
			// rectangle, so both states look alike. Because the two styles are separate, the
			// highlight still shows when :pressed is set without :pointerover.
			global::Avalonia.Styling.Style style11 = new global::Avalonia.Styling.Style();
			stateStyle = style11;
			context.PushParent(stateStyle);
			stateStyle.Selector = global::Avalonia.Styling.Selectors.Name(
				global::Avalonia.Styling.Selectors.OfType(
					global::Avalonia.Styling.Selectors.Template(
						global::Avalonia.Styling.Selectors.Class(
							global::Avalonia.Styling.Selectors.OfType(null,
								typeof(global::Avalonia.Controls.Primitives.CalendarDayButton)), ":pressed")),
					typeof(global::Avalonia.Controls.Shapes.Rectangle)), "Background");
			global::Avalonia.Styling.Style pressedStyle = stateStyle;
			global::Avalonia.Styling.Style pressedVisibleStyle = stateStyle;
			iSetter = new global::Avalonia.Styling.Setter
			{
				Property = global::Avalonia.Visual.IsVisibleProperty,
				Value = true
			};
			pressedVisibleStyle.Setters.Add(iSetter);
			global::Avalonia.Styling.Setter setter5 = new global::Avalonia.Styling.Setter();
			current = setter5;
			context.PushParent(current);
			current.Property = global::Avalonia.Controls.Shapes.Shape.FillProperty;
			global::Avalonia.Styling.Setter pressedFillSetter = current;
			global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension pressedFillResource =
				new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(
					"MahApps.Brushes.Accent");
			global::XamlIlContext.Context<global::Avalonia.Styling.Styles> context5 = context;
			context.ProvideTargetProperty = "Value";
			global::Avalonia.Data.IBinding binding5 = pressedFillResource.ProvideValue(context5);
			context.ProvideTargetProperty = null;
			pressedFillSetter.Value = binding5;
			context.PopParent();
			iSetter = setter5;
			pressedStyle.Setters.Add(iSetter);
			context.PopParent();
			rootStyles4.Add(style11);
			global::Avalonia.Styling.Styles rootStyles5 = rootStyles;
			// Selection uses its own rectangle, SelectedBackground, hidden by default. It is
			// independent of Background, so a selected day under the pointer can show both layers
			// at once.
			global::Avalonia.Styling.Style style12 = new global::Avalonia.Styling.Style
			{
				Selector = global::Avalonia.Styling.Selectors.Name(
					global::Avalonia.Styling.Selectors.OfType(
						global::Avalonia.Styling.Selectors.Template(
							global::Avalonia.Styling.Selectors.OfType(null,
								typeof(global::Avalonia.Controls.Primitives.CalendarDayButton))),
						typeof(global::Avalonia.Controls.Shapes.Rectangle)), "SelectedBackground")
			};
			global::Avalonia.Styling.Style style13 = style12;
			iSetter = new global::Avalonia.Styling.Setter
			{
				Property = global::Avalonia.Visual.IsVisibleProperty,
				Value = false
			};
			style13.Setters.Add(iSetter);
			rootStyles5.Add(style12);
			global::Avalonia.Styling.Styles rootStyles6 = rootStyles;
			// The :selected state shows SelectedBackground and fills it with the accent brush,
			// using the same sequence as the pointer-over fill.
			global::Avalonia.Styling.Style style14 = new global::Avalonia.Styling.Style();
			stateStyle = style14;
			context.PushParent(stateStyle);
			stateStyle.Selector = global::Avalonia.Styling.Selectors.Name(
				global::Avalonia.Styling.Selectors.OfType(
					global::Avalonia.Styling.Selectors.Template(
						global::Avalonia.Styling.Selectors.Class(
							global::Avalonia.Styling.Selectors.OfType(null,
								typeof(global::Avalonia.Controls.Primitives.CalendarDayButton)), ":selected")),
					typeof(global::Avalonia.Controls.Shapes.Rectangle)), "SelectedBackground");
			global::Avalonia.Styling.Style selectedStyle = stateStyle;
			global::Avalonia.Styling.Style selectedVisibleStyle = stateStyle;
			iSetter = new global::Avalonia.Styling.Setter
			{
				Property = global::Avalonia.Visual.IsVisibleProperty,
				Value = true
			};
			selectedVisibleStyle.Setters.Add(iSetter);
			global::Avalonia.Styling.Setter setter6 = new global::Avalonia.Styling.Setter();
			current = setter6;
			context.PushParent(current);
			current.Property = global::Avalonia.Controls.Shapes.Shape.FillProperty;
			global::Avalonia.Styling.Setter selectedFillSetter = current;
			global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension selectedFillResource =
				new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(
					"MahApps.Brushes.Accent");
			global::XamlIlContext.Context<global::Avalonia.Styling.Styles> context6 = context;
			context.ProvideTargetProperty = "Value";
			global::Avalonia.Data.IBinding binding6 = selectedFillResource.ProvideValue(context6);
			context.ProvideTargetProperty = null;
			selectedFillSetter.Value = binding6;
			context.PopParent();
			iSetter = setter6;
			selectedStyle.Setters.Add(iSetter);
			context.PopParent();
			rootStyles6.Add(style14);
			global::Avalonia.Styling.Styles rootStyles7 = rootStyles;
			// Base look for the ContentControl named Content: fully opaque, with the theme
			// foreground. It has no pseudo-class and comes before the :disabled, :inactive and
			// :today content styles, so each of those overrides its own property while its state
			// is active.
			global::Avalonia.Styling.Style style15 = new global::Avalonia.Styling.Style();
			stateStyle = style15;
			context.PushParent(stateStyle);
			stateStyle.Selector = global::Avalonia.Styling.Selectors.Name(
				global::Avalonia.Styling.Selectors.OfType(
					global::Avalonia.Styling.Selectors.Template(
						global::Avalonia.Styling.Selectors.OfType(null,
							typeof(global::Avalonia.Controls.Primitives.CalendarDayButton))),
					typeof(global::Avalonia.Controls.ContentControl)), "Content");
			global::Avalonia.Styling.Style contentStyle = stateStyle;
			global::Avalonia.Styling.Style contentOpacityStyle = stateStyle;
			iSetter = new global::Avalonia.Styling.Setter
			{
				Property = global::Avalonia.Visual.OpacityProperty,
				Value = 1.0
			};
			contentOpacityStyle.Setters.Add(iSetter);
			global::Avalonia.Styling.Setter setter7 = new global::Avalonia.Styling.Setter();
			current = setter7;
			context.PushParent(current);
			current.Property = global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
			global::Avalonia.Styling.Setter contentForegroundSetter = current;
			global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension contentForegroundResource =
				new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(
					"ThemeForegroundBrush");
			global::XamlIlContext.Context<global::Avalonia.Styling.Styles> context7 = context;
			context.ProvideTargetProperty = "Value";
			global::Avalonia.Data.IBinding binding7 = contentForegroundResource.ProvideValue(context7);
			context.ProvideTargetProperty = null;
			contentForegroundSetter.Value = binding7;
			context.PopParent();
			iSetter = setter7;
			contentStyle.Setters.Add(iSetter);
			context.PopParent();
			rootStyles7.Add(style15);
			global::Avalonia.Styling.Styles rootStyles8 = rootStyles;
			// Disabled hides the Background rectangle. It is added after the pointer-over and
			// pressed styles, so it overrides their IsVisible true and a disabled button shows no
			// hover highlight. SelectedBackground is not touched here.
			global::Avalonia.Styling.Style style16 = new global::Avalonia.Styling.Style
			{
				Selector = global::Avalonia.Styling.Selectors.Name(
					global::Avalonia.Styling.Selectors.OfType(
						global::Avalonia.Styling.Selectors.Template(
							global::Avalonia.Styling.Selectors.Class(
								global::Avalonia.Styling.Selectors.OfType(null,
									typeof(global::Avalonia.Controls.Primitives.CalendarDayButton)), ":disabled")),
						typeof(global::Avalonia.Controls.Shapes.Rectangle)), "Background")
			};
			global::Avalonia.Styling.Style style17 = style16;
			iSetter = new global::Avalonia.Styling.Setter
			{
				Property = global::Avalonia.Visual.IsVisibleProperty,
				Value = false
			};
			style17.Setters.Add(iSetter);
			rootStyles8.Add(style16);
			global::Avalonia.Styling.Styles rootStyles9 = rootStyles;
			// Disabled content drops to 0.3 opacity, overriding the 1.0 from the base content
			// style. A foreground brush at full alpha is therefore drawn at 30 percent while the
			// button is disabled.
			global::Avalonia.Styling.Style disabledContentStyle = new global::Avalonia.Styling.Style
			{
				Selector = global::Avalonia.Styling.Selectors.Name(
					global::Avalonia.Styling.Selectors.OfType(
						global::Avalonia.Styling.Selectors.Template(
							global::Avalonia.Styling.Selectors.Class(
								global::Avalonia.Styling.Selectors.OfType(null,
									typeof(global::Avalonia.Controls.Primitives.CalendarDayButton)), ":disabled")),
						typeof(global::Avalonia.Controls.ContentControl)), "Content")
			};
			global::Avalonia.Styling.Style style18 = disabledContentStyle;
			iSetter = new global::Avalonia.Styling.Setter
			{
				Property = global::Avalonia.Visual.OpacityProperty,
				Value = 0.3
			};
			style18.Setters.Add(iSetter);
			rootStyles9.Add(disabledContentStyle);
			global::Avalonia.Styling.Styles rootStyles10 = rootStyles;
			// FocusVisual is hidden by default. The next style shows it only while :dayfocused is
			// set.
			global::Avalonia.Styling.Style focusVisualStyle = new global::Avalonia.Styling.Style
			{
				Selector = global::Avalonia.Styling.Selectors.Name(
					global::Avalonia.Styling.Selectors.OfType(
						global::Avalonia.Styling.Selectors.Template(
							global::Avalonia.Styling.Selectors.OfType(null,
								typeof(global::Avalonia.Controls.Primitives.CalendarDayButton))),
						typeof(global::Avalonia.Controls.Shapes.Rectangle)), "FocusVisual")
			};
			global::Avalonia.Styling.Style style19 = focusVisualStyle;
			iSetter = new global::Avalonia.Styling.Setter
			{
				Property = global::Avalonia.Visual.IsVisibleProperty,
				Value = false
			};
			style19.Setters.Add(iSetter);
			rootStyles10.Add(focusVisualStyle);
			global::Avalonia.Styling.Styles rootStyles11 = rootStyles;
			// This style comes later and matches the same rectangle, so its IsVisible true
			// replaces the default false for the focused day.
			global::Avalonia.Styling.Style dayFocusedStyle = new global::Avalonia.Styling.Style
			{
				Selector = global::Avalonia.Styling.Selectors.Name(
					global::Avalonia.Styling.Selectors.OfType(
						global::Avalonia.Styling.Selectors.Template(
							global::Avalonia.Styling.Selectors.Class(
								global::Avalonia.Styling.Selectors.OfType(null,
									typeof(global::Avalonia.Controls.Primitives.CalendarDayButton)),
								":dayfocused")), typeof(global::Avalonia.Controls.Shapes.Rectangle)), "FocusVisual")
			};
			global::Avalonia.Styling.Style style20 = dayFocusedStyle;
			iSetter = new global::Avalonia.Styling.Setter
			{
				Property = global::Avalonia.Visual.IsVisibleProperty,
				Value = true
			};
			style20.Setters.Add(iSetter);
			rootStyles11.Add(dayFocusedStyle);
			global::Avalonia.Styling.Styles rootStyles12 = rootStyles;
			// TodayBackground is hidden by default and shown for :today by the style that follows.
			global::Avalonia.Styling.Style todayBackgroundStyle = new global::Avalonia.Styling.Style
			{
				Selector = global::Avalonia.Styling.Selectors.Name(
					global::Avalonia.Styling.Selectors.OfType(
						global::Avalonia.Styling.Selectors.Template(
							global::Avalonia.Styling.Selectors.OfType(null,
								typeof(global::Avalonia.Controls.Primitives.CalendarDayButton))),
						typeof(global::Avalonia.Controls.Shapes.Rectangle)), "TodayBackground")
			};
			global::Avalonia.Styling.Style style21 = todayBackgroundStyle;
			iSetter = new global::Avalonia.Styling.Setter
			{
				Property = global::Avalonia.Visual.IsVisibleProperty,
				Value = false
			};
			style21.Setters.Add(iSetter);
			rootStyles12.Add(todayBackgroundStyle);
			global::Avalonia.Styling.Styles rootStyles13 = rootStyles;
			// While :today is set, this later style overrides the hidden default and shows
			// TodayBackground.
			global::Avalonia.Styling.Style todayStyle = new global::Avalonia.Styling.Style
			{
				Selector = global::Avalonia.Styling.Selectors.Name(
					global::Avalonia.Styling.Selectors.OfType(
						global::Avalonia.Styling.Selectors.Template(
							global::Avalonia.Styling.Selectors.Class(
								global::Avalonia.Styling.Selectors.OfType(null,
									typeof(global::Avalonia.Controls.Primitives.CalendarDayButton)), ":today")),
						typeof(global::Avalonia.Controls.Shapes.Rectangle)), "TodayBackground")
			};
			global::Avalonia.Styling.Style style22 = todayStyle;
			iSetter = new global::Avalonia.Styling.Setter
			{
				Property = global::Avalonia.Visual.IsVisibleProperty,
				Value = true
			};
			style22.Setters.Add(iSetter);
			rootStyles13.Add(todayStyle);
			global::Avalonia.Styling.Styles rootStyles14 = rootStyles;
			// Inactive days get the low-contrast foreground on their content. Both this style and
			// the :today content style set Foreground on the same element. The :today style is
			// added later, so a day that is both inactive and today gets the :today brush.
			global::Avalonia.Styling.Style inactiveStyle = new global::Avalonia.Styling.Style();
			stateStyle = inactiveStyle;
			context.PushParent(stateStyle);
			stateStyle.Selector = global::Avalonia.Styling.Selectors.Name(
				global::Avalonia.Styling.Selectors.OfType(
					global::Avalonia.Styling.Selectors.Template(
						global::Avalonia.Styling.Selectors.Class(
							global::Avalonia.Styling.Selectors.OfType(null,
								typeof(global::Avalonia.Controls.Primitives.CalendarDayButton)), ":inactive")),
					typeof(global::Avalonia.Controls.ContentControl)), "Content");
			global::Avalonia.Styling.Style style23 = stateStyle;
			global::Avalonia.Styling.Setter setter8 = new global::Avalonia.Styling.Setter();
			current = setter8;
			context.PushParent(current);
			current.Property = global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
			Setter setter9 = current;
			global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension inactiveForegroundResource =
				new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(
					"ThemeForegroundLowBrush");
			global::XamlIlContext.Context<global::Avalonia.Styling.Styles> context8 = context;
			context.ProvideTargetProperty = "Value";
			global::Avalonia.Data.IBinding binding8 = inactiveForegroundResource.ProvideValue(context8);
			context.ProvideTargetProperty = null;
			setter9.Value = binding8;
			context.PopParent();
			iSetter = setter8;
			style23.Setters.Add(iSetter);
			context.PopParent();
			rootStyles14.Add(inactiveStyle);
			global::Avalonia.Styling.Styles rootStyles15 = rootStyles;
			// Today's content foreground uses its own resource key, separate from the foreground
			// key of the base content style, and it overrides that base while :today is set.
			global::Avalonia.Styling.Style todayContentStyle = new global::Avalonia.Styling.Style();
			stateStyle = todayContentStyle;
			context.PushParent(stateStyle);
			stateStyle.Selector = global::Avalonia.Styling.Selectors.Name(
				global::Avalonia.Styling.Selectors.OfType(
					global::Avalonia.Styling.Selectors.Template(
						global::Avalonia.Styling.Selectors.Class(
							global::Avalonia.Styling.Selectors.OfType(null,
								typeof(global::Avalonia.Controls.Primitives.CalendarDayButton)), ":today")),
					typeof(global::Avalonia.Controls.ContentControl)), "Content");
			global::Avalonia.Styling.Style todayForegroundStyle = stateStyle;
			global::Avalonia.Styling.Setter setter10 = new global::Avalonia.Styling.Setter();
			current = setter10;
			context.PushParent(current);
			current.Property = global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
			global::Avalonia.Styling.Setter todayForegroundSetter = current;
			global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension todayForegroundResource =
				new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(
					"ThemeControlLowBrush");
			global::XamlIlContext.Context<global::Avalonia.Styling.Styles> context9 = context;
			context.ProvideTargetProperty = "Value";
			global::Avalonia.Data.IBinding binding9 = todayForegroundResource.ProvideValue(context9);
			context.ProvideTargetProperty = null;
			todayForegroundSetter.Value = binding9;
			context.PopParent();
			iSetter = setter10;
			todayForegroundStyle.Setters.Add(iSetter);
			context.PopParent();
			rootStyles15.Add(todayContentStyle);
			global::Avalonia.Styling.Styles rootStyles16 = rootStyles;
			// BlackoutVisual is a Path set to opacity 0.0 rather than hidden through IsVisible, so
			// it stays in the layout. The next style raises it to 0.3 for :blackout days, meaning
			// only its opacity changes between states.
			global::Avalonia.Styling.Style style24 = new global::Avalonia.Styling.Style
			{
				Selector = global::Avalonia.Styling.Selectors.Name(
					global::Avalonia.Styling.Selectors.OfType(
						global::Avalonia.Styling.Selectors.Template(
							global::Avalonia.Styling.Selectors.OfType(null,
								typeof(global::Avalonia.Controls.Primitives.CalendarDayButton))),
						typeof(global::Avalonia.Controls.Shapes.Path)), "BlackoutVisual")
			};
			global::Avalonia.Styling.Style style25 = style24;
			iSetter = new global::Avalonia.Styling.Setter
			{
				Property = global::Avalonia.Visual.OpacityProperty,
				Value = 0.0
			};
			style25.Setters.Add(iSetter);
			rootStyles16.Add(style24);
			// This style is built in one object initializer, with its setter in a collection
			// initializer. No markup extension is involved, so no context push is needed.
			rootStyles.Add(new global::Avalonia.Styling.Style
			{
				Selector = global::Avalonia.Styling.Selectors.Name(
					global::Avalonia.Styling.Selectors.OfType(
						global::Avalonia.Styling.Selectors.Template(
							global::Avalonia.Styling.Selectors.Class(
								global::Avalonia.Styling.Selectors.OfType(null,
									typeof(global::Avalonia.Controls.Primitives.CalendarDayButton)), ":blackout")),
						typeof(global::Avalonia.Controls.Shapes.Path)), "BlackoutVisual"),
				Setters =
				{
					new global::Avalonia.Styling.Setter
					{
						Property = global::Avalonia.Visual.OpacityProperty,
						Value = 0.3
					}
				}
			});
			// Pops the collection pushed at the start. Every push above has been matched, so the
			// context's parent stack is empty again.
			context.PopParent();
			// A name scope is attached only when the root is a StyledElement. In either case the
			// context's scope is completed next.
			if ((object)root is global::Avalonia.StyledElement styledElement)
				global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
			// Completing the name scope marks it as finished, so no further names are registered
			// in it after population.
			context.AvaloniaNameScope.Complete();
		}

		/// <summary>
		/// Creates an empty Styles collection and fills it through PopulateCalendarDayButtonStyles.
		/// The result holds only these styles, in the order they were added, with the base
		/// CalendarDayButton style first.
		/// </summary>
		public static global::Avalonia.Styling.Styles CreateCalendarDayButtonStyles(global::System.IServiceProvider serviceProvider)
		{
			global::Avalonia.Styling.Styles styles = new global::Avalonia.Styling.Styles();
			PopulateCalendarDayButtonStyles(serviceProvider, styles);
			return styles;
		}
	}
}
