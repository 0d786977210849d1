namespace System.Runtime.CompilerServices
{
    /// <summary>Specifies methods should capture caller’s file path.</summary>
    [AttributeUsageAttribute(AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
    public class CallerFilePathAttribute : Attribute
    {
    }

    /// <summary>Specifies the method should capture the caller’s line number.</summary>
    [AttributeUsageAttribute(AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
    public class CallerLineNumberAttribute : Attribute
    {
    }

    /// <summary>Specifies the method captures the name of the caller as argument of string type.</summary>
    [AttributeUsageAttribute(AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
    public class CallerMemberNameAttribute : Attribute
    {
    }
}
