/*
 * Wraps a native texture and exposes read-only queries for its platform, type, format, width and
 * height, each fetched from the native object on every call. Construction and finalization follow
 * the owner flag: new creates an owned texture, the IntPtr constructor asks the native side, and
 * the finalizer deletes only when owned.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	////////////////////////////////////////////////////////////////////////////////
	//
	// tsTexture Interface
	//
	////////////////////////////////////////////////////////////////////////////////
	public class Texture {
		protected HandleRef self;
		protected bool owner;
		
		public enum Type : UInt32 {
			Unknown = 0,
			/// <summary>
			/// The leading underscore is needed because a C# identifier cannot start with a digit;
			/// _2D is 1, _3D 2 and Cube 3.
			/// </summary>
			_2D,
			_3D,
			Cube,
			NumTypes,
		};
		
		/// <summary>
		/// Bit values that combine with |, for example Source | Target = 5; DefaultFlags equals
		/// None, that is 0.
		/// </summary>
		public enum Flags : UInt32 {
			None = 0,
			Source = 1 << 0,
			Surface = 1 << 1,
			Target = 1 << 2,
			DefaultFlags = None,
		};
		
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsTexture_new();
		[DllImport(Base.LIBRARY)] private static extern void tsTexture_delete(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsTexture_isValidPtr(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsTexture_isOwnerPtr(HandleRef self);
		
		public Texture() {
			self = new HandleRef(this, tsTexture_new());
			owner = true;
		}
		public Texture(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsTexture_isOwnerPtr(self);
		}
		~Texture() {
			if(owner) tsTexture_delete(self);
		}
		
		public HandleRef getSelf() { return self; }
		public IntPtr getSelfPtr() { return self.Handle; }
		public bool isValidPtr() { return tsTexture_isValidPtr(self); }
		
		[DllImport(Base.LIBRARY)] private static extern Platform tsTexture_getPlatform(HandleRef self);
		public Platform getPlatform() { return tsTexture_getPlatform(self); }
		
		[DllImport(Base.LIBRARY)] private static extern Type tsTexture_getType(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern Format tsTexture_getFormat(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern UInt32 tsTexture_getWidth(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern UInt32 tsTexture_getHeight(HandleRef self);
		
		public Type getType() { return tsTexture_getType(self); }
		public Format getFormat() { return tsTexture_getFormat(self); }
		/// <summary>
		/// Sizes come back as UInt32, so in the default unchecked context width - 1 wraps around
		/// instead of going negative when the width is 0.
		/// </summary>
		public UInt32 getWidth() { return tsTexture_getWidth(self); }
		public UInt32 getHeight() { return tsTexture_getHeight(self); }
		
		public static implicit operator bool(Texture ptr) { return ptr != null && tsTexture_isValidPtr(ptr.getSelf()); }
	}
}
