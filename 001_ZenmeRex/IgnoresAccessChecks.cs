// Build support: ZenmeRex is compiled against public copies of these parts; at run time the runtime is
// told to let it reach their internal and private members, as the copies promised.
[assembly: System.Runtime.CompilerServices.IgnoresAccessChecksTo("DralaTo")]
[assembly: System.Runtime.CompilerServices.IgnoresAccessChecksTo("TalneLin")]
[assembly: System.Runtime.CompilerServices.IgnoresAccessChecksTo("GarviRio")]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal sealed class IgnoresAccessChecksToAttribute : Attribute
    {
        public IgnoresAccessChecksToAttribute(string assemblyName) { }
    }
}
