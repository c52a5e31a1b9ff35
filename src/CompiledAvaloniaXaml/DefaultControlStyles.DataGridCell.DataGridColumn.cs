/*
 * Builds the default Avalonia styles for DataGridCell and for DataGrid column headers and their
 * resize grippers, in code that mirrors two XAML resource files. Each Populate method creates a
 * XAML runtime context tied to its source URI, pushes the target Styles as the root parent, adds
 * one Style per selector, then pops the root and completes the name scope. Local helpers push each
 * new Setter or template onto the context's parent stack before resolving values and pop it
 * afterwards, so the stack stays balanced. The Create methods only allocate a fresh Styles
 * collection and hand it to a Populate method.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Input;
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
        /// Returns a new collection filled by PopulateContentControlStyles with the same service
        /// provider.
        /// </summary>
        public static Styles CreateContentControlStyles(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();
            PopulateContentControlStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Fills the collection from PopulateDataGridColumnStyles, so its styles match those
        /// returned by CreateDataGridColumnStyles.
        /// </summary>
        public static Styles CreateDefaultHeaderStyles(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();
            PopulateDataGridColumnStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Appends the cell styles to the supplied collection in a fixed order. Where several added
        /// styles match one cell and set the same property, the one added later takes precedence,
        /// so the order of the Add calls matters.
        /// </summary>
        public static void PopulateDataGridCellStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // The context carries the service provider, the namespace info object and the base URI
            // that resource and template resolution work against for the whole method.
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { DataGridCellNamespaceInfo.Singleton },
                "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/Controls.DataGridCell.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            // The collection stays on the parent stack as the bottom entry until the final
            // PopParent, so every nested push in this method must be matched by a pop.
            context.PushParent(styles);

            // Creates a setter whose value is a dynamic resource reference. ProvideTargetProperty
            // is set to "Value" only while the extension resolves and is cleared afterwards, so
            // later calls on the shared context do not see a stale target.
            Setter ResourceSetter(AvaloniaProperty property, string resourceKey)
            {
                var setter = new Setter();
                context.PushParent(setter);
                setter.Property = property;
                context.ProvideTargetProperty = "Value";
                setter.Value = new DynamicResourceExtension(resourceKey).ProvideValue(context);
                context.ProvideTargetProperty = null;
                context.PopParent();
                return setter;
            }

            // Creates a setter with a Transparent brush parsed by BrushConverter using the
            // invariant culture, so the result does not depend on the current UI culture.
            Setter TransparentSetter(AvaloniaProperty property)
            {
                var setter = new Setter();
                context.PushParent(setter);
                setter.Property = property;
                setter.Value = new BrushConverter().ConvertFrom(context, CultureInfo.InvariantCulture, "Transparent") as IBrush;
                context.PopParent();
                return setter;
            }

            // Wraps one dynamic-resource setter in a style with the given selector. Each state
            // style below sets a single brush property this way.
            Style StateStyle(Selector selector, AvaloniaProperty property, string resourceKey)
            {
                var style = new Style();
                context.PushParent(style);
                style.Selector = selector;
                style.Setters.Add(ResourceSetter(property, resourceKey));
                context.PopParent();
                return style;
            }

            var cellStyle = new Style();
            context.PushParent(cellStyle);
            // Base style for every DataGridCell: transparent background and border, stretched
            // horizontal content, zero padding, vertically centred content, and the cell template.
            cellStyle.Selector = Selectors.OfType(null, typeof(DataGridCell));
            cellStyle.Setters.Add(TransparentSetter(TemplatedControl.BackgroundProperty));
            cellStyle.Setters.Add(TransparentSetter(TemplatedControl.BorderBrushProperty));
            cellStyle.Setters.Add(new Setter
            {
                Property = ContentControl.HorizontalContentAlignmentProperty,
                Value = HorizontalAlignment.Stretch,
            });
            cellStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.PaddingProperty,
                Value = Thickness.Parse("0"),
            });
            cellStyle.Setters.Add(new Setter
            {
                Property = ContentControl.VerticalContentAlignmentProperty,
                Value = VerticalAlignment.Center,
            });
            // The template content is not built here; the deferred factory calls
            // CellTemplateBuilder.Build with the captured context whenever the template is applied
            // to a cell.
            cellStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.TemplateProperty,
                Value = new ControlTemplate
                {
                    Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(
                        new Func<IServiceProvider, object>(CellTemplateBuilder.Build), context)
                },
            });
            context.PopParent();
            styles.Add(cellStyle);

            // A selected cell gets the highlight foreground brush.
            styles.Add(StateStyle(
                Selectors.Class(Selectors.OfType(null, typeof(DataGridCell)), ":selected"),
                TemplatedControl.ForegroundProperty,
                "MahApps.Brushes.DataGrid.HighlightText"));

            // This selector matches a selected cell that is a descendant of a DataGrid without
            // :focus-within. Added after the plain :selected style, it overrides that foreground
            // with the inactive-selection brush once focus leaves the grid.
            styles.Add(StateStyle(
                Selectors.Class(Selectors.OfType(Selectors.Descendant(Selectors.Not(Selectors.OfType(null, typeof(DataGrid)), Selectors.Class(null, ":focus-within"))), typeof(DataGridCell)), ":selected"),
                TemplatedControl.ForegroundProperty,
                "MahApps.Brushes.DataGrid.InactiveSelectionHighlightText"));

            // Pointer-over sets both background and border to the same brush resource, so the
            // cell's border does not show as a separate edge while hovered.
            var pointerOverStyle = new Style();
            context.PushParent(pointerOverStyle);
            pointerOverStyle.Selector = Selectors.Class(Selectors.OfType(null, typeof(DataGridCell)), ":pointerover");
            pointerOverStyle.Setters.Add(ResourceSetter(TemplatedControl.BackgroundProperty, "MahApps.Brushes.DataGrid.MouseOverHighlight"));
            pointerOverStyle.Setters.Add(ResourceSetter(TemplatedControl.BorderBrushProperty, "MahApps.Brushes.DataGrid.MouseOverHighlight"));
            context.PopParent();
            styles.Add(pointerOverStyle);

            // A disabled cell uses the disabled foreground brush.
            styles.Add(StateStyle(
                Selectors.Class(Selectors.OfType(null, typeof(DataGridCell)), ":disabled"),
                TemplatedControl.ForegroundProperty,
                "MahApps.Brushes.DarkIdealForegroundDisabled"));

            // Matches cells that are both disabled and selected. Because it comes after the
            // disabled style, the highlight foreground wins over the disabled one for such cells.
            styles.Add(StateStyle(
                Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(DataGridCell)), ":disabled"), ":selected"),
                TemplatedControl.ForegroundProperty,
                "MahApps.Brushes.DataGrid.HighlightText"));

            // Applies to cells carrying the style class "Azure": zero border thickness and a
            // separate template built by CellSelectedTemplateBuilder.Build. Being added after the
            // base cell style, its template replaces the base template for those cells.
            var azureStyle = new Style
            {
                Selector = Selectors.Class(Selectors.OfType(null, typeof(DataGridCell)), "Azure"),
            };
            azureStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.BorderThicknessProperty,
                Value = Thickness.Parse("0"),
            });
            azureStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.TemplateProperty,
                Value = new ControlTemplate
                {
                    Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(
                        new Func<IServiceProvider, object>(CellSelectedTemplateBuilder.Build), context)
                },
            });
            styles.Add(azureStyle);

            // Pops the root collection pushed at the start, leaving the stack empty before the
            // name scope is completed.
            context.PopParent();
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Returns a new collection holding all cell styles from PopulateDataGridCellStyles.
        /// </summary>
        public static Styles CreateDataGridCellStyles(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();
            PopulateDataGridCellStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Appends styles for the header gripper Thumb, the DataGridColumnHeader, its two
        /// sort-arrow states and the Azure header class, using the same push and pop discipline as
        /// the cell method.
        /// </summary>
        public static void PopulateDataGridColumnStyles(IServiceProvider serviceProvider, Styles styles)
        {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { DataGridColumnNamespaceInfo.Singleton },
                "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/Controls.DataGridColumn.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            // Same dynamic-resource setter as in the cell method, bound to this method's own
            // context.
            Setter ResourceSetter(AvaloniaProperty property, string resourceKey)
            {
                var setter = new Setter();
                context.PushParent(setter);
                setter.Property = property;
                context.ProvideTargetProperty = "Value";
                setter.Value = new DynamicResourceExtension(resourceKey).ProvideValue(context);
                context.ProvideTargetProperty = null;
                context.PopParent();
                return setter;
            }

            // Builds a Template setter whose ControlTemplate content is produced lazily by the
            // given builder. The template is pushed as parent while the deferred factory captures
            // the context, then popped before it becomes the setter's value.
            Setter TemplateSetter(Func<IServiceProvider, object> build)
            {
                var setter = new Setter();
                context.PushParent(setter);
                setter.Property = TemplatedControl.TemplateProperty;
                var template = new ControlTemplate();
                context.PushParent(template);
                template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(build, context);
                context.PopParent();
                setter.Value = template;
                context.PopParent();
                return setter;
            }

            var gripperStyle = new Style();
            context.PushParent(gripperStyle);
            // Matches Thumb controls with the style class "ColumnHeaderGripper": Gray5 background,
            // fixed width of 8, and the gripper template.
            gripperStyle.Selector = Selectors.Class(Selectors.OfType(null, typeof(Thumb)), "ColumnHeaderGripper");
            gripperStyle.Setters.Add(ResourceSetter(TemplatedControl.BackgroundProperty, "MahApps.Brushes.Gray5"));
            gripperStyle.Setters.Add(new Setter
            {
                Property = Layoutable.WidthProperty,
                Value = 8d,
            });
            gripperStyle.Setters.Add(TemplateSetter(new Func<IServiceProvider, object>(ColumnHeaderGripperTemplateBuilder.Build)));
            context.PopParent();
            styles.Add(gripperStyle);

            var headerStyle = new Style();
            context.PushParent(headerStyle);
            // Base header style. Thickness "0 0 0 3" is left, top, right, bottom, so only a 3-unit
            // bottom border is drawn in the Gray5 brush.
            headerStyle.Selector = Selectors.OfType(null, typeof(DataGridColumnHeader));
            headerStyle.Setters.Add(ResourceSetter(TemplatedControl.BackgroundProperty, "MahApps.Brushes.White"));
            headerStyle.Setters.Add(ResourceSetter(TemplatedControl.BorderBrushProperty, "MahApps.Brushes.Gray5"));
            headerStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.BorderThicknessProperty,
                Value = Thickness.Parse("0 0 0 3"),
            });
            // Cursor.Parse("Hand") gives the hand cursor over the whole header.
            headerStyle.Setters.Add(new Setter
            {
                Property = InputElement.CursorProperty,
                Value = Cursor.Parse("Hand"),
            });
            headerStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.FontWeightProperty,
                Value = FontWeight.SemiBold,
            });
            headerStyle.Setters.Add(ResourceSetter(TemplatedControl.ForegroundProperty, "MahApps.Brushes.Black"));
            headerStyle.Setters.Add(new Setter
            {
                Property = ContentControl.HorizontalContentAlignmentProperty,
                Value = HorizontalAlignment.Left,
            });
            headerStyle.Setters.Add(new Setter
            {
                Property = Layoutable.MarginProperty,
                Value = Thickness.Parse("0"),
            });
            headerStyle.Setters.Add(new Setter
            {
                Property = Layoutable.MinHeightProperty,
                Value = 25d,
            });
            // MinWidth 0 with MinHeight 25 lets the column shrink fully in width while keeping a
            // usable header height.
            headerStyle.Setters.Add(new Setter
            {
                Property = Layoutable.MinWidthProperty,
                Value = 0d,
            });
            // Padding "10 0 4 0" puts 10 units before the content and 4 after it, with no vertical
            // padding.
            headerStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.PaddingProperty,
                Value = Thickness.Parse("10 0 4 0"),
            });
            headerStyle.Setters.Add(new Setter
            {
                Property = ContentControl.VerticalContentAlignmentProperty,
                Value = VerticalAlignment.Center,
            });
            headerStyle.Setters.Add(TemplateSetter(new Func<IServiceProvider, object>(ColumnHeaderTemplateBuilder.Build)));
            context.PopParent();
            styles.Add(headerStyle);

            // Targets the Path named SortArrow inside the header's own template while the header
            // has the :sortascending pseudo-class, giving it the ascending geometry and making it
            // visible.
            var sortAscendingStyle = new Style
            {
                Selector = Selectors.Name(
                    Selectors.OfType(
                        Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(DataGridColumnHeader)), ":sortascending")),
                        typeof(Path)),
                    "SortArrow"),
            };
            sortAscendingStyle.Setters.Add(new Setter
            {
                Property = Path.DataProperty,
                Value = Geometry.Parse("F1 M 34,57L 42,57L 42,32.25L 52,42.25L 52,31.75L 38,17.75L 24,31.75L 24,42.25L 34,32.25L 34,57 Z "),
            });
            sortAscendingStyle.Setters.Add(new Setter
            {
                Property = Visual.IsVisibleProperty,
                Value = true,
            });
            styles.Add(sortAscendingStyle);

            // The descending counterpart uses a separate geometry and adds a right margin of 8 ("0
            // 0 8 0"), which the ascending style does not set.
            var sortDescendingStyle = new Style
            {
                Selector = Selectors.Name(
                    Selectors.OfType(
                        Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(DataGridColumnHeader)), ":sortdescending")),
                        typeof(Path)),
                    "SortArrow"),
            };
            sortDescendingStyle.Setters.Add(new Setter
            {
                Property = Path.DataProperty,
                Value = Geometry.Parse("F1 M 42,19.0002L 34,19.0002L 34,43.7502L 24,33.7502L 24,44.2502L 38,58.2502L 52,44.2502L 52,33.7502L 42,43.7502L 42,19.0002 Z "),
            });
            sortDescendingStyle.Setters.Add(new Setter
            {
                Property = Layoutable.MarginProperty,
                Value = Thickness.Parse("0 0 8 0"),
            });
            sortDescendingStyle.Setters.Add(new Setter
            {
                Property = Visual.IsVisibleProperty,
                Value = true,
            });
            styles.Add(sortDescendingStyle);

            // Headers with the class "Azure" get a 10-unit bottom margin, overriding the zero
            // margin of the base header style because this style is added later.
            var azureStyle = new Style
            {
                Selector = Selectors.Class(Selectors.OfType(null, typeof(DataGridColumnHeader)), "Azure"),
            };
            azureStyle.Setters.Add(new Setter
            {
                Property = Layoutable.MarginProperty,
                Value = Thickness.Parse("0 0 0 10"),
            });
            styles.Add(azureStyle);

            // Balances the initial PushParent of the collection before the name scope is
            // completed.
            context.PopParent();
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Returns a new collection filled by PopulateDataGridColumnStyles.
        /// </summary>
        public static Styles CreateDataGridColumnStyles(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();
            PopulateDataGridColumnStyles(serviceProvider, styles);
            return styles;
        }
    }
}
