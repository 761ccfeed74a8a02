using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;


namespace April.Common
{



    /// <summary>
    /// April className AprilGrid
    /// </summary>
    public class AprilGrid : DataGrid
    {
        public AprilGrid() // Constructor
        {
            // DoubleBuffered is protected on Control, so a subclass is needed to turn on
            // off-screen painting and reduce flicker.
            this.DoubleBuffered = true; // Enable DoubleBuffered
        }
    }


    /// <summary>
    /// April className AprilButton
    /// </summary>
    public class AprilButton : Button 
    {
        public AprilButton() : base()
        {
            this.AutoSize = false ;
            this.Font = new Font("맑은 고딕", 10f);
            this.BackColor = Color.White;
        }

        private void DrawButton(Graphics pGraphic)
        {
            Rectangle buttonRec = this.ClientRectangle;
            // The whole client area is filled white first, so any part the themed drawing leaves
            // unpainted shows white.
            pGraphic.FillRectangle(GraphicMgr.CreateSolidBrush(System.Drawing.Color.White), buttonRec); // White Color 로 사각형 내부 전체 채우기

            // Draws the face in the Normal state with the button's Text and Font.
            ButtonRenderer.DrawButton(pGraphic, buttonRec, this.Text, this.Font, false, PushButtonState.Normal); // normal rendering button 
        }

        /// <summary>
        /// base.OnPaint is not called, so Paint event handlers attached to this button are not
        /// raised.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // User 가 사용하는 Graphics 객체를 얻어옴
            Graphics graph = pevent.Graphics;

            // 사용자가 사용하는 Graphics 객체에 그림을 그림.
            DrawButton( graph );


        }



    }


    /// <summary>
    /// April className AprilGridView
    /// </summary>
    public class AprilGridView : DataGridView
    {
        public AprilGridView() // Constructor
        {
            this.DoubleBuffered = true; // Enable DoubleBuffered
        }
    }


}
