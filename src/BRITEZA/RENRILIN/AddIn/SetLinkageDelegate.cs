/*
 * Callback type that receives the active linkage list and the full linkage list and returns a
 * bool.
 */
using System.Collections.Generic;

namespace BRITEZA.RENRILIN.AddIn {
    public delegate bool SetLinkageDelegate<T>(IList<Linkage<T>> activeLinkageList, IList<Linkage<T>> linkageList) where T : IAddInContent;
}
