/*
 * Process-wide mutable export settings shared by all callers; the defaults are bAuto on, the slab
 * element, rotation off and alfa zero.
 */
namespace ScimitarPlugin.Model {

    public static class Options {
        public static bool bAuto = true;
        public static ExportElement element = ExportElement.slab;
        public static bool bRotate = false;
        public static bool bRotateAuto = false;
        public static double alfa = 0.0;

    }
}
