using System.Collections.Generic;

namespace BRITEZA.Collections.Generic
{
    /// <summary>
    /// 集合（函数名表等）：Add、Contains、枚举
    /// </summary>
    public class HashedSet<T> : HashSet<T>
    {
    }
}
