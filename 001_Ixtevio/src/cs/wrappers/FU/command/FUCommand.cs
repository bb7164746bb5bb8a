/*
 * Wraps a native command that holds a list of other commands, as a sealed Command subclass whose
 * methods forward to extern C functions with self as the first argument. A command can be built
 * empty, from an array of Command wrappers, as a native copy, from a raw pointer, or by native
 * cast of a Command. For the array form, the wrappers' native pointers are packed into an IntPtr
 * array. Stored commands are read back by count and index, and a uint mask can be set and read.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixtevio {
	public sealed class FUCommand : Command {
		/* C-functions wrappers
		*/
		#region

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUCommand_new();

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUCommand_new_cACb(IntPtr[] commands, uint commands_size, bool owner);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUCommand_delete(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsFUCommand_equalPtr(HandleRef self, HandleRef ptr);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUCommand_copyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUCommand_clonePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUCommand_clearPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUCommand_destroyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUCommand_acquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUCommand_unacquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsFUCommand_isValidPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsFUCommand_isOwnerPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsFUCommand_isConstPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsFUCommand_getCountPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUCommand_getInternalPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsFUCommand_equalCommandPtr(HandleRef self, HandleRef ptr);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUCommand_castCommandPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUCommand_baseCommandPtr(HandleRef self);

		/// <summary>
		/// setMask and getMask pass the uint through unchanged, with no checking in the wrapper.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUCommand_setMask(HandleRef self, uint mask);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsFUCommand_getMask(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsFUCommand_getNumCommands(HandleRef self);

		/// <summary>
		/// The wrapper does no range check on index; getNumCommands gives the count to index
		/// against. Each getCommand call wraps the result in a new Command.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUCommand_getCommand_cu(HandleRef self, uint index);
		#endregion


		/* Constructors and destructor
		*/
		#region

		/* Construct FUCommand
		*/
		public FUCommand() {
			self = new HandleRef(this, tsFUCommand_new());
			owner = true;
		}

		/* Construct from array of commands
		*/
		public FUCommand(Command[] commands,bool owner = false) {
			// A null array or a null element throws NullReferenceException before anything is
			// created natively. An empty array sends a zero-length array and a size of 0.
			var commands_ptr = new IntPtr[commands.Length];
			// Each entry is the element's native pointer from getSelfPtr, kept in the input order.
			for(uint i = 0; i < commands.Length; i++) commands_ptr[i] = commands[i].getSelfPtr();
			// The owner argument goes to the native constructor along with the pointers; for
			// example, three commands send a three-entry array and a count of 3.
			self = new HandleRef(this, tsFUCommand_new_cACb(commands_ptr,(uint)commands.Length,owner));
			// The this. prefix is required because the owner parameter hides the field. The
			// wrapper is marked as owner whatever value the argument had.
			this.owner = true;
		}

		/* Copy constructor
		*/
		public FUCommand(FUCommand ptr) {
			self = new HandleRef(this, tsFUCommand_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/* Construct from C-pointer
		*/
		public FUCommand(IntPtr ptr) {
			self = new HandleRef(this,ptr);
			// Ownership is read from the native side rather than assumed.
			owner = tsFUCommand_isOwnerPtr(self);
		}

		/* Implicit construct from Command
		*/
		public FUCommand(Command ptr) { self = new HandleRef(this,tsFUCommand_castCommandPtr(ptr.getSelf())); }
		#endregion


		/* Casting
		*/
		#region

		/* Cast to Command
		*/
		public Command toCommand() { return new Command(tsFUCommand_baseCommandPtr(self)); }
		#endregion


		/* Command functions
		*/
		#region

		/* Set FU command mask
		*/
		public void setMask(uint mask) { tsFUCommand_setMask(self, mask); }

		/* Get FU command mask
		*/
		public uint getMask() { return tsFUCommand_getMask(self); }

		/* Get number of commands
		*/
		public uint getNumCommands() { return tsFUCommand_getNumCommands(self); }

		/* Get command at specified index
		*/
		public Command getCommand(uint index) { return new Command(tsFUCommand_getCommand_cu(self, index)); }
		#endregion


		/* Print
		*/
		public override string ToString() { return "Ixtevio.FUCommand: Valid: " + tsFUCommand_isValidPtr(self) + "; Owner: " + tsFUCommand_isOwnerPtr(self) + "; Const: " + tsFUCommand_isConstPtr(self) + "; Count: " + tsFUCommand_getCountPtr(self) + "; Internal: 0x" + tsFUCommand_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

		/* Operators
		*/
		#region

		/* Validation
		*/
		public static implicit operator bool(FUCommand ptr) { return ptr != null && tsFUCommand_isValidPtr(ptr.getSelf()); }
		#endregion
	}
}
