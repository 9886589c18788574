/*
 * Pairs a KeyWizardType with a value. The type is fixed when the item is constructed, while the
 * value can be replaced later through Value.
 */
using System;

namespace BRITEZA.RENRILIN.Client.Common
{
    public class KeyWizardItem
    {
        private KeyWizardType kwType;
        private object value;

        public KeyWizardItem(KeyWizardType kwType, object value)
        {
            this.kwType = kwType;
            this.value = value;
        }

        public KeyWizardType Type
        {
            get { return kwType; }
        }

        public object Value
        {
            get{return value;}
            // Value is an untyped object, so readers must cast it according to Type.
            set{this.value = value;}
        }
    }
}
