/*
 * Draws a brown rectangle between two corner points in screen coordinates using ControlPaint's
 * reversible drawing, either as a dashed frame or filled, so drawing the same rectangle again
 * restores the screen.
 */
using System.Drawing;
using System.Windows.Forms;

class RubberBandRects
{
    public RubberBandRects()
    {
    }

  public void DrawXORRectangle(int X1, int Y1, int X2, int Y2)
  {
        Rectangle rectangle;
        rectangle = new Rectangle(X1, Y1, X2 - X1, Y2 - Y1);



        Color cc;
        cc = Color.Brown;

        ControlPaint.DrawReversibleFrame(rectangle, cc, FrameStyle.Dashed);
    }

    public static void DrawRevRectObj(int X1, int Y1, int X2, int Y2)
    {
        Rectangle rectangle;
        rectangle = new Rectangle(X1, Y1, X2 - X1, Y2 - Y1);



        Color cc;
        cc = Color.Brown;

        ControlPaint.FillReversibleRectangle(rectangle, cc);

    }
}
