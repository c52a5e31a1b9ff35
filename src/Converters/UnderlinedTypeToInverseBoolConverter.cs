namespace Avalonia.ExtendedToolkit.Converters
{
    /// <summary>False when the value is the UnderlinedType that the parameter names.</summary>
    public class UnderlinedTypeToInverseBoolConverter : UnderlinedTypeToBoolConverter
    {
        protected override bool Inverse => true;
    }
}
