/*
 * Wires the Min, Max and Close buttons found in its template so that a click minimises, maximises
 * or restores, or closes the Window at the top of its visual tree, looked up afresh at each click.
 * While attached to a visual tree it also subscribes to that window's WindowState and copies each
 * value into its own. OnApplyTemplate hooks the buttons whenever a template is applied, and the
 * attach and detach overrides start and end the subscription.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Interactivity;
using Avalonia.Reactive;
using Avalonia.Styling;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>The minimise, maximise/restore and close buttons of a window: its template's PART_Min, PART_Max and
    /// PART_Close act on the window it is in, and its WindowState follows that window's.</summary>
    public class WindowButtonCommands : ContentControl
    {
        /// <summary>
        /// The six Style values, a dark and a light one for each button, are only held here. This
        /// class never applies them to the buttons.
        /// </summary>
        public static readonly StyledProperty<Style> DarkCloseButtonStyleProperty =
            AvaloniaProperty.Register<WindowButtonCommands, Style>(nameof(DarkCloseButtonStyle));

        public static readonly StyledProperty<Style> DarkMaxButtonStyleProperty =
            AvaloniaProperty.Register<WindowButtonCommands, Style>(nameof(DarkMaxButtonStyle));

        public static readonly StyledProperty<Style> DarkMinButtonStyleProperty =
            AvaloniaProperty.Register<WindowButtonCommands, Style>(nameof(DarkMinButtonStyle));

        public static readonly StyledProperty<Style> LightCloseButtonStyleProperty =
            AvaloniaProperty.Register<WindowButtonCommands, Style>(nameof(LightCloseButtonStyle));

        public static readonly StyledProperty<Style> LightMaxButtonStyleProperty =
            AvaloniaProperty.Register<WindowButtonCommands, Style>(nameof(LightMaxButtonStyle));

        public static readonly StyledProperty<Style> LightMinButtonStyleProperty =
            AvaloniaProperty.Register<WindowButtonCommands, Style>(nameof(LightMinButtonStyle));

        /// <summary>
        /// IsCloseButtonEnabled and IsCloseButtonEnabledWithDialog start true and IsAnyDialogOpen
        /// starts false. The close click handler reads none of them, so any effect they have comes
        /// from the template or style.
        /// </summary>
        public static readonly StyledProperty<bool> IsCloseButtonEnabledProperty =
            AvaloniaProperty.Register<WindowButtonCommands, bool>(nameof(IsCloseButtonEnabled), true);

        public static readonly StyledProperty<bool> IsAnyDialogOpenProperty =
            AvaloniaProperty.Register<WindowButtonCommands, bool>(nameof(IsAnyDialogOpen));

        public static readonly StyledProperty<bool> IsCloseButtonEnabledWithDialogProperty =
            AvaloniaProperty.Register<WindowButtonCommands, bool>(nameof(IsCloseButtonEnabledWithDialog), true);

        public static readonly StyledProperty<WindowState> WindowStateProperty =
            AvaloniaProperty.Register<WindowButtonCommands, WindowState>(nameof(WindowState));

        public Style DarkCloseButtonStyle
        {
            get => GetValue(DarkCloseButtonStyleProperty);
            set => SetValue(DarkCloseButtonStyleProperty, value);
        }

        public Style DarkMaxButtonStyle
        {
            get => GetValue(DarkMaxButtonStyleProperty);
            set => SetValue(DarkMaxButtonStyleProperty, value);
        }

        public Style DarkMinButtonStyle
        {
            get => GetValue(DarkMinButtonStyleProperty);
            set => SetValue(DarkMinButtonStyleProperty, value);
        }

        public Style LightCloseButtonStyle
        {
            get => GetValue(LightCloseButtonStyleProperty);
            set => SetValue(LightCloseButtonStyleProperty, value);
        }

        public Style LightMaxButtonStyle
        {
            get => GetValue(LightMaxButtonStyleProperty);
            set => SetValue(LightMaxButtonStyleProperty, value);
        }

        public Style LightMinButtonStyle
        {
            get => GetValue(LightMinButtonStyleProperty);
            set => SetValue(LightMinButtonStyleProperty, value);
        }

        public bool IsCloseButtonEnabled
        {
            get => GetValue(IsCloseButtonEnabledProperty);
            set => SetValue(IsCloseButtonEnabledProperty, value);
        }

        public bool IsAnyDialogOpen
        {
            get => GetValue(IsAnyDialogOpenProperty);
            set => SetValue(IsAnyDialogOpenProperty, value);
        }

        public bool IsCloseButtonEnabledWithDialog
        {
            get => GetValue(IsCloseButtonEnabledWithDialogProperty);
            set => SetValue(IsCloseButtonEnabledWithDialogProperty, value);
        }

        /// <summary>
        /// A one-way copy of the parent window's state. Writing it does not change the window, and
        /// while subscribed, the window's next change overwrites it.
        /// </summary>
        public WindowState WindowState
        {
            get => GetValue(WindowStateProperty);
            set => SetValue(WindowStateProperty, value);
        }

        private Button _minButton;
        private Button _maxButton;
        private Button _closeButton;
        private IDisposable _windowStateSubscription;

        /// <summary>
        /// Looked up on each use rather than cached. It is null when the control is not in a visual
        /// tree or its top level is not a Window, and then the click handlers do nothing.
        /// </summary>
        private Window ParentWindow => TopLevel.GetTopLevel(this) as Window;

        /// <summary>
        /// A template can be applied more than once, so each button goes through Hook, which moves
        /// the click handler from the previously found part to the new one. A missing part leaves
        /// its field null and that click unhandled.
        /// </summary>
        protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
        {
            base.OnApplyTemplate(e);
            _minButton = Hook(_minButton, e.NameScope.Find<Button>("PART_Min"), OnMinClick);
            _maxButton = Hook(_maxButton, e.NameScope.Find<Button>("PART_Max"), OnMaxClick);
            _closeButton = Hook(_closeButton, e.NameScope.Find<Button>("PART_Close"), OnCloseClick);
        }

        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            // GetObservable sends the window's current state at once and then each change, so
            // WindowState is correct from attachment on. With no parent Window, no subscription is
            // made and the field stays null.
            _windowStateSubscription = ParentWindow?.GetObservable(Window.WindowStateProperty).Subscribe(new AnonymousObserver<WindowState>(state => WindowState = state));
        }

        protected override void OnDetachedFromVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnDetachedFromVisualTree(e);
            // Disposing stops further state updates into a control that has left the tree; the
            // null check covers an attach that found no window.
            _windowStateSubscription?.Dispose();
            _windowStateSubscription = null;
        }

        private static Button Hook(Button old, Button button, EventHandler<RoutedEventArgs> onClick)
        {
            // Removal works because a delegate made from the same instance method on the same
            // object compares equal to the one added earlier.
            if (old != null)
                old.Click -= onClick;
            if (button != null)
                button.Click += onClick;
            return button;
        }

        private void OnMinClick(object sender, RoutedEventArgs e)
        {
            if (ParentWindow is { } window)
                window.WindowState = WindowState.Minimized;
        }

        private void OnMaxClick(object sender, RoutedEventArgs e)
        {
            // Maximized goes to Normal, and any other state, such as Normal or Minimized, goes to
            // Maximized. For example, a window at Normal becomes Maximized on the first click and
            // Normal again on the second.
            if (ParentWindow is { } window)
                window.WindowState = window.WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            ParentWindow?.Close();
        }
    }
}
