// Stand-in for the ComponentOne C1FlexGrid control: the concrete grid class (EF.EFGrid derives from it).
namespace C1.Win.C1FlexGrid
{
    public class C1FlexGrid : C1FlexGridBase
    {
        public C1FlexGrid() { }
    }
}
