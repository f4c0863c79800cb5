// Stand-in for PreEmptive.Attributes, a usage-analytics vendor's attributes that no package
// registry serves. Only the attributes Form1 carries are here; they are plain markers and nothing
// reads them or sends anything anywhere.
using System;

namespace PreEmptive.Attributes
{
    public enum FeatureEventTypes
    {
        Tick
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class FeatureAttribute : Attribute
    {
        public FeatureAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public FeatureEventTypes EventType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SetupAttribute : Attribute
    {
        public string CustomEndpoint { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class TeardownAttribute : Attribute
    {
    }
}
