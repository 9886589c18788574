/*
 * Announcements, news and commentary for one stock code and int date, with an isMin flag.
 */
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface INewsMine
    {
        DataTable GetGongGao(string stockCode, int date, bool isMin);
        DataTable GetNews(string stockCode, int date, bool isMin);
        DataTable GetDianPing(string stockCode, int date, bool isMin);
    }
}
