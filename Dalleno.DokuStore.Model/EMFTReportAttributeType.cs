namespace Dalleno.DokuStore.Model
{
    /// <summary>
    /// None (0) is the default for an unset value and counts as invalid.
    /// </summary>
    public enum EMFTReportAttributeType
    {
        /// <summary>
        /// Invalid
        /// </summary>
        None, 

        /// <summary>
        /// Specifies the attribute as visual test attribute
        /// </summary>
        VisualTest, 

        /// <summary>
        /// Specifies the attribute as functional test attribute
        /// </summary>
        FunctionalTest,

        /// <summary>
        /// Specifies the attribute as incl. potential equalization pass attribute
        /// </summary>
        PotentialEqualizationPass,

        /// <summary>
        /// Specifies the attribute as test norm attribute
        /// </summary>
        TestNorm
    }
}
