/*
 * Declares an internal, memberless attribute that carries no data beyond its presence on the
 * element it marks.
 */
namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// Allowed on types, members, parameters, return values and generic parameters but not
    /// assemblies or modules; at most once per element, and derived classes don't inherit it.
    /// </summary>
    [System.AttributeUsage(
          System.AttributeTargets.Class
        | System.AttributeTargets.Struct
        | System.AttributeTargets.Interface
        | System.AttributeTargets.Enum
        | System.AttributeTargets.Delegate
        | System.AttributeTargets.Field
        | System.AttributeTargets.Event
        | System.AttributeTargets.Method
        | System.AttributeTargets.Parameter
        | System.AttributeTargets.Property
        | System.AttributeTargets.ReturnValue
        | System.AttributeTargets.GenericParameter,
        AllowMultiple = false,
        Inherited = false
    )]
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}
