// Stand-ins for the host program's other modules, reached through the component arrays
// (index 1 resource, 2 refresh, 3 alarm, 4 performance). Each answers with the least its caller
// needs and fills nothing.
using System.Windows.Forms;
using ObvarelCommonSupport;
using ObvarelGeneralResMng;

namespace HostModules
{
    public abstract class HostModule : IFunGeneralInterface
    {
        public void FunGeneralInterface(string FunId, int FunIndex, object InputArgument, out object ReturnObj, out string Errdescription)
        {
            Errdescription = "";
            ReturnObj = Answer(FunIndex);
        }

        protected virtual object Answer(int funIndex)
        {
            return null;
        }

        public void SetComponentArray(IFunGeneralInterface[] array)
        {
        }
    }

    /// <summary>The resource module: its edit form (3) is a plain form with an empty panel.</summary>
    public class ResourceModule : HostModule
    {
        protected override object Answer(int funIndex)
        {
            return funIndex == 3 ? new FrmGeneralModify() : null;
        }
    }

    public class RefreshModule : HostModule
    {
    }

    /// <summary>The alarm module: no alarm list.</summary>
    public class AlarmModule : HostModule
    {
    }

    /// <summary>The performance module: an empty panel for several objects (16); no KPI task is added, changed or deleted.</summary>
    public class PerformanceModule : HostModule
    {
        protected override object Answer(int funIndex)
        {
            if (funIndex == 16)
                return new Panel();
            switch ((FunGeneralInterfaceIndex)funIndex)
            {
                case FunGeneralInterfaceIndex.KpiTreeViewTaskAdd:
                case FunGeneralInterfaceIndex.KpiTreeViewTaskModify:
                case FunGeneralInterfaceIndex.KpiTreeViewTaskDel:
                    return false;
                default:
                    return null;
            }
        }
    }
}
