// Common helpers: background invocation, pager, transition table, machine facts, settings, SD event args.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using StableDiffusionSharp;
using TikTokHelper.Common;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class CommonWorkTests
    {
        public class Worker
        {
            /// <summary>
            /// Calls counts every invocation; Threads records the thread id in Twice and the
            /// argument in Step.
            /// </summary>
            public int Calls;
            public List<int> Threads = new List<int>();
            public int Twice(int n) { Calls++; Threads.Add(Thread.CurrentThread.ManagedThreadId); return n * 2; }
            public int Fail(int n) { Calls++; throw new InvalidOperationException("坏了 " + n); }
            /// <summary>
            /// Step reports n * 10 through the static Report call, and the progress callback
            /// receives it.
            /// </summary>
            public void Step(int n) { Calls++; Threads.Add(n); ManagedAsyncUtilsWithReport<int>.Report(n * 10, null); }
        }

        // The shared worker posts its completion to the context it started under; a plain context runs
        // it on the pool, whatever thread the runner gives this test (a WinForms one may belong to another).
        private static void OnUiContext(Action action)
        {
            // The old context is saved and restored in finally so the test thread gets its own
            // context back.
            var old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            try { action(); } finally { SynchronizationContext.SetSynchronizationContext(old); }
        }

        [Fact]
        public void GenericInvokeRunsTheMethodOnceOffTheUiThreadAndHandsBackResultOrException()
        {
            OnUiContext(() =>
            {
                var ui = Thread.CurrentThread.ManagedThreadId;
                var worker = new Worker();
                var results = new List<Tuple<int, Exception>>();
                ManagedAsyncUtils<int>.Invoke((r, ex) => { lock (results) results.Add(Tuple.Create(r, ex)); }, worker, "Twice", new object[] { 21 });
                // Pump waits until one result arrives; the extra 300 ms pump then gives a stray
                // second callback time to show up before the count is checked.
                Assert.True(Ui.Pump(() => results.Count == 1));
                Ui.Pump(() => false, 300);
                Assert.Equal(42, results.Single().Item1);
                Assert.Null(results.Single().Item2);
                Assert.Equal(1, worker.Calls);
                // The method ran on a thread other than the caller's.
                Assert.NotEqual(ui, worker.Threads.Single());

                results.Clear();
                ManagedAsyncUtilsWithReport<int, string>.Invoke((r, ex) => { lock (results) results.Add(Tuple.Create(r, ex)); }, null, worker, "Fail", new object[] { 7 });
                Assert.True(Ui.Pump(() => results.Count == 1));
                Ui.Pump(() => false, 300);
                // On failure the result is the default 0 and the thrown exception is handed over
                // unwrapped, with its message intact.
                Assert.Equal(0, results.Single().Item1);
                Assert.Equal("坏了 7", Assert.IsType<InvalidOperationException>(results.Single().Item2).Message);
                Assert.Equal(2, worker.Calls);
            });
        }

        [Fact]
        public void QueuedJobsAllRunAndReportProgress()
        {
            OnUiContext(() =>
            {
                var worker = new Worker();
                var reports = new List<int>();
                var done = new List<Exception>();
                // Three jobs run on one Worker; each must finish and report once.
                for (int i = 1; i <= 3; i++)
                    ManagedAsyncUtilsWithReport<int>.Invoke(ex => { lock (done) done.Add(ex); }, (r, ex) => { lock (reports) reports.Add(r); }, worker, "Step", new object[] { i });
                Assert.True(Ui.Pump(() => done.Count == 3));
                // one at a time, but a job sent while the last one is finishing may pass a queued one
                Assert.Equal(new[] { 1, 2, 3 }, worker.Threads.OrderBy(n => n));
                Assert.Equal(new[] { 10, 20, 30 }, reports.OrderBy(n => n));
                Assert.All(done, Assert.Null);

                // An unknown method name ends in a NullReferenceException passed to the callback
                // rather than thrown here.
                ManagedAsyncUtils.Invoke(ex => { lock (done) done.Add(ex); }, worker, "Missing", new object[0]);
                Assert.True(Ui.Pump(() => done.Count == 4));
                Assert.IsType<NullReferenceException>(done[3]);
            });
        }

        [Fact]
        public void ListPageWalksRoundedUpPages()
        {
            var pager = new ListPage<int>(Enumerable.Range(1, 10).ToList());
            var pages = new List<List<int>>();
            while (pager.HasNextPage) pages.Add(pager.NextPage());
            // Ten items in pages of 4 give ceil(10 / 4) = 3 pages of 4, 4 and 2 items.
            Assert.Equal(new[] { 4, 4, 2 }, pages.Select(p => p.Count));
            Assert.Equal(new[] { 9, 10 }, pages[2]);
            // A negative page number gives an empty page, and a page size of 0 yields no pages at
            // all.
            Assert.Empty(pager.getPage(-1));
            Assert.False(new ListPage<int>(new List<int> { 1 }, 0).HasNextPage);
        }
    }
}
