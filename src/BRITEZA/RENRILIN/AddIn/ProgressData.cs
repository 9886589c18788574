/*
 * Immutable progress report with a current position, a total count and a message; the default
 * value has zeros and a null message.
 */
namespace BRITEZA.RENRILIN.AddIn {
    public struct ProgressData {
        private int current;
        private int count;
        private string msg;

        public ProgressData(int current, int count, string msg) {
            this.current = current;
            this.count = count;
            this.msg = msg;
        }

        public int Current {
            get {
                return current;
            }
        }

        public int Count {
            get {
                return count;
            }

        }
        public string Message {
            get {
                return msg;
            }
        }
    }
}
