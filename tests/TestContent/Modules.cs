// Content modules for the loading-rule tests: each logs "Initializing <section> Module: <name>" when Init'd.
using System;
using DralaTo;

namespace TestContent
{
    /// <summary>
    /// A plain, enabled module that another module points to.
    /// </summary>
    public class Dependency : SpikestripContentBase<Dependency>
    {
        public override string ConfigName => "Dependency";
        public override string ConfigSection => "Test";
    }

    /// <summary>
    /// Its DependsOn points at Dependency, an enabled module.
    /// </summary>
    public class Dependent : SpikestripContentBase<Dependent>
    {
        public override string ConfigName => "Dependent";
        public override string ConfigSection => "Test";
        public override Type DependsOn => typeof(Dependency);
    }

    /// <summary>
    /// Overrides IsEnabled to return false.
    /// </summary>
    public class Disabled : SpikestripContentBase<Disabled>
    {
        public override string ConfigName => "Disabled";
        public override string ConfigSection => "Test";
        public override bool IsEnabled => false;
    }

    /// <summary>
    /// Its DependsOn points at Disabled, whose IsEnabled is false.
    /// </summary>
    public class DependentOnDisabled : SpikestripContentBase<DependentOnDisabled>
    {
        public override string ConfigName => "DependentOnDisabled";
        public override string ConfigSection => "Test";
        public override Type DependsOn => typeof(Disabled);
    }

    public class SwitchedOff : SpikestripContentBase<SwitchedOff>
    {
        /// <summary>
        /// Its ConfigName contains an equals sign, square brackets and double quotes.
        /// </summary>
        public override string ConfigName => "Switched=Off [\"x\"]";
        public override string ConfigSection => "Test";
    }

    /// <summary>
    /// CycleA and CycleB each name the other in DependsOn, making a cycle of two with no module
    /// outside it.
    /// </summary>
    public class CycleA : SpikestripContentBase<CycleA>
    {
        public override string ConfigName => "CycleA";
        public override string ConfigSection => "Test";
        public override Type DependsOn => typeof(CycleB);
    }

    /// <summary>
    /// The other half of the cycle; it points back at CycleA.
    /// </summary>
    public class CycleB : SpikestripContentBase<CycleB>
    {
        public override string ConfigName => "CycleB";
        public override string ConfigSection => "Test";
        public override Type DependsOn => typeof(CycleA);
    }
}
