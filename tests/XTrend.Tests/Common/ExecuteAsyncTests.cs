/*
 * Checks that Utility.ExecuteAsync, given a load that throws, passes the exception to the error
 * delegate, runs that delegate on the thread that owns the given control, and never calls the end
 * delegate.
 */
using System;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using XTrend.Tests.Client;
using Xunit;

namespace XTrend.Tests.Common
{
    /// <summary>
    /// Utility.ExecuteAsync, through which the views load their tables off the UI thread.
    /// </summary>
    public class ExecuteAsyncTests
    {
        [Fact]
        public void AFailedLoadGoesToTheErrorActionOnTheUIThreadInsteadOfTheEndAction()
        {
            using (Control view = new Control())
            {
                // CreateControl gives the control a handle, so InvokeRequired reflects the owning
                // thread and the callbacks can be marshalled back to this thread.
                view.CreateControl();
                bool ended = false;
                Exception error = null;
                bool onUIThread = false;
                BRITEZA.XTrend.Common.Action load = delegate { throw new InvalidOperationException("back-end down"); };
                load.ExecuteAsync(delegate { ended = true; }, ex => { error = ex; onUIThread = !view.InvokeRequired; }, view);

                Assert.True(Shell.Until(() => error != null));
                Assert.Equal("back-end down", error.Message);
                Assert.True(onUIThread);
                Assert.False(ended);
            }
        }
    }
}
