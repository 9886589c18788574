/*
 * Marker attribute with no data; without AttributeUsage it may be applied to any target.
 */
using System;

namespace BRITEZA.RENRILIN.AddIn {
    public class DisableAttribute : Attribute {
        public DisableAttribute() {
        }
    }
}
