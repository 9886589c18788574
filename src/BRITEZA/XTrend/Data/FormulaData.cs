/*
 * Holds a display name and a formula name on top of the inherited Parms data, renders them as
 * text, and compares instances by value.
 */
using System;
using BRITEZA.RENRILIN.Data;

namespace BRITEZA.XTrend.Data
{
    public class FormulaData : Parms
    {
        private string name = string.Empty;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string formulaName = string.Empty;
        public string FormulaName
        {
            get { return formulaName; }
            set { formulaName = value; }
        }


        public override string ToString()
        {
            // With no parameters only the formula name is returned, so a formula named X prints as
            // "X" rather than "X()".
            if (Parameters.Length > 0)
            {
                return string.Format("{0}({1})", FormulaName, ParametersToString());
            }
            else
            {
                return string.Format("{0}", FormulaName);
            }
        }

        public override bool Equals(object obj)
        {
            // A null argument or an object of any other type fails this test and yields false.
            if (obj is FormulaData)
            {
                FormulaData it = obj as FormulaData;
                // Both names must match exactly before the inherited Parms comparison decides the
                // result.
                if (it.name != name)
                    return false;
                if (it.formulaName != formulaName)
                    return false;
                return base.Equals(obj);
            }
            return false;
        }
    }
}
