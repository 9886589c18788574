/*
 * Marks properties; it holds no data, so only its presence can be tested.
 */
using System;

namespace BRITEZA.RENRILIN.AddIn {
    [AttributeUsage(AttributeTargets.Property)]
    public class AddInParameterAttribute : Attribute {

        public AddInParameterAttribute() {

        }

    }
}
