/*
 * Wraps a native command as a sealed Command subclass, forwarding every method to an extern C
 * function with self as the first argument. Beyond the construction, casting and printing members,
 * it exposes native handles as raw IntPtr values: the underlying command and five descriptor
 * objects. It also exposes an update call. None of those pointers is wrapped, so callers receive
 * them as opaque values.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixtevio {
	public sealed class VKCommand : Command {
		/* C-functions wrappers
		*/
		#region

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsVKCommand_new();

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsVKCommand_delete(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsVKCommand_equalPtr(HandleRef self, HandleRef ptr);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsVKCommand_copyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsVKCommand_clonePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsVKCommand_clearPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsVKCommand_destroyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsVKCommand_acquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsVKCommand_unacquirePtr(HandleRef self);

		/// <summary>
		/// Backs ToString's Valid field and the implicit bool operator. The operator's null test
		/// runs first, so a null wrapper gives false without a native call.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsVKCommand_isValidPtr(HandleRef self);

		/// <summary>
		/// Read by the IntPtr constructor and printed in ToString beside the managed owner flag, so
		/// the two values can be compared there.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsVKCommand_isOwnerPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsVKCommand_isConstPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsVKCommand_getCountPtr(HandleRef self);

		/// <summary>
		/// ToString prints this in x8 hex, padded to at least eight digits.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsVKCommand_getInternalPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsVKCommand_equalCommandPtr(HandleRef self, HandleRef ptr);

		/// <summary>
		/// The Command constructor sends the base handle here and keeps the returned pointer as
		/// self.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsVKCommand_castCommandPtr(HandleRef self);

		/// <summary>
		/// toCommand wraps this result in a new Command object on each call.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsVKCommand_baseCommandPtr(HandleRef self);

		/// <summary>
		/// getVKCommand returns this pointer unchanged, with no managed wrapper.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsVKCommand_getVKCommand(HandleRef self);

		/// <summary>
		/// This getter and the four descriptor getters after it share one form: they take only self
		/// and return a raw IntPtr.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsVKCommand_getSamplerDescriptor(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsVKCommand_getImageDescriptor(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsVKCommand_getBufferDescriptor(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsVKCommand_getTracingDescriptor(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsVKCommand_getTexelDescriptor(HandleRef self);

		/// <summary>
		/// update passes only self and returns nothing, so any effect shows only through later
		/// calls on this object.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsVKCommand_update(HandleRef self);
		#endregion


		/* Constructors and destructor
		*/
		#region

		/* Construct VKCommand
		*/
		public VKCommand() {
			// HandleRef keeps this wrapper reachable until each native call that receives self
			// returns.
			self = new HandleRef(this, tsVKCommand_new());
			owner = true;
		}

		/* Copy constructor
		*/
		public VKCommand(VKCommand ptr) {
			// getSelf runs on ptr before the native copy, so a null ptr throws here.
			self = new HandleRef(this, tsVKCommand_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/* Construct from C-pointer
		*/
		public VKCommand(IntPtr ptr) {
			self = new HandleRef(this,ptr);
			// Ownership is taken from the native object rather than set to true.
			owner = tsVKCommand_isOwnerPtr(self);
		}

		/* Implicit construct from Command
		*/
		public VKCommand(Command ptr) { self = new HandleRef(this,tsVKCommand_castCommandPtr(ptr.getSelf())); }
		#endregion


		/* Casting
		*/
		#region

		/* Cast to Command
		*/
		public Command toCommand() { return new Command(tsVKCommand_baseCommandPtr(self)); }
		#endregion


		/* Descriptor functions
		*/
		#region

		/* Get Vulkan command
		*/
		public IntPtr getVKCommand() { return tsVKCommand_getVKCommand(self); }

		/* Get Vulkan sampler descriptor
		*/
		public IntPtr getSamplerDescriptor() { return tsVKCommand_getSamplerDescriptor(self); }

		/* Get Vulkan image descriptor
		*/
		public IntPtr getImageDescriptor() { return tsVKCommand_getImageDescriptor(self); }

		/* Get Vulkan buffer descriptor
		*/
		public IntPtr getBufferDescriptor() { return tsVKCommand_getBufferDescriptor(self); }

		/* Get Vulkan tracing descriptor
		*/
		public IntPtr getTracingDescriptor() { return tsVKCommand_getTracingDescriptor(self); }

		/* Get Vulkan texel descriptor
		*/
		public IntPtr getTexelDescriptor() { return tsVKCommand_getTexelDescriptor(self); }

		/* Update command
		*/
		public void update() { tsVKCommand_update(self); }
		#endregion


		/* Print
		*/
		public override string ToString() { return "Ixtevio.VKCommand: Valid: " + tsVKCommand_isValidPtr(self) + "; Owner: " + tsVKCommand_isOwnerPtr(self) + "; Const: " + tsVKCommand_isConstPtr(self) + "; Count: " + tsVKCommand_getCountPtr(self) + "; Internal: 0x" + tsVKCommand_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

		/* Operators
		*/
		#region

		/* Validation
		*/
		public static implicit operator bool(VKCommand ptr) { return ptr != null && tsVKCommand_isValidPtr(ptr.getSelf()); }
		#endregion
	}
}
