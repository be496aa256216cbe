/*
 * Empty marker attribute for properties; it may repeat and is not inherited.
 */
using System;

namespace Pelvirel.Valvestar.Core.Rules
{
        [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
        internal class RulesAttribute : Attribute
        {
        }
}
