namespace Dalleno.DokuStore.Model
{
    /// <summary>
    /// Types of a company in the system.
    /// </summary>
    public enum ECompanyClass
    {
        /// <summary>
        /// No enum was set.
        /// </summary>
        None,
        /// <summary>
        /// Company is a service provider.
        /// </summary>
        ServiceProvider = 10,
        /// <summary>
        /// Company is a customer.
        /// </summary>
        Customer = 20
    }
}
