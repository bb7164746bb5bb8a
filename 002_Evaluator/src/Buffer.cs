using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

    public class Buffer {
        #if IPHONE
        private const string libraryName = "__Internal";
        #elif ANDROID
        private const string libraryName = "IxtevioC";
        #else
        #if DEBUG
        private const string libraryName = "libIxtevioC_arm64d.dylib";
        #else
        private const string libraryName = "libIxtevioC_arm64.dylib";
        #endif
        #endif

        [DllImport(libraryName)]
        private static extern IntPtr
        tsBuffer_new();

        [DllImport(libraryName)]
        private static extern void
        tsBuffer_delete(HandleRef self);

        [DllImport(libraryName)]
        private static extern bool
        tsBuffer_equalPtr(HandleRef self, HandleRef ptr);

        [DllImport(libraryName)]
        private static extern IntPtr
        tsBuffer_copyPtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern IntPtr
        tsBuffer_clonePtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern void
        tsBuffer_clearPtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern void
        tsBuffer_destroyPtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern void
        tsBuffer_acquirePtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern void
        tsBuffer_unacquirePtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern bool
        tsBuffer_isValidPtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern bool
        tsBuffer_isOwnerPtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern bool
        tsBuffer_isConstPtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern uint
        tsBuffer_getCountPtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern IntPtr
        tsBuffer_getInternalPtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern Platform
        tsBuffer_getPlatform(HandleRef self);

        [DllImport(libraryName)]
        private static extern IntPtr
        tsBuffer_getPlatformName(HandleRef self);

        [DllImport(libraryName)]
        private static extern uint
        tsBuffer_getIndex(HandleRef self);

        [DllImport(libraryName)]
        private static extern void
        tsBuffer_clear(HandleRef self);

        [DllImport(libraryName)]
        private static extern bool
        tsBuffer_isCreated(HandleRef self);

        [DllImport(libraryName)]
        private static extern void
        tsBuffer_setName(HandleRef self, String name);

        [DllImport(libraryName)]
        private static extern IntPtr
        tsBuffer_getName(HandleRef self);

        [DllImport(libraryName)]
        private static extern bool
        tsBuffer_create(HandleRef self, Flags flags, ulong size, Format format);

        [DllImport(libraryName)]
        private static extern bool
        tsBuffer_isMapped(HandleRef self);

        [DllImport(libraryName)]
        private static extern Flags
        tsBuffer_getFlags(HandleRef self);

        [DllImport(libraryName)]
        private static extern bool
        tsBuffer_hasFlag(HandleRef self, Flags flags);

        [DllImport(libraryName)]
        private static extern bool
        tsBuffer_hasFlags(HandleRef self, Flags flags);

        [DllImport(libraryName)]
        private static extern IntPtr
        tsBuffer_getFlagsName(HandleRef self);

        [DllImport(libraryName)]
        private static extern Format
        tsBuffer_getFormat(HandleRef self);

        [DllImport(libraryName)]
        private static extern IntPtr
        tsBuffer_getFormatName(HandleRef self);

        [DllImport(libraryName)]
        private static extern uint
        tsBuffer_getComponents(HandleRef self);

        [DllImport(libraryName)]
        private static extern uint
        tsBuffer_getPixelSize(HandleRef self);

        [DllImport(libraryName)]
        private static extern ulong
        tsBuffer_getSize(HandleRef self);

        [DllImport(libraryName)]
        private static extern ulong
        tsBuffer_getPageSize(HandleRef self);

        [DllImport(libraryName)]
        private static extern IntPtr
        tsBuffer_getDescription(HandleRef self);


        public enum Flags : uint {
            None = 0,
            Read = 1,
            Write = 2,
            Source = 4,
            Sparse = 8,
            Shared = 16,
            Mapped = 32,
            Extern = 64,
            Interop = 128,
            Dynamic = 256,
            Uniform = 512,
            Storage = 1024,
            Address = 2048,
            Tracing = 4096,
            Scratch = 8192,
            Binding = 16384,
            Indirect = 32768,
            Conditional = 65536,
            Vertex = 131072,
            Index = 262144,
            Texel = 524288,
            Accel = 1048576,
            DefaultFlags = 0,
            NumFlags = 21
        };

        public Buffer() {
            self = new HandleRef(this, tsBuffer_new());
            owner = true;
        }

        public Buffer(Buffer ptr) {
            self = new HandleRef(this, tsBuffer_copyPtr(ptr.getSelf()));
            owner = true;
        }

        public Buffer(IntPtr ptr) {
            self = new HandleRef(this, ptr);
            owner = tsBuffer_isOwnerPtr(self);
        }

        ~Buffer() {
            if(owner) tsBuffer_delete(self);
        }

        public bool equalPtr(Buffer ptr) { return tsBuffer_equalPtr(self, ptr.getSelf()); }
        public Buffer clonePtr() { return new Buffer(tsBuffer_clonePtr(self)); }

        public void clearPtr() { tsBuffer_clearPtr(self); }
        public void destroyPtr() { tsBuffer_destroyPtr(self); }
        public void acquirePtr() { tsBuffer_acquirePtr(self); }
        public void unacquirePtr() { tsBuffer_unacquirePtr(self); }

        public bool isValidPtr() { return tsBuffer_isValidPtr(self); }
        public bool isOwnerPtr() { return tsBuffer_isOwnerPtr(self); }
        public bool isConstPtr() { return tsBuffer_isConstPtr(self); }

        public uint getCountPtr() { return tsBuffer_getCountPtr(self); }
        public IntPtr getInternalPtr() { return tsBuffer_getInternalPtr(self); }

        public HandleRef getSelf() { return self; }
        public IntPtr getSelfPtr() { return self.Handle; }

        public Platform getPlatform() { return tsBuffer_getPlatform(self); }
        public String getPlatformName() { return Base.getCString(tsBuffer_getPlatformName(self)); }
        public uint getIndex() { return tsBuffer_getIndex(self); }

        public void clear() { tsBuffer_clear(self); }
        public bool isCreated() { return tsBuffer_isCreated(self); }
        public void setName(String name) { tsBuffer_setName(self, name); }
        public String getName() { return Base.getString(tsBuffer_getName(self)); }

        public bool create(Flags flags, ulong size, Format format = Format.Unknown) { return tsBuffer_create(self, flags, size, format); }
        public bool isMapped() { return tsBuffer_isMapped(self); }
        public Flags getFlags() { return tsBuffer_getFlags(self); }
        public bool hasFlag(Flags flags) { return tsBuffer_hasFlag(self, flags); }
        public bool hasFlags(Flags flags) { return tsBuffer_hasFlags(self, flags); }
        public String getFlagsName() { return Base.getString(tsBuffer_getFlagsName(self)); }
        public Format getFormat() { return tsBuffer_getFormat(self); }
        public String getFormatName() { return Base.getCString(tsBuffer_getFormatName(self)); }
        public uint getComponents() { return tsBuffer_getComponents(self); }
        public uint getPixelSize() { return tsBuffer_getPixelSize(self); }
        public ulong getSize() { return tsBuffer_getSize(self); }
        public ulong getPageSize() { return tsBuffer_getPageSize(self); }
        public String getDescription() { return Base.getString(tsBuffer_getDescription(self)); }

        public override String ToString() { return "Ixtevio.Buffer: Valid: " + tsBuffer_isValidPtr(self).ToString() + "; Owner: " + tsBuffer_isOwnerPtr(self).ToString() + "; Const: " + tsBuffer_isConstPtr(self).ToString() + "; Count: " + tsBuffer_getCountPtr(self) + "; Internal: 0x" + tsBuffer_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }

        public static implicit operator bool(Buffer ptr) { return ptr != null && tsBuffer_isValidPtr(ptr.getSelf()); }

        protected HandleRef self;
        protected bool owner;

    }

}
