// Stands in for Mono.Android's Android.Runtime.RegisterAttribute: the Java name, signature and connector of a member.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }

        public string Signature { get; }

        // For a method, "GetXHandler[:Type, Assembly]", the static method that returns its n_* delegate;
        // for an interface, its invoker type.
        public string Connector { get; }

        public bool DoNotGenerateAcw { get; set; }
    }
}
