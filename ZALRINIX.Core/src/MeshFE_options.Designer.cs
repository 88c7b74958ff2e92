using DevExpress.XtraTreeList;


namespace ZALRINIX
{
  public partial class MeshFE_options
  {
  }//MeshFE_options
}//namespace
