/*
 * Holds a list of integer parameters and turns it to and from comma-separated text. Two instances
 * are equal when their values match in the same order.
 */
using System;

namespace BRITEZA.RENRILIN.Data
{
    /// <summary>
    /// 一组整数参数（指标周期等）；文本形式为逗号分隔，如 "12,26,9"。
    /// </summary>
    [Serializable]
    public class Parms
    {
        private int[] parameters = new int[0];

        public int[] Parameters
        {
            get { return parameters; }
        }

        public void InitParameters(params int[] parameters)
        {
            this.parameters = parameters ?? new int[0];
        }

        /// <summary>
        /// 从 ParametersToString 的文本读入参数；空文本得到空参数。
        /// </summary>
        public void LoadParameters(string parameters)
        {
            // An example: "12, 26 ,9" gives {12, 26, 9}, because each piece is trimmed. A piece
            // that is not a number, including the empty piece in "12,,9", makes int.Parse throw.
            this.parameters = string.IsNullOrEmpty(parameters)
                ? new int[0]
                : Array.ConvertAll<string, int>(parameters.Split(','), delegate(string s) { return int.Parse(s.Trim()); });
        }

        public string ParametersToString()
        {
            return string.Join(",", Array.ConvertAll<int, string>(parameters, delegate(int i) { return i.ToString(); }));
        }

        public override bool Equals(object obj)
        {
            Parms p = obj as Parms;
            if (p == null || p.parameters.Length != parameters.Length) return false;
            for (int i = 0; i < parameters.Length; i++)
            {
                if (p.parameters[i] != parameters[i]) return false;
            }
            return true;
        }

        /// <summary>
        /// The hash comes from the joined text, so arrays that Equals treats as equal always
        /// produce the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ParametersToString().GetHashCode();
        }
    }
}
