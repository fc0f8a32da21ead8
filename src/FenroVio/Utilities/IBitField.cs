namespace FenroVio.Utilities
{
    /// <summary>
    /// Marks a struct or class whose properties carry <see cref="BitFieldInfoAttribute"/> as one packed
    /// register; the packing and unpacking are the extensions in <see cref="IBitFieldExtensions"/>.
    /// </summary>
    public interface IBitField
    {
    }
}
