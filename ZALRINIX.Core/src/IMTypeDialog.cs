namespace ZALRINIX
{
    /// <summary>
    /// The form that hosts a material type edit control (MTypeEditControlBase), e.g.
    /// SimpleMaterialsDialog.
    /// </summary>
    public interface IMTypeDialog
    {
        void refreshLists();
        bool nameFound(int matId, string name);
    }
}
