/*
 * Exposes the program's bitmaps as static properties. Each property looks up an object of the same
 * name in the embedded resource set RALVANOR.Properties.Resources through one shared
 * ResourceManager and casts it to Bitmap. Nothing is cached in this class, so every property read
 * performs a new lookup. A name missing from the set gives null.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace RALVANOR.Properties
{
    /// <summary>
    /// Картинки программы (Resources.resx).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Created once, on first use of the class; the base name must match the embedded resources
        /// name, or every lookup throws MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("RALVANOR.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// While null, each lookup uses the current UI culture. Setting it makes every property
        /// below look in that culture's satellite resources first, falling back to the neutral
        /// ones.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// The property name and the resource key are the same string; renaming only one of them
        /// makes the getter return null.
        /// </summary>
        internal static Bitmap _11 => (Bitmap)ResourceManager.GetObject("_11", Culture);

        internal static Bitmap _21 => (Bitmap)ResourceManager.GetObject("_21", Culture);

        internal static Bitmap _331 => (Bitmap)ResourceManager.GetObject("_331", Culture);

        internal static Bitmap accessories_dictionary => (Bitmap)ResourceManager.GetObject("accessories_dictionary", Culture);

        internal static Bitmap applications_engineering => (Bitmap)ResourceManager.GetObject("applications_engineering", Culture);

        internal static Bitmap applications_utilities => (Bitmap)ResourceManager.GetObject("applications_utilities", Culture);

        internal static Bitmap audio_volume_muted => (Bitmap)ResourceManager.GetObject("audio_volume_muted", Culture);

        /// <summary>
        /// banner and banner_eng are separate keys, not culture variants of one resource, so
        /// Culture does not choose between them; the caller must pick one.
        /// </summary>
        internal static Bitmap banner => (Bitmap)ResourceManager.GetObject("banner", Culture);

        internal static Bitmap banner_eng => (Bitmap)ResourceManager.GetObject("banner_eng", Culture);

        internal static Bitmap contact_new => (Bitmap)ResourceManager.GetObject("contact_new", Culture);

        internal static Bitmap dialog_question => (Bitmap)ResourceManager.GetObject("dialog_question", Culture);

        internal static Bitmap document_open => (Bitmap)ResourceManager.GetObject("document_open", Culture);

        internal static Bitmap document_save1 => (Bitmap)ResourceManager.GetObject("document_save1", Culture);

        internal static Bitmap edit_delete => (Bitmap)ResourceManager.GetObject("edit_delete", Culture);

        internal static Bitmap face_glasses => (Bitmap)ResourceManager.GetObject("face_glasses", Culture);

        internal static Bitmap folder_open => (Bitmap)ResourceManager.GetObject("folder_open", Culture);

        internal static Bitmap fw_update => (Bitmap)ResourceManager.GetObject("fw_update", Culture);

        internal static Bitmap gpk_log => (Bitmap)ResourceManager.GetObject("gpk_log", Culture);

        internal static Bitmap gtk_connect => (Bitmap)ResourceManager.GetObject("gtk_connect", Culture);

        internal static Bitmap gtk_disconnect => (Bitmap)ResourceManager.GetObject("gtk_disconnect", Culture);

        internal static Bitmap help_contents => (Bitmap)ResourceManager.GetObject("help_contents", Culture);

        /// <summary>
        /// Like the banners, the two language images are distinct keys that the caller selects
        /// explicitly.
        /// </summary>
        internal static Bitmap lang_eng => (Bitmap)ResourceManager.GetObject("lang_eng", Culture);

        internal static Bitmap lang_rus => (Bitmap)ResourceManager.GetObject("lang_rus", Culture);

        internal static Bitmap network_idle => (Bitmap)ResourceManager.GetObject("network_idle", Culture);

        internal static Bitmap network_offline => (Bitmap)ResourceManager.GetObject("network_offline", Culture);

        internal static Bitmap network_receive => (Bitmap)ResourceManager.GetObject("network_receive", Culture);

        internal static Bitmap network_transmit => (Bitmap)ResourceManager.GetObject("network_transmit", Culture);

        internal static Bitmap preferences_desktop => (Bitmap)ResourceManager.GetObject("preferences_desktop", Culture);

        internal static Bitmap preferences_system_privacy => (Bitmap)ResourceManager.GetObject("preferences_system_privacy", Culture);

        internal static Bitmap view_refresh => (Bitmap)ResourceManager.GetObject("view_refresh", Culture);

        internal static Bitmap vm_import_wizard => (Bitmap)ResourceManager.GetObject("vm_import_wizard", Culture);

        internal static Bitmap xfce4_cpugraph_plugin => (Bitmap)ResourceManager.GetObject("xfce4_cpugraph_plugin", Culture);
    }
}
