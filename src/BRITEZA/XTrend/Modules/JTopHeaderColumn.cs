/*
 * Holds the data for one grouped header: a caption, a pixel width, an optional image and the
 * indices of the columns it covers. It is a plain property holder with no logic, and values are
 * stored as given.
 */
using System.Collections;
using System.Drawing;

namespace BRITEZA.XTrend.Modules {
    public class JTopHeaderColumn {
        /// <summary>
        /// Starts empty, and the setter replaces the list object itself rather than copying its
        /// items.
        /// </summary>
        private ArrayList columnCollection;
        private string caption;
        private int width;
        /// <summary>
        /// Stays null unless set.
        /// </summary>
        private Image image = null;

        public JTopHeaderColumn() {
            columnCollection = new ArrayList();
        }
        public ArrayList ColumnCollection {
            get {
                return columnCollection;
            }
            set {
                columnCollection = value;
            }
        }
        public string Caption {
            get {
                return caption;
            }
            set {
                caption = value;
            }
        }
        public int Width {
            get {
                return width;
            }
            set {
                width = value;
            }
        }

        public Image Image {
            get {
                return image;
            }
            set {
                image = value;
            }
        }
    }
}
