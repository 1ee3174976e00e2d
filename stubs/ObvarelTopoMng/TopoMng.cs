// Stand-in for the host's topology module (ObvarelTopoMng) and its custom topology view renderer,
// which is not rebuilt here: opening a view does nothing.
namespace ObvarelTopoMng.CustomTopo
{
    public class CustomTopoView
    {
        public void OnOpenAppCustomTopoViewBySerial(string customTopoSerial)
        {
        }
    }
}
