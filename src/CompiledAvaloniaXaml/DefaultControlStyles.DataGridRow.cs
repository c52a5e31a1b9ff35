/*
 * Fills an Avalonia Styles collection with the look of data grid rows, row headers and the row
 * header resize gripper, and also offers factory methods that return a new filled collection.
 * PopulateDataGridRowStyles builds each Style in turn, adds its setters, and appends it to the
 * collection. A XamlIlContext carries the service provider, the root object and a stack of parent
 * objects; every Push must be matched by a Pop so dynamic resources and deferred templates see the
 * right parent. Style order matters: for equally specific selectors the later style wins, so the
 * disabled and inactive selection colours come after the plain selection colours.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    internal partial class DefaultControlStyles
    {
        /// <summary>
        /// Requires a non-null Styles target, which is used both as the context root and as the
        /// bottom of the parent stack; styles are appended, so calling this twice on one collection
        /// adds every style twice.
        /// </summary>
        public static void PopulateDataGridRowStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // The context takes the namespace info object and a base resource URI, and exposes the
            // root both as RootObject and as IntermediateRoot so lookups from nested setters can
            // reach the collection.
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { DataGridRowNamespaceInfo.Singleton, }, "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/Controls.DataGridRow.xaml") { RootObject = styles, IntermediateRoot = styles };
            context.PushParent(styles);
            // These locals are reused by every block below; each block overwrites them before use,
            // so no value carries from one style to the next.
            Style style;
            Setter setter;
            DynamicResourceExtension resource;
            IBinding binding;
            ControlTemplate template;

            style = new Style();
            context.PushParent(style);
            // Matches Thumb controls that carry the RowHeaderGripper class, not every Thumb.
            style.Selector = Selectors.Class(Selectors.OfType(null, typeof(Thumb)), "RowHeaderGripper");
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.BackgroundProperty;
            // A dynamic resource binding follows the named brush if the resource changes later,
            // unlike a value looked up once.
            resource = new DynamicResourceExtension("MahApps.Brushes.Gray5");
            // ProvideTargetProperty tells the extension it is filling the setter's Value; it is
            // reset to null right after so a later provide call does not see a stale target.
            context.ProvideTargetProperty = "Value";
            binding = resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            setter.Value = binding;
            context.PopParent();
            style.Setters.Add(setter);
            // The literal is 6d because HeightProperty holds a double; a boxed int would not match
            // the property type.
            style.Setters.Add(new Setter { Property = Layoutable.HeightProperty, Value = 6d });
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.TemplateProperty;
            template = new ControlTemplate();
            context.PushParent(template);
            // The template body is not built here: the builder is wrapped so it runs each time the
            // template is applied to a control, with the current context captured for resource and
            // parent lookups.
            template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(RowHeaderGripperTemplate.Build), context);
            context.PopParent();
            setter.Value = template;
            context.PopParent();
            style.Setters.Add(setter);
            // Pops the style pushed above, leaving the collection on top of the parent stack again
            // before the next style starts.
            context.PopParent();
            styles.Add(style);

            style = new Style();
            context.PushParent(style);
            style.Selector = Selectors.OfType(null, typeof(DataGridRowHeader));
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.BackgroundProperty;
            // The brush is converted from its text name with the invariant culture, so the result
            // does not depend on the user's locale.
            setter.Value = new BrushConverter().ConvertFrom(context, CultureInfo.InvariantCulture, "Transparent");
            context.PopParent();
            style.Setters.Add(setter);
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.BorderBrushProperty;
            resource = new DynamicResourceExtension("MahApps.Brushes.Gray5");
            context.ProvideTargetProperty = "Value";
            binding = resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            setter.Value = binding;
            context.PopParent();
            style.Setters.Add(setter);
            // Thickness text is left, top, right, bottom, so "0 0 1 0" draws only a 1-unit right
            // border between the header and the row cells.
            style.Setters.Add(new Setter { Property = TemplatedControl.BorderThicknessProperty, Value = Thickness.Parse("0 0 1 0") });
            style.Setters.Add(new Setter { Property = ContentControl.HorizontalContentAlignmentProperty, Value = HorizontalAlignment.Stretch });
            style.Setters.Add(new Setter { Property = Layoutable.MarginProperty, Value = Thickness.Parse("0") });
            style.Setters.Add(new Setter { Property = ContentControl.VerticalContentAlignmentProperty, Value = VerticalAlignment.Center });
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.TemplateProperty;
            template = new ControlTemplate();
            context.PushParent(template);
            template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(RowHeaderTemplate.Build), context);
            context.PopParent();
            setter.Value = template;
            context.PopParent();
            style.Setters.Add(setter);
            context.PopParent();
            styles.Add(style);

            style = new Style();
            context.PushParent(style);
            // Comes after the plain row header style, so when the pointer is over a header, this
            // background replaces the transparent one.
            style.Selector = Selectors.Class(Selectors.OfType(null, typeof(DataGridRowHeader)), ":pointerover");
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.BackgroundProperty;
            resource = new DynamicResourceExtension("MahApps.Brushes.Accent3");
            context.ProvideTargetProperty = "Value";
            binding = resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            setter.Value = binding;
            context.PopParent();
            style.Setters.Add(setter);
            context.PopParent();
            styles.Add(style);

            // Headers with the Azure class drop the right border set by the general header style;
            // no parent push is needed because no setter uses a dynamic resource.
            style = new Style { Selector = Selectors.Class(Selectors.OfType(null, typeof(DataGridRowHeader)), "Azure") };
            style.Setters.Add(new Setter { Property = TemplatedControl.BorderThicknessProperty, Value = Thickness.Parse("0") });
            styles.Add(style);

            style = new Style { Selector = Selectors.OfType(null, typeof(DataGridRow)) };
            style.Setters.Add(new Setter { Property = Layoutable.MarginProperty, Value = Thickness.Parse("0 0 0 0") });
            styles.Add(style);

            style = new Style();
            context.PushParent(style);
            // Selected rows get the highlight brushes for background, border and text.
            style.Selector = Selectors.Class(Selectors.OfType(null, typeof(DataGridRow)), ":selected");
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.BackgroundProperty;
            resource = new DynamicResourceExtension("MahApps.Brushes.DataGrid.Highlight");
            context.ProvideTargetProperty = "Value";
            binding = resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            setter.Value = binding;
            context.PopParent();
            style.Setters.Add(setter);
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.BorderBrushProperty;
            resource = new DynamicResourceExtension("MahApps.Brushes.DataGrid.Highlight");
            context.ProvideTargetProperty = "Value";
            binding = resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            setter.Value = binding;
            context.PopParent();
            style.Setters.Add(setter);
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.ForegroundProperty;
            resource = new DynamicResourceExtension("MahApps.Brushes.DataGrid.HighlightText");
            context.ProvideTargetProperty = "Value";
            binding = resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            setter.Value = binding;
            context.PopParent();
            style.Setters.Add(setter);
            context.PopParent();
            styles.Add(style);

            style = new Style();
            context.PushParent(style);
            // Reads as DataGridRow:selected under a DataGrid that is not :focus-within; placed
            // after the plain selected style, so when focus leaves the grid, the inactive
            // selection colours override the active ones.
            style.Selector = Selectors.Class(Selectors.OfType(Selectors.Descendant(Selectors.Not(Selectors.OfType(null, typeof(DataGrid)), Selectors.Class(null, ":focus-within"))), typeof(DataGridRow)), ":selected");
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.BackgroundProperty;
            resource = new DynamicResourceExtension("MahApps.Brushes.DataGrid.InactiveSelectionHighlight");
            context.ProvideTargetProperty = "Value";
            binding = resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            setter.Value = binding;
            context.PopParent();
            style.Setters.Add(setter);
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.BorderBrushProperty;
            resource = new DynamicResourceExtension("MahApps.Brushes.DataGrid.InactiveSelectionHighlight");
            context.ProvideTargetProperty = "Value";
            binding = resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            setter.Value = binding;
            context.PopParent();
            style.Setters.Add(setter);
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.ForegroundProperty;
            resource = new DynamicResourceExtension("MahApps.Brushes.DataGrid.InactiveSelectionHighlightText");
            context.ProvideTargetProperty = "Value";
            binding = resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            setter.Value = binding;
            context.PopParent();
            style.Setters.Add(setter);
            context.PopParent();
            styles.Add(style);

            style = new Style();
            context.PushParent(style);
            // The hover style follows both selection styles, so a selected row under the pointer
            // shows the hover background and border, while its foreground still comes from the
            // selection style.
            style.Selector = Selectors.Class(Selectors.OfType(null, typeof(DataGridRow)), ":pointerover");
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.BackgroundProperty;
            resource = new DynamicResourceExtension("MahApps.Brushes.DataGrid.MouseOverHighlight");
            context.ProvideTargetProperty = "Value";
            binding = resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            setter.Value = binding;
            context.PopParent();
            style.Setters.Add(setter);
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.BorderBrushProperty;
            resource = new DynamicResourceExtension("MahApps.Brushes.DataGrid.MouseOverHighlight");
            context.ProvideTargetProperty = "Value";
            binding = resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            setter.Value = binding;
            context.PopParent();
            style.Setters.Add(setter);
            context.PopParent();
            styles.Add(style);

            style = new Style();
            context.PushParent(style);
            // Only the foreground changes for disabled rows; background and border still come from
            // the earlier styles that match.
            style.Selector = Selectors.Class(Selectors.OfType(null, typeof(DataGridRow)), ":disabled");
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.ForegroundProperty;
            resource = new DynamicResourceExtension("MahApps.Brushes.DarkIdealForegroundDisabled");
            context.ProvideTargetProperty = "Value";
            binding = resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            setter.Value = binding;
            context.PopParent();
            style.Setters.Add(setter);
            context.PopParent();
            styles.Add(style);

            style = new Style();
            context.PushParent(style);
            // Chains two pseudo-classes, so it matches only rows that are both disabled and
            // selected; being last of the row state styles, its brushes win over the selected and
            // hover ones.
            style.Selector = Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(DataGridRow)), ":disabled"), ":selected");
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.BackgroundProperty;
            resource = new DynamicResourceExtension("MahApps.Brushes.DataGrid.DisabledHighlight");
            context.ProvideTargetProperty = "Value";
            binding = resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            setter.Value = binding;
            context.PopParent();
            style.Setters.Add(setter);
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.BorderBrushProperty;
            resource = new DynamicResourceExtension("MahApps.Brushes.DataGrid.DisabledHighlight");
            context.ProvideTargetProperty = "Value";
            binding = resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            setter.Value = binding;
            context.PopParent();
            style.Setters.Add(setter);
            setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.ForegroundProperty;
            resource = new DynamicResourceExtension("MahApps.Brushes.DataGrid.HighlightText");
            context.ProvideTargetProperty = "Value";
            binding = resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            setter.Value = binding;
            context.PopParent();
            style.Setters.Add(setter);
            context.PopParent();
            styles.Add(style);

            // Rows with the Azure class match this style, but it adds no setters, so they keep
            // every value from the styles above.
            styles.Add(new Style { Selector = Selectors.Class(Selectors.OfType(null, typeof(DataGridRow)), "Azure") });

            style = new Style { Selector = Selectors.Class(Selectors.OfType(null, typeof(DataGridRow)), "AzureWithMargin") };
            // Bottom value 1 leaves a 1-unit gap under each row that carries the AzureWithMargin
            // class, overriding the zero margin set for all rows.
            style.Setters.Add(new Setter { Property = Layoutable.MarginProperty, Value = Thickness.Parse("0 0 0 1") });
            styles.Add(style);

            // Pops the collection itself, leaving the parent stack empty as it was right after the
            // context was created.
            context.PopParent();
            // The name scope is attached only when the root is a StyledElement; in either case the
            // scope is then marked complete, so no further names are expected.
            if ((object)styles is StyledElement styledElement)
                NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Returns a new collection holding exactly the row styles added above.
        /// </summary>
        public static Styles CreateDataGridRowStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateDataGridRowStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Returns a new collection filled through PopulateGroupBoxStyles.
        /// </summary>
        public static Styles CreateStylesViaPopulate(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateGroupBoxStyles(serviceProvider, styles);
            return styles;
        }
    }
}
