/*
 * Plain holder for one spanning header: its caption, the indices of the columns it covers, a pixel
 * width and an optional image. The column list is an untyped ArrayList.
 * MultiDataGridView.AddSpanHeader fills it with ints and sets Width to include the columns left of
 * the span.
 */
using System.Collections;
using System.Drawing;

namespace BRITEZA.XTrend.Modules
{
   public class TopHeaderColumn 
    {
       private ArrayList columnCollection;


       private string caption;

       private int width;
        public TopHeaderColumn()
        {
           columnCollection = new ArrayList();

          
        }
        public ArrayList ColumnCollection
        {
            get
            {
                return columnCollection;
            }
            set { columnCollection = value; }
        }

        public string Caption
        {
            get
            {
                return caption;
            }
            set { caption = value; }
        }
        public int Width
        {
            get
            {
                return width;
            }
            set { width = value; }
        }
        private Image image=null;
        public Image Image
        {
            get { return image; }
            set { image = value; }
        }
    }
}
