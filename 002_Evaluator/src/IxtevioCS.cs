/*
 * Declares the plain data types passed to native code: sequentially laid out structs for font,
 * stroke and gradient styles, canvas vertices and rectangles, plus enums for pixel formats,
 * binding flags, table kinds, platforms and vendors. The structs carry no behaviour of their own.
 * Their use depends on matching a fixed memory layout, so field order and field sizes are part of
 * their contract. Every enum is uint-backed, so each value crosses the boundary as a 32-bit
 * unsigned integer, and most end with a Num entry that counts the members before it.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {
	////////////////////////////////////////////////////////////////////////////////
	//
	// Style
	//
	////////////////////////////////////////////////////////////////////////////////

	#region Style

	[StructLayout(LayoutKind.Sequential)]
	public struct FontStyle {
		
		public uint size;
		public uint scale;
		/// <summary>
		/// UnmanagedType.U1 marshals each bool as one byte instead of the default four-byte form,
		/// so mono and kerning together take two bytes; dropping the attribute would change the
		/// offsets of spacing and every later field.
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool mono;
		[MarshalAs(UnmanagedType.U1)]
		public bool kerning;
		public Vector2f spacing;
		public Color color;
		public Vector3f offset;
		public Color shadow;
	};
	
	/// <summary>
	/// Sequential layout keeps width, offset and color in declared order; reordering these fields
	/// changes what native code finds at each position.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct StrokeStyle {
		
		public float width;
		public float offset;
		public Color color;
	};
	
	/// <summary>
	/// Same rule as the other styles: inserting or moving a field shifts every field after it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct GradientStyle {
		
		public float radius;
		public float length;
		public Vector2f center;
		public Vector2f axis;
		public Color color_0;
		public Color color_1;
	};

	#endregion

	////////////////////////////////////////////////////////////////////////////////
	//
	// Format
	//
	////////////////////////////////////////////////////////////////////////////////

	#region Format

	public enum Format : uint {
		/// <summary>
		/// Unknown is zero, so a default-initialised Format, or a zeroed native struct field, reads
		/// as Unknown.
		/// </summary>
		Unknown = 0,
		Ri8 = 1,
		Ru8 = 2,
		Ri8n = 3,
		Ru8n = 4,
		RGi8 = 5,
		RGu8 = 6,
		RGi8n = 7,
		RGu8n = 8,
		RGBi8 = 9,
		RGBu8 = 10,
		RGBi8n = 11,
		RGBu8n = 12,
		RGBu8ns = 13,
		RGBAi8 = 14,
		RGBAu8 = 15,
		RGBAi8n = 16,
		RGBAu8n = 17,
		RGBAu8ns = 18,
		BGRAu8n = 19,
		BGRAu8ns = 20,
		Ri16 = 21,
		Ru16 = 22,
		Ri16n = 23,
		Ru16n = 24,
		Rf16 = 25,
		RGi16 = 26,
		RGu16 = 27,
		RGi16n = 28,
		RGu16n = 29,
		RGf16 = 30,
		RGBi16 = 31,
		RGBu16 = 32,
		RGBi16n = 33,
		RGBu16n = 34,
		RGBf16 = 35,
		RGBAi16 = 36,
		RGBAu16 = 37,
		RGBAi16n = 38,
		RGBAu16n = 39,
		RGBAf16 = 40,
		Ri32 = 41,
		Ru32 = 42,
		Rf32 = 43,
		RGi32 = 44,
		RGu32 = 45,
		RGf32 = 46,
		RGBi32 = 47,
		RGBu32 = 48,
		RGBf32 = 49,
		RGBAi32 = 50,
		RGBAu32 = 51,
		RGBAf32 = 52,
		Ri64 = 53,
		Ru64 = 54,
		Rf64 = 55,
		RGi64 = 56,
		RGu64 = 57,
		RGf64 = 58,
		RGBi64 = 59,
		RGBu64 = 60,
		RGBf64 = 61,
		RGBAi64 = 62,
		RGBAu64 = 63,
		RGBAf64 = 64,
		RGBAu4n = 65,
		RGBu5Au1n = 66,
		Ru5Gu6Bu5n = 67,
		RGBu10Au2 = 68,
		RGBu10Au2n = 69,
		RGf11Bf10 = 70,
		RGBf21 = 71,
		BC1RGBu8n = 72,
		BC1RGBu8ns = 73,
		BC1RGBAu8n = 74,
		BC1RGBAu8ns = 75,
		BC2RGBAu8n = 76,
		BC2RGBAu8ns = 77,
		BC3RGBAu8n = 78,
		BC3RGBAu8ns = 79,
		BC4Ri8n = 80,
		BC4Ru8n = 81,
		BC5RGi8n = 82,
		BC5RGu8n = 83,
		BC6RGBf16s = 84,
		BC6RGBf16u = 85,
		BC7RGBAu8n = 86,
		BC7RGBAu8ns = 87,
		EACRi8n = 88,
		EACRu8n = 89,
		EACRGi8n = 90,
		EACRGu8n = 91,
		ETC2RGBu8n = 92,
		ETC2RGBu8ns = 93,
		ETC2RGBAu8n = 94,
		ETC2RGBAu8ns = 95,
		ETC2RGBu8Au1n = 96,
		ETC2RGBu8Au1ns = 97,
		ASTC44RGBAu8n = 98,
		ASTC44RGBAu8ns = 99,
		ASTC44RGBAf16 = 100,
		ASTC54RGBAu8n = 101,
		ASTC54RGBAu8ns = 102,
		ASTC54RGBAf16 = 103,
		ASTC55RGBAu8n = 104,
		ASTC55RGBAu8ns = 105,
		ASTC55RGBAf16 = 106,
		ASTC65RGBAu8n = 107,
		ASTC65RGBAu8ns = 108,
		ASTC65RGBAf16 = 109,
		ASTC66RGBAu8n = 110,
		ASTC66RGBAu8ns = 111,
		ASTC66RGBAf16 = 112,
		ASTC85RGBAu8n = 113,
		ASTC85RGBAu8ns = 114,
		ASTC85RGBAf16 = 115,
		ASTC86RGBAu8n = 116,
		ASTC86RGBAu8ns = 117,
		ASTC86RGBAf16 = 118,
		ASTC88RGBAu8n = 119,
		ASTC88RGBAu8ns = 120,
		ASTC88RGBAf16 = 121,
		Du16 = 122,
		Du16Su8 = 123,
		Du24 = 124,
		Du24Su8 = 125,
		Df32 = 126,
		Df32Su8 = 127,
		/// <summary>
		/// NumFormats is a count, one past the last real format, not a format itself; it can bound
		/// loops or size tables indexed by Format.
		/// </summary>
		NumFormats = 128
	};

	#endregion

	////////////////////////////////////////////////////////////////////////////////
	//
	// BindFlag
	//
	////////////////////////////////////////////////////////////////////////////////

	#region BindFlag

	public enum BindFlags : uint {
		/// <summary>
		/// Each value is a distinct bit, so flags combine with bitwise OR and are tested with AND;
		/// None is the empty set.
		/// </summary>
		BindFlagNone = 0,
		BindFlagFixed = (1 << 0),
		BindFlagRead = (1 << 1)
	};

	#endregion

	////////////////////////////////////////////////////////////////////////////////
	//
	// TableType
	//
	////////////////////////////////////////////////////////////////////////////////

	#region TableType

	public enum TableType : uint {
		Texture = 0,
		Storage = 1,
		/// <summary>
		/// NumTableTypes counts the table kinds and is not a kind itself.
		/// </summary>
		NumTableTypes = 2
	};

	#endregion

	////////////////////////////////////////////////////////////////////////////////
	//
	// Platform
	//
	////////////////////////////////////////////////////////////////////////////////

	#region Platform

	public enum Platform : uint {
		Unknown = 0,
		Fusion = 1,
		D3D12 = 2,
		D3D11 = 3,
		MTL = 4,
		VK = 5,
		GL = 6,
		GLES = 7,
		WG = 8,
		CU = 9,
		HIP = 10,
		/// <summary>
		/// Any is a real member placed before the NumPlatforms count, so a loop up to NumPlatforms
		/// includes it.
		/// </summary>
		Any = 11,
		NumPlatforms = 12
	};

	#endregion

	////////////////////////////////////////////////////////////////////////////////
	//
	// Vendor
	//
	////////////////////////////////////////////////////////////////////////////////

	#region Vendor

	public enum Vendor : uint {
		/// <summary>
		/// These values are vendor identification numbers, not indices: they are sparse and
		/// unordered, so there is no count member and they cannot index an array.
		/// </summary>
		ARM = 0x13B5,
		AMD = 0x1002,
		Apple = 0x106B,
		Intel = 0x8086,
		Nvidia = 0x10DE,
		Qualcomm = 0x5143
		};

	#endregion

	////////////////////////////////////////////////////////////////////////////////
	//
	// Canvas
	//
	////////////////////////////////////////////////////////////////////////////////

	#region Canvas

	[StructLayout(LayoutKind.Sequential)]
	public struct CanvasVertex {
		
		public Vector3f position;
		public Vector2f texcoord;
		/// <summary>
		/// Colour is packed into a single uint here, not the Color type used by the style structs.
		/// </summary>
		public uint color;
	};
	
	[StructLayout(LayoutKind.Sequential)]
	public struct CanvasStripVertex {
		
		public Vector4f position;
		public Vector4f parameters;
		public Vector4f adjacencies;
	};
	
	[StructLayout(LayoutKind.Sequential)]
	public struct CanvasShapeVertex {
		
		public Vector4f position;
		public Vector4f parameters;
		public Vector2f texcoord;
		/// <summary>
		/// padding holds no data but is part of the layout; removing it changes the vertex size and
		/// so the stride between vertices in an array.
		/// </summary>
		public Vector2u padding;
	};
	
	[StructLayout(LayoutKind.Sequential)]
	public struct Rect {
		
		/// <summary>
		/// Fields run left, right, bottom, top; positional initialisation and native readers must
		/// follow this order.
		/// </summary>
		public float left;
		public float right;
		public float bottom;
		public float top;
	};

	#endregion
};
