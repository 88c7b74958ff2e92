/*
 * Checks the material types and the static bookkeeping in Basics. All four material lists are
 * written with XmlSerializer and read back, and the type, id, name and every property of each
 * entry must survive. The counters of used types and the colours derived from them are also
 * checked. These live in static lists in Basics, so each test clears them before and after use. A
 * last test covers the next free material id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace ZALRINIX.Tests
{
    public class MaterialTests
    {
        // Every material type, per list, as the main window writes the material lists
        // (MainForm.WriteMatLists, files\*_stdMats.xml and the building's type file).
        static readonly Type[] wallTypes = { typeof(MaterialCSM_SE), typeof(MaterialWall), typeof(MaterialCommonMasonry),
            typeof(MaterialSimpleMasonry), typeof(MaterialCommonMasonryEC6), typeof(MaterialDIN1053_100),
            typeof(MaterialLicencedMasonry), typeof(MaterialWallConcreteArbitrary), typeof(MaterialWallConcrete) };
        /// <summary>
        /// Each array is one list's set of concrete types, passed together as extra types to the
        /// serializer below.
        /// </summary>
        static readonly Type[] supportTypes = { typeof(MaterialSupport), typeof(MaterialSupport_limited),
            typeof(MaterialSupportCommonMasonry), typeof(MaterialSupportDIN1053_100), typeof(MaterialSupportLicencedMasonry),
            typeof(MaterialSupportStealArbitrary), typeof(MaterialSupportSteal), typeof(MaterialSupportConcreteArbitrary),
            typeof(MaterialSupportConcrete) };
        static readonly Type[] slabTypes = { typeof(MaterialSlab), typeof(MaterialSlab_intermediate),
            typeof(MaterialSlabConcreteArbitrary), typeof(MaterialSlabConcrete) };
        static readonly Type[] roofTypes = { typeof(MaterialSlab_roof), typeof(MaterialRoofConcreteArbitrary), typeof(MaterialRoofConcrete) };

        /// <summary>
        /// Each type is created through its parameterless constructor and then copied with
        /// CreateNewInstance, so ids run 1, 2, 3 in list order and each name is the type's name.
        /// For example, MaterialCommonMasonry, third in wallTypes, gets id 3.
        /// </summary>
        static void Fill(List<Material> list, Type[] types)
        {
            foreach (Type t in types)
                list.Add(((Material)Activator.CreateInstance(t)).CreateNewInstance(list.Count + 1, t.Name));
        }

        [Fact]
        public void MaterialCollectionsKeepEveryTypeThroughXml()
        {
            MaterialCollections mc = new MaterialCollections();
            Fill(mc.materials, wallTypes);
            Fill(mc.materialsSupport, supportTypes);
            Fill(mc.materialsSlab, slabTypes);
            Fill(mc.materialsRoof, roofTypes);
            // One value changed away from its default, so the round trip must keep edited values
            // and not just rebuild defaults; it is checked at the end.
            mc.materials[2]["Elastizitätsmodul"] = 3000.0;
            List<Type> all = new List<Type>(wallTypes);
            all.AddRange(supportTypes);
            all.AddRange(slabTypes);
            all.AddRange(roofTypes);
            // Without the derived types the serializer could not write or read the subclasses
            // stored in List<Material>.
            XmlSerializer s = new XmlSerializer(typeof(MaterialCollections), all.ToArray());

            MemoryStream ms = new MemoryStream();
            s.Serialize(ms, mc);
            // Rewound so deserialization reads from the start of what was just written.
            ms.Position = 0;
            MaterialCollections back = (MaterialCollections)s.Deserialize(ms);

            // The collection read back carries the current version constant.
            Assert.Equal(Basics.MaterialCollectionVersion, back.Version);
            List<Material>[] lists = { mc.materials, mc.materialsSupport, mc.materialsSlab, mc.materialsRoof };
            List<Material>[] backLists = { back.materials, back.materialsSupport, back.materialsSlab, back.materialsRoof };
            // The four lists are compared pairwise by position: same type, id, name, and every
            // property's name and value in the same order.
            for (int l = 0; l < 4; l++)
            {
                Assert.Equal(lists[l].Count, backLists[l].Count);
                for (int i = 0; i < lists[l].Count; i++)
                {
                    Material m = lists[l][i], b = backLists[l][i];
                    Assert.Equal(m.GetType(), b.GetType());
                    Assert.Equal(m.Id, b.Id);
                    Assert.Equal(m.Name, b.Name);
                    Assert.Equal(m.Properties.Count, b.Properties.Count);
                    for (int p = 0; p < m.Properties.Count; p++)
                    {
                        Assert.Equal(m.Properties[p].Name, b.Properties[p].Name);
                        Assert.Equal(m.Properties[p].Value, b.Properties[p].Value);
                    }
                }
            }
            Assert.Equal(3000.0, back.materials[2]["Elastizitätsmodul"]);
        }

        // The counts behind the wall colours and the evidence's list of used types: a type
        // stays used until its last wall is removed; changing a wall to its own type changes
        // nothing.
        [Fact]
        public void UpdateUsedTypesCountsEachUse()
        {
            // Static lists shared by all tests, cleared so earlier counts do not leak in.
            Basics.usedMaterialTypes.Clear();
            Basics.usedMasonryTypes.Clear();
            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMat, 0, 7);
            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMat, 0, 7);
            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMat, 0, 9);
            // Type 7, added twice, is entry 0 with count 2; addMat touches only the material list,
            // not the masonry list.
            Assert.Equal(2, Basics.usedMaterialTypes[0].count);
            Assert.Empty(Basics.usedMasonryTypes);

            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addDelMat, 0, 9);
            // Type 9 is entry 1 and its count is still 1 after addDelMat.
            Assert.Equal(1, Basics.usedMaterialTypes[1].count);

            // 7 drops from 2 to 1 and 9 from 1 to 0, which removes 9 and leaves 7 alone.
            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.delMat, 0, 7);
            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.delMat, 0, 9);
            Assert.Equal(7, Assert.Single(Basics.usedMaterialTypes).materialType);
            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.delMat, 0, 7);
            // The second delete of 7 meets an empty list and leaves it empty, without error and
            // without a negative count.
            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.delMat, 0, 7);
            Assert.Empty(Basics.usedMaterialTypes);

            // addBoth records the first number as a masonry type and the second as a material
            // type.
            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addBoth, 3, 4);
            Assert.Equal(3, Assert.Single(Basics.usedMasonryTypes).masonryType);
            Assert.Equal(4, Assert.Single(Basics.usedMaterialTypes).materialType);
            // Cleared so later tests start with no used types.
            Basics.usedMaterialTypes.Clear();
            Basics.usedMasonryTypes.Clear();
        }

        // Used types are coloured by their place in the used list, supports by their type number.
        [Fact]
        public void MaterialColoursFollowTheUsedTypes()
        {
            // Colours given as plain ARGB integers, so the asserted ToArgb result shows which
            // entry was picked.
            int[] colors = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
            Basics.usedMaterialTypes.Clear();
            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMat, 0, 12);
            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMat, 0, 5);
            // Type 5 was the second used type, so it gets colors[1], which is 2; type 6 is unused
            // and gets DarkGray.
            Assert.Equal(2, Basics.GetMaterialColor(colors, 5).ToArgb());
            Assert.Equal(System.Drawing.Color.DarkGray, Basics.GetMaterialColor(colors, 6));
            // Support type 12 gets 3, and type -1 falls back to DarkGray.
            Assert.Equal(3, Basics.GetSupportMaterialColor(colors, 12).ToArgb());
            Assert.Equal(System.Drawing.Color.DarkGray, Basics.GetSupportMaterialColor(colors, -1));
            Basics.usedMaterialTypes.Clear();
        }

        [Fact]
        public void NextMaterialIdFollowsTheLastInTheList()
        {
            // The shared lists are swapped for an empty collection and restored in finally, so
            // other tests keep theirs.
            MaterialCollections saved = Basics.matLists;
            try
            {
                Basics.matLists = new MaterialCollections();
                Assert.Equal(1, Basics.GiveNextMatId(false));
                Basics.matLists.materials.Add(new MaterialWall(4, "a"));
                Basics.matLists.materials.Add(new MaterialWall(9, "b"));
                // The last id in the list is 9, so the next one is 10.
                Assert.Equal(10, Basics.GiveNextMatId(false));
            }
            finally { Basics.matLists = saved; }
        }
    }
}
