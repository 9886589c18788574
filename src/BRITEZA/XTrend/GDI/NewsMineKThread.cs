/*
 * Runs on the thread started by DrawNewsMineLine.Draw: downloads news for the current
 * Custom.Data.SecurityID into the given NewsMine, registers it in LoadedNewsMineK, then loops
 * until CanSetNewsMineItem is true and assigns an empty array to NewsMineItem.
 */
using BRITEZA.XTrend.Data;
using Custom = BRITEZA.XTrend.Common.Custom;


namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    public class NewsMineKThread
    {
        private NewsMine newsMine;
        private JData jdata;
        public NewsMineKThread(NewsMine newsMine)
        {
            this.newsMine = newsMine;
        }
        public void Download()
        {
            newsMine.DownloadNewsMineK(Custom.Data.SecurityID);
            Custom.Data.LoadedNewsMineK.Add(newsMine);
            while (true)
            {
                if (Custom.Data.SED.CurrentKData.CanSetNewsMineItem)
                {
                    Custom.Data.SED.CurrentKData.NewsMineItem = new float[] { };
                    break;
                }
            }

        }
    }
}
