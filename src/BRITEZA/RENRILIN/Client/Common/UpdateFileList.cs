using System.Collections.Generic;

namespace BRITEZA.RENRILIN.Client.Common
{
    /// <summary>
    /// 更新文件列表的类
    /// </summary>
    public class UpdateFileList : List<LocalFile>
    {
    }
}
