namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 键盘精灵的共用实例（Custom.KeyWizard）；精灵的条目见 KeyWizardItem。
    /// </summary>
    public class KeyWizard
    {
    }
}
