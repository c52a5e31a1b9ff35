namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of FlyoutsControl.xaml.</summary>
    internal sealed class FlyoutsControlNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// One shared instance serves every lookup; this class adds no state of its own.
        /// </summary>
        public static readonly FlyoutsControlNamespaceInfo Singleton = new FlyoutsControlNamespaceInfo();
    }
}
