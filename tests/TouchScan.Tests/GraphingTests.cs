using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Scope;
using WelmeBex.Resources;
using Xunit;

namespace TouchScan.Tests
{
    public class GraphingTests
    {
        [Fact]
        public void RefreshModeIsListedByItsResourceText()
        {
            // As SettingsPreferenceFragmentBase.PopulateListPreference lists an enum's values.
            var entries = Enum.GetValues(typeof(RefreshMode)).Cast<object>().Select(ResourceUtilities.GetDescription).ToArray();

            Assert.Equal(new[] { "Asynchronous", "Synchronous to PID frame" }, entries);
        }

        [Fact]
        public void ScopeBuildsOnePlotViewPerTraceThroughItsSubclass()
        {
            var red = new Trace();
            var blue = new Trace();
            var traces = (TraceCollection)Activator.CreateInstance(typeof(TraceCollection),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { new List<Trace> { red, blue } }, null);
            var colors = new Dictionary<Trace, Color> { [red] = Color.Red, [blue] = Color.Blue };

            var scope = new TestScope(traces, colors);

            Assert.Equal(2, scope.Created.Count);
            Assert.NotSame(scope.Created[0], scope.Created[1]);
        }

        private sealed class TestScope : ScopeBase
        {
            public readonly List<PlotView> Created = new List<PlotView>();

            public TestScope(TraceCollection traces, Dictionary<Trace, Color> colors) : base(traces, colors) { }

            protected override PlotView CreatePlotView()
            {
                var view = new TestPlotView();
                Created.Add(view);
                return view;
            }
        }

        private sealed class TestPlotView : PlotView
        {
            public override double Width => 0;
            public override double Height => 0;
            public override double Offset => 0;
            public override int Columns => 0;
            public override void Render() { }
            protected override void Resize(double width, double height) { }
        }
    }
}
