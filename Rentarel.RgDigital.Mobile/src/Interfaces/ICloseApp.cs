namespace Rentarel.RgDigital.Mobile.Interfaces
{
    /// <summary>
    /// Fechar o App usando o código funcional do Android
    /// </summary>
    public interface ICloseApp
    {
        /// <summary>
        /// Implemented in platform code, since shared code cannot close the app itself.
        /// </summary>
        void Close();
    }
}
