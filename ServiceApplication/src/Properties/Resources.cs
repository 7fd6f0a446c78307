/*
 * Supplies every named image as an empty 16x16 bitmap. All properties have identical content and
 * differ only in name. Nothing is cached: each read builds a new bitmap through Blank, so callers
 * can size, draw on or dispose what they receive without affecting any other user of the same
 * name.
 */
using System.Drawing;

namespace ServiceApplication.Properties
{
  /// <summary>
  /// The images the designer names (hand-written; the art is not in the repository): each is a
  /// blank placeholder.
  /// </summary>
  internal static class Resources
  {
    /// <summary>
    /// A new Bitmap is allocated on every call, so two reads of one property never return the same
    /// object, and each caller owns its copy.
    /// </summary>
    private static Bitmap Blank()
    {
      return new Bitmap(16, 16);
    }

    /// <summary>
    /// Like every property below, this returns a fresh blank image from Blank.
    /// </summary>
    internal static Bitmap LI2017_fin_4c { get { return Blank(); } }
    internal static Bitmap application_cascade { get { return Blank(); } }
    internal static Bitmap arrow_down { get { return Blank(); } }
    internal static Bitmap arrow_left { get { return Blank(); } }
    internal static Bitmap arrow_refresh { get { return Blank(); } }
    internal static Bitmap arrow_refresh1 { get { return Blank(); } }
    internal static Bitmap arrow_right { get { return Blank(); } }
    internal static Bitmap arrow_up { get { return Blank(); } }
    internal static Bitmap bin_empty { get { return Blank(); } }
    internal static Bitmap bin_empty1 { get { return Blank(); } }
    internal static Bitmap bomb { get { return Blank(); } }
    internal static Bitmap book { get { return Blank(); } }
    internal static Bitmap brick_go { get { return Blank(); } }
    internal static Bitmap bug_add { get { return Blank(); } }
    internal static Bitmap bug_delete { get { return Blank(); } }
    internal static Bitmap bug_go { get { return Blank(); } }
    internal static Bitmap cancel { get { return Blank(); } }
    internal static Bitmap cog_add { get { return Blank(); } }
    internal static Bitmap connect { get { return Blank(); } }
    internal static Bitmap database_lightning { get { return Blank(); } }
    internal static Bitmap disk { get { return Blank(); } }
    internal static Bitmap door_in { get { return Blank(); } }
    internal static Bitmap door_out { get { return Blank(); } }
    internal static Bitmap find { get { return Blank(); } }
    internal static Bitmap folder { get { return Blank(); } }
    internal static Bitmap plugin_go { get { return Blank(); } }
    internal static Bitmap script_code { get { return Blank(); } }
    internal static Bitmap table_delete { get { return Blank(); } }
    internal static Bitmap tag_blue_delete { get { return Blank(); } }
    internal static Bitmap television { get { return Blank(); } }
    internal static Bitmap transmit { get { return Blank(); } }
    internal static Bitmap user_add { get { return Blank(); } }
    internal static Bitmap user_go { get { return Blank(); } }
    internal static Bitmap wand { get { return Blank(); } }
  }
}
