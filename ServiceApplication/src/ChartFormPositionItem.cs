namespace ServiceApplication
{
  /// <summary>
  /// Place, size, selected register and point count of one chart window, kept in the settings and
  /// in chart layout files.
  /// </summary>
  public class ChartFormPositionItem
  {
    public int X;
    public int Y;
    public int Width;
    public int Height;
    public int SelectedIndex;
    public int PointCount;
  }
}
