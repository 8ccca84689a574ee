using System;

namespace VPModelContainer
{
	/// <summary>
	/// An RGBA colour that compares by its four components.
	/// </summary>
	public class VMColor: IEquatable<VMColor> {
		float r;
		float g;
		float b;
		float a;

		/// <summary>
		/// How red this Vertex color is on a 0.0f to 1.0f range.
		/// </summary>
		public float R
		{
			get { return r; }
			set { r = value; }
		}

		/// <summary>
		/// How green this Vertex color is on a 0.0f to 1.0f range.
		/// </summary>
		public float G
		{
			get { return g; }
			set { g = value; }
		}

		/// <summary>
		/// How blue this Vertex color is on a 0.0f to 1.0f range.
		/// </summary>
		public float B
		{
			get { return b; }
			set { b = value; }
		}

		/// <summary>
		/// How opaque this Vertex color is on a 0.0f to 1.0f range.
		/// </summary>
		public float A
		{
			get { return a; }
			set { a = value; }
		}

		/// <summary>
		/// Defaults to opaque white.
		/// </summary>
		public VMColor ()
		{
			this.r = 1.0f;
			this.g = 1.0f;
			this.b = 1.0f;
			this.a = 1.0f;
		}

		public VMColor (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		/// <summary>
		/// Colours are equal only when all four floats match exactly, with no tolerance.
		/// </summary>
		public bool Equals (VMColor color)
		{
			return ((color.R == this.r) && (color.G == this.g) && (color.B == this.b) && (color.A == this.a));
		}

		/// <summary>
		/// A constant hash is consistent with Equals, because equal colours always get the same
		/// hash. The cost is that all colours share one hash bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
	}
}
