/*
 * Date-keyed lookups returning plate group, plate group item and float share data as raw bytes.
 */
using System;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IStaticData
    {
        byte[] GetPlateGroup(DateTime date);
        byte[] GetPlateGroupItems(DateTime date);
        byte[] GetFloatShare(DateTime date);
    }
}
