/*
 * Lets the user edit two lists of Material objects in place: the working list and a list of
 * standard entries. Load snapshots both lists with copy constructors, and Cancel or any close
 * without OK refills the caller's lists from those snapshots. Selecting an entry in one list
 * clears the selection in the other and points the pattern lookup at that entry's pattern.
 * Changing the pattern swaps the selected entry for a new instance of the pattern's type, keeping
 * its Id and Name, and shows that entry's edit control, resizing the form to fit. Two flags stop
 * the selection handlers and the pattern handler from undoing each other's updates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ZALRINIX {

public class SimpleMaterialsDialog : DevExpress.XtraEditors.XtraForm, IMTypeDialog{

    /// <summary>
    /// Supplies the usable material types, the default type for new entries and the edit controls.
    /// </summary>
    protected Norm usedNorm;
    /// <summary>
    /// Filters the patterns to this type and its subclasses, and its Name picks the group caption
    /// on load.
    /// </summary>
    protected Type baseType;
    /// <summary>
    /// Applied on load only when the working list is not empty.
    /// </summary>
    protected int initialMatIndex;

    /// <summary>
    /// materials is the caller's list, edited in place and bound to the list box; matCopy is the
    /// snapshot that cancel_Click restores.
    /// </summary>
    protected List<Material> materials = null, matCopy = null;
    protected List<Material> materialsStd = null, matStdCopy = null;

    /// <summary>
    /// Edit control currently shown for the selected entry; it is removed and disposed whenever the
    /// pattern lookup changes.
    /// </summary>
    protected MTypeEditControlBase editControl = null;
    /// <summary>
    /// Runtime type of the entry whose editor is shown. A newly selected entry of the same type
    /// reuses the editor by setting CurType; another type goes through the pattern lookup, which
    /// builds a new editor.
    /// </summary>
    protected Type lastSelectedType = null;
    /// <summary>
    /// internalPatternUpdate is set while the pattern handler swaps and reselects an entry, so the
    /// selection handlers leave the lookup alone. internalMatListUpdate is set while a selection
    /// handler sets the lookup, so the pattern handler only rebuilds the editor and does not
    /// replace the entry.
    /// </summary>
    protected bool internalPatternUpdate = false, internalMatListUpdate = false;

    /// <summary>
    /// One default instance per usable type, used as the lookup's data source and compared by
    /// MaterialPatternName.
    /// </summary>
    protected List<Material> matPatterns;

    private System.ComponentModel.IContainer components;
    protected DevExpress.XtraEditors.SimpleButton cancel;
    protected DevExpress.XtraEditors.SimpleButton ok;
    protected DevExpress.XtraEditors.SimpleButton delMaterial;
    protected DevExpress.XtraEditors.SimpleButton newMaterial;
    protected DevExpress.XtraEditors.ListBoxControl materialList;
    protected DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LookUpEdit materialPattern;
    protected DevExpress.XtraEditors.GroupControl groupMaterials;
    public DevExpress.XtraEditors.GroupControl groupStdMaterials;
    protected DevExpress.XtraEditors.SimpleButton saveAsStd;
    protected DevExpress.XtraEditors.SimpleButton loadStdMaterial;
    protected DevExpress.XtraEditors.SimpleButton delStdMaterial;
    protected DevExpress.XtraEditors.ListBoxControl materialStdList;

    /// <summary>
    /// Only stores references; the snapshots are taken in Load, not here.
    /// </summary>
    public SimpleMaterialsDialog(Norm norm, List<Material> matList, List<Material> matStdList, 
                                 Type basicType, int selMatIndex){
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();

        usedNorm = norm;

        materials = matList;
        materialsStd = matStdList;

        baseType = basicType;
        initialMatIndex = selMatIndex;
    }

    protected void SimpleMaterialsDialog_Load(object sender, System.EventArgs e) {
        matPatterns = new List<Material>();
        foreach(Type type in usedNorm.getUsableMaterialTypes()){
            // The base type itself counts as a pattern, not only its subclasses.
            if(type.IsSubclassOf(baseType)||(type == baseType))
                matPatterns.Add((Material)Activator.CreateInstance(type));
        }

        materialPattern.Properties.DataSource = matPatterns;
        materialPattern.Properties.DisplayMember = "MaterialPatternName";

        matCopy = new List<Material>(materials.Count);
        foreach(Material mat in materials){
            // Each copy is built through a constructor of the entry's own type that takes a
            // Material, so every material type needs such a constructor or the load fails.
            matCopy.Add((Material)Activator.CreateInstance(mat.GetType(), mat));
        }

        matStdCopy = new List<Material>(materialsStd.Count);
        foreach(Material mat in materialsStd){
            matStdCopy.Add((Material)Activator.CreateInstance(mat.GetType(), mat));
        }

        // Binds the caller's list directly, so Add, Insert and RemoveAt on materials show up after
        // Refresh.
        materialList.DataSource = materials;
        materialList.DisplayMember = "Name";
        materialList.ValueMember = "Id";

        materialStdList.DataSource = materialsStd;
        materialStdList.DisplayMember = "Name";
        materialStdList.ValueMember = "Id";

        // Setting the index lets the selection handler fill the lookup and editor for the initial
        // entry.
        if(materials.Count > 0){
            materialList.SelectedIndex = initialMatIndex;
        }
        if(materials.Count == 0){
            delMaterial.Enabled = false;
            saveAsStd.Enabled       = false;
            materialPattern.Enabled = false;
        }
            
        // Both assignments clear the standard selection, and the standard buttons stay off until
        // an entry there is picked.
        materialStdList.SelectedItem = null;
        materialStdList.SelectedIndex = -1;

        delStdMaterial.Enabled   = false;
        loadStdMaterial.Enabled  = false;

        // Base types not listed here keep the designer caption.
        switch(baseType.Name){
        case "MaterialWall":
            groupMaterials.Text = "Wandscheibentyp:";
            break;
        case "MaterialSupport":
            groupMaterials.Text = "Stützentyp:";
            break;
        case "MaterialSlab_intermediate":
            groupMaterials.Text = "Deckentyp:";
            break;
        case "MaterialSlab_roof":
            groupMaterials.Text = "Dachtyp:";
            break;
        }
    }

    /// <summary>
    /// Returns -1 when nothing is selected or when a standard entry is selected, because selecting
    /// one clears this list.
    /// </summary>
    public int SelectedMaterialIndex {
        get {
            return materialList.SelectedIndex;
        }
    }
    
    public void refreshLists(){
        materialList.Refresh();
        materialStdList.Refresh();
    }

    /// <summary>
    /// Skips the entry with matId so a renamed entry doesn't match itself; it checks every entry
    /// instead of stopping at the first hit.
    /// </summary>
    public bool nameFound(int matId, string name){
        bool found=false;
        foreach(Material material in materials){
            if(material.Id != matId)
                found |= (material.Name == name);
        }
        return found;
    }

    private bool stdNameFound(int matId, string name){
        bool found=false;
        foreach(Material material in materialsStd){
            if(material.Id != matId)
                found |= (material.Name == name);
        }
        return found;
    }

    /// <summary>
    /// Returns null when no pattern has the name; as EditValue, null removes the editor and shrinks
    /// the form.
    /// </summary>
    protected virtual Material getPatternByName(string name){
        foreach(Material mat in matPatterns){
            if(mat.MaterialPatternName == name)
                return mat;
        }
        return null;
    }

    /// <summary>
    /// The base call runs first so FormClosing handlers can still cancel, and a cancelled close
    /// keeps the edits. The cancel button sets DialogResult to Cancel, so its click and this
    /// override both restore the lists.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e) {
        base.OnFormClosing(e);
        // Closing the dialog without OK puts the earlier entries back, as the cancel button does.
        if(!e.Cancel && DialogResult != DialogResult.OK)
            cancel_Click(this, EventArgs.Empty);
    }

    /// <summary>
    /// Clears and refills the caller's lists instead of replacing them, so the bound list boxes and
    /// the caller keep the same list objects. After this they hold the snapshot copies, not the
    /// first objects.
    /// </summary>
    protected virtual void cancel_Click(object sender, System.EventArgs e) {
        try{
            materials.Clear();
            foreach(Material mat in matCopy){
                materials.Add(mat);
            }
            materialsStd.Clear();
            foreach(Material mat in matStdCopy){
                materialsStd.Add(mat);
            }
        }
        catch(Exception ex){
            XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    protected virtual void materialList_SelectedIndexChanged(object sender, System.EventArgs e) {
        try{
            if(materialList.SelectedIndex != -1){
                // Clearing the other list fires its handler with index -1; this list still has a
                // selection then, so that handler only enables the lookup and disables the
                // standard buttons.
                materialStdList.SelectedItem = null;
                materialStdList.SelectedIndex = -1;

                delMaterial.Enabled = true;
                materialPattern.Enabled = true;
                saveAsStd.Enabled       = true;

                // Same type as the shown editor: the editor is retargeted without touching the
                // lookup.
                if(materialList.SelectedItem.GetType() == lastSelectedType){
                    editControl.CurType = (Material)materialList.SelectedItem;
                }
                else{
                    internalMatListUpdate = true;
                    // While the pattern handler reselects the swapped entry, the lookup already
                    // holds the right pattern and is left as it is.
                    if(!internalPatternUpdate)
                        materialPattern.EditValue = getPatternByName(((Material)materialList.SelectedItem).MaterialPatternName);
                    internalMatListUpdate = false;
                    lastSelectedType = materialList.SelectedItem.GetType();
                }
            }
            else{
                // When a standard entry is being selected, its handler clears this list first, and
                // the lookup must not be emptied then.
                if(-1 == materialStdList.SelectedIndex){
                    if(!internalPatternUpdate)
                        materialPattern.EditValue = null;
                    lastSelectedType = null;
                    materialPattern.Enabled = false;
                }
                delMaterial.Enabled = false;
                saveAsStd.Enabled   = false;
            }
        }
        catch(Exception ex){
            XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Mirrors the working list's handler, except that the lookup is disabled for standard entries.
    /// </summary>
    protected void materialStdList_SelectedIndexChanged(object sender, System.EventArgs e) {
        try{
            if(materialStdList.SelectedIndex != -1){
                materialList.SelectedItem = null;
                materialList.SelectedIndex = -1;

                delStdMaterial.Enabled = true;
                loadStdMaterial.Enabled = true;

                if(materialStdList.SelectedItem.GetType() == lastSelectedType){
                    editControl.CurType = (Material)materialStdList.SelectedItem;
                }
                else{
                    internalMatListUpdate = true;
                    if(!internalPatternUpdate)
                        materialPattern.EditValue = getPatternByName(((Material)materialStdList.SelectedItem).MaterialPatternName);
                    internalMatListUpdate = false;
                    lastSelectedType = materialStdList.SelectedItem.GetType();
                }
                // A standard entry's type can't be changed here, but its editor is still shown.
                materialPattern.Enabled = false;
            }
            else{
                // Deselecting a standard entry enables the lookup again only if a working entry is
                // selected.
                if(-1 == materialList.SelectedIndex){
                    if(!internalPatternUpdate)
                        materialPattern.EditValue = null;
                    lastSelectedType = null;
                    materialPattern.Enabled = false;
                }
                else
                    materialPattern.Enabled = true;

                delStdMaterial.Enabled = false;
                loadStdMaterial.Enabled = false;
            }
        }
        catch(Exception ex){
            XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    protected void materialPattern_EditValueChanged(object sender, System.EventArgs e) {
        try{
            if(materialPattern.EditValue!=null){
                
                // A pattern chosen with neither list selected changes nothing.
                if(materialList.SelectedIndex != -1 || materialStdList.SelectedIndex != -1){
                    if(editControl != null){
                        editControl.CurType = null;
                        Controls.Remove(editControl);
                        editControl.Dispose();
                    }

                    ListBoxControl      curList = null;
                    List<Material>   curMatList = null;

                    if(materialList.SelectedIndex != -1){
                        curList       = materialList;
                        curMatList    = materials;
                    }
                    else{
                        curList       = materialStdList;
                        curMatList    = materialsStd;
                    }

                    // Only a user change to the lookup replaces the entry; a change made by a
                    // selection handler just rebuilds the editor.
                    if(!internalMatListUpdate){
                        internalPatternUpdate = true;

                        int index = curList.SelectedIndex;
                        Material oldMat = (Material)curList.SelectedItem;
                        // Inserting before removing keeps the entry's position. For example, at
                        // index 2 the new instance goes to 2, the old one moves to 3, and
                        // RemoveAt(3) drops it.
                        curMatList.Insert(index, ((Material)materialPattern.EditValue).CreateNewInstance(oldMat.Id, oldMat.Name));
                        curMatList.RemoveAt(index+1);

                        curList.Refresh();
                        // Reselecting runs the selection handler, which sees internalPatternUpdate
                        // and leaves the lookup as it is.
                        curList.SelectedIndex = index;

                        internalPatternUpdate = false;
                        // Records the new type so that later selections of the same type reuse
                        // this editor.
                        lastSelectedType = curList.SelectedItem.GetType();
                    }

                    // The editor is built for the selected entry whether or not it was just
                    // replaced.
                    editControl = ((Material)curList.SelectedItem).GetEditControl(usedNorm);

                    editControl.Location = new Point(150, 79-48);

                    Controls.Add(editControl);

                    // The form grows from its minimum size by as much as the editor exceeds 396 by
                    // 302. For example, a 400-high, 300-wide editor gives 500+400-396 = 504 by
                    // 462+300-302 = 460.
                    Height = this.MinimumSize.Height + editControl.Height - 396;
                    Width = this.MinimumSize.Width + editControl.Width - 302;

                    editControl.Show();
                }
            }
            else{
                // A cleared lookup removes the editor and returns the form to its minimum size.
                if(editControl != null){
                    editControl.CurType = null;
                    Controls.Remove(editControl);
                    editControl.Dispose();
                }
                Size = this.MinimumSize;
            }
        }
        catch(Exception ex){
            XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    protected virtual void newMaterial_Click(object sender, System.EventArgs e) {
        try{
            int newId = 0;
            if(materials.Count != 0){
                // The new Id is one above the last entry's Id, not above the largest. For example,
                // Ids 1, 5, 3 give 4, and an empty list gives 1.
                newId = materials[materials.Count-1].Id + 1;
            }
            else{
                newId = 1;
            }
            // The norm picks the concrete type for the base type; an ApplicationException from
            // this step gets its own message caption below.
            materials.Add((Material)Activator.CreateInstance(usedNorm.getStandardMaterialType(baseType), newId));

            materialList.Refresh();
            // Selecting the new entry runs the selection handler, which shows its pattern and
            // editor.
            materialList.SelectedIndex = materials.Count-1;
        }
        catch(ApplicationException ex){
            XtraMessageBox.Show(ex.Message, "Typ kann nicht hinzugefügt werden", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        catch(Exception ex){
            XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    protected virtual void delMaterial_Click(object sender, System.EventArgs e) {
        try{
            if(materialList.SelectedIndex != -1){
                materials.RemoveAt(materialList.SelectedIndex);
                materialList.Refresh();

                // Steps back to the previous entry when there is one. Otherwise an index at or
                // past the new end, as after removing the only entry, becomes -1.
                if(materialList.SelectedIndex - 1 >= 0)
                    materialList.SelectedIndex--;
                else if(materialList.SelectedIndex >= materialList.ItemCount)
                    materialList.SelectedIndex = -1;
            }
        }
        catch(Exception ex){
            XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Runs only with a working entry selected, since the button is disabled otherwise. It copies
    /// that entry into the standard list with the next standard Id.
    /// </summary>
    protected void saveAsStd_Click(object sender, System.EventArgs e) {
        try{
            int newId = 0;
            if(materialsStd.Count != 0){
                newId = materialsStd[materialsStd.Count-1].Id + 1;
            }
            else{
                newId = 1;
            }
            materialsStd.Add((Material)Activator.CreateInstance(materialList.SelectedItem.GetType(), materialList.SelectedItem));
            materialsStd[materialsStd.Count-1].Id = newId;
            materialsStd[materialsStd.Count-1].IsStandard = true;

            string name = materialsStd[materialsStd.Count-1].Name;
            string newName = name;
            int i = 1;
            // Passing newId skips the copy itself. The suffix is always added to the first name,
            // so a taken name "Wall" becomes "Wall_1", then "Wall_2", never "Wall_1_1".
            while(stdNameFound(newId, newName)){
                newName = string.Format("{0}_{1}", name, i++);
                materialsStd[materialsStd.Count-1].Name = newName;
            }
            materialStdList.Refresh();
        }
        catch(Exception ex){
            XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// The reverse of saveAsStd_Click: copies the selected standard entry into the working list as
    /// a non-standard entry with the next working Id.
    /// </summary>
    protected void loadStdMaterial_Click(object sender, System.EventArgs e) {
        try{
            int newId = 0;
            if(materials.Count != 0){
                newId = materials[materials.Count-1].Id + 1;
            }
            else{
                newId = 1;
            }
            materials.Add((Material)Activator.CreateInstance(materialStdList.SelectedItem.GetType(), materialStdList.SelectedItem));
            materials[materials.Count-1].Id = newId;
            materials[materials.Count-1].IsStandard = false;

            string name = materials[materials.Count-1].Name;
            string newName = name;
            int i = 1;
            // Uses the same renaming scheme as saveAsStd_Click, here checked against the working
            // list.
            while(nameFound(newId, newName)){
                newName = string.Format("{0}_{1}", name, i);
                i++;
                materials[materials.Count-1].Name = newName;
            }
            materialList.Refresh();
            // Selecting the copy switches focus from the standard list and shows the copy's
            // editor.
            materialList.SelectedIndex = materials.Count-1;
        }
        catch(Exception ex){
            XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Mirrors delMaterial_Click for the standard list.
    /// </summary>
    protected void delStdMaterial_Click(object sender, System.EventArgs e) {
        try{
            if(materialStdList.SelectedIndex != -1){
                materialsStd.RemoveAt(materialStdList.SelectedIndex);
                materialStdList.Refresh();

                // Steps back the same way as delMaterial_Click, clearing the index to -1 when it
                // is past the new end.
                if(materialStdList.SelectedIndex - 1 >= 0)
                    materialStdList.SelectedIndex--;
                else if(materialStdList.SelectedIndex >= materialStdList.ItemCount)
                    materialStdList.SelectedIndex = -1;
            }
        }
        catch(Exception ex){
            XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    protected override void Dispose( bool disposing ) {
        if( disposing ) {
            if(components != null) {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// This method is required for Windows Form Designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent() {
        this.cancel = new DevExpress.XtraEditors.SimpleButton();
        this.ok = new DevExpress.XtraEditors.SimpleButton();
        this.delMaterial = new DevExpress.XtraEditors.SimpleButton();
        this.newMaterial = new DevExpress.XtraEditors.SimpleButton();
        this.materialList = new DevExpress.XtraEditors.ListBoxControl();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.materialPattern = new DevExpress.XtraEditors.LookUpEdit();
        this.groupMaterials = new DevExpress.XtraEditors.GroupControl();
        this.saveAsStd = new DevExpress.XtraEditors.SimpleButton();
        this.groupStdMaterials = new DevExpress.XtraEditors.GroupControl();
        this.loadStdMaterial = new DevExpress.XtraEditors.SimpleButton();
        this.delStdMaterial = new DevExpress.XtraEditors.SimpleButton();
        this.materialStdList = new DevExpress.XtraEditors.ListBoxControl();
        ((System.ComponentModel.ISupportInitialize)(this.materialList)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.materialPattern.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupMaterials)).BeginInit();
        this.groupMaterials.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupStdMaterials)).BeginInit();
        this.groupStdMaterials.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.materialStdList)).BeginInit();
        this.SuspendLayout();
        // 
        // cancel
        // 
        this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancel.Location = new System.Drawing.Point(264, 440);
        this.cancel.Name = "cancel";
        this.cancel.Size = new System.Drawing.Size(119, 23);
        this.cancel.TabIndex = 4;
        this.cancel.Text = "Abbrechen";
        this.cancel.Click += new System.EventHandler(this.cancel_Click);
        // 
        // ok
        // 
        this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.ok.Location = new System.Drawing.Point(74, 440);
        this.ok.Name = "ok";
        this.ok.Size = new System.Drawing.Size(119, 23);
        this.ok.TabIndex = 3;
        this.ok.Text = "OK";
        // 
        // delMaterial
        // 
        this.delMaterial.Location = new System.Drawing.Point(7, 207);
        this.delMaterial.Name = "delMaterial";
        this.delMaterial.Size = new System.Drawing.Size(119, 23);
        this.delMaterial.TabIndex = 2;
        this.delMaterial.Text = "Typ löschen";
        this.delMaterial.Click += new System.EventHandler(this.delMaterial_Click);
        // 
        // newMaterial
        // 
        this.newMaterial.Location = new System.Drawing.Point(7, 149);
        this.newMaterial.Name = "newMaterial";
        this.newMaterial.Size = new System.Drawing.Size(119, 23);
        this.newMaterial.TabIndex = 0;
        this.newMaterial.Text = "Typ anlegen";
        this.newMaterial.Click += new System.EventHandler(this.newMaterial_Click);
        // 
        // materialList
        // 
        this.materialList.LeftCoord = 0;
        this.materialList.Location = new System.Drawing.Point(7, 23);
        this.materialList.Name = "materialList";
        this.materialList.Size = new System.Drawing.Size(120, 120);
        this.materialList.TabIndex = 3;
        this.materialList.SelectedIndexChanged += new System.EventHandler(this.materialList_SelectedIndexChanged);
        // 
        // labelControl2
        // 
        this.labelControl2.Location = new System.Drawing.Point(150, 12);
        this.labelControl2.Name = "labelControl2";
        this.labelControl2.Size = new System.Drawing.Size(56, 13);
        this.labelControl2.TabIndex = 5;
        this.labelControl2.Text = "Materialart:";
        // 
        // materialPattern
        // 
        this.materialPattern.Location = new System.Drawing.Point(213, 8);
        this.materialPattern.Name = "materialPattern";
        this.materialPattern.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.materialPattern.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MaterialPatternName", "Materialart", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
        this.materialPattern.Properties.NullText = "";
        this.materialPattern.Properties.ShowFooter = false;
        this.materialPattern.Properties.ShowHeader = false;
        this.materialPattern.Properties.ShowLines = false;
        this.materialPattern.Size = new System.Drawing.Size(150, 20);
        this.materialPattern.TabIndex = 2;
        this.materialPattern.EditValueChanged += new System.EventHandler(this.materialPattern_EditValueChanged);
        // 
        // groupMaterials
        // 
        this.groupMaterials.Controls.Add(this.saveAsStd);
        this.groupMaterials.Controls.Add(this.materialList);
        this.groupMaterials.Controls.Add(this.newMaterial);
        this.groupMaterials.Controls.Add(this.delMaterial);
        this.groupMaterials.Location = new System.Drawing.Point(10, 12);
        this.groupMaterials.Name = "groupMaterials";
        this.groupMaterials.Size = new System.Drawing.Size(134, 239);
        this.groupMaterials.TabIndex = 0;
        this.groupMaterials.Text = "Eigenschaftstypen:";
        // 
        // saveAsStd
        // 
        this.saveAsStd.Location = new System.Drawing.Point(7, 178);
        this.saveAsStd.Name = "saveAsStd";
        this.saveAsStd.Size = new System.Drawing.Size(119, 23);
        this.saveAsStd.TabIndex = 1;
        this.saveAsStd.Text = "als St.-Typ speichern";
        this.saveAsStd.Click += new System.EventHandler(this.saveAsStd_Click);
        // 
        // groupStdMaterials
        // 
        this.groupStdMaterials.Controls.Add(this.loadStdMaterial);
        this.groupStdMaterials.Controls.Add(this.delStdMaterial);
        this.groupStdMaterials.Controls.Add(this.materialStdList);
        this.groupStdMaterials.Location = new System.Drawing.Point(10, 268);
        this.groupStdMaterials.Name = "groupStdMaterials";
        this.groupStdMaterials.Size = new System.Drawing.Size(134, 166);
        this.groupStdMaterials.TabIndex = 1;
        this.groupStdMaterials.Text = "Standardtypen:";
        // 
        // loadStdMaterial
        // 
        this.loadStdMaterial.Appearance.Options.UseTextOptions = true;
        this.loadStdMaterial.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.loadStdMaterial.Location = new System.Drawing.Point(7, 123);
        this.loadStdMaterial.Name = "loadStdMaterial";
        this.loadStdMaterial.Size = new System.Drawing.Size(54, 34);
        this.loadStdMaterial.TabIndex = 0;
        this.loadStdMaterial.Text = "St.-Typ laden";
        this.loadStdMaterial.Click += new System.EventHandler(this.loadStdMaterial_Click);
        // 
        // delStdMaterial
        // 
        this.delStdMaterial.Appearance.Options.UseTextOptions = true;
        this.delStdMaterial.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.delStdMaterial.Location = new System.Drawing.Point(72, 123);
        this.delStdMaterial.Name = "delStdMaterial";
        this.delStdMaterial.Size = new System.Drawing.Size(54, 34);
        this.delStdMaterial.TabIndex = 1;
        this.delStdMaterial.Text = "St.-Typ löschen";
        this.delStdMaterial.Click += new System.EventHandler(this.delStdMaterial_Click);
        // 
        // materialStdList
        // 
        this.materialStdList.LeftCoord = 0;
        this.materialStdList.Location = new System.Drawing.Point(7, 23);
        this.materialStdList.Name = "materialStdList";
        this.materialStdList.Size = new System.Drawing.Size(120, 94);
        this.materialStdList.TabIndex = 2;
        this.materialStdList.SelectedIndexChanged += new System.EventHandler(this.materialStdList_SelectedIndexChanged);
        // 
        // SimpleMaterialsDialog
        // 
        this.AcceptButton = this.ok;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancel;
        this.ClientSize = new System.Drawing.Size(456, 475);
        this.Controls.Add(this.groupStdMaterials);
        this.Controls.Add(this.groupMaterials);
        this.Controls.Add(this.materialPattern);
        this.Controls.Add(this.labelControl2);
        this.Controls.Add(this.cancel);
        this.Controls.Add(this.ok);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MinimumSize = new System.Drawing.Size(462, 500);
        this.Name = "SimpleMaterialsDialog";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Eigenschaften verwalten";
        this.Load += new System.EventHandler(this.SimpleMaterialsDialog_Load);
        ((System.ComponentModel.ISupportInitialize)(this.materialList)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.materialPattern.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupMaterials)).EndInit();
        this.groupMaterials.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.groupStdMaterials)).EndInit();
        this.groupStdMaterials.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.materialStdList)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
}
