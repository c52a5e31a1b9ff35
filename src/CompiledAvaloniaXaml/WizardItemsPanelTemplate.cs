using System;
using Avalonia.Controls;

namespace CompiledAvaloniaXaml
{
    /// <summary>The Wizard's items panel: its pages one below the other.</summary>
    internal static class WizardItemsPanelTemplate
    {
        /// <summary>
        /// A new panel on every call, since one panel can have only one parent.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => new StackPanel();
    }
}
