/*
 * Marks properties that SetInitArgs finds and hands to its callback.
 */
using System;

namespace BRITEZA.RENRILIN.AddIn {
    [AttributeUsage(AttributeTargets.Property)]
    public class InitializedArgsAttribute : Attribute {
        public InitializedArgsAttribute() {
        }
    }
}
