using System;

namespace Dalleno.DokuStore.Model
{
    /// <summary>
    /// <para>https://msdn.microsoft.com/de-de/goglobal/bb964664.aspx</para>
    /// <para>Decimal 	Hexadecimal 	Language 	Abbreviation</para>
    /// </summary>
    public class LanguageID
    {
         ///<summary>
         ///Deutsch (Deutschland)|1031||de-DE 	De-De.3079 	
         /// </summary>	
        public const int German = 1031;
        
        /// <summary>
        /// Deutsch (Österreich)|3079||de-AT 	De-At.376 	
        /// </summary>
        public const int Austrian = 3079;
        
        /// <summary>
        /// Deutsch (Schweiz)|2055||de-CH 	De-Ch.2055 	
        /// </summary>
        public const int Swiss = 2055;
        
        /// <summary>
        /// French Standard
        ///0x040c
        ///FR-FR
        /// </summary>
        public const int French = 1036;

        /// <summary>
        /// ENU American
        ///0x0409
        ///EN-US
        /// </summary>
        public const int English = 1033;
    }
}
