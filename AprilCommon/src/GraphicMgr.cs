/*
 * Creates System.Drawing values and objects through static helpers that log any exception with
 * LogMgr before rethrowing it. Font, Pen and SolidBrush wrap GDI+ resources, so the caller owns
 * each returned object and must dispose it; Point, Size and Rectangle are value types.
 */
using System.Drawing;

namespace April.Common
{
    public class GraphicMgr
    {
        public static Font SetDefaultFont()
        {
            try
            {
                // The size 10 is in points, the Font constructor's default unit, and a new Font is
                // built on every call.
                return new Font("맑은 고딕", 10);
            }
            catch (System.Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }

        public static Point CreatePoint( int pX, int pY )
        {
            try
            {
                return new Point( pX, pY );
            }
            catch (System.Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }

        public static Pen CreatePen( Color pColor, int pThickness )
        {
            try
            {
                // The int thickness becomes the pen's float Width.
                return new Pen( pColor, pThickness );
            }
            catch (System.Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }

        public static Size CreateSize(int pWidth, int pHeight)
        {
            try
            {
                return new Size( pWidth, pHeight );
            }
            catch (System.Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }

        public static Rectangle CreateRectangle( Point pPoint, Size pSize )
        {
            try
            {
                // The point gives the top-left corner: (2, 3) with size 4 by 5 spans X from 2 to 6
                // and Y from 3 to 8, as Right and Bottom report.
                return new Rectangle( pPoint, pSize );
            }
            catch (System.Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }

        public static Rectangle CreateRectangle( int pX, int pY, int pWidth, int pHeight )
        {
            try
            {
                return new Rectangle( pX, pY, pWidth, pHeight );
            }
            catch (System.Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }

        public static SolidBrush CreateSolidBrush( Color pColor )
        {
            try
            {
                return new SolidBrush( pColor );
            }
            catch (System.Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }
    }
}
