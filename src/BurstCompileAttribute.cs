using System;
using System.Diagnostics;

namespace Unity.Burst
{
    /// <summary>
    /// Used to tag a static method as being burst
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method)]
    public class BurstCompileAttribute : Attribute
    {
        /// <summary>
        /// Hidden from the debugger's variable view. Holds the floating-point mode, Strict unless
        /// the Support property is set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Support m_Support;
        /// <summary>
        /// Hidden from the debugger's variable view. Holds the math library precision, Std unless
        /// the Accuracy property is set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Accuracy m_Accuracy;

        /// <summary>
        /// Defaults match each enum's zero value, so an attribute with no named arguments asks for
        /// the most deterministic float handling and the platform's standard math library.
        /// </summary>
        public BurstCompileAttribute()
        {
            Support = Support.Strict;
            Accuracy = Accuracy.Std;
        }
    
        /// <summary>
        /// Read-write, so each can be given as a named argument and read back by the compiler.
        /// </summary>
        public Support Support { get { return m_Support; } set { m_Support = value; } }
        public Accuracy Accuracy { get { return m_Accuracy; } set { m_Accuracy = value; } }
    }

    /// <summary>
    /// Defines how it is safe to accelerate floating point operations, when the results may not be deterministic if the target hardware differs.
    /// </summary>
    public enum Support : int
    {
        /// <summary>
        /// Compiles for maximum determinism of results
        /// </summary>
        Strict = 0,
        /// <summary>
        /// Allows for reassociation of floating point math, permitting faster vectorized code to be used.
        /// </summary>
        Relaxed = 1,
    }
    
    /// <summary>
    /// Defines how libs such as Mathf should be linked.
    /// This does not affect operations that map to single cpu instructions
    /// </summary>
    public enum Accuracy : int
    {
        /// <summary>
        /// Platform specific default, slowest mode.
        /// </summary>
        Std = 0,
        /// <summary>
        /// Low is a very fast code path, but the lower the accuracy, the more the assumptions that can be made about the range of inputs
        /// (i.e. sin(x) will only work from -2pi to 2pi )
        /// </summary>
        Low = 1,
        /// <summary>
        /// Med is the fastest code path which works across the full float domain, but is less accurate
        /// </summary>
        Med = 2,
        /// <summary>
        /// High accuracy, may be slow depending on platform
        /// </summary>
        High = 3,
    }
}
