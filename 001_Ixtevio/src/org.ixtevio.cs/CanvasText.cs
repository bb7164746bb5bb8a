/*
 * Wraps a native canvas text element in a managed class, and every public method forwards to a
 * P/Invoke entry point, passing the wrapper's handle first. Constructors get a native pointer from
 * a create, copy or cast entry point and store it in the inherited self handle, and most of them
 * also set the inherited owner flag. Setters push font, color, position and text values into the
 * native object, and getters read them back, with string results converted through Base.getString.
 * Validity, ownership, const, count and internal-pointer queries are read by ToString, and
 * validity is also read by the bool conversion.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
    public sealed class CanvasText : CanvasElement {
        /** @cond */
        private const string LIBRARY_NAME = "libIxtevioC_arm64.dylib";

        /// <summary>
        /// Native constructors return a raw pointer, and each suffix names the argument kinds of
        /// one managed constructor: _C takes a canvas handle, _Cs adds a managed string, and _CcS
        /// adds a native String handle.
        /// </summary>
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_new")]
        static extern IntPtr tsCanvasText_new();
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_new_C")]
        static extern IntPtr tsCanvasText_new_C(HandleRef canvas);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_new_Cs")]
        static extern IntPtr tsCanvasText_new_Cs(HandleRef canvas, string text);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_new_CcS")]
        static extern IntPtr tsCanvasText_new_CcS(HandleRef canvas, HandleRef text);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_delete")]
        static extern void tsCanvasText_delete(HandleRef self);

        /// <summary>
        /// These pointer-management entry points work on the handle itself rather than on text
        /// properties; in this class, copyPtr backs the copy constructor and the query calls back
        /// ToString and the bool conversion.
        /// </summary>
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_equalPtr")]
        static extern bool tsCanvasText_equalPtr(HandleRef self, HandleRef ptr);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_copyPtr")]
        static extern IntPtr tsCanvasText_copyPtr(HandleRef self);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_clonePtr")]
        static extern IntPtr tsCanvasText_clonePtr(HandleRef self);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_clearPtr")]
        static extern void tsCanvasText_clearPtr(HandleRef self);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_destroyPtr")]
        static extern void tsCanvasText_destroyPtr(HandleRef self);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_acquirePtr")]
        static extern void tsCanvasText_acquirePtr(HandleRef self);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_unacquirePtr")]
        static extern void tsCanvasText_unacquirePtr(HandleRef self);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_isValidPtr")]
        static extern bool tsCanvasText_isValidPtr(HandleRef self);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_isOwnerPtr")]
        static extern bool tsCanvasText_isOwnerPtr(HandleRef self);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_isConstPtr")]
        static extern bool tsCanvasText_isConstPtr(HandleRef self);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_getCountPtr")]
        static extern UInt32 tsCanvasText_getCountPtr(HandleRef self);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_getInternalPtr")]
        static extern IntPtr tsCanvasText_getInternalPtr(HandleRef self);

        /// <summary>
        /// These conversions link this type to its CanvasElement base on the native side.
        /// </summary>
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_equalCanvasElementPtr")]
        static extern bool tsCanvasText_equalCanvasElementPtr(HandleRef self, HandleRef ptr);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_castCanvasElementPtr")]
        static extern IntPtr tsCanvasText_castCanvasElementPtr(HandleRef self);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_baseCanvasElementPtr")]
        static extern IntPtr tsCanvasText_baseCanvasElementPtr(HandleRef self);

        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_setFontName_s")]
        static extern void tsCanvasText_setFontName_s(HandleRef self, string name);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_setFontName_cS")]
        static extern void tsCanvasText_setFontName_cS(HandleRef self, HandleRef name);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_getFontName")]
        static extern IntPtr tsCanvasText_getFontName(HandleRef self);
        /// <summary>
        /// The in modifier passes the Color struct by reference instead of by value.
        /// </summary>
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_setFontColor")]
        static extern void tsCanvasText_setFontColor(HandleRef self, in Color color);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_getFontColor")]
        static extern Color tsCanvasText_getFontColor(HandleRef self);
        /// <summary>
        /// The size, scale and style setters return the native bool result, which the public
        /// methods pass to the caller unchanged.
        /// </summary>
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_setFontSize")]
        static extern bool tsCanvasText_setFontSize(HandleRef self, UInt32 scale);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_getFontSize")]
        static extern UInt32 tsCanvasText_getFontSize(HandleRef self);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_setFontScale")]
        static extern bool tsCanvasText_setFontScale(HandleRef self, UInt32 scale);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_getFontScale")]
        static extern UInt32 tsCanvasText_getFontScale(HandleRef self);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_setFontStyle")]
        static extern bool tsCanvasText_setFontStyle(HandleRef self, in FontStyle style);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_getFontStyleConst")]
        static extern FontStyle tsCanvasText_getFontStyleConst(HandleRef self);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_getFontStyle_c")]
        static extern FontStyle tsCanvasText_getFontStyle_c(HandleRef self);

        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_setPosition_cV3")]
        static extern void tsCanvasText_setPosition_cV3(HandleRef self, in Vector3f position);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_setPosition_fff")]
        static extern void tsCanvasText_setPosition_fff(HandleRef self, float x, float y, float z);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_getPosition")]
        static extern Vector3f tsCanvasText_getPosition(HandleRef self);

        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_setText_s")]
        static extern void tsCanvasText_setText_s(HandleRef self, string text);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_setText_cS")]
        static extern void tsCanvasText_setText_cS(HandleRef self, HandleRef text);
        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_getText")]
        static extern IntPtr tsCanvasText_getText(HandleRef self);

        [DllImport(LIBRARY_NAME, EntryPoint = "tsCanvasText_clearBatches")]
        static extern void tsCanvasText_clearBatches(HandleRef self);
        /** @endcond */

        public CanvasText() {
            // HandleRef pairs the native pointer with this wrapper, which keeps the wrapper from
            // being collected while a native call that uses the handle is running; the freshly
            // created native object is marked as owned.
            self = new HandleRef(this, tsCanvasText_new());
            owner = true;
        }

        /**
         * @param canvas Canvas object.
         */
        public CanvasText(Canvas canvas) {
            // A null canvas throws NullReferenceException at getSelf before any native call is
            // made.
            self = new HandleRef(this, tsCanvasText_new_C(canvas.getSelf()));
            owner = true;
        }

        /**
         * @param canvas Canvas object.
         * @param text String.
         */
        public CanvasText(Canvas canvas, string text) {
            self = new HandleRef(this, tsCanvasText_new_Cs(canvas.getSelf(), text));
            owner = true;
        }

        /**
         * @param canvas Canvas object.
         * @param text String.
         */
        public CanvasText(Canvas canvas, String text) {
            // This overload passes the handle of an Ixtevio String rather than marshaling a
            // managed string, so text must be a live wrapper and not null.
            self = new HandleRef(this, tsCanvasText_new_CcS(canvas.getSelf(), text.getSelf()));
            owner = true;
        }

        /**
         * @param ptr CanvasText object.
         */
        public CanvasText(CanvasText ptr) {
            // The source is copied through copyPtr, and the new wrapper is marked as owner of the
            // returned pointer.
            self = new HandleRef(this, tsCanvasText_copyPtr(ptr.getSelf()));
            owner = true;
        }

        /**
         * @param ptr Pointer object.
         */
        public CanvasText(IntPtr ptr) {
            // The pointer is wrapped as given, so ownership is not assumed.
            self = new HandleRef(this, ptr);
            // The native side reports whether this pointer owns its object, and that answer
            // becomes the owner flag.
            owner = tsCanvasText_isOwnerPtr(self);
        }

        /**
         * @param ptr CanvasElement object.
         */
        public CanvasText(CanvasElement ptr) {
            // The native cast turns a base-element handle into a text handle for the same element.
            self = new HandleRef(this, tsCanvasText_castCanvasElementPtr(ptr.getSelf()));
        }

        /**
         * @return CanvasElement object.
         */
        public CanvasElement toCanvasElement() {
            // The base pointer is wrapped in a new CanvasElement through its IntPtr-style
            // constructor, so both wrappers refer to one native element.
            return new CanvasElement(tsCanvasText_baseCanvasElementPtr(self));
        }

        /**
         * @param name Font name.
         */
        public void setFontName(string name) {
            tsCanvasText_setFontName_s(self, name);
        }

        /**
         * @param name Font name.
         */
        public void setFontName(Ixtevio.String name) {
            tsCanvasText_setFontName_cS(self, name.getSelf());
        }

        /**
         * @return Font name.
         */
        public string getFontName() {
            // The native call returns a string pointer, which Base.getString converts into a
            // managed string.
            return Base.getString(tsCanvasText_getFontName(self));
        }

        /**
         * @param color Font color.
         */
        public void setFontColor(in Color color) {
            tsCanvasText_setFontColor(self, in color);
        }
        
        /**
         * @return Font color.
         */
        public Color getFontColor() {
            // The Color struct is returned by value straight from the native call.
            return tsCanvasText_getFontColor(self);
        }

        /**
         * @param scale Font size.
         */
        public bool setFontSize(uint scale) {
            // Returns the native success flag, so callers can tell whether the size was taken.
            return tsCanvasText_setFontSize(self, scale);
        }
        
        /**
         * @return Font size.
         */
        public uint getFontSize() {
            return tsCanvasText_getFontSize(self);
        }

        /**
         * @param scale Font scale.
         */
        public bool setFontScale(uint scale) {
            // Works like setFontSize but goes through the scale entry point, and its bool result
            // is likewise passed through.
            return tsCanvasText_setFontScale(self, scale);
        }

        /**
         * @return Font scale.
         */
        public uint getFontScale() {
            return tsCanvasText_getFontScale(self);
        }

        /**
         * @param style Font style.
         */
        public bool setFontStyle(in FontStyle style) {
            // The style is passed by reference, and the native bool result reports whether it was
            // applied.
            return tsCanvasText_setFontStyle(self, in style);
        }

        /**
         * @return Font style.
         */
        public FontStyle getFontStyleConst() {
            // Reads through the const entry point, while getFontStyle below uses the separate _c
            // entry point.
            return tsCanvasText_getFontStyleConst(self);
        }

        /**
         * @return Font style.
         */
        public FontStyle getFontStyle() {
            return tsCanvasText_getFontStyle_c(self);
        }

        /**
         * @param position Text position.
         */
        public void setPosition(in Vector3f position) {
            // The Vector3f is passed by reference to the _cV3 entry point, while the overload
            // below sends three separate floats.
            tsCanvasText_setPosition_cV3(self, in position);
        }
        
        /**
         * @param x Text position X coordinate.
         * @param y Text position Y coordinate.
         * @param z Text position Z coordinate.
         */
        public void setPosition(float x, float y, float z = 0.0f) {
            // z defaults to 0, so setPosition(10, 20) sends (10, 20, 0) to the native side.
            tsCanvasText_setPosition_fff(self, x, y, z);
        }
        
        /**
         * @return Text position.
         */
        public Vector3f getPosition() {
            // The position comes back by value, so changing the returned Vector3f does not move
            // the text until it is passed to setPosition.
            return tsCanvasText_getPosition(self);
        }

        /**
         * @param text String.
         */
        public void setText(string text) {
            tsCanvasText_setText_s(self, text);
        }

        /**
         * @param text String.
         */
        public void setText(Ixtevio.String text) {
            // Like the String constructor, this sends the native handle of text, so a null text
            // throws before the native call.
            tsCanvasText_setText_cS(self, text.getSelf());
        }

        /**
         * @return String.
         */
        public string getText() {
            // Converted through Base.getString in the same way as getFontName.
            return Base.getString(tsCanvasText_getText(self));
        }

        /**
         * Removing unused batches from command buffer
         */
        public void clearBatches() {
            // Only the native handle is passed, and nothing is returned to show how many batches
            // were removed.
            tsCanvasText_clearBatches(self);
        }


        /** @cond */
        public override string ToString() {
            // The x8 format pads both pointers to at least eight lowercase hex digits, so a handle
            // of 0x1a2b prints as 0x00001a2b; the first Owner comes from native state and the
            // second from the managed flag, so the two can be compared.
            return "Ixtevio.CanvasText: Valid: " + tsCanvasText_isValidPtr(self) + "; Owner: " + tsCanvasText_isOwnerPtr(self) + "; Const: " + tsCanvasText_isConstPtr(self) + "; Count: " + tsCanvasText_getCountPtr(self) + "; Internal: 0x" + tsCanvasText_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
        }
        /** @endcond */

        
        /** @cond */
        public static implicit operator bool(CanvasText ptr) {
            // The null check short-circuits, so a null reference yields false without reaching
            // native code, and a non-null wrapper is true only while native reports its pointer as
            // valid.
            return ptr != null && tsCanvasText_isValidPtr(ptr.getSelf());
        }
        /** @endcond */
    }
}
