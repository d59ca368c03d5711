using System;

namespace Dalleno.DokuStore.Model
{
    /// <summary>
    /// Type of person in the system.
    /// </summary>
    public enum EPersonClass
    {
        /// <summary>
        /// No enum value was set.
        /// </summary>
        None,
        /// <summary>
        /// Person is a tester.
        /// </summary>
        Tester = 10,
        /// <summary>
        /// Person is a customer contact person.
        /// </summary>
        CustomerContactPerson = 20
    }
}
