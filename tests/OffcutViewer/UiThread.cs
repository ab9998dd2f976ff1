using System;
using System.Threading;
using System.Windows.Forms;

namespace Tests.OffcutViewer
{
    /// <summary>
    /// One STA thread with a running message loop, as the host's UI thread: the palette set window is
    /// created, shown and painted there, whichever thread xunit runs a test on.
    /// </summary>
    internal static class UiThread
    {
        private static readonly Control Marshaller = Start();

        private static Control Start()
        {
            Control marshaller = null;
            Exception failure = null;
            using (var ready = new ManualResetEventSlim())
            {
                var thread = new Thread(() =>
                {
                    // A failed start (e.g. no X display) is handed to the caller instead of leaving it waiting.
                    try
                    {
                        marshaller = new Control();
                        marshaller.CreateControl();
                    }
                    catch (Exception exception)
                    {
                        failure = exception;
                        return;
                    }
                    finally
                    {
                        ready.Set();
                    }

                    Application.Run();
                }) { IsBackground = true, Name = "Offcut palette UI" };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.Wait();
            }

            if (failure != null)
            {
                throw new InvalidOperationException("The UI thread did not start: " + failure.Message, failure);
            }

            return marshaller;
        }

        public static T Run<T>(Func<T> work)
        {
            T result = default;
            Exception error = null;
            Marshaller.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    result = work();
                }
                catch (Exception exception)
                {
                    error = exception;
                }
            }));
            if (error != null)
            {
                throw new InvalidOperationException("UI thread work failed: " + error.Message, error);
            }

            return result;
        }

        public static void Run(Action work) => Run(() => { work(); return 0; });
    }
}
