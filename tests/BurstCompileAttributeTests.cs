/*
 * Uses xUnit to check three things about BurstCompileAttribute. With no named arguments it reads
 * back as Strict and Std, named values given on a type are returned as set, and it may be applied
 * only to classes, structs and methods.
 */
using System;
using System.Reflection;
using Xunit;

namespace Unity.Burst.Tests
{
    public class BurstCompileAttributeTests
    {
        [BurstCompile]
        private static void Tagged() { }

        /// <summary>
        /// Relaxed and Med both differ from the defaults checked below, so the second test cannot
        /// pass on default values alone.
        /// </summary>
        [BurstCompile(Support = Support.Relaxed, Accuracy = Accuracy.Med)]
        private struct TaggedStruct { }

        [Fact]
        public void NoNamedArgumentsGiveStrictAndStd()
        {
            // Tagged is private and static, so both binding flags are needed, since GetMethod with
            // the name alone would return null here.
            var attribute = typeof(BurstCompileAttributeTests)
                .GetMethod(nameof(Tagged), BindingFlags.NonPublic | BindingFlags.Static)
                .GetCustomAttribute<BurstCompileAttribute>();
            Assert.Equal(Support.Strict, attribute.Support);
            Assert.Equal(Accuracy.Std, attribute.Accuracy);
        }

        [Fact]
        public void NamedArgumentsAreReadBack()
        {
            var attribute = typeof(TaggedStruct).GetCustomAttribute<BurstCompileAttribute>();
            Assert.Equal(Support.Relaxed, attribute.Support);
            Assert.Equal(Accuracy.Med, attribute.Accuracy);
        }

        [Fact]
        public void ValidOnClassStructAndMethodOnly()
        {
            var usage = typeof(BurstCompileAttribute).GetCustomAttribute<AttributeUsageAttribute>();
            // Comparing the combined flags fails if any target is added or dropped.
            Assert.Equal(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method, usage.ValidOn);
        }
    }
}
