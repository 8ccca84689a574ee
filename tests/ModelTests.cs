/*
 * Checks the mesh model: vertex sharing within a face or a part, merging a part's faces into one,
 * material tracking as faces are added, bounding boxes, material equality, and when the settings
 * dialog appears at convert. The square fixture has two triangles with two shared corners, plus a
 * third that collapses once positions are narrowed to float. Each sharing path must therefore both
 * deduplicate positions and drop triangles that have no area. CommonSettings.getSettings is one
 * shared object, and the tests set its flags before the calls that read them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Media.Media3D;
using ProductSettings;
using VMCommonUtils;
using VPModelContainer;
using Xunit;

namespace Tests
{
    public class ModelTests
    {
        static readonly Point3D A = new Point3D(0, 0, 0), B = new Point3D(1, 0, 0), C = new Point3D(1, 1, 0), D = new Point3D(0, 1, 0);
        // Equal to B once narrowed to float.
        static readonly Point3D NearB = new Point3D(1 + 1e-12, 0, 0);

        /// <summary>
        /// Only the first colour's red channel and the texture path vary; the other three colours
        /// stay default.
        /// </summary>
        static VMMaterial Material(float red = 1, string texture = "")
        {
            return new VMMaterial(new VMColor(red, 0, 0, 1), new VMColor(), new VMColor(), new VMColor()) { TexturePath = texture };
        }

        // Two triangles of a square sharing two corners, then one that loses its area when B and NearB merge.
        static VMFace Square()
        {
            // The translation (5, 6, 7) sits in the offset row; sharing carries it over unchanged
            // instead of applying it to the vertices.
            var face = new VMFace { faceMaterial = Material(), Transformation = new Matrix3D(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 5, 6, 7, 1) };
            face.vertices.AddRange(new[] { A, B, C, A, C, D, A, NearB, B });
            face.indices.AddRange(Enumerable.Range(0, 9));
            face.normals.AddRange(Enumerable.Repeat(new Point3D(0, 0, 1), 6).Concat(Enumerable.Repeat(new Point3D(0, 1, 0), 3)));
            return face;
        }

        [Fact]
        public void SharingAPartsVerticesStoresEachPositionOnceAndDropsTrianglesWithoutArea()
        {
            VMFace square = Square();
            VMPart part = new VMPart("part");
            part.AddFace(square);
            CommonSettings.getSettings.Normals = true;
            // NearB becomes B when narrowed to float, so the third triangle A, B, B has no area
            // and is dropped, leaving four positions and six indices. Both distinct normals are
            // kept, but every kept corner points at the first one.
            VMPart.SharePartVerticesMap(ref part);
            VMFace shared = part.faceList.Single();
            Assert.Equal(new[] { A, B, C, D }, shared.vertices);
            Assert.Equal(new[] { 0, 1, 2, 0, 2, 3 }, shared.indices);
            Assert.Equal(new[] { new Point3D(0, 0, 1), new Point3D(0, 1, 0) }, shared.normals);
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 0 }, shared.normalIndices);
            Assert.Equal(square.Transformation, shared.Transformation);
            Assert.Same(square.faceMaterial, shared.faceMaterial);

            CommonSettings.getSettings.Normals = false;
            // With normals turned off, the same indices come out and no normal data is built.
            VMFace withoutNormals = VMFace.ShareFaceVerticeMap(square);
            Assert.Equal(new[] { 0, 1, 2, 0, 2, 3 }, withoutNormals.indices);
            Assert.Empty(withoutNormals.normals);
            Assert.Empty(withoutNormals.normalIndices);
        }

        [Fact]
        public void MergeDataSharesPositionsThroughTheFacesIndices()
        {
            VMFace square = Square();
            // Reversed, the indices visit B, NearB, A, then D, C, A, then C, B, A. The first
            // triangle collapses, and the other two map to 3, 2, 0 and 2, 1, 0, while the
            // positions keep their order in the vertex list.
            square.indices.Reverse();
            VMFace shared = MergeData.shareFace_Map(square);
            Assert.Equal(new[] { A, B, C, D }, shared.vertices);
            Assert.Equal(new[] { 3, 2, 0, 2, 1, 0 }, shared.indices);
            Assert.Same(square.faceMaterial, shared.faceMaterial);
        }

        [Fact]
        public void MergingFacesMovesEachFacesVerticesAndShiftsItsIndices()
        {
            var moved = new VMFace { faceMaterial = Material(), Transformation = new Matrix3D(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 10.1, 0, 0, 1) };
            moved.vertices.AddRange(new[] { A, B, C, D });
            moved.indices.AddRange(new[] { 0, 1, 2, 0, 2, 3 });
            var still = new VMFace { faceMaterial = Material(0.5f) };
            still.vertices.AddRange(new[] { A, B, D });
            still.indices.AddRange(new[] { 0, 1, 2 });
            var part = new VMPart("part") { PropertyList = new Dictionary<string, string> { ["Level"] = "1" } };
            part.AddFace(moved);
            part.AddFace(still);

            // The moved face's offset of 10.1 along x is applied and narrowed to float, and the
            // unmoved face's vertices follow unchanged. The unmoved face's indices shift by the
            // four vertices before them, so 0, 1, 2 becomes 4, 5, 6. The merged face takes the
            // first face's material even though the second one differs.
            VMPart merged = VMPart.MergeFaces(part);
            VMFace face = merged.faceList.Single();
            Assert.Equal("part", merged.partName);
            Assert.Equal(new[] { new Point3D((float)10.1, 0, 0), new Point3D((float)11.1, 0, 0), new Point3D((float)11.1, 1, 0), new Point3D((float)10.1, 1, 0), A, B, D }, face.vertices);
            Assert.Equal(new[] { 0, 1, 2, 0, 2, 3, 4, 5, 6 }, face.indices);
            Assert.Same(moved.faceMaterial, face.faceMaterial);
            Assert.Same(part.PropertyList, merged.PropertyList);
        }

        [Fact]
        public void AddingFacesTracksASharedMaterialAndTextures()
        {
            var part = new VMPart();
            // IsSameMaterial holds while each new material equals the earlier ones, here by value
            // across separate instances. HaveTexture turns on as soon as any face has a texture
            // path, whatever that face's position.
            part.AddFace(new VMFace { faceMaterial = Material(1, "wood.png") });
            Assert.True(part.IsSameMaterial);
            Assert.True(part.HaveTexture);
            part.AddFace(new VMFace { faceMaterial = Material(1, "wood.png") });
            Assert.True(part.IsSameMaterial);
            part.AddFace(new VMFace { faceMaterial = Material(0.5f) });
            Assert.False(part.IsSameMaterial);
            Assert.Equal(3, part.faceList.Count);

            var plain = new VMPart();
            plain.AddFace(new VMFace { faceMaterial = Material() });
            plain.AddFace(new VMFace { faceMaterial = Material(0.5f) });
            Assert.False(plain.HaveTexture);
            plain.AddFace(new VMFace { faceMaterial = Material(0.5f, "wood.png") });
            Assert.True(plain.HaveTexture);
        }

        [Fact]
        public void BoundingBoxesCoverTheirVerticesMergeAndMeasure()
        {
            var part = new VMPart();
            var face = new VMFace();
            face.vertices.AddRange(new[] { new Point3D(1, 1, 1), new Point3D(2, 3, 2) });
            part.faceList.Add(face);
            var box = new BoundingBox();
            box.UpdateBoundingBox(part);
            Assert.Equal(new Point3D(1, 1, 1), box.Min);
            Assert.Equal(new Point3D(2, 3, 2), box.Max);

            // Merging keeps the smaller of each Min coordinate and the larger of each Max, giving
            // (-1, 0, 0) to (2, 3, 5). The span (3, 3, 5) gives a diagonal of the square root of
            // 43, about 6.557438, which the exact comparison shows is rounded to five decimals.
            // The center is the midpoint (0.5, 1.5, 2.5).
            box.SetBoundingBox(new BoundingBox { Min = new Point3D(-1, 0, 0), Max = new Point3D(1, 1, 5) });
            Assert.Equal(new Point3D(-1, 0, 0), box.Min);
            Assert.Equal(new Point3D(2, 3, 5), box.Max);
            Assert.Equal(6.55744, box.DiagonalLength());
            Assert.Equal(new Point3D(0.5, 1.5, 2.5), box.Center());
        }

        [Fact]
        public void MaterialsCompareDiffuseEmissiveAmbientAndTextureOnly()
        {
            VMMaterial material = Material(1, "a.png");
            // Texture paths compare case-sensitively, and the specular colour and the name are
            // ignored.
            Assert.True(material.Equals(Material(1, "a.png")));
            Assert.False(material.Equals(null));
            Assert.False(material.Equals(Material(0.5f, "a.png")));
            Assert.False(material.Equals(Material(1, "A.png")));
            VMMaterial other = Material(1, "a.png");
            other.EmissiveColor.G = 0.5f;
            Assert.False(material.Equals(other));
            other = Material(1, "a.png");
            other.AmbientColor.A = 0.5f;
            Assert.False(material.Equals(other));
            other = Material(1, "a.png");
            other.SpecularColor.B = 0.5f;
            other.Name = "other";
            Assert.True(material.Equals(other));
        }

        [Fact]
        public void TheSettingsDialogComesUpAtConvertUnlessTheUserTurnedItOff()
        {
            bool result = true;
            int opened = 0;
            // While the flag is off, the dialog opens and its Cancel or OK decides the result;
            // once the flag is on, the dialog never opens and the call returns true.
            CommonSettings.getSettings.CheckBoxDontShowAtConvert = false;
            Ui.WhileOpen("ProductSettingsDialog", d => { opened++; Ui.Field<Button>(d, "cancelButton").PerformClick(); },
                () => result = VMCommonUtilsFunctions.showSettingDialogAtConvert());
            Assert.False(result);
            CommonSettings.getSettings.CheckBoxDontShowAtConvert = false;
            Ui.WhileOpen("ProductSettingsDialog", d => { opened++; Ui.Field<Button>(d, "okButton").PerformClick(); },
                () => result = VMCommonUtilsFunctions.showSettingDialogAtConvert());
            Assert.True(result);
            Assert.Equal(2, opened);

            CommonSettings.getSettings.CheckBoxDontShowAtConvert = true;
            Ui.WhileOpen("ProductSettingsDialog", d => opened++, () => result = VMCommonUtilsFunctions.showSettingDialogAtConvert());
            Assert.True(result);
            Assert.Equal(2, opened);
        }
    }
}
