using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

    public sealed class BufferTable {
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
        tsBufferTable_new();

        [DllImport(libraryName)]
        private static extern void
        tsBufferTable_delete(HandleRef self);

        [DllImport(libraryName)]
        private static extern bool
        tsBufferTable_equalPtr(HandleRef self, HandleRef ptr);

        [DllImport(libraryName)]
        private static extern IntPtr
        tsBufferTable_copyPtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern IntPtr
        tsBufferTable_clonePtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern void
        tsBufferTable_clearPtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern void
        tsBufferTable_destroyPtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern void
        tsBufferTable_acquirePtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern void
        tsBufferTable_unacquirePtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern bool
        tsBufferTable_isValidPtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern bool
        tsBufferTable_isOwnerPtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern bool
        tsBufferTable_isConstPtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern uint
        tsBufferTable_getCountPtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern IntPtr
        tsBufferTable_getInternalPtr(HandleRef self);

        [DllImport(libraryName)]
        private static extern Platform
        tsBufferTable_getPlatform(HandleRef self);

        [DllImport(libraryName)]
        private static extern IntPtr
        tsBufferTable_getPlatformName(HandleRef self);

        [DllImport(libraryName)]
        private static extern uint
        tsBufferTable_getIndex(HandleRef self);

        [DllImport(libraryName)]
        private static extern void
        tsBufferTable_clear(HandleRef self);

        [DllImport(libraryName)]
        private static extern bool
        tsBufferTable_isCreated(HandleRef self);

        [DllImport(libraryName)]
        private static extern void
        tsBufferTable_setName(HandleRef self, String name);

        [DllImport(libraryName)]
        private static extern IntPtr
        tsBufferTable_getName(HandleRef self);

        [DllImport(libraryName)]
        private static extern bool
        tsBufferTable_create(HandleRef self, uint size);

        [DllImport(libraryName)]
        private static extern uint
        tsBufferTable_getSize(HandleRef self);

        [DllImport(libraryName)]
        private static extern IntPtr
        tsBufferTable_get(HandleRef self, uint index);

        [DllImport(libraryName)]
        private static extern bool
        tsBufferTable_isOwner(HandleRef self, uint index);

        [DllImport(libraryName)]
        private static extern ulong
        tsBufferTable_getMemory(HandleRef self);


        public BufferTable() {
            self = new HandleRef(this, tsBufferTable_new());
            owner = true;
        }

        public BufferTable(BufferTable ptr) {
            self = new HandleRef(this, tsBufferTable_copyPtr(ptr.getSelf()));
            owner = true;
        }

        public BufferTable(IntPtr ptr) {
            self = new HandleRef(this, ptr);
            owner = tsBufferTable_isOwnerPtr(self);
        }

        ~BufferTable() {
            if(owner) tsBufferTable_delete(self);
        }

        public bool equalPtr(BufferTable ptr) { return tsBufferTable_equalPtr(self, ptr.getSelf()); }
        public BufferTable clonePtr() { return new BufferTable(tsBufferTable_clonePtr(self)); }

        public void clearPtr() { tsBufferTable_clearPtr(self); }
        public void destroyPtr() { tsBufferTable_destroyPtr(self); }
        public void acquirePtr() { tsBufferTable_acquirePtr(self); }
        public void unacquirePtr() { tsBufferTable_unacquirePtr(self); }

        public bool isValidPtr() { return tsBufferTable_isValidPtr(self); }
        public bool isOwnerPtr() { return tsBufferTable_isOwnerPtr(self); }
        public bool isConstPtr() { return tsBufferTable_isConstPtr(self); }

        public uint getCountPtr() { return tsBufferTable_getCountPtr(self); }
        public IntPtr getInternalPtr() { return tsBufferTable_getInternalPtr(self); }

        public HandleRef getSelf() { return self; }
        public IntPtr getSelfPtr() { return self.Handle; }

        public Platform getPlatform() { return tsBufferTable_getPlatform(self); }
        public String getPlatformName() { return Base.getCString(tsBufferTable_getPlatformName(self)); }
        public uint getIndex() { return tsBufferTable_getIndex(self); }

        public void clear() { tsBufferTable_clear(self); }
        public bool isCreated() { return tsBufferTable_isCreated(self); }
        public void setName(String name) { tsBufferTable_setName(self, name); }
        public String getName() { return Base.getString(tsBufferTable_getName(self)); }

        public bool create(uint size) { return tsBufferTable_create(self, size); }
        public uint getSize() { return tsBufferTable_getSize(self); }
        public Buffer get(uint index) { return new Buffer(tsBufferTable_get(self, index)); }
        public bool isOwner(uint index) { return tsBufferTable_isOwner(self, index); }
        public ulong getMemory() { return tsBufferTable_getMemory(self); }

        public override String ToString() { return "Ixtevio.BufferTable: Valid: " + tsBufferTable_isValidPtr(self).ToString() + "; Owner: " + tsBufferTable_isOwnerPtr(self).ToString() + "; Const: " + tsBufferTable_isConstPtr(self).ToString() + "; Count: " + tsBufferTable_getCountPtr(self) + "; Internal: 0x" + tsBufferTable_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }

        public static implicit operator bool(BufferTable ptr) { return ptr != null && tsBufferTable_isValidPtr(ptr.getSelf()); }

        private HandleRef self;
        private bool owner;

    }

}
