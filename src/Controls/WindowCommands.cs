/*
 * Hosts title-bar command items, wrapping each item that is not already a WindowCommandsItem in
 * one and giving that container a back-reference to this control. Whatever Classes collection a
 * style assigns to ClassesProperty is copied into the control's own style classes. On each change
 * the previously copied set is replaced.
 */
using Avalonia.Controls;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>The commands of a window's title bar. Its Classes property (styles set it to LightClasses or
    /// DarkClasses) is applied to its style classes, which choose the Light or Dark template; its items are
    /// shown in WindowCommandsItem containers.</summary>
    public class WindowCommands : ItemsControl
    {
        public static readonly StyledProperty<bool> ShowTitleBarProperty =
            AvaloniaProperty.Register<WindowCommands, bool>(nameof(ShowTitleBar));

        /// <summary>
        /// DarkClasses and LightClasses only hold class sets. They reach the style classes only
        /// when a style copies one of them into ClassesProperty.
        /// </summary>
        public static readonly StyledProperty<Classes> DarkClassesProperty =
            AvaloniaProperty.Register<WindowCommands, Classes>(nameof(DarkClasses));

        public static readonly StyledProperty<Classes> LightClassesProperty =
            AvaloniaProperty.Register<WindowCommands, Classes>(nameof(LightClasses));

        /// <summary>
        /// Registered under the name Classes with no CLR wrapper. The Classes used in
        /// OnPropertyChanged is the inherited style-class collection, not this property.
        /// </summary>
        public static readonly StyledProperty<Classes> ClassesProperty =
            AvaloniaProperty.Register<WindowCommands, Classes>("Classes");

        public static readonly StyledProperty<MetroWindow> ParentWindowProperty =
            AvaloniaProperty.Register<WindowCommands, MetroWindow>(nameof(ParentWindow));

        public bool ShowTitleBar
        {
            get => GetValue(ShowTitleBarProperty);
            set => SetValue(ShowTitleBarProperty, value);
        }

        public Classes DarkClasses
        {
            get => GetValue(DarkClassesProperty);
            set => SetValue(DarkClassesProperty, value);
        }

        public Classes LightClasses
        {
            get => GetValue(LightClassesProperty);
            set => SetValue(LightClassesProperty, value);
        }

        public MetroWindow ParentWindow
        {
            get => GetValue(ParentWindowProperty);
            set => SetValue(ParentWindowProperty, value);
        }

        protected override bool NeedsContainerOverride(object item, int index, out object recycleKey)
        {
            // An item that already is a WindowCommandsItem serves as its own container. Any other
            // item gets a new one from CreateContainerForItemOverride.
            return NeedsContainer<WindowCommandsItem>(item, out recycleKey);
        }

        protected override Control CreateContainerForItemOverride(object item, int index, object recycleKey)
        {
            return new WindowCommandsItem();
        }

        protected override void PrepareContainerForItemOverride(Control container, object item, int index)
        {
            base.PrepareContainerForItemOverride(container, item, index);
            // Runs after base preparation, and gives each container a back-reference to this
            // control through its ParentWindowCommands property.
            if (container is WindowCommandsItem commandsItem)
                commandsItem.ParentWindowCommands = this;
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (change.Property != ClassesProperty)
                return;
            // The previous set is removed before the new one is added, so switching from {light}
            // to {dark} leaves only dark applied. A null new value only clears the old set.
            if (change.OldValue is Classes applied)
                Classes.RemoveAll(applied);
            if (change.NewValue is Classes classes)
                Classes.AddRange(classes);
        }
    }
}
