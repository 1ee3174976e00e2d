using ObvarelCommonSupport;
using ObvarelCommonSupport.Controls.Wizard;

namespace LorviRo.SysDataInit
{
    /// <summary>
    /// 拓扑门户（许可配置）启用时加入向导的页面；其视图由完成向导时的拓扑分支写入，本页无需输入
    /// </summary>
    public class SysDataInitPageTopo : SimpleWizardPage
    {
        private IDBAgent dbAgent;

        public SysDataInitPageTopo(IDBAgent dbAgent)
        {
            this.dbAgent = dbAgent;
        }
    }
}
