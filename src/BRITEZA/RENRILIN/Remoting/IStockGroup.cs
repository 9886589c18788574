/*
 * Plate group data for one date, returned as raw byte arrays.
 */
using System;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IStockGroup
    {
        byte[] GetPlateGroup(DateTime date);
        byte[] GetPlateGroupItems(DateTime date);
        byte[] GetPublicFlowShare(DateTime date);
    }
}
