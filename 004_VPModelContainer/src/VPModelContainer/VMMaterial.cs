/*
 * Describes a surface material: a name, four colors (diffuse, ambient, specular, emissive) and an
 * optional texture given by path, image bytes and image type string. Both constructors set the
 * name and texture strings to empty. The default one also creates a fresh VMColor for each color,
 * while the other keeps the colors passed in, nulls included. Equality through IEquatable lets
 * lists and other collections find matching materials by color and texture path rather than by
 * reference.
 */
using System;
using System.Windows.Media.Media3D;
using System.Windows;

namespace VPModelContainer
{
    public class VMMaterial : IEquatable<VMMaterial>
    {
        private byte[] m_textureImageArr;
        private string m_name, m_texturePath, m_textureImageType;
        private VMColor m_diffuseColor, m_ambientColor, m_specularColor, m_emissiveColor;
        public string TextureImageType
        {
            get { return m_textureImageType; }
            set { m_textureImageType = value; }
        }
        public byte[] TextureImageArr
        {
            get { return m_textureImageArr; }
            set { m_textureImageArr = value; }
        }
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        public string TexturePath
        {
            get { return m_texturePath; }
            set { m_texturePath = value; }
        }
        public VMMaterial()
        {
            m_diffuseColor = new VMColor();
            m_ambientColor = new VMColor();
            m_specularColor = new VMColor();
            m_emissiveColor = new VMColor();
            m_name = "";
            m_texturePath = "";
            m_textureImageType = "";
        }
        /// <summary>
        /// Stores the four colors as given; a null color is allowed and is then left out of Equals.
        /// </summary>
        public VMMaterial(VMColor diffuseColor, VMColor ambientColor, VMColor specularColor, VMColor emissiveColor)
        {
            m_diffuseColor = diffuseColor;
            m_ambientColor = ambientColor;
            m_specularColor = specularColor;
            m_emissiveColor = emissiveColor;
            m_name = "";
            m_texturePath = "";
            m_textureImageType = "";
        }
        public VMColor DiffuseColor
        {
            get { return m_diffuseColor; }
            set { m_diffuseColor = value; }
        }
        public VMColor AmbientColor
        {
            get { return m_ambientColor; }
            set { m_ambientColor = value; }
        }
        public VMColor SpecularColor
        {
            get { return m_specularColor; }
            set { m_specularColor = value; }
        }
        public VMColor EmissiveColor
        {
            get { return m_emissiveColor; }
            set { m_emissiveColor = value; }
        }

        /// <summary>
        /// Two materials match when the diffuse, emissive and ambient colors agree channel by
        /// channel and the texture paths are equal strings. The specular color, the name and the
        /// texture bytes are not compared.
        /// </summary>
        public bool Equals(VMMaterial obj)
        {

            if (obj == null)
                return false;

            // A color is compared only when both sides hold one. If either side is null, that
            // color is skipped and counts as matching, so a material with all null colors matches
            // any other material with the same path.
            if (obj.m_diffuseColor != null && m_diffuseColor != null)
            {
                if (obj.m_diffuseColor.R != m_diffuseColor.R)
                    return false;
                if (obj.m_diffuseColor.G != m_diffuseColor.G)
                    return false;
                if (obj.m_diffuseColor.B != m_diffuseColor.B)
                    return false;
                if (obj.m_diffuseColor.A != m_diffuseColor.A)
                    return false;

            }
            if (obj.m_emissiveColor != null && m_emissiveColor != null)
            {
                
                if (obj.m_emissiveColor.R != m_emissiveColor.R)
                    return false;
                if (obj.m_emissiveColor.G != m_emissiveColor.G)
                    return false;
                if (obj.m_emissiveColor.B != m_emissiveColor.B)
                    return false;
                if (obj.m_emissiveColor.A != m_emissiveColor.A)
                    return false;

            }
            if (obj.m_ambientColor != null && m_ambientColor != null)
            {
                
                if (obj.m_ambientColor.R != m_ambientColor.R)
                    return false;
                if (obj.m_ambientColor.G != m_ambientColor.G)
                    return false;
                if (obj.m_ambientColor.B != m_ambientColor.B)
                    return false;
                if (obj.m_ambientColor.A != m_ambientColor.A)
                    return false;
                
            }

            return obj.TexturePath == TexturePath;
        }
        /// <summary>
        /// Every material hashes to 0, so hash-based collections put them all in one bucket and
        /// decide by Equals alone. This keeps equal materials on equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
    }
}
