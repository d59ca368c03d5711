/*
 * Reaches fields and methods by name through reflection, public or not, instance or static, so
 * tests can set designer controls and call private event handlers directly.
 */
using System.Reflection;

namespace Dalleno.DokuStore.Tests
{
    /// <summary>
    /// Reaches the designer fields and event handlers of a form, which the forms keep private.
    /// </summary>
    public static class FormAccess
    {
        private const BindingFlags ALL = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, ALL).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(name, ALL).Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the invoked method's own exception with its original stack, so callers
                // see it rather than the reflection wrapper; the throw after it is never reached.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
