/*
 * Reads the BurstCompile attribute back by reflection from a struct and a static method, and
 * prints each one's Support and Accuracy values to the console.
 */
using System;
using System.Reflection;
using Unity.Burst;

namespace Example
{
    [BurstCompile]
    public struct Job { }

    public static class Program
    {
        [BurstCompile(Support = Support.Relaxed, Accuracy = Accuracy.Low)]
        public static float Sum(float a, float b) { return a + b; }

        public static void Main()
        {
            // Read back as the compiler that loads tagged code would.
            Print(typeof(Job));
            // GetMethod with only a name searches public members, so it finds Sum only because Sum
            // is public.
            Print(typeof(Program).GetMethod(nameof(Sum)));
        }

        private static void Print(MemberInfo member)
        {
            // The member must carry the attribute, because without it this returns null and
            // reading Support throws.
            var attribute = member.GetCustomAttribute<BurstCompileAttribute>();
            Console.WriteLine($"{member.Name}: Support={attribute.Support}, Accuracy={attribute.Accuracy}");
        }
    }
}
