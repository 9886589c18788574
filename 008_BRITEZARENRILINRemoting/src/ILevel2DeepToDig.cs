using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface ILevel2DeepToDig
    {
        byte[] GetL2DeepHistoryData(byte securityExchange, string securityID, int offset, int count);
        byte[] GetL2DeepMinuteData(byte securityExchange, string securityID, int offset, int date);
        byte[] GetL2PKFXB(int tradeDate, byte securityExchange, string securityID);

        DataTable GetZJPX(byte securityExchange, int dayCount);
        byte[] GetZJPX(byte securityExchange, int dayCount, byte sortField, bool order, int offset, int count);
        byte[] GetRDBK(byte securityExchange);
        DataTable GetLastDayRDBK(byte securityExchange);

    }
}
