namespace Dalleno.DokuStore.Model
{
    /// <summary>
    /// <para>https://msdn.microsoft.com/de-de/goglobal/bb964664.aspx</para>
    /// </summary>
    public class LocaleID
    {
        /// <summary>
        /// German
        /// </summary>
        public const int Germany = 1031;  // 0x0407

        /// <summary>
        /// Austria
        /// </summary>
        public const int Austria = 3079;  // 0x0c07

        /// <summary>
        /// Swiss
        /// </summary>
        public const int Switzerland = 2055;  // 0x0807

        /// <summary>
        /// France
        /// </summary>
        public const int France = 1036;  // 0x040c
    }
}
