/*
 * Marks a property for skipping; one per property, not inherited by overrides.
 */
using System;

namespace Pelvirel.Valvestar.Core
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class SkipAttribute : Attribute
    {
    }
}
