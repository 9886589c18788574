/*
 * Stacks four holder-detection controls, each docked to fill the same area, so only the one on top
 * of the z-order is visible. BringControlToFront chooses that control by a type number. Also
 * defines an event-argument class that carries a name and a begin and end integer.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;


namespace BRITEZA.XTrend.Modules {
    public partial class HolderDetection : UserControl {
        public HolderDetection() {
            InitializeComponent();
        }

        public void BringControlToFront(int type) {
            // Types 0 and 1 also call Init on the control after raising it; types 2 and 3 only
            // raise it. Any other value does nothing and leaves the current top control showing.
            switch (type) {
                case 0:
                    wholeHolderDetection.BringToFront();
                    wholeHolderDetection.Init();
                    break;
                case 1:
                    latestHolderDetection.BringToFront();
                    latestHolderDetection.Init();
                    break;
                case 2:
                    holderRecordDetection.BringToFront();
                    break;
                case 3:
                    holderStocksDetection.BringToFront();
                    break;
            }
        }

    }
    //模块切换参数
    public class HolderDetectionEventArgs : EventArgs {
        /// <summary>
        /// Set only by the constructor and exposed through getters alone, so an instance's values
        /// never change after creation.
        /// </summary>
        private string name;
        private int begin;
        private int end;
        public HolderDetectionEventArgs(string name, int begin, int end) {
            this.name = name;
            this.begin = begin;
            this.end = end;
        }
        public string Name { get { return name; } }
        public int Begin { get { return begin; } }
        public int End { get { return end; } }
    }
}
