namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Fonts.xaml.</summary>
    internal sealed class jl : XmlNamespaceInfoProvider
    {
        public static readonly jl Singleton = new jl();
    }
}
