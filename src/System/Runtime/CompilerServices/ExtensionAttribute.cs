namespace System.Runtime.CompilerServices
{
    /// <summary>Extensionメソッドを宣言する属性</summary>
    [AttributeUsageAttribute(AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Assembly)]
    public sealed class ExtensionAttribute : Attribute
    {
    }
}
