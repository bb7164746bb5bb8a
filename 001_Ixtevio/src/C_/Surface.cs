/*
 * Wraps a native surface object from libIxtevioC_arm64 whose size, multisample count, color and
 * depth layers, and formats are read and set through P/Invoke calls. It owns the handle and
 * ownership flag that the finalizer uses to decide whether to delete the native object.
 * Constructors allocate a new surface, optionally for a Context or a Platform, or copy an existing
 * wrapper; all of these set owner true. Adopting a raw pointer instead asks the native side
 * whether it owns the object. Every other method is a thin pass-through on self.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio
{

	////////////////////////////////////////////////////////////////////////////////
	//
	//	Ixtevio Surface class
	//
	////////////////////////////////////////////////////////////////////////////////

	public class Surface
	{
		/// <summary>
		/// self holds the native pointer, with this wrapper as the keep-alive target; subclasses
		/// set it in their own constructors.
		/// </summary>
		protected HandleRef self;
		/// <summary>
		/// owner decides whether the finalizer deletes the native object; a wrapper that does not
		/// own it leaves it alone.
		/// </summary>
		protected bool owner;

		/// <summary>
		/// Each import passes the object as a HandleRef, which keeps the wrapper reachable until
		/// the native call returns, so it cannot be finalized in the middle of a call.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsSurface_new();
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsSurface_new_C(HandleRef context);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsSurface_new_P(Platform platform);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsSurface_delete(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsSurface_equalPtr(HandleRef self, HandleRef ptr);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsSurface_copyPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsSurface_clonePtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsSurface_clearPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsSurface_destroyPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsSurface_acquirePtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsSurface_unacquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsSurface_isValidPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsSurface_isOwnerPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsSurface_isConstPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsSurface_getCountPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsSurface_getInternalPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Platform tsSurface_getPlatform(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsSurface_getPlatformName(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsSurface_getIndex(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsSurface_setSize(HandleRef self, uint width, uint height);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsSurface_getWidth(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsSurface_getHeight(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsSurface_setMultisample(HandleRef self, uint multisample);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsSurface_getMultisample(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsSurface_hasMultisample(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsSurface_setColorLayer(HandleRef self, uint layer, uint layers);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsSurface_setDepthLayer(HandleRef self, uint layer, uint layers);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsSurface_getColorLayer(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsSurface_getDepthLayer(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsSurface_getColorLayers(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsSurface_getDepthLayers(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsSurface_hasColorLayers(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsSurface_hasDepthLayers(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsSurface_setColorFormat(HandleRef self, Format format);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsSurface_setDepthFormat(HandleRef self, Format format);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Format tsSurface_getColorFormat(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Format tsSurface_getDepthFormat(HandleRef self);

		public Surface()
		{
			self = new HandleRef(this, tsSurface_new());
			owner = true;
		}
		
		public Surface(Context context)
		{
			// A null context throws NullReferenceException before native code runs. The surface is
			// created against the context's native handle.
			self = new HandleRef(this, tsSurface_new_C(context.getSelf()));
			owner = true;
		}
		
		public Surface(Platform platform)
		{
			// Platform is an enum that is passed by value to native code.
			self = new HandleRef(this, tsSurface_new_P(platform));
			owner = true;
		}
		
		public Surface(Surface ptr)
		{
			// Native code performs the copy, so the new wrapper owns a distinct object even though
			// ptr keeps its own.
			self = new HandleRef(this, tsSurface_copyPtr(ptr.getSelf()));
			owner = true;
		}
		
		public Surface(IntPtr ptr)
		{
			self = new HandleRef(this, ptr);
			// A pointer from clonePtr or any other raw source gets ownership from the native
			// object rather than assuming it.
			owner = tsSurface_isOwnerPtr(self);
		}
		
		~Surface()
		{
			// Only owning wrappers free the native object. A wrapper that adopted a non-owning
			// pointer can be collected without deleting an object that something else still uses.
			if(owner)
			{
				tsSurface_delete(self);
			}
		}

		public bool equalPtr(Surface ptr)
		{
			// Equality is decided by native code, not by reference identity of the managed
			// wrappers. A null ptr throws NullReferenceException.
			return tsSurface_equalPtr(self, ptr.getSelf());
		}
		
		public Surface clonePtr()
		{
			// The clone is adopted through the IntPtr constructor, so its owner flag is whatever
			// native code reports for the new pointer.
			return new Surface(tsSurface_clonePtr(self));
		}
		
		public void clearPtr()
		{
			tsSurface_clearPtr(self);
		}
		
		public void destroyPtr()
		{
			// destroyPtr and clearPtr act on the native object directly and do not change the
			// managed owner flag, so the finalizer still runs tsSurface_delete when owner is true.
			tsSurface_destroyPtr(self);
		}
		
		public void acquirePtr()
		{
			tsSurface_acquirePtr(self);
		}
		
		public void unacquirePtr()
		{
			tsSurface_unacquirePtr(self);
		}

		public bool isValidPtr()
		{
			return tsSurface_isValidPtr(self);
		}
		
		public bool isOwnerPtr()
		{
			return tsSurface_isOwnerPtr(self);
		}
		
		public bool isConstPtr()
		{
			return tsSurface_isConstPtr(self);
		}
		
		public uint getCountPtr()
		{
			return tsSurface_getCountPtr(self);
		}

		public IntPtr getInternalPtr()
		{
			return tsSurface_getInternalPtr(self);
		}

		/// <summary>
		/// Other wrappers pass this HandleRef into their own imports, as the Context constructor
		/// above does with context.getSelf().
		/// </summary>
		public HandleRef getSelf()
		{
			return self;
		}

		public IntPtr getSelfPtr()
		{
			// Gives the bare pointer for APIs that take IntPtr arrays, such as the FUTraversal
			// array constructor.
			return self.Handle;
		}

		public Platform getPlatform()
		{
			return tsSurface_getPlatform(self);
		}
		
		public string getPlatformName()
		{
			// The name comes back as a native character pointer and is converted to a managed
			// string by Base.getCString.
			return Base.getCString(tsSurface_getPlatformName(self));
		}

		public uint getIndex()
		{
			return tsSurface_getIndex(self);
		}

		/// <summary>
		/// Width and height are set in one native call rather than two separate setters.
		/// </summary>
		public void setSize(uint width, uint height)
		{
			tsSurface_setSize(self, width, height);
		}
		
		public uint getWidth()
		{
			return tsSurface_getWidth(self);
		}

		public uint getHeight()
		{
			return tsSurface_getHeight(self);
		}
		
		public void setMultisample(uint multisample)
		{
			tsSurface_setMultisample(self, multisample);
		}
		
		public uint getMultisample()
		{
			return tsSurface_getMultisample(self);
		}
			
		public bool hasMultisample()
		{
			return tsSurface_hasMultisample(self);
		}

		/// <summary>
		/// Each call sets both the starting layer index and the layer count. For example,
		/// setColorLayer(2, 4) records layer 2 and 4 layers for getColorLayer and getColorLayers to
		/// read back.
		/// </summary>
		public void setColorLayer(uint layer, uint layers)
		{
			tsSurface_setColorLayer(self, layer, layers);
		}
		
		public void setDepthLayer(uint layer, uint layers)
		{
			tsSurface_setDepthLayer(self, layer, layers);
		}
		
		public uint getColorLayer()
		{
			return tsSurface_getColorLayer(self);
		}
		
		public uint getDepthLayer()
		{
			return tsSurface_getDepthLayer(self);
		}
		
		public uint getColorLayers()
		{
			return tsSurface_getColorLayers(self);
		}
		
		public uint getDepthLayers()
		{
			return tsSurface_getDepthLayers(self);
		}
		
		public bool hasColorLayers()
		{
			return tsSurface_hasColorLayers(self);
		}
		
		public bool hasDepthLayers()
		{
			return tsSurface_hasDepthLayers(self);
		}

		public void setColorFormat(Format format)
		{
			tsSurface_setColorFormat(self, format);
		}
		
		public void setDepthFormat(Format format)
		{
			tsSurface_setDepthFormat(self, format);
		}
		
		public Format getColorFormat()
		{
			return tsSurface_getColorFormat(self);
		}
		
		public Format getDepthFormat()
		{
			return tsSurface_getDepthFormat(self);
		}
		
		public override string ToString()
		{
			// The first Owner value is the native object's report and the last is the managed flag
			// that drives the finalizer, so the two can be compared. x8 pads the hex to at least
			// eight digits.
			return "Ixtevio.Surface: Valid: " + tsSurface_isValidPtr(self) + "; Owner: " + tsSurface_isOwnerPtr(self) + "; Const: " + tsSurface_isConstPtr(self) + "; Count: " + tsSurface_getCountPtr(self) + "; Internal: 0x" + tsSurface_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		
		public static implicit operator bool(Surface ptr)
		{
			// && short-circuits, so a null reference gives false without a native call, which lets
			// code write if(surface) on a possibly null variable.
			return ptr != null && tsSurface_isValidPtr(ptr.getSelf());
		}
	}
}
